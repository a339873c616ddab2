/*
 * Groups integer type and color codes with PointF arrays of control, sample and original curve
 * points.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sony.CamEditor.CppWrapper
{
    public class CurvePointFCollection
    {
        public int curvePointType;
        public int curvePointColor;
        public PointF[] controlPoints;
        public PointF[] samplePoints;
        public PointF[] originalPoints;

        /// <summary>
        /// Arrays start null; both codes stay 0.
        /// </summary>
        public CurvePointFCollection()
        {
            controlPoints = null;
            samplePoints = null;
            originalPoints = null;
        }
    }
}
