/*
 * Arrow-key directions from 11261 to 11264; the zero value names no direction.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum KeyDirectionType
    {
        ForFxCop	=		0,
        UP	=	11261 ,
        DOWN	=	11262 ,
        LEFT	=	11263 ,
        RIGHT	= 11264,

    }
 }
