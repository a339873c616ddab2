namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Custom and Parameter are the only real kinds.
    /// </summary>
    public enum DrawingCurveDataKindType
    {
        ForFoxCop = 0,
        Custom	=	20010,
        Parameter	=		20020,
    }
 }
