/*
 * Unknown is −1, so default(QuadrantIndex) is FIRST_QUAD.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum QuadrantIndex
    {
        UNKOWN_QUAD	=	-1,
        FIRST_QUAD	=	0,
        SECOND_QUAD	=	1,
        THIRD_QUAD	=	2,
        FORTH_QUAD	=	3,
    }
 }
