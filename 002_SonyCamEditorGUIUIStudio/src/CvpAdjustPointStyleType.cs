namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Each style code equals the matching DrawingAdjustPointKindType member by name for MINUSMIN,
    /// MINUSMIDDLE, POSITIVEMIN, POSITIVEMIDDLE, POSITIVEMAX and the PARAMETER_ codes. Only the
    /// left and right pairs differ.
    /// </summary>
    public enum CvpAdjustPointStyleType
    {
		ForFoxCop				=0,
        ADJUSTPOINTNONE			=10020,
        CUSTOM_MINUSMIN	=	10030,
        CUSTOM_MINUSLEFT	=	10040,
        CUSTOM_MINUSMIDDLE	=	10050,
        CUSTOM_MINUSRIGHT	=	10060,
        CUSTOM_POSITIVEMIN	=	10070,
        CUSTOM_POSITIVELEFT	=	10080,
        CUSTOM_POSITIVEMIDDLE	=	10090,
        CUSTOM_POSITIVERIGHT	=	10100,
        CUSTOM_POSITIVEMAX	=	10110,
        PARAMETER_BLACK	=	10120,
        PARAMETER_DRANGE	=	10130,
        PARAMETER_GRAY18	=	10140,
        PARAMETER_WHITELIMIT	=	10150,
        PARAMETER_INITIALGAIN	=	10160,
    }
}
