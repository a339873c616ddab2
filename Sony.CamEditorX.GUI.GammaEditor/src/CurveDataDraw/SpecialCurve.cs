namespace Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw
{
    /// <summary>
    /// Decorator layer for special curves; it adds nothing to the wrapped curve and forwards every member through Decorate.
    /// </summary>
    public class SpecialCurve : Decorate
    {
        public SpecialCurve(DrawingCurveData curve) : base(curve)
        {
        }
    }
}
