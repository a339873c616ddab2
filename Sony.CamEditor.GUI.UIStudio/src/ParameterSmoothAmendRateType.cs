namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Off and ForFxCop are both 0, so a value of 0 reads back as either name.
    /// </summary>
    public enum ParameterSmoothAmendRateType
    {
        ForFxCop	=	0,
        Off	= 0,
        Narrow	=	1,
        Midium	=	2,
        Wide	=	3,
    }
 }
