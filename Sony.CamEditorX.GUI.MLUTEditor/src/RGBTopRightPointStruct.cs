using System.Drawing;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// struct structure
    /// </summary>
    public struct RGBTopRightPointStruct
    {
        /// <summary>
        /// position of R top right point
        /// </summary>
        public PointF R_TopRight;

        /// <summary>
        /// position of G top right point
        /// </summary>
        public PointF G_TopRight;

        /// <summary>
        /// position of B top right point
        /// </summary>
        public PointF B_TopRight;

        /// <summary>
        /// position of M top right point
        /// </summary>
        public PointF M_TopRight;
    }
}
