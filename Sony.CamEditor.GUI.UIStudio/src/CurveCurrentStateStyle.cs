/*
 * Curve display states step by 10 from 10920, and the zero value names no style.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CurveCurrentStateStyle
    {
		ForFxCop = 0,
        CurveStyleHide	= 10920,
        CurveStylePreview	= 10930,
        CurveStyleCustomEdit	= 10940,
        CurveStyleParamEdit	= 10950,
        CurveStyleUserGammaPreview	= 10960,
    } 
}
