namespace Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw
{
    /// <summary>
    /// Decorator layer that carries the curve's X size; it forwards XSize and every other member through Decorate.
    /// </summary>
    public class XSizeCurve : Decorate
    {
        public XSizeCurve(DrawingCurveData curve) : base(curve)
        {
        }
    }
}
