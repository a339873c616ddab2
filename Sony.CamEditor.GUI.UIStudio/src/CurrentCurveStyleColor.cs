/*
 * Curve colors step by 10 from 10970. ColorNone is 10970, not 0, so a zero value names no color.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CurrentCurveStyleColor
    {
		ForFxCop = 0,
        ColorNone	=	10970,
        Brown	= 10980,
        Yellow	=	10990,
        Purple	=	11000,
        LightGreen	=	11010,
        LightBlue	=11020,
        EditedBlack	=	11030,
        LightRed	= 11040,
		ErrorColor = 11050,
    } 
}
