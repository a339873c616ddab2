/*
 * Curve channels; NONE_CHANNEL is 0 and so is the default value.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CurveChannelType
    {
        NONE_CHANNEL	=	0,
        GRAY_CHANNEL	=	10170,
        R_CHANNEL	= 10180,
        G_CHANNEL	=	10190,
        B_CHANNEL	=	10200,
    } 
}
