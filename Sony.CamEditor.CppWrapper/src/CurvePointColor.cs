namespace Sony.CamEditor.CppWrapper
{
    /// <summary>
    /// Point colour of a curve, compared with CurvePointFCollection.curvePointColor. The engine
    /// reports the colour as a CurrentCurveStyleColor code; red is LightRed (11040).
    /// </summary>
    public enum CurvePointColor
    {
        /// the current curve among several on the graph.
        RED = 11040,
    }
}
