/*
 * Draws a horizontal ruler into an off-screen bitmap, and OnPaint shows it by copying that bitmap.
 * ResetRuler stores the visible range and tick spacing, and CalculateCoefficient turns the range
 * into pixels per unit. CalculateStartEndPosition finds the first short tick at or after the start
 * value and its pixel offset. DrawRulerBMP then fills the background, walks the ticks, and draws
 * the edge line and a crosshair box at the left end. Each tick is long, middle or short depending
 * on whether its value is a multiple of the interval or of half of it. Only long ticks get a
 * number, and the bitmap is rebuilt only through ResetRuler.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Text;


using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.Ruler;

namespace Sony.CamEditorX.GUI.Ruler
{
	/// <summary>
	/// 标尺类
	/// </summary>
	public class XRulerPanel : System.Windows.Forms.UserControl, IRuler
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Width in pixels of the crosshair box that DrawRulerCross paints over the left end of the
		/// ruler.
		/// </summary>
		private int m_CrossWidth = 20;

		/// <summary>
		/// Short ticks per major interval: the short spacing is interval / 10 and the middle
		/// spacing interval / 2.
		/// </summary>
		private int m_Number = 10;
		/// <summary>
		/// Tolerance used when snapping floats to integers and when testing whether a tick value is
		/// a multiple, so float error such as 9.9999 still counts as 10.
		/// </summary>
		private float FLOATLIMIT = 0.001f;
		private float m_StartCoordinate = 0;
		private float m_EndCoordinate = 0;
		private float m_Interval = 0;

		private int m_FontSize = 9;
		/// <summary>
		/// When true, the edge line and all ticks start at y = 0; when false, they start at y =
		/// Height.
		/// </summary>
		private bool m_Bottom = true;
		private Status m_CurveStatus = Status.Normal;
		#region 储存标尺显示的数据

		// Bitmap 对象 和 Dc 对象
		private Graphics m_OffScreenDC = null;
		/// <summary>
		/// Cached ruler image; OnPaint copies it unchanged and DrawRulerBMP replaces it on every
		/// redraw.
		/// </summary>
		private Bitmap m_OffScreenBmp = null;

		/// <summary>
		/// Tick values that are multiples of this half interval, but not of the full interval,
		/// become middle ticks.
		/// </summary>
		private float m_MiddleInterval = 0.0f;
		/// <summary>
		/// Step between consecutive tick values, the major interval divided by m_Number.
		/// </summary>
		private float m_ShortInterval = 0.0f;


		/// <summary>
		/// Pixels per coordinate unit, Width / (end - start); Width 800 with range 0 to 100 gives
		/// 8.
		/// </summary>
		private float m_Coefficient = 0.0f;

		/// <summary>
		/// Value of the first short tick: the smallest multiple of m_ShortInterval not below the
		/// start coordinate, within FLOATLIMIT.
		/// </summary>
		private float m_StartShortScaleNum = 0.0f;
		private float m_ShortScaleInterval = 0.0f;
		/// <summary>
		/// Pixel x of the first short tick, measured from the left edge.
		/// </summary>
		private float m_StartShortScalePosition = 0.0f;
		#endregion

		#region IRuler 成员
		public int CrossWidth
		{
			get
			{
				return m_CrossWidth;
			}
			set
			{
				m_CrossWidth = value;
			}
		}
		public Status CurveStatus
		{
			get
			{
				return m_CurveStatus;
			}
			set
			{
				m_CurveStatus = value;
			}
		}
		public float StartCoordinate
		{
			get
			{
				return m_StartCoordinate;
			}
			set
			{
				m_StartCoordinate = value;
			}
		}
		public float EndCoordinate
		{
			get
			{
				return m_EndCoordinate;
			}
			set
			{
				m_EndCoordinate = value;
			}
		}
		public float Interval
		{
			get
			{
				return m_Interval;
			}
			set
			{
				m_Interval = value;
				// Changing the interval also updates the short and middle spacings, but nothing is
				// recomputed or redrawn until ResetRuler runs.
				m_ShortInterval = value / m_Number;
				m_MiddleInterval = value / 2;
			}
		}
		#endregion
		public XRulerPanel()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Only an explicit disposal releases the cached bitmap and any leftover drawing
				// surface.
				if (m_OffScreenBmp != null)
				{
					m_OffScreenBmp.Dispose();
					m_OffScreenBmp = null;
				}

				if (m_OffScreenDC != null)
				{
					m_OffScreenDC.Dispose();
					m_OffScreenDC = null;
				}
			}

			base.Dispose(disposing);
			GC.Collect();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
            // 
            // XRulerPanel
            // 
            this.Name = "XRulerPanel";
            this.Size = new System.Drawing.Size(800, 20);
			this.SizeChanged += new System.EventHandler(this.XRulerPanel_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint(e);
				// Until ResetRuler has built the bitmap, only the base paint appears; any
				// exception while painting is swallowed.
				Graphics g = e.Graphics;
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				if (m_OffScreenBmp != null)
				{
					g.DrawImageUnscaled(m_OffScreenBmp, 0, 0, m_OffScreenBmp.Width, m_OffScreenBmp.Height);
				}
			}
			catch (Exception)
			{
				//Exception occurred
			}
		}
		//　重绘标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		private void RedrawScale()
		{
			// Tick positions are multiplied by m_Coefficient, so ResetRuler must compute it before
			// this runs, and they must exist before DrawRulerBMP walks them.
			CalculateStartEndPosition();
			DrawRulerBMP();
		}

		//　计算系数
		private bool CalculateCoefficient()
		{
			// Equal start and end would divide by zero; returning false lets ResetRuler throw
			// instead.
			if ((m_EndCoordinate - m_StartCoordinate) == 0)
			{
				return false;
			}
			m_Coefficient = Width / (m_EndCoordinate - m_StartCoordinate);
			return true;
		}
		// 在Bmp图上画标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		private void DrawRulerBMP()
		{
			// Drops the previous bitmap and any open surface so each redraw starts from a fresh
			// bitmap at the current control size.
			if (m_OffScreenBmp != null)
			{
				m_OffScreenBmp.Dispose();
				m_OffScreenBmp = null;
			}


			if (m_OffScreenDC != null)
			{
				m_OffScreenDC.Dispose();
				m_OffScreenDC = null;
			}

			m_OffScreenBmp = new Bitmap(Width, Height);
			m_OffScreenDC = Graphics.FromImage(m_OffScreenBmp);
			m_OffScreenDC.InterpolationMode = InterpolationMode.HighQualityBicubic;
			using (SolidBrush hbrush = new SolidBrush(Color.FromArgb(239, 239, 239)))
			{
				m_OffScreenDC.FillRectangle(hbrush, 0, 0, Width, Height);
			}
			// Ticks are drawn first so the edge line and the crosshair box are painted over them.
			DrawScale(m_OffScreenDC);

			PointF p1, p2;
			if (m_Bottom)
			{
				p1 = new PointF(0, 0);
				p2 = new PointF(Width, 0);
			}
			else
			{
				p1 = new PointF(0, Height);
				p2 = new PointF(Width, Height);
			}
			using (Pen pen = new Pen(Color.Black, 1))
			{
				m_OffScreenDC.DrawLine(pen, p1, p2);
			}
			// Must run while m_OffScreenDC is still open; the surface is disposed right after, and
			// only the bitmap is kept.
			DrawRulerCross();
			m_OffScreenDC.Dispose();
			m_OffScreenDC = null;
		}

		//　绘制标尺当前指针
		private void DrawRulerCross()
		{
			//遮盖老的光标，完成光标对像素的追暗
			using (SolidBrush hbrush = new SolidBrush(Color.FromArgb(239, 239, 239)))
			{
				// Filling the box with the background colour first hides any ticks or labels under
				// the left CrossWidth pixels.
				m_OffScreenDC.FillRectangle(hbrush, -1, 0, CrossWidth, Height);
			}

			using (Pen pen = new Pen(Color.FromArgb(0, 0, 0), 1))
			{
				pen.DashStyle = DashStyle.DashDot;
				// The dash-dot crosshair crosses at the box centre: a line at half height and a
				// vertical line at CrossWidth / 2 - 1, which is 9 for the default 20.
				m_OffScreenDC.DrawLine(pen, -1, Height / 2, CrossWidth - 1, Height / 2);
				m_OffScreenDC.DrawLine(pen, CrossWidth / 2 - 1, 0, CrossWidth / 2 - 1, Height);
				pen.DashStyle = DashStyle.Solid;
				m_OffScreenDC.DrawRectangle(pen, -1, 0, CrossWidth, Height);
			}
		}

		//　计算标尺起始点位置
		private void CalculateStartEndPosition()
		{
			//计算开始坐标值
			float sValue = 0;
			float eValue = 0;

			sValue = m_StartCoordinate / m_Interval;
			eValue = ChangeFloatToLagerInt(sValue);

			sValue = m_EndCoordinate / m_Interval;
			eValue = ChangeFloatToLessInt(sValue);

			// Example: with start 2.5 and short spacing 1, 2.5 snaps up to 3, so the first tick
			// value is 3, and at 8 pixels per unit it sits at (3 - 2.5) * 8 = 4 pixels.
			sValue = m_StartCoordinate / m_ShortInterval;
			eValue = ChangeFloatToLagerInt(sValue);
			m_StartShortScaleNum = eValue * m_ShortInterval;
			m_StartShortScalePosition = (m_StartShortScaleNum - m_StartCoordinate) * m_Coefficient;

			sValue = m_EndCoordinate / m_ShortInterval;
			eValue = ChangeFloatToLessInt(sValue);
			// Pixel step between short ticks; short spacing 1 at 8 pixels per unit gives 8.
			m_ShortScaleInterval = m_ShortInterval * m_Coefficient;
		}

		//　取大于等于该值的整数
		private float ChangeFloatToLagerInt(float fValue)
		{
			// Truncation moves toward zero, so it is already the ceiling for negatives (-2.3 gives
			// -2); a positive value more than FLOATLIMIT above an integer steps up (2.3 gives 3,
			// but 2.0005 stays 2).
			int nValue = (int)fValue;
			float retValue = nValue;
			if ((fValue - retValue) > FLOATLIMIT)
			{
				retValue++;
			}
			return retValue;
		}

		//　取小于等于该值的正整数
		private float ChangeFloatToLessInt(float fValue)
		{
			// Truncation is already the floor for positives (2.3 gives 2); a negative value more
			// than FLOATLIMIT below an integer steps down (-2.3 gives -3, but -2.0005 stays -2).
			int nValue = (int)fValue;
			float retValue = nValue;
			if ((retValue - fValue) > FLOATLIMIT)
			{
				retValue--;
			}
			return retValue;
		}

		//　对浮点数四舍五入成为整数
		private float ModifyFloat(float fValue)
		{
			// Rounds half away from zero: 2.5 gives 3, -2.5 gives -3, -2.4 gives -2.
			int nValue = (int)(System.Math.Abs(fValue) + 0.5f);
			float retValue = nValue;
			if (0 > fValue)
			{
				return -retValue;
			}
			else
			{
				return retValue;
			}
		}
		// 绘制标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		private Graphics DrawScale(Graphics dc)
		{
			// With range 0 to 100, interval 10 and Width 800, ticks land every 8 pixels from 0
			// through 800; values 0, 10, 20 and so on are long, 5, 15 and so on are middle, and
			// the rest are short.
			int nIndex = 0;
			// Walks short ticks left to right until past the right edge. A zero or negative tick
			// spacing would never pass Width, so the loop stops at once unless the spacing is
			// positive.
			while (true)
			{
				float position = m_StartShortScalePosition + m_ShortScaleInterval * nIndex;
				if (position > Width || !(m_ShortScaleInterval > 0))
				{
					break;
				}
				// Each value is the first value plus a multiple of the spacing rather than a
				// running sum, so float error does not build up across ticks.
				float num = m_StartShortScaleNum + m_ShortInterval * nIndex;
				ScaleType type = AdjustScaleType(num);
				switch (type)
				{
					case ScaleType.ShortScale:
						DrawShortScale(dc, position);
						break;
					case ScaleType.MiddleScale:
						DrawMiddleScale(dc, position);
						break;
					case ScaleType.LoneScale:
						DrawLongScale(dc, position, num);
						break;
					default:
						break;
				}
				nIndex++;
			}
			return dc;
		}

		// 绘制线的类型
		private ScaleType AdjustScaleType(float pos)
		{
			// A value counts as a multiple when its remainder is within FLOATLIMIT of 0 or of the
			// divisor, which catches results just under a multiple; the long test comes first
			// because every multiple of the interval is also a multiple of its half.
			if ((System.Math.Abs(pos % m_Interval) < FLOATLIMIT) || (m_Interval - System.Math.Abs(pos % m_Interval) < FLOATLIMIT))
			{
				return ScaleType.LoneScale;
			}
			if ((System.Math.Abs(pos % m_MiddleInterval) < FLOATLIMIT) || (m_MiddleInterval - System.Math.Abs(pos % m_MiddleInterval) < FLOATLIMIT))
			{
				return ScaleType.MiddleScale;
			}
			return ScaleType.ShortScale;
		}

		//　绘制长线
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		private Graphics DrawLongScale(Graphics dc, float xPosition, float num)
		{
			// The label's top-left sits 1 pixel right of the tick; with m_Bottom it is at Height /
			// 2 - 4 in integer division, which is 6 for a 20-pixel ruler.
			PointF pNum;
			if (m_Bottom)
			{
				pNum = new PointF(xPosition + 1, Height / 2 - 4);
			}
			else
			{
				pNum = new PointF(xPosition + 1, Height / 2 + m_FontSize + 4);
			}
			PointF p1 = new PointF(xPosition, 0);
			PointF p2 = new PointF(xPosition, Height);

			try
			{
				// The result is ignored, and any exception, for example when the DLL cannot be
				// loaded, is swallowed so the tick is still drawn.
				NativeMethods.CVPControlfp(0x9001F, 0xFFFFF);
			}
			catch
			{
			}
			using (Pen penblack = new Pen(Color.Black, 1))
			{
				dc.DrawLine(penblack, p1, p2);
			}

			// Labels show the value rounded by ModifyFloat, so 9.9999 prints 10.
			string strValue = ((int)ModifyFloat(num)).ToString();
			Font font1 = null;
			// The Japanese UI language selects a Japanese UI font and any other language uses
			// Arial, both at m_FontSize points.
			if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
			{
				font1 = new Font("MS UI Gothic", m_FontSize);
			}
			else
			{
				font1 = new Font("Arial", m_FontSize);
			}
			dc.DrawString(strValue, font1, SystemBrushes.WindowText, pNum);
			font1.Dispose();
			font1 = null;
			return dc;
		}
		/// <summary>
		/// Returns 10 to the power num, cut to two decimals by scaling by 100, adding 0.05 and
		/// truncating: num 0.5 gives 316.23 + 0.05, truncated to 316, then 3.16.
		/// </summary>
		private float PowerByTen(float num)
		{
			double ret = System.Math.Pow(10d, (double)num) * 100;
			ret = (int)(ret + 0.05);
			ret /= 100;


			return (float)ret;
		}
		//　绘制中的线
		private Graphics DrawMiddleScale(Graphics dc, float xPosition)
		{
			PointF p1, p2;
			if (m_Bottom)
			{
				// Middle ticks run from 3 pixels above mid height to the edge: 7 pixels on a
				// 20-pixel ruler, between short ticks (a quarter of the height) and long ticks
				// (the full height).
				p1 = new PointF(xPosition, Height / 2 - 3);
				p2 = new PointF(xPosition, 0);
			}
			else
			{
				p1 = new PointF(xPosition, Height / 2 - 3);
				p2 = new PointF(xPosition, Height);
			}
			using (Pen pen = new Pen(Color.Black, 1))
			{
				dc.DrawLine(pen, p1, p2);
			}
			return dc;
		}
		// 绘制短线
		private Graphics DrawShortScale(Graphics dc, float xPosition)
		{
			PointF p1, p2;
			if (m_Bottom)
			{
				// A quarter of the height, which is 5 pixels for a 20-pixel ruler.
				p1 = new PointF(xPosition, Height / 4);
				p2 = new PointF(xPosition, 0);
			}
			else
			{
				p1 = new PointF(xPosition, Height * 3 / 4);
				p2 = new PointF(xPosition, Height);
			}
			using (Pen pen = new Pen(Color.Black, 1))
			{
				dc.DrawLine(pen, p1, p2);
			}
			return dc;
		}

		//　重新调整标尺大小时调用的函数
		private void XRulerPanel_SizeChanged(object sender, System.EventArgs e)
		{

		}

		// 用得到的参数重新绘制标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public void ResetRuler(float startCoordinateValue, float endCoordinateValue, float intervalValue)
		{
			// Does nothing while the control has no size, since a zero-sized Bitmap cannot be
			// created; the old state and image stay.
			if (this.Width == 0 || this.Height == 0)
			{
				return;
			}
			m_Interval = intervalValue;
			// Example: interval 10 gives short spacing 1 and middle spacing 5.
			m_ShortInterval = intervalValue / m_Number;
			m_MiddleInterval = intervalValue / 2;
			ResetRuler(startCoordinateValue, endCoordinateValue);
		}

		// 用得到的参数重新绘制标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public void ResetRuler(float startCoordinateValue, float endCoordinateValue)
		{
			if (this.Width == 0 || this.Height == 0)
			{
				return;
			}
			m_StartCoordinate = startCoordinateValue;
			m_EndCoordinate = endCoordinateValue;
			// 计算系数
			bool calcSucc = CalculateCoefficient();
			if (!calcSucc)
			{
				// Equal start and end are reported as ArgumentNullException, after the new start
				// and end have already been stored.
				throw (new ArgumentNullException());
			}
			// Rebuilds the bitmap only; the new image appears when the control next paints.
			RedrawScale();
		}
	}
}
