/*
 * Draws a vertical ruler into an off-screen bitmap, and OnPaint shows it by copying that bitmap.
 * ResetRuler stores the range and spacing, and CalculateCoefficient turns the range into pixels
 * per unit over the height. CalculateStartEndPosition places the first short tick near the bottom
 * edge so values grow upward. DrawRulerBMP fills the background, and DrawScale walks ticks toward
 * the top, making each long, middle or short by whether its value is a multiple of the interval or
 * of half of it. Long ticks get a label turned to run along the ruler. Only ResetRuler rebuilds
 * the bitmap.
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
	/// 竖向标尺
	/// </summary>
	public class YRulerPanel : System.Windows.Forms.UserControl, IRuler
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Short ticks per major interval; only the three-argument ResetRuler applies it.
		/// </summary>
		private int m_Number = 10;
		/// <summary>
		/// Tolerance for snapping floats to integers and for testing whether a tick value is a
		/// multiple.
		/// </summary>
		private float FLOATLIMIT = 0.001f;
		private float m_StartCoordinate = 0;
		private float m_EndCoordinate = 0;
		private float m_Interval = 0;

		private int m_FontSize = 9;
		/// <summary>
		/// When true, the edge line is at the right edge (x = Width - 1), otherwise at x = 0; ticks
		/// always start from the right edge.
		/// </summary>
		private bool m_Left = true;
		private Status m_CurveStatus = Status.Normal;
		#region　用来记录标尺用的数据

		/// <summary>
		/// Bitmap 对象 和 Dc 对象
		/// </summary>
		private Graphics m_OffScreenDC = null;
		/// <summary>
		/// Cached ruler image, replaced on each redraw and copied by OnPaint.
		/// </summary>
		private Bitmap m_OffScreenBmp = null;

		private float m_MiddleInterval = 0.0f;
		private float m_ShortInterval = 0.0f;


		/// <summary>
		/// Pixels per coordinate unit, Height / (end - start).
		/// </summary>
		private float m_Coefficient = 0.0f;

		private float m_StartShortScaleNum = 0.0f;
		private float m_ShortScaleInterval = 0.0f;
		/// <summary>
		/// Pixel y of the first short tick from the top; the lowest value sits nearest the bottom
		/// edge.
		/// </summary>
		private float m_StartShortScalePosition = 0.0f;
		#endregion

		#region IRuler 成员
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
				// Stores only the interval; the short and middle spacings change only through the
				// three-argument ResetRuler.
				m_Interval = value;
			}
		}
		#endregion
		public YRulerPanel()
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
			// YRulerPanel
			// 
			this.Name = "YRulerPanel";
			this.Size = new System.Drawing.Size(24, 712);
			this.SizeChanged += new System.EventHandler(this.XRulerPanel_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint(e);
				// Only the base paint appears until ResetRuler has built the bitmap; painting
				// exceptions are swallowed.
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
			// Positions need m_Coefficient from ResetRuler, and DrawRulerBMP needs the positions.
			CalculateStartEndPosition();
			DrawRulerBMP();
		}

		//　计算系数
		private bool CalculateCoefficient()
		{
			if ((m_EndCoordinate - m_StartCoordinate) == 0)
			{
				return false;
			}
			// Example: Height 712 with range 0 to 100 gives 7.12 pixels per unit.
			m_Coefficient = Height / (m_EndCoordinate - m_StartCoordinate);
			return true;
		}
		//　在Bmp图上画标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		private void DrawRulerBMP()
		{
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
			// Ticks first, so the edge line is painted over them.
			DrawScale(m_OffScreenDC);

			PointF p1, p2;
			if (m_Left)
			{
				p1 = new PointF(Width - 1, 0);
				p2 = new PointF(Width - 1, Height);
			}
			else
			{
				p1 = new PointF(0, 0);
				p2 = new PointF(0, Height);
			}
			using (Pen pen = new Pen(Color.Black, 1))
			{
				m_OffScreenDC.DrawLine(pen, p1, p2);
			}
			// The surface is released after each redraw; only the bitmap is kept for OnPaint.
			m_OffScreenDC.Dispose();
			m_OffScreenDC = null;
		}

		// 计算标尺起始点位置
		private void CalculateStartEndPosition()
		{
			//计算开始坐标值
			float sValue = 0;
			float eValue = 0;

			sValue = m_StartCoordinate / m_Interval;
			eValue = ChangeFloatToLagerInt(sValue);

			sValue = m_EndCoordinate / m_Interval;
			eValue = ChangeFloatToLessInt(sValue);

			sValue = m_StartCoordinate / m_ShortInterval;

			eValue = ChangeFloatToLagerInt(sValue);
			m_StartShortScaleNum = eValue * m_ShortInterval;
			// Values grow upward, so the offset is subtracted from Height: start 2.5, short
			// spacing 1 and 7.12 pixels per unit put value 3 at 712 - 0.5 * 7.12 = 708.44.
			m_StartShortScalePosition = Height - (m_StartShortScaleNum - m_StartCoordinate) * m_Coefficient;

			sValue = m_EndCoordinate / m_ShortInterval;
			eValue = ChangeFloatToLessInt(sValue);
			m_ShortScaleInterval = m_ShortInterval * m_Coefficient;
		}

		// 取大于等于该值的整数
		private float ChangeFloatToLagerInt(float fValue)
		{
			// Tolerant ceiling: 2.3 gives 3, 2.0005 stays 2, and -2.3 gives -2 because truncation
			// moves toward zero.
			int nValue = (int)fValue;
			float retValue = (float)nValue;
			if ((fValue - retValue) > FLOATLIMIT)
			{
				retValue++;
			}
			return retValue;
		}

		// 取小于等于该值的正整数
		private float ChangeFloatToLessInt(float fValue)
		{
			// Tolerant floor: 2.3 gives 2, -2.3 gives -3, and -2.0005 stays -2.
			int nValue = (int)fValue;
			float retValue = (float)nValue;
			if ((retValue - fValue) > FLOATLIMIT)
			{
				retValue--;
			}
			return retValue;
		}
		// 绘制标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		private Graphics DrawScale(Graphics dc)
		{
			int nIndex = 0;
			// Returns before the loop when the pixel step is zero, negative or NaN, for example
			// with interval 0, since such a step would never reach the top.
			if (!(m_ShortScaleInterval > 0))
			{
				return dc;
			}
			while (true)
			{
				// Walks upward from the first tick until above the top: with 7.12-pixel steps from
				// 712, the values 0 to 100 land from 712 up to about 0.
				float position = m_StartShortScalePosition - m_ShortScaleInterval * nIndex;
				if (position < 0)
				{
					break;
				}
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
		//　绘制线的类型
		private ScaleType AdjustScaleType(float pos)
		{
			// Remainders within FLOATLIMIT of 0 or of the divisor count as multiples; the full
			// interval is tested first because its multiples are also multiples of its half.
			if ((Math.Abs(pos % m_Interval) < FLOATLIMIT) || (m_Interval - Math.Abs(pos % m_Interval) < FLOATLIMIT))
			{
				return ScaleType.LoneScale;
			}
			if ((Math.Abs(pos % m_MiddleInterval) < FLOATLIMIT) || (m_MiddleInterval - Math.Abs(pos % m_MiddleInterval) < FLOATLIMIT))
			{
				return ScaleType.MiddleScale;
			}
			return ScaleType.ShortScale;
		}

		//　绘制长线
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		private Graphics DrawLongScale(Graphics dc, float yPosition, float num)
		{
			// Long ticks span the whole width, from the right edge to x = 0.
			PointF p1 = new PointF(Width, yPosition);
			PointF p2 = new PointF(0, yPosition);
			try
			{
				// The result is ignored and any exception is swallowed, so the tick is drawn even
				// if the DLL call fails.
				NativeMethods.CVPControlfp(0x9001F, 0xFFFFF);
			}
			catch
			{
			}
			using (Pen penblack = new Pen(Color.Black, 1))
			{
				dc.DrawLine(penblack, p1, p2);
			}

			// Math.Round rounds midpoints to even, so 2.5 prints 2 and 3.5 prints 4.
			string strValue = ((int)System.Math.Round(num)).ToString();
			Font font1 = null;
			if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
			{
				font1 = new Font("MS UI Gothic", m_FontSize);
			}
			else
			{
				font1 = new Font("Arial", m_FontSize);
			}

			// Vertical flow turns the text a quarter turn clockwise; together with the half turn
			// below, the label reads from bottom to top.
			StringFormat format = new StringFormat();
			format.FormatFlags = StringFormatFlags.DirectionVertical;
			format.Alignment = StringAlignment.Near;
			SizeF size = dc.MeasureString(strValue, font1, Int32.MaxValue, format);
			// The turn pivots on the centre of the measured label box, which starts 1 pixel from
			// the left with its top at the tick; drawing at minus half the size keeps the turned
			// label in that same box.
			PointF rotatePoint = new PointF(1 + size.Width / 2, yPosition + size.Height / 2);
			dc.TranslateTransform(rotatePoint.X, rotatePoint.Y);
			dc.RotateTransform(-180);
			dc.DrawString(strValue, font1, SystemBrushes.WindowText, new PointF(-size.Width / 2, -size.Height / 2), format);
			font1.Dispose();
			font1 = null;
			// A second -180 turn completes a full turn and cancels the rotation; it must come
			// before the reverse translation, which would otherwise move the origin along rotated
			// axes.
			dc.RotateTransform(-180);
			dc.TranslateTransform(-rotatePoint.X, -rotatePoint.Y);
			return dc;
		}

		/// <summary>
		/// Ten to the power num, cut to two decimals: num 1 gives 10, and num 0.5 gives 3.16.
		/// </summary>
		private float PowerByTen(float num)
		{
			double ret = System.Math.Pow(10d, (double)num) * 100;
			ret = (int)(ret + 0.05);
			ret /= 100;


			return (float)ret;
		}
		private Graphics DrawMiddleScale(Graphics dc, float yPosition)
		{
			// Middle ticks run from 3 pixels right of centre to the right edge: 9 pixels for Width
			// 24, against 6 for short ticks, which start at three quarters of the width.
			PointF p1 = new PointF(Width / 2 + 3, yPosition);
			PointF p2 = new PointF(Width, yPosition);

			using (Pen pen = new Pen(Color.Black, 1))
			{
				dc.DrawLine(pen, p1, p2);
			}
			return dc;
		}

		//　绘制短线
		private Graphics DrawShortScale(Graphics dc, float yPosition)
		{
			PointF p1 = new PointF(Width * 3 / 4, yPosition);
			PointF p2 = new PointF(Width, yPosition);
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

		//　用得到的参数重新绘制标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public void ResetRuler(float startCoordinateValue, float endCoordinateValue, float intervalValue)
		{
			// A zero-sized control cannot back a Bitmap, so the call does nothing and the old
			// state stays.
			if (this.Width == 0 || this.Height == 0)
			{
				return;
			}
			// The short and middle spacings are set only here, so the two-argument overload reuses
			// those from the last call of this one.
			m_Interval = intervalValue;
			m_ShortInterval = intervalValue / m_Number;
			m_MiddleInterval = intervalValue / 2;
			ResetRuler(startCoordinateValue, endCoordinateValue);
		}

		//　用得到的参数重新绘制标尺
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
				// Equal start and end are reported as ArgumentNullException, after the new range
				// has been stored.
				throw (new ArgumentNullException("calcSucc"));
			}
			// Rebuilds the bitmap only; the new image shows on the next paint.
			RedrawScale();
		}
	}
}
