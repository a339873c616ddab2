/*
 * Shows a scaled-down map of a larger curve editor. The whole curve is drawn small, and a
 * translucent blue mask with a red frame marks the part the editor currently shows; dragging that
 * mask scrolls the editor. The host passes editor sizes and offsets through a constructor or
 * ResetPreviewPanel. ReCalculateArea turns them into panel pixels with TransferFromPreToReal, then
 * ReCalculatePanel rebuilds the coordinate transfer and the frame. OnPaint fills the background,
 * hands the Graphics and coordinate transfer to RedrawCurveEvent so the host draws the curve, and
 * then overlays the mask and frame. The mouse handlers move the mask inside the panel, and
 * TransferLocFromRealToPre maps its position back to editor units and raises
 * ViewLocationChangedEvent.
 */
using System.Windows.Forms;
using System.Drawing;

using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.Preview
{
	/// <summary>
	/// Panel for indicate a curve partly
	/// </summary>
	public class PreviewPanel : System.Windows.Forms.UserControl
	{		
        #region Constant and Properity
        /// <summary>
        /// OnPaint raises this after filling the background, passing the paint Graphics and the
        /// panel's coordinate transfer. The Graphics the handler returns is not used by this panel.
        /// </summary>
        public delegate Graphics RedrawCurveEventHandler(Graphics dc, CoordinateTransfer ct);
        /// <summary>
        /// Receives the editor scroll position from TransferLocFromRealToPre, in editor units and
        /// as non-positive values such as (-300, -100).
        /// </summary>
        public delegate void ViewLocationChangedEventHandler(PointF scrollPT);
	    /// <summary>
	    /// These are data limits. ReCalculateArea copies them into m_DataArea, and ReCalculatePanel
	    /// passes that to the coordinate transfer. Only the ResetDataArea methods change them.
	    /// </summary>
	    private float m_XDataLimit = 1000;
        /// <summary>
        /// When this is false, the Reset methods still recalculate every area but skip the repaint,
        /// so the caller can make several changes and then call Refresh once.
        /// </summary>
        private bool m_RefreshFlag = true;

        private float m_YDataLimit = UIStudioUtility.MAX_Y_LIMIT;
      
        /// <summary>
        /// refresh or not?
        /// </summary>
        public bool RefreshFlag
        {
            get
            {
                return m_RefreshFlag;
            }
            set
            {
                m_RefreshFlag = value;
            }
        }
        /// <summary>
        /// draw mane or not?
        /// </summary>
        public bool DrawManesFlag
        {
            get
            {
                return m_DrawManesFlag;
            }
            set
            {
                m_DrawManesFlag = value;
            }
        }
        /// <summary>
        /// panel draw
        /// </summary>
        public PanelDraw PanelDraw
        {
            get
            {
                return m_PanelDraw;
            }
            set
            {
                m_PanelDraw = value;
            }
        }
        /// <summary>
        /// get and set curve data
        /// </summary>
        public PointF[] CurveData
        {
            get
            {
                // Reads and writes go through m_PanelDraw, so they need a PanelDraw to be present;
                // every constructor creates one.
                return m_PanelDraw.CurveData;
            }
            set
            {
                // Setting the curve data here does not recalculate or repaint; the
                // ResetPreviewPanel overloads that take curve data do both.
                m_PanelDraw.CurveData = value;
            }
        }
        /// <summary>
        /// get and set mane x data
        /// </summary>
        public float ManesXData
        {            
            get
            {
                return m_ManesXData;
            }
            set
            {              
                 m_ManesXData = value;
            }
        }
        /// <summary>
        /// get and set mane y data
        /// </summary>
        public float ManesYData
        {
            get
            {
                return m_ManesYData;
            }
            set
            {
               m_ManesYData = value;
            }
        }
        /// <summary>
        /// The mane sizes reach the coordinate transfer as one PointF and default to 8 by 8.
        /// Changing them has no effect until ReCalculatePanel runs.
        /// </summary>
        private float m_ManesXData = 8;
        private float m_ManesYData = 8;
        #endregion
        #region Private
        /// <summary>
        /// "viewLocationChangedEvent"
        /// </summary>
        public event ViewLocationChangedEventHandler ViewLocationChangedEvent;
        public event RedrawCurveEventHandler RedrawCurveEvent;
		private System.ComponentModel.Container components = null;
		private PanelDraw m_PanelDraw; 
		/// <summary>
		/// These are editor-side sizes: the full curve drawing and the editor's visible window,
		/// both in editor units. TransferFromPreToReal compares them to choose its scaling case.
		/// </summary>
		private SizeF m_CurveDrawArea;
		private SizeF m_CurveViewArea;
        /// <summary>
        /// This offset and the scroll position below are in editor units. The scroll position is
        /// read through Math.Abs and written back negated, so it is held as non-positive values.
        /// </summary>
        private PointF m_CurveTopLeft;
        private PointF m_CurveScrollPosition;
		/// <summary>
		/// The following fields are in panel pixels and are set by TransferFromPreToReal. A drag
		/// also sets m_ScrollPosition.
		/// </summary>
		private SizeF m_DataArea;
		private SizeF m_DrawArea;
		private SizeF m_ViewArea;
		private PointF m_TopLeft;
		private PointF m_ScrollPosition;
        /// <summary>
        /// Read only by ReCalculatePanel, and it applies only while the transfer's CurveStatus is
        /// Status.Normal. Setting it does not recalculate or repaint.
        /// </summary>
        private bool m_DrawManesFlag = false;
		/// <summary>
		/// m_PreviewArea is the mask, the view area truncated to integers at the scroll position.
		/// m_OuterRectangle is the same rectangle, used for the red frame.
		/// </summary>
		private Rectangle m_PreviewArea;
		private Rectangle m_OuterRectangle;
        /// <summary>
        /// Any button press sets m_MouseDownFlag, which stops hover cursor updates. m_MoveViewFlag
        /// is set only when a non-right press lands inside the mask.
        /// </summary>
        private bool m_MouseDownFlag = false;
        private bool m_MoveViewFlag = false;
		/// <summary>
		/// The mouse position and scroll position at the start of a drag. Each move measures from
		/// these, so small steps do not accumulate.
		/// </summary>
		private PointF m_OrgLocation;
        private PointF m_OrgScrollPos;
        private CoordinateSystem m_CoordinateSystem;

        #endregion

        #region Constructors			
		public PreviewPanel()
		{
            InitializeComponent();
            
            m_PanelDraw = new PanelDraw();
            // No areas are calculated here. m_DrawArea takes the 200 by 100 size set in
            // InitializeComponent, and the mask stays empty until ResetPreviewPanel or a resize
            // runs ReCalculateArea.
            m_DrawArea = new SizeF(Size.Width, Size.Height);
            m_CurveTopLeft = new PointF(0, 0);
            m_CurveScrollPosition = new PointF(0, 0);
        }
        public PreviewPanel(PointF[] curveData, Size curveDrawArea, Size curveViewArea)
		{
			InitializeComponent();
			// The editor sizes must be stored before ReCalculateArea, which reads them.
			m_CurveDrawArea = curveDrawArea;
			m_CurveViewArea = curveViewArea;

			m_PanelDraw = new PanelDraw(curveData); 
			m_DrawArea = new SizeF(Size.Width, Size.Height);
			m_CurveTopLeft = new PointF(0, 0);
            m_CurveScrollPosition = new PointF(0, 0);
            this.ReCalculateArea();

		}
        public PreviewPanel(PointF[] curveData,
                            Size curveDrawArea,
                            Size curveViewArea,
                            PointF curveTopLeft,
                            PointF curveScrollPosition)
        {
            InitializeComponent();
            m_CurveDrawArea = curveDrawArea;
            m_CurveViewArea = curveViewArea;
            m_CoordinateSystem = new CoordinateSystem();
            m_PanelDraw = new PanelDraw(curveData);
            m_DrawArea = new SizeF(Size.Width, Size.Height);
            // The editor offsets are also stored before ReCalculateArea reads them.
            // ReCalculatePanel then replaces the CoordinateSystem created above.
            m_CurveTopLeft = curveTopLeft;
            m_CurveScrollPosition = curveScrollPosition;
            this.ReCalculateArea();
        }
        #endregion		

        #region Overrides
		/// <summary>
		/// Dispose form
		/// </summary>
		protected override void Dispose( bool disposing )
        {
       			if( disposing )
            {
				if (components != null) 
                {
					components.Dispose();
                }
            }
			base.Dispose( disposing );
            System.GC.Collect(); 


        }
		#endregion

        #region Public functions:
        /// <summary>
        /// reset preview panel
        /// </summary>
        /// <param name="curveData">curve data</param>
        /// <param name="curveDrawArea">curve area</param>
        /// <param name="curveViewArea">curveview area</param>
        /// <param name="curveTopLeft">new top left</param>
        /// <param name="curveScrollPosition">new scroll position</param>
        public void ResetPreviewPanel(PointF[] curveData,
                                      SizeF curveDrawArea,
                                      SizeF curveViewArea,
                                      PointF curveTopLeft,
                                      PointF curveScrollPosition)
        {
            // The offsets are stored first because the chain ends in ReCalculateArea, which reads
            // them.
            m_CurveTopLeft = curveTopLeft;
            m_CurveScrollPosition = curveScrollPosition;
            this.ResetPreviewPanel(curveData,
                                   curveDrawArea,
                                   curveViewArea);
        }
        public void ResetPreviewPanel(PointF[] curveData,
                                      SizeF curveDrawArea,
                                      SizeF curveViewArea)
        {
            // A new PanelDraw is created only if the PanelDraw property was set to null; otherwise
            // only its curve data is replaced.
            if (m_PanelDraw == null)
            {
                m_PanelDraw = new PanelDraw(curveData);
            }
            else
            {
                m_PanelDraw.CurveData = curveData;
            }
            this.ResetPreviewPanel(curveDrawArea,
                                   curveViewArea);

        }
        /// <summary>
        /// Works like the five-argument overload but keeps the current curve data.
        /// </summary>
        public void ResetPreviewPanel(SizeF curveDrawArea,
                                      SizeF curveViewArea,
                                      PointF curveTopLeft,
                                      PointF curveScrollPosition)
        {
            m_CurveTopLeft = curveTopLeft;
            m_CurveScrollPosition = curveScrollPosition;
            this.ResetPreviewPanel(curveDrawArea,
                                   curveViewArea);
        }
        /// <summary>
        /// reset preview panel
        /// </summary>
        /// <param name="curveDrawArea">curve area</param>
        /// <param name="curveViewArea">curveview area</param>
        public void ResetPreviewPanel(SizeF curveDrawArea,
            SizeF curveViewArea)
        {

            // Both sizes are replaced before recalculating, because TransferFromPreToReal picks
            // its case from how they compare.
            m_CurveDrawArea = curveDrawArea;

            m_CurveViewArea = curveViewArea;

            this.ReCalculateArea();

            if (m_RefreshFlag)
            {
                this.Refresh();
            }



        }
        /// <summary>
        /// reset data area
        /// </summary>
        /// <param name="maxPoint">new point</param>
        public void ResetDataArea(PointF maxPoint)
        {
            // The X and Y of maxPoint become the data limits; for example, (500, 200) gives a 500
            // by 200 data area in the ReCalculateArea call below.
            m_XDataLimit = maxPoint.X;
            m_YDataLimit = maxPoint.Y;
            this.ReCalculateArea();
            if(m_RefreshFlag)
            {
                this.Refresh();
            }
        }

        // reset the data area x size 
        public void ResetDataAreaXSize(float xSize)
        {
            m_XDataLimit = xSize;
            this.ReCalculateArea();
            if (m_RefreshFlag)
            {
                this.Refresh();
            }
        }

        // reset the data area Y size
        public void ResetDataAreaYSize(float ySize)
        {
            m_YDataLimit = ySize;
            this.ReCalculateArea();
            if (m_RefreshFlag)
            {
                this.Refresh();
            }
        }
        /// <summary>
        /// switch to log X model
        /// </summary>
        public void SwitchToLogXModel()
        {
            // Only forwards to PanelDraw. Unlike SwitchToLogModel and SwitchToNormalModel, nothing
            // here recalculates or repaints.
            m_PanelDraw.SwitchToLogXModel();
        }
        /// <summary>
        /// switch to log y model
        /// </summary>
        public void SwitchToLogYModel()
        {
            m_PanelDraw.SwitchToLogYModel();
        }
        /// <summary>
        /// switch to log x y model
        /// </summary>
        public void SwitchToLogModel()
        {
            m_PanelDraw.SwitchToLogModel();
            // The panel is recalculated because ReCalculatePanel includes the manes only while
            // CT.CurveStatus is Status.Normal.
            this.ReCalculatePanel();
        }
        /// <summary>
        /// switch to normal model
        /// </summary>
        public void SwitchToNormalModel()
        {
            m_PanelDraw.SwitchToNormalModel();
            this.ReCalculatePanel();
        }
        /// <summary>
        /// re calculate the panel
        /// </summary>
        public void ReCalculatePanel()
        {
            // Both the coordinate transfer and the view rectangle depend on the areas computed in
            // TransferFromPreToReal, so call this after that method has run, as ReCalculateArea
            // does.
            // The minus part is drawn on the linear scale only, as in the graph: the log scale
            // starts at FirstPoint.
            PointF maneArea = new PointF(m_ManesXData, m_ManesYData);
            m_PanelDraw.CT.ResetCoordinateTransfer(m_DataArea,
                                                   m_DrawArea,
                                                   m_DrawManesFlag && Status.Normal == m_PanelDraw.CT.CurveStatus,
                                                   maneArea);
            // The top-left is non-zero only when the curve is smaller than the editor view on that
            // axis.
            m_PanelDraw.CT.ResetTopleft(m_TopLeft);
			// The mask is truncated to integers, so a scroll position of (60.7, 20.2) draws at
			// (60, 20). IsInTheViewRegion still tests the float values.
			Point viewLocation = new Point((int)m_ScrollPosition.X,
                                           (int)m_ScrollPosition.Y);
			Size viewAreaSize = new Size((int)m_ViewArea.Width,
                                         (int)m_ViewArea.Height);
			m_PreviewArea = new Rectangle(viewLocation,
                                          viewAreaSize);
			m_OuterRectangle = new Rectangle(m_PreviewArea.X,
                                             m_PreviewArea.Y,
                                             m_PreviewArea.Width,
                                             m_PreviewArea.Height);
			// Each call builds a new CoordinateSystem from the transfer's Origin and DrawArea.
			m_CoordinateSystem = new CoordinateSystem(
                m_PanelDraw.CT.Origin,
                m_PanelDraw.CT);
			m_CoordinateSystem.SetDrawArea(m_PanelDraw.CT.DrawArea,
                                           m_PanelDraw.CT.Origin);

        }
        /// <summary>
        /// re calculate area
        /// </summary>
        public void ReCalculateArea()
        {
			// The order matters: set the data area, map editor sizes to pixels, then run
			// ReCalculatePanel, which uses both results.
			m_DataArea = new SizeF(m_XDataLimit, m_YDataLimit);
			this.TransferFromPreToReal();
			this.ReCalculatePanel();


        }
        #endregion
        #region Private functions
        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.White;
			this.Name = "PreviewPanel";
			this.Size = new System.Drawing.Size(200, 100);
            this.SizeChanged += new System.EventHandler(this.PreviewPanel_SizeChanged);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PreviewPanel_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PreviewPanel_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PreviewPanel_MouseDown);


		}
		#endregion
		protected override void OnPaint(PaintEventArgs e)
		{	
            
			// The styles are applied on every paint. Double buffering matters here because
			// MouseMove repaints on each move during a drag.
			SetStyle( ControlStyles.AllPaintingInWmPaint, true);
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.DoubleBuffer, true );

            base.OnPaint(e);

            Graphics g = e.Graphics;

            // This is the light gray background fill.
            Color clr = Color.FromArgb(239, 239, 239);

            using (SolidBrush brush = new SolidBrush(clr))
            {

                // 使用控件作為背景描繪區域
                g.FillRectangle(brush, this.ClientRectangle);

            }

            // 描繪曲線
            if (RedrawCurveEvent != null)
			{
				// The host draws the curve itself; with no handler attached, only the background,
				// mask and frame appear.
				RedrawCurveEvent(g, m_PanelDraw.CT);

			}
            // 描繪區域
            Color colorMask =
                Color.FromArgb(80, Color.Blue);

            // The mask is blue at alpha 80 of 255, so the curve stays visible beneath it.
            using (SolidBrush brushMask = new SolidBrush(colorMask))
            {

                using (Pen pen = new Pen(Color.Red, 1.0f))
                {

                    using (Pen penThick = new Pen(Color.Black, 2.0f))
                    {

                        // DrawRectangle covers width plus one pixels, so Width - 1 and Height - 1
                        // keep the right and bottom edges of the black border inside the control.
                        g.DrawRectangle(penThick, 0, 0, Width - 1, Height - 1);

                        // 描繪下方藍色遮罩
                        g.FillRectangle(brushMask, m_PreviewArea);

                        // 描繪紅色框框
                        // 修改於2005/9/29 下午 03:27:09
                        // 修改內容，當長度為原本Width時會少畫一條側邊
                        if (m_OuterRectangle.Width == this.Width)
                        {
                            // 描繪區域加1
                            Rectangle tempRect =
                                new Rectangle(m_OuterRectangle.X,
                                              m_OuterRectangle.Y,
                                              this.Width - 1,
                                              this.Height - 1);

                            // For example, with a 200-pixel panel, a full-width frame at X 0 would
                            // draw its right edge at pixel 200, outside pixels 0 to 199, so width
                            // 199 is used. The height is likewise set to the panel height minus
                            // one.
                            g.DrawRectangle(pen, tempRect);
                        }
                        else
                        {

                            g.DrawRectangle(pen, m_OuterRectangle);
                        }

                    }

                }
            }
           
		}

        private void PreviewPanel_SizeChanged(object sender, System.EventArgs e)
        {
			// Every ratio depends on Width and Height, so a resize maps all editor sizes to pixels
			// again.
			m_DrawArea = new SizeF(Size.Width, Size.Height);
            this.ReCalculateArea();
        }
		private void TransferFromPreToReal()
        {
			// Sizes within 10 units on both axes count as the whole curve being visible: the mask
			// covers the panel at zero offset. Zero sizes from the default constructor also land
			// here.
			if(System.Math.Abs(m_CurveDrawArea.Width - m_CurveViewArea.Width) < 10 &&
                System.Math.Abs(m_CurveDrawArea.Height - m_CurveViewArea.Height) < 10)
            {
				m_DrawArea = new SizeF(Width, Height);
				m_ViewArea = new SizeF(Width, Height);
				m_ScrollPosition = new PointF(0, 0);
				m_TopLeft = new PointF(0, 0);
				return;
            }
			double wRatio;
			double hRatio;
			// For example, a panel of 200 by 100, a curve of 1000 by 500 and a view of 400 by 250
			// give both ratios as 0.2. The mask becomes 80 by 50, and an editor scroll of (-300,
			// -100) becomes (60, 20).
			if(m_CurveDrawArea.Width > m_CurveViewArea.Width && m_CurveDrawArea.Height > m_CurveViewArea.Height)
            {
				m_DrawArea = new SizeF(this.Width, this.Height);
				wRatio = (double)this.Width/(double)m_CurveDrawArea.Width;
				hRatio = (double)this.Height/(double)m_CurveDrawArea.Height;
				m_ScrollPosition = new PointF((float)(wRatio * System.Math.Abs(m_CurveScrollPosition.X)),
                                               (float)(hRatio * System.Math.Abs(m_CurveScrollPosition.Y)));
				m_TopLeft = new PointF(0,0);
				m_ViewArea = new SizeF((float)wRatio*m_CurveViewArea.Width,
                                         (float)hRatio*m_CurveViewArea.Height);
            }

			else if(m_CurveDrawArea.Width < m_CurveViewArea.Width && m_CurveDrawArea.Height < m_CurveViewArea.Height)
            {
				// For example, a curve of 300 by 150 in a view of 600 by 300 on a 200 by 100 panel
				// gives both ratios as one third. The curve's draw area becomes 100 by 50, and the
				// mask fills the whole panel.
				m_ViewArea = new SizeF(Width, Height);
				wRatio = (double)(this.Width)/(double)m_CurveViewArea.Width;
				hRatio = (double)this.Height/(double)m_CurveViewArea.Height;
				m_ScrollPosition = new PointF(0,0);
				m_TopLeft = new PointF((float)wRatio * m_CurveTopLeft.X,
                                       (float)hRatio * m_CurveTopLeft.Y);
				m_DrawArea = new SizeF((float)wRatio*m_CurveDrawArea.Width,
                                         (float)hRatio*m_CurveDrawArea.Height);
            }
			else
            {
				// Curve larger than the view on one axis only: each axis is scaled as in the
				// matching branch above.
				bool wideCurve = m_CurveDrawArea.Width > m_CurveViewArea.Width;
				bool tallCurve = m_CurveDrawArea.Height > m_CurveViewArea.Height;
				// For example, a curve of 1000 by 200, a view of 500 by 400 and a panel of 200 by
				// 100 give wRatio 0.2 and hRatio 0.25. The draw area becomes 200 by 50, the mask
				// 100 by 100, and only X takes a scroll offset.
				wRatio = (double)this.Width/(double)(wideCurve ? m_CurveDrawArea.Width : m_CurveViewArea.Width);
				hRatio = (double)this.Height/(double)(tallCurve ? m_CurveDrawArea.Height : m_CurveViewArea.Height);
				m_DrawArea = new SizeF(wideCurve ? this.Width : (float)wRatio*m_CurveDrawArea.Width,
                                         tallCurve ? this.Height : (float)hRatio*m_CurveDrawArea.Height);
				m_ViewArea = new SizeF(wideCurve ? (float)wRatio*m_CurveViewArea.Width : this.Width,
                                         tallCurve ? (float)hRatio*m_CurveViewArea.Height : this.Height);
				m_ScrollPosition = new PointF(wideCurve ? (float)(wRatio * System.Math.Abs(m_CurveScrollPosition.X)) : 0,
                                               tallCurve ? (float)(hRatio * System.Math.Abs(m_CurveScrollPosition.Y)) : 0);
				m_TopLeft = new PointF(wideCurve ? 0 : (float)wRatio * m_CurveTopLeft.X,
                                       tallCurve ? 0 : (float)hRatio * m_CurveTopLeft.Y);
            }
        }
		private void TransferLocFromRealToPre()
        {

            // The scroll position is reported when the panel draw area is larger than the view
            // area on either axis; otherwise a drag changes nothing in the editor.
            if (m_DrawArea.Width > m_ViewArea.Width ||
                m_DrawArea.Height > m_ViewArea.Height)
            {
                
				// This reverses the draw-area scaling. A scroll of (60, 20) with a curve of 1000
				// by 500 on a 200 by 100 panel gives ratios of 5 and returns (-300, -100).
				double wRatio = (double)m_CurveDrawArea.Width/(double)Width;
				double hRatio = (double)m_CurveDrawArea.Height/(double)Height;
				// The values are negated to match the editor's non-positive scroll offsets, which
				// TransferFromPreToReal reads back through Math.Abs.
				m_CurveScrollPosition = new PointF((float)(-wRatio * m_ScrollPosition.X),
                                                   (float)(-hRatio * m_ScrollPosition.Y));
                if (ViewLocationChangedEvent != null)
                {
                    ViewLocationChangedEvent(m_CurveScrollPosition);
                }

            }


        }

		private void PreviewPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
			m_MouseDownFlag = true;

            // A right press sets the down flag but starts no drag, and the hover cursor stays
            // frozen until MouseUp.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            PointF point = new PointF(e.X, e.Y);
			// A drag starts only when the press falls inside the mask, with its edges included.
			if(this.IsInTheViewRegion(point))
            {
				m_MoveViewFlag = true;
				this.Cursor = Cursors.Hand;
				m_OrgLocation = point;
				m_OrgScrollPos = m_ScrollPosition;
            }

            
        }
		private void PreviewPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PointF point = new PointF(e.X, e.Y);
			if(!m_MouseDownFlag)
            {
				// While no button is down, the cursor shows whether a press here would grab the
				// mask.
				if(this.IsInTheViewRegion(point))
                {
					this.Cursor = Cursors.Hand;

                }
				else
                {
					this.Cursor = Cursors.Arrow;
                }

            }
			else
            {
				if(this.m_MoveViewFlag)
                {
					// 現在的滑鼠位置－按下的時候滑鼠位置
					float x = (float)(point.X - m_OrgLocation.X);
					float y = (float)(point.Y - m_OrgLocation.Y);
					// For example, a press at (70, 30) with the scroll at (60, 20), then a move to
					// (150, 30), asks for (140, 20). With a 200-pixel panel and an 80-pixel mask,
					// ModifyScrollPt clamps this to (120, 20).
					PointF scrollPosition = new PointF(0, 0);
					scrollPosition.X = m_OrgScrollPos.X + x;
					scrollPosition.Y = m_OrgScrollPos.Y + y;
					m_ScrollPosition = this.ModifyScrollPt(scrollPosition);
                    // This calls ReCalculatePanel rather than ReCalculateArea.
                    // TransferFromPreToReal would reset m_ScrollPosition from the editor scroll,
                    // which is not yet updated, and undo the drag.
                    this.ReCalculatePanel();
					this.Refresh();
					// The new position is reported after the repaint, so the panel's mask moves
					// before the host scrolls.
					this.TransferLocFromRealToPre();
                }
            }
        }
		private void PreviewPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
			// Releasing any button ends hover suppression and any drag.
			m_MouseDownFlag = false;
			m_MoveViewFlag = false;
			this.Cursor = Cursors.Arrow;
        }
		private bool IsInTheViewRegion(PointF tempoint)
        {
			bool inView = false;

            // The test uses the float scroll position and view size and includes the edges.
            if (tempoint.X >= m_ScrollPosition.X &&
				 tempoint.X <= m_ScrollPosition.X + m_ViewArea.Width && 
				 tempoint.Y >= m_ScrollPosition.Y &&
				 tempoint.Y <= m_ScrollPosition.Y + m_ViewArea.Height)
            {
				inView = true;
            }
			return inView;
        }

		private PointF ModifyScrollPt(PointF scrollPosition)
        {
			PointF sPos = scrollPosition;
			// Each axis is clamped so the mask stays inside the panel: below zero becomes 0, and
			// past the far edge becomes the panel size minus the view size.
			if(scrollPosition.X < 0)
            {
                sPos.X = 0;

            }
			else if((scrollPosition.X + m_ViewArea.Width) > Width)
            {
				sPos.X = Width - m_ViewArea.Width;
            }
			if(scrollPosition.Y < 0)
            {
				sPos.Y = 0;
            }
			else if((scrollPosition.Y + m_ViewArea.Height) > Height)
            {
				sPos.Y = Height - m_ViewArea.Height;
            }

			return sPos;
        }
		/// <summary>
		/// Runs the same steps as the SizeChanged handler.
		/// </summary>
		private void ResetSize()
        {
			m_DrawArea = new SizeF(this.Size.Width, this.Size.Height);
			this.ReCalculateArea();
        }
		#endregion

    }
}
