using System.Drawing;


namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// struct structure
    /// </summary>
    public struct MidControlPointStruct
    {
        /// <summary>
        /// position of R mid point
        /// </summary>
        public PointF R_MidPt;

        /// <summary>
        /// position of G mid point
        /// </summary>
        public PointF G_MidPt;

        /// <summary>
        /// position of B mid point
        /// </summary>
        public PointF B_MidPt;

        /// <summary>
        /// position of M mid point
        /// </summary>
        public PointF M_MidPt;
    }
}
