/*
 * Parameter base curves take the values 4–7, so a zero value names no curve.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum ParameterBaseCurveType
    {
        ForFxCop = 0,
        PowerCurve	=	4,
        LogCurve	=	5,
        LinearCurve	=	6,
        HyperGammaCurve	=	7,
    }
}
