/*
 * Draws a polyline of curve points onto a caller's Graphics after mapping them from data
 * coordinates to drawing coordinates through a CoordinateTransfer held in m_CT. The points come
 * either from the array constructor, which clones them, or from the CurveData setter, which keeps
 * the caller's reference. The begin and end points are the range handed to m_CT whenever a Switch*
 * method changes its scale model.
 */
using System;
using System.Drawing;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.Preview
{
	/// <summary>
	/// DrawingCurve changes only the smoothing mode of the Graphics it is given, draws on it and
	/// returns that same object, so the caller still owns and disposes it.
	/// </summary>
	public class PanelDraw
	{
		/// <summary>
		/// Start of the range passed to m_CT by the Switch* methods.
		/// </summary>
		PointF m_BeginPoint = new PointF( 0.0f,   0.0f);
		/// <summary>
		/// Default range runs from the origin to the UIStudioUtility X and Y limits; the
		/// Switch* methods pass this range on, so set it before switching.
		/// </summary>
		PointF m_EndPoint   = new PointF(UIStudioUtility.MAX_X_LIMIT, UIStudioUtility.MAX_Y_LIMIT);

        /// <summary>Curve default point data.
        /// </summary>
        PointF[] m_DefaultPointsValue = new PointF[48]{
new PointF( 0.0f, 0.0f), 
new PointF( 0.050303f, 0.205232f), 
new PointF( 0.231133f, 0.973128f), 
new PointF( 0.563979f, 2.479713f), 
new PointF( 1.062008f, 4.769755f), 
new PointF( 1.735122f, 7.771847f), 
new PointF( 2.591366f, 11.253808f), 
new PointF( 3.637572f, 14.785821f), 
new PointF( 4.879709f, 18.275830f), 
new PointF( 6.323092f, 21.766603f), 
new PointF( 7.972526f, 25.280283f), 
new PointF( 9.832407f, 28.762873f), 
new PointF( 11.906790f, 32.217365f), 
new PointF( 14.199444f, 35.732224f), 
new PointF( 16.713894f, 39.216732f), 
new PointF( 19.453453f, 42.676850f), 
new PointF( 22.421255f, 46.150560f), 
new PointF( 25.620262f, 49.635340f), 
new PointF( 29.053300f, 53.104244f), 
new PointF( 32.723057f, 56.545837f), 
new PointF( 36.632110f, 60.022484f), 
new PointF( 40.782930f, 63.482613f), 
new PointF( 45.177880f, 66.937920f), 
new PointF( 49.819252f, 70.414154f), 
new PointF( 54.709240f, 73.872604f), 
new PointF( 59.849976f, 77.309395f), 
new PointF( 65.243510f, 80.778230f), 
new PointF( 70.891840f, 84.213615f), 
new PointF( 76.796890f, 87.685330f), 
new PointF( 82.960530f, 91.131874f), 
new PointF( 89.384605f, 94.587640f), 
new PointF( 96.070860f, 98.044030f), 
new PointF(103.021034f, 101.468735f), 
new PointF(110.236810f, 104.942055f), 
new PointF(117.719820f, 108.381330f), 
new PointF(125.471664f, 111.832130f), 
new PointF(133.493910f, 115.400450f), 
new PointF(141.788090f, 119.098540f), 
new PointF(150.355680f, 122.914340f), 
new PointF(159.198180f, 126.850670f), 
new PointF(168.316990f, 130.913380f), 
new PointF(177.713500f, 135.097410f), 
new PointF(187.389130f, 139.411400f), 
new PointF(197.345200f, 143.838420f), 
new PointF(207.583020f, 148.394180f), 
new PointF(218.103930f, 153.080520f), 
new PointF(228.909160f, 157.898180f), 
new PointF(600.0f, 323.1521f)
};

        /// <summary>曲线数据.
        /// </summary>
        private PointF[] m_CurveData;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelDraw()
        {
            // m_CT has no initializer at its declaration, so each constructor must create it;
            // DrawingCurve and every Switch* method dereference it.
            m_CT = new CoordinateTransfer();
            // Only this constructor sets the transfer type; the array constructor leaves the new
            // CoordinateTransfer at whatever type it starts with.
            m_CT.Type = CTType.DrawZoon;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelDraw(PointF[] curveData)
        {
            // Null is rejected, but an empty array is accepted and just makes DrawingCurve draw
            // nothing.
            if (curveData == null)
            {
                throw new ArgumentNullException("curveData", "PanelDraw(PointF[] curveData) parameter curveData can't be null.");
            }

            // Clone copies the array, and PointF is a value type, so later edits to the caller's
            // array do not alter the stored curve.
            m_CurveData = (PointF[])curveData.Clone();
            m_CT = new CoordinateTransfer();
        }



        /// <summary>坐标转换类.默认为Normal线性坐标转换.
        /// </summary>
        protected CoordinateTransfer m_CT;

        /// <summary>
        /// 坐标转换类.默认为Normal线性坐标转换.
        /// </summary>
        public CoordinateTransfer CT
        {
            get
            {
                return m_CT;
            }
        }

        /// <summary>
        /// 画曲线.
        /// </summary>
        /// <returns></returns>
        public Graphics DrawingCurve(Graphics dc)
        {
            if (dc == null)
            {
                throw new ArgumentNullException("dc", "dc can't be null.");
            }

            // Anti-aliasing is set before the empty-data check, so it stays set on the caller's
            // Graphics even when nothing is drawn.
            dc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if (m_CurveData == null || m_CurveData.Length == 0) 
            {
                return dc;
            }

            // The using block disposes the 2-unit pen once the lines are drawn.
            using (Pen curvePen = new Pen(Color.DarkSlateGray, 2))
            {
                PointF[] canvasPoints = TransferCoordinate(m_CurveData);
                // DrawLines joins consecutive points in array order, so the curve is drawn in
                // stored order, not sorted by X.
                dc.DrawLines(curvePen, canvasPoints);
            }

            return dc;
        }

        /// <summary>
        /// 坐标转换
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private PointF [] TransferCoordinate(PointF[] points)
        {
            // The result depends on the model most recently chosen through a Switch* method.
            PointF[] screenPoint = m_CT.TransferToLocationWithoutLimit(points);
            return screenPoint;
        }

		/// <summary>坐标系统 
		/// </summary>
		public PointF BeginPoint
		{
			get
			{
				return m_BeginPoint;
			}
			set
			{
				m_BeginPoint = value;
			}
		}
		/// <summary>
		/// 切换为X轴Log坐标转换
		/// </summary>
		public void SwitchToLogXModel()
		{
			// The begin and end points are passed as values, so changing BeginPoint or EndPoint
			// after this call does not reach m_CT until a Switch* method runs again.
			m_CT.SwitchToLogXModel(m_BeginPoint, m_EndPoint);
		}
		/// <summary>
		/// 切换为Y轴Log坐标转换
		/// </summary>
		public void SwitchToLogYModel()
		{
			m_CT.SwitchToLogYModel(m_BeginPoint, m_EndPoint);
		}
		/// <summary>
		/// 切换为Log坐标转换
		/// </summary>
		public void SwitchToLogModel()
		{
			m_CT.SwitchToLogModel(m_BeginPoint, m_EndPoint);
		}
		/// <summary>
		/// 切换为线性坐标转换
		/// </summary>
		public void SwitchToNormalModel()
		{
			m_CT.SwitchToNormalModel(m_BeginPoint, m_EndPoint);
		}

        /// <summary>曲线数据.
        /// </summary>
        public PointF[] CurveData
        {
            get { return m_CurveData; }
            // Unlike the constructor, the setter neither copies nor checks for null; null makes
            // DrawingCurve draw nothing.
            set { m_CurveData = value; }
        }

        /// <summary>MAX上限值.
        /// </summary>
		public PointF EndPoint
		{
			get
			{
				return m_EndPoint;
			}
			set
			{
				// Storing a new end point does not rescale m_CT by itself; call a Switch* method
				// afterwards.
				m_EndPoint = value;
			}
		}

    }
}
