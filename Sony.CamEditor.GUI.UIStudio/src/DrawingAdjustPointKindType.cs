/*
 * Adjust-point kinds for drawing, numbered from 10020 to 10160 with the same values as
 * CvpAdjustPointStyleType.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum DrawingAdjustPointKindType
    {
		ForFxCop = 0,
		AdjustPointNone		=	10020,
        Custom_MinusMin	=	10030,
        /// <summary>
        /// Here Right is 10040 and Left is 10060, the reverse of the CvpAdjustPointStyleType and
        /// CvpAdjustPointIndex order.
        /// </summary>
        Custom_MinusRight		=	10040,
        Custom_MinusMiddle	=	10050,
        Custom_MinusLeft	=	10060,
        Custom_PositiveMin	=	10070,
        Custom_PositiveRight	=	10080,
        Custom_PositiveMiddle	=	10090,
        Custom_PositiveLeft	=	10100,
        Cusotm_PositiveMax	=	10110,
        Parameter_Black	= 10120,
        Parameter_DRange	=	10130,
        Parameter_Gray18	=	10140,
        Parameter_WhiteLimit	=	10150,
        Parameter_InitialGain	= 10160,

    }
}
