/*
 * Curve data kinds for drawing; the zero value is neither Custom nor Parameter.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum DrawingCurveDataKindType
    {
        ForFxCop = 0,
        Custom	=	20010,
        Parameter	=		20020,
    }
 }
