/*
 * A user control that pairs a small curve preview panel with zoom controls: a track bar running 0
 * to 20, zoom-in and zoom-out buttons, and a title strip that can be dragged. Zoom changes made
 * with the buttons or by dragging the bar are reported through ZoomStateChangedEvent with the new
 * position. The bar's ValueChanged handler keeps the buttons' enabled and held looks in step with
 * the position and the ZoomInActived direction flag. Dragging the title strip reports mouse
 * offsets through ZoomManagerLocationMovedEvent, leaving the actual move to the subscriber. Most
 * other public members forward straight to the inner PreviewPanel, whose view location changes are
 * re-raised as ViewLocationChangedEvent.
 */
#region NameSpaces
using System;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib;

#endregion

namespace Sony.CamEditorX.GUI.Preview
{
	/// <summary>
	/// ZoomManager clss.
	/// </summary>
	public class ZoomManager : System.Windows.Forms.UserControl, IGDPreview
	{
        /// <summary>
        /// PreviewPanel.
        /// </summary>
        private PreviewPanel m_PreviewPanel;

		#region Constant
		#endregion

		#region Member Values

		/// <summary>Mouse point is pressed down.
		/// </summary>
		bool m_MouseDown = false;

		/// <summary>Mouse down original location.
		/// </summary>
		Point m_OriginalMouseLocation = Point.Empty;

		/// <summary>TrackBar step.
		/// </summary>
		int m_ZoomSteps = 20;

		/// <summary>TrackBar out size image to be enlarged.
		/// </summary>
		private System.Windows.Forms.TrackBar m_TrackBar;

		/// <summary>Cached PictureBox TrackBar earlier time position.
		/// </summary>
		private int m_PrevTrackPos = 0;

		/// <summary>TrackBar value is changed flag.
		/// </summary>
		bool ZoomInActived;

		private System.ComponentModel.IContainer components;
        ZoomManagerZoomOut m_btZoomOut;
        ZoomManagerZoomIn m_btZoomIn;
		private System.Windows.Forms.ToolTip m_ToolTip;
        private Panel m_MovePanel;
        private PictureBox m_TitlePicBox;

		#endregion

		#region Constructors and Destructor

		/// <summary>Constructor
		/// </summary>
		public ZoomManager()
		{
			this.components = new System.ComponentModel.Container();

			InitializeComponent();
			// ToolTip derives its initial, reshow and pop-up delays from this single 200 ms value.
			m_ToolTip.AutomaticDelay = 200;

			//Initialize. 
			m_PreviewPanel.ViewLocationChangedEvent += new PreviewPanel.ViewLocationChangedEventHandler(ViewLocationChanged);

            //Define components. 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomManager));
            // These images are read again from the resource file after InitializeComponent,
            // replacing the backgrounds it assigned.
            this.m_MovePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolBarBack")));
            this.m_TitlePicBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_TitlePicBox.BackgroundImage")));

            // The bar starts at its default value 0, the minimum, and ValueChanged has not been
            // hooked yet, so the starting states are set by hand: zoom-in enabled, zoom-out
            // disabled.
            m_btZoomIn.BtnEnabled = true;
            m_btZoomOut.BtnEnabled = false;
			// Hooked only after the starting button states are set; from here on every change to
			// the bar value, from code or from the user, runs m_TrackBar_ValueChanged.
			this.m_TrackBar.ValueChanged +=new EventHandler(m_TrackBar_ValueChanged);
		}

		/// <summary>Release any resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.m_TrackBar.ValueChanged -=new EventHandler(m_TrackBar_ValueChanged);
                // m_RedrawCurveEventHandler holds only the delegate last given to the setter, so
                // that one is the only one removed here.
                m_PreviewPanel.RedrawCurveEvent -= m_RedrawCurveEventHandler;

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);

            System.GC.Collect();
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Builds the child controls: a track bar with Maximum 20 and LargeChange 2, the two zoom
		/// buttons, the drag strip with its title picture, and the preview panel. The preview panel
		/// receives a PanelDraw whose begin and end points come from resources. Scroll is hooked
		/// here, while ValueChanged is hooked in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomManager));
            PanelDraw tmpPanelDraw = new PanelDraw();
			this.m_TrackBar = new System.Windows.Forms.TrackBar();
            this.m_btZoomOut = new Sony.CamEditorX.GUI.GuiLib.ZoomManagerZoomOut();
            this.m_btZoomIn = new Sony.CamEditorX.GUI.GuiLib.ZoomManagerZoomIn();
			this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_MovePanel = new System.Windows.Forms.Panel();
            this.m_TitlePicBox = new System.Windows.Forms.PictureBox();
            this.m_PreviewPanel = new Sony.CamEditorX.GUI.Preview.PreviewPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_TrackBar)).BeginInit();
            this.m_MovePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_TitlePicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TrackBar
            // 
            resources.ApplyResources(this.m_TrackBar, "m_TrackBar");
            this.m_TrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(150)))), ((int)(((byte)(155)))));
            this.m_TrackBar.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_TrackBar.LargeChange = 2;
            this.m_TrackBar.Maximum = 20;
            this.m_TrackBar.Name = "m_TrackBar";
            this.m_TrackBar.Scroll += new System.EventHandler(this.m_TrackBar_Scroll);
            // 
            // m_btZoomOut
            // 
            this.m_btZoomOut.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_btZoomOut, "m_btZoomOut");
            this.m_btZoomOut.BtnEnabled = true;
            this.m_btZoomOut.ButtonEnable = true;
            this.m_btZoomOut.FlatAppearance.BorderSize = 0;
            this.m_btZoomOut.Holded = false;
            this.m_btZoomOut.Name = "m_btZoomOut";
            this.m_ToolTip.SetToolTip(this.m_btZoomOut, resources.GetString("m_btZoomOut.ToolTip"));
            this.m_btZoomOut.UseVisualStyleBackColor = false;
            this.m_btZoomOut.Click += new System.EventHandler(this.m_btZoomOut_Click);
            // 
            // m_btZoomIn
            // 
            resources.ApplyResources(this.m_btZoomIn, "m_btZoomIn");
            this.m_btZoomIn.BtnEnabled = true;
            this.m_btZoomIn.ButtonEnable = true;
            this.m_btZoomIn.FlatAppearance.BorderSize = 0;
            this.m_btZoomIn.Holded = false;
            this.m_btZoomIn.Name = "m_btZoomIn";
            this.m_ToolTip.SetToolTip(this.m_btZoomIn, resources.GetString("m_btZoomIn.ToolTip"));
            this.m_btZoomIn.UseVisualStyleBackColor = true;
            this.m_btZoomIn.Click += new System.EventHandler(this.m_btZoomIn_Click);
            // 
            // m_MovePanel
            // 
            resources.ApplyResources(this.m_MovePanel, "m_MovePanel");
            this.m_MovePanel.BackgroundImage = global::Sony.CamEditorX.GUI.PreviewPanel.Properties.Resources.ToolBarBack;
            this.m_MovePanel.Controls.Add(this.m_TitlePicBox);
            this.m_MovePanel.Name = "m_MovePanel";
            this.m_ToolTip.SetToolTip(this.m_MovePanel, resources.GetString("m_MovePanel.ToolTip"));
            this.m_MovePanel.MouseLeave += new System.EventHandler(this.m_MovePanel_MouseLeave);
            this.m_MovePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_MovePanel_MouseDown);
            this.m_MovePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_MovePanel_MouseMove);
            this.m_MovePanel.MouseEnter += new System.EventHandler(this.m_MovePanel_MouseEnter);
            this.m_MovePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_MovePanel_MouseUp);
            // 
            // m_TitlePicBox
            // 
            resources.ApplyResources(this.m_TitlePicBox, "m_TitlePicBox");
            this.m_TitlePicBox.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.m_TitlePicBox.Name = "m_TitlePicBox";
            this.m_TitlePicBox.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_TitlePicBox, resources.GetString("m_TitlePicBox.ToolTip"));
            this.m_TitlePicBox.MouseLeave += new System.EventHandler(this.m_TitlePicBox_MouseLeave);
            this.m_TitlePicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TitlePicBox_MouseDown);
            this.m_TitlePicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_TitlePicBox_MouseMove);
            this.m_TitlePicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_TitlePicBox_MouseUp);
            this.m_TitlePicBox.MouseEnter += new System.EventHandler(this.m_TitlePicBox_MouseEnter);
            // 
            // m_PreviewPanel
            // 
            resources.ApplyResources(this.m_PreviewPanel, "m_PreviewPanel");
            this.m_PreviewPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(86)))), ((int)(((byte)(90)))));
            this.m_PreviewPanel.CurveData = null;
            this.m_PreviewPanel.DrawManesFlag = false;
            this.m_PreviewPanel.ManesXData = 8F;
            this.m_PreviewPanel.ManesYData = 26F;
            this.m_PreviewPanel.Name = "m_PreviewPanel";
            tmpPanelDraw.BeginPoint = ((System.Drawing.PointF)(resources.GetObject("tmpPanelDraw.BeginPoint")));
            tmpPanelDraw.CurveData = null;
            tmpPanelDraw.EndPoint = ((System.Drawing.PointF)(resources.GetObject("tmpPanelDraw.EndPoint")));
            this.m_PreviewPanel.PanelDraw = tmpPanelDraw;
            this.m_PreviewPanel.RefreshFlag = true;
            this.m_PreviewPanel.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_PreviewPanel, resources.GetString("m_PreviewPanel.ToolTip"));
            // 
            // ZoomManager
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(150)))), ((int)(((byte)(155)))));
            this.BackgroundImage = global::Sony.CamEditorX.GUI.PreviewPanel.Properties.Resources.zoom_view;
            this.Controls.Add(this.m_TrackBar);
            this.Controls.Add(this.m_btZoomIn);
            this.Controls.Add(this.m_btZoomOut);
            this.Controls.Add(this.m_PreviewPanel);
            this.Controls.Add(this.m_MovePanel);
            this.DoubleBuffered = true;
            this.Name = "ZoomManager";
            ((System.ComponentModel.ISupportInitialize)(this.m_TrackBar)).EndInit();
            this.m_MovePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_TitlePicBox)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		#region Events

        /// <summary>Zoom state changed event.
        /// </summary>
        public event ZoomStateChangedEventHandler ZoomStateChangedEvent;

        /// <summary>Move Location Value Event.
        /// </summary>
        public event ZoomManagerLocationMovedEventHandler ZoomManagerLocationMovedEvent;

        /// <summary>ZoomManager close button to be clicked.
        /// </summary>
        public event ZoomManagerCloseEventHandler ZoomManagerCloseEvent;

        /// <summary>ZoomManager close button click event handler.
        /// </summary>
        /// <param name="setZoomManagerMenuChecked"></param>
        public delegate void ZoomManagerCloseEventHandler(bool setZoomManagerMenuChecked);

        /// <summary>ZoomManager move location event handler.
        /// </summary>
        /// <param name="excursionPoint"></param>
        public delegate void ZoomManagerLocationMovedEventHandler(Point excursionPoint);

        /// <summary>ZoomManager TrackBar value change event hander.
        /// </summary>
        /// <param name="trackValue"></param>
        public delegate void ZoomStateChangedEventHandler(int trackValue);

        /// <summary>Liaison ,set ZoomManager TrackBar value point.
        /// </summary>
        public int TrackBarPosition
        {
            get
            {
                return m_TrackBar.Value;
            }

            set
            {
                // Values outside 0..m_ZoomSteps are dropped without error; m_ZoomSteps matches the
                // bar's designer Maximum of 20. A valid value raises ValueChanged when it differs
                // from the current one, but never ZoomStateChangedEvent.
                if (0 <= value && value <= m_ZoomSteps)
                {
                    m_TrackBar.Value = value;
                }
            }
        }

        /// <summary>Cached PictureBox TrackBar earlier time position.
        /// </summary>
        public int PrevTrackPos
        {
            get
            {
                return m_PrevTrackPos;
            }
            // Scroll compares the bar against this value to judge direction. Button clicks and
            // SetTrackBarPosition do not update it, so after them it can differ from the bar until
            // the next Scroll.
            set
            {
                m_PrevTrackPos = value;
            }
        }

        /// <summary>
        /// Last handler given to RedrawCurveEventHandler, kept so Dispose can detach it from the
        /// preview panel.
        /// </summary>
        private PreviewPanel.RedrawCurveEventHandler m_RedrawCurveEventHandler = null;

        /// <summary>Redraw curve event handler, attached to the preview panel.
        /// </summary>
        public PreviewPanel.RedrawCurveEventHandler RedrawCurveEventHandler
        {
            get
            {
                // The getter always returns null, never the stored handler.
                return null;
            }
            set
            {
                m_RedrawCurveEventHandler = value;
                // Each set adds the new value to the preview panel's event without removing any
                // handler added earlier.
                m_PreviewPanel.RedrawCurveEvent += value;
            }
        }

        /// <summary>Draw mane flag.
        /// </summary>
        public bool DrawManesFlag
        {
            get
            {
                return m_PreviewPanel.DrawManesFlag;
            }
            set
            {
                m_PreviewPanel.DrawManesFlag = value;
                // The panel is recalculated first so the following Refresh, which repaints this
                // control and its children at once, shows the new flag.
                m_PreviewPanel.ReCalculatePanel();
                this.Refresh();
            }
        }

        /// <summary>TrackBar value change event handler.
        /// </summary>
        private void m_TrackBar_Scroll(object sender, EventArgs e)
        {
            // Direction is judged against the position cached at the previous Scroll: moving from
            // 5 to 7 sets ZoomInActived true, while an equal or lower position sets it false.
            int iOldPos = m_PrevTrackPos;
            int iNowPos = this.TrackBarPosition;

            if (iNowPos > iOldPos)
            {
                ZoomInActived = true;
            }
            else
            {
                ZoomInActived = false;
            }

            //Cache PictureBox TrackBar earlier time position.
            m_PrevTrackPos = m_TrackBar.Value;
            if (ZoomStateChangedEvent != null)
            {
                ZoomStateChangedEvent(iNowPos);
            }
        }

        /// <summary>Click Zoom Out.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btZoomOut_Click(object sender, EventArgs e)
        {
            // At the minimum nothing happens, so Value never drops below 0 and no event is raised.
            if (m_TrackBar.Value <= 0)
                return;

            // Set before Value changes, because assigning Value runs the ValueChanged handler at
            // once, and that handler reads this flag to decide which button looks held.
            ZoomInActived = false;

            //TrackBar value change
            m_TrackBar.Value = m_TrackBar.Value - 1;
            // Subscribers get the position after the step, for example 4 when it was 5.
            if (ZoomStateChangedEvent != null)
            {
                ZoomStateChangedEvent(m_TrackBar.Value);
            }
        }

        /// <summary>Click Zoom In.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btZoomIn_Click(object sender, EventArgs e)
        {
            // At m_ZoomSteps nothing happens, keeping Value within the bar's maximum of 20.
            if (m_TrackBar.Value >= m_ZoomSteps)
                return;

            // Same ordering as zoom-out: the flag must be set before Value changes so ValueChanged
            // shows zoom-in as held.
            ZoomInActived = true;

            m_TrackBar.Value = m_TrackBar.Value + 1;
            if (ZoomStateChangedEvent != null)
            {
                ZoomStateChangedEvent(m_TrackBar.Value);
            }
        }


        /// <summary>ZoomManager TrackBar value change event handler.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void m_TrackBar_ValueChanged(object source, EventArgs e)
        {
            // At either end, the button for that direction is disabled and the other one is
            // enabled with its held look cleared; at 20, for example, zoom-in is disabled. Between
            // the ends both buttons are enabled, and ZoomInActived decides which one looks held.
            int iMaximum = m_TrackBar.Maximum;
            int iMinimum = m_TrackBar.Minimum;
            int iValue = m_TrackBar.Value;

            //ZoomIn Max value
            if (iMaximum == iValue)
            {
                m_btZoomIn.BtnEnabled = false;
                m_btZoomOut.BtnEnabled = true;
                m_btZoomOut.Holded = false;
            }
                //ZoomOut Min value
            else if (iMinimum == iValue)
            {
                m_btZoomIn.BtnEnabled = true;
                m_btZoomIn.Holded = false;
                m_btZoomOut.BtnEnabled = false;
            }
            else
            {
                m_btZoomIn.BtnEnabled = true;
                m_btZoomOut.BtnEnabled = true;

                //ZoomIn, m_btZoomIn pressing.
                if (ZoomInActived == true)
                {
                    m_btZoomIn.Holded = true;
                    m_btZoomOut.Holded = false;
                }
                    //ZoomOut. m_btZoomOut is pressing.
                else
                {
                    m_btZoomIn.Holded = false;
                    m_btZoomOut.Holded = true;
                }
            }
        }

        /// <summary>ZoomManager preview window value change event.
        /// </summary>
        public event ViewLocationChangedEventHandler ViewLocationChangedEvent;

        /// <summary>ZoomManager preview window value change event handler.
        /// </summary>
        /// <param name="scrollPT"></param>
        public delegate void ViewLocationChangedEventHandler(PointF scrollPT);

        /// <summary>Switch To LogX Model.
        /// </summary>
        public void SwitchToLogXModel()
        {
            // The LogX and LogY switches repaint the preview here, while SwitchToLogModel and
            // SwitchToNormalModel below leave repainting to the caller.
            m_PreviewPanel.SwitchToLogXModel();
            m_PreviewPanel.Refresh();
        }

        /// <summary>Switch To LogY Model.
        /// </summary>
        public void SwitchToLogYModel()
        {
            m_PreviewPanel.SwitchToLogYModel();
            m_PreviewPanel.Refresh();
        }

        /// <summary>Switch To Log Model.
        /// </summary>
        public void SwitchToLogModel()
        {
            m_PreviewPanel.SwitchToLogModel();
        }

        /// <summary>Switch To Normal Model.
        /// </summary>
        public void SwitchToNormalModel()
        {
            m_PreviewPanel.SwitchToNormalModel();
        }

        /// <summary>Reset preview Panel.
        /// </summary>
        /// <param name="curveData"></param>
        /// <param name="curveDrawArea"></param>
        /// <param name="curveViewArea"></param>
        /// <param name="curveTopLeft"></param>
        /// <param name="curveScrollPosition"></param>
        public void ResetPreviewPanel(PointF[] curveData, SizeF curveDrawArea, SizeF curveViewArea,
                                      PointF curveTopLeft, PointF curveScrollPosition)
        {
            // Each ResetPreviewPanel overload passes its arguments unchanged to the preview
            // panel's overload with the same parameters.
            m_PreviewPanel.ResetPreviewPanel(curveData, curveDrawArea, curveViewArea, curveTopLeft, curveScrollPosition);
        }

        /// <summary>Reset preview Panel.
        /// </summary>
        /// <param name="curveDrawArea"></param>
        /// <param name="curveViewArea"></param>
        /// <param name="curveTopLeft"></param>
        /// <param name="curveScrollPosition"></param>
        public void ResetPreviewPanel(SizeF curveDrawArea, SizeF curveViewArea,
                                      PointF curveTopLeft, PointF curveScrollPosition)
        {
            m_PreviewPanel.ResetPreviewPanel(curveDrawArea, curveViewArea, curveTopLeft, curveScrollPosition);
        }

        /// <summary>Reset preview Panel.
        /// </summary>
        /// <param name="curveData"></param>
        /// <param name="curveDrawArea"></param>
        /// <param name="curveViewArea"></param>
        public void ResetPreviewPanel(PointF[] curveData, SizeF curveDrawArea, SizeF curveViewArea)
        {
            m_PreviewPanel.ResetPreviewPanel(curveData, curveDrawArea, curveViewArea);
        }

        /// <summary>Reset preview Panel.
        /// </summary>
        /// <param name="curveDrawArea"></param>
        /// <param name="curveViewArea"></param>
        public void ResetPreviewPanel(SizeF curveDrawArea, SizeF curveViewArea)
        {
            m_PreviewPanel.ResetPreviewPanel(curveDrawArea, curveViewArea);
        }

        /// <summary>Forward preview view location change.
        /// </summary>
        /// <param name="scrollPT"> </param>
        private void ViewLocationChanged(PointF scrollPT)
        {
            // Re-raises the preview panel's new scroll point under this control's own event; with
            // no subscriber the change is dropped.
            if (ViewLocationChangedEvent != null)
            {
                ViewLocationChangedEvent(scrollPT);

            }
        }

        /// <summary>Set line end point.
        /// </summary>
        /// <param name="point"></param>
        public void SetPanelDrawEndPoint(PointF point)
        {
            // Only stores the point in the preview panel's PanelDraw, which passes it to its
            // transfer object only when one of its Switch* methods runs; nothing is repainted
            // here.
            m_PreviewPanel.PanelDraw.EndPoint = point;
        }

        /// <summary>Reset data area.
        /// </summary>
        /// <param name="dataArea"></param>
        public void ResetDataArea(PointF dataArea)
        {
            m_PreviewPanel.ResetDataArea(dataArea);
        }

        /// <summary>Reset x axis value.
        /// </summary>
        /// <param name="xSize"></param>
        public void ResetDataAreaXSize(float xSize)
        {
            m_PreviewPanel.ResetDataAreaXSize(xSize);
        }

        /// <summary>Reset y axis value.
        /// </summary>
        /// <param name="ySize"></param>
        public void ResetDataAreaYSize(float ySize)
        {
            // This passes the Y size to ResetDataAreaYSize.
            m_PreviewPanel.ResetDataAreaYSize(ySize);
        }

        /// <summary>Set TrackBar position.
        /// </summary>
        /// <param name="value"></param>
        public bool SetTrackBarPosition(int value)
        {
            //If out of liftime, don't assign.
            if (0 <= value && value <= m_ZoomSteps)
            {
                // An out-of-range value leaves the bar unchanged, yet true is returned in every
                // case.
                m_TrackBar.Value = value;
            }
            return true;
        }

        /// <summary>Reset TrackBar value by zoom.
        /// </summary>
        public void SetTrackBarByZoom(int pos, bool zoomIn)
        {
            // The flag is set before the position so that the ValueChanged raised by the move
            // shows the matching button as held. If pos equals the current value, ValueChanged
            // does not fire and the buttons keep their state; ZoomStateChangedEvent is not raised
            // either way.
            this.ZoomInActived = zoomIn;
            this.SetTrackBarPosition(pos);
        }
		#endregion

        private void m_CloseButton_Click(object sender, EventArgs e)
        {   
            // Hides the control and passes false to subscribers as the new checked state of the
            // related menu item.
            this.Hide();

            //Close ZoomManager, menu also to be unselected.
            if (ZoomManagerCloseEvent != null)
            {
                ZoomManagerCloseEvent(false);
            }
        }

        /// <summary>Refresh Preview.
        /// </summary>
        /// <param name="refreshFlag"></param>
        public void RefreshCurvePreview(bool refreshFlag)
        {
            // With false the flag is only stored and no repaint happens.
            m_PreviewPanel.RefreshFlag = refreshFlag;
            if (refreshFlag)
            {
                m_PreviewPanel.Refresh();
            }
        }
        #region Title Move

        private void m_MovePanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. The press point is in the coordinates of the
            // control that received the press, and since WinForms captures the mouse on press,
            // later moves arrive from that same control.
            if (MouseButtons.Left == e.Button)
            {
                m_MouseDown = true;
                m_OriginalMouseLocation = e.Location;
            }
        }

        private void m_MovePanel_MouseLeave(object sender, EventArgs e)
        {
            // Leaving ends any drag in progress and restores the default cursor.
            m_MouseDown = false;
            this.Cursor = Cursors.Default;
        }

        private void m_MovePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_MouseDown == false)
                return;

            // The offset is measured from the press point, not from the last move: pressed at (10,
            // 4) and now at (25, 1), the event reports (15, -3).
            int iX = e.X - m_OriginalMouseLocation.X;
            int iY = e.Y - m_OriginalMouseLocation.Y;

            if (this.ZoomManagerLocationMovedEvent != null)
            {
                this.ZoomManagerLocationMovedEvent(new Point(iX, iY));
            }
        }

        private void m_MovePanel_MouseEnter(object sender, EventArgs e)
        {
            // The move cursor signals that the strip can be dragged.
            this.Cursor = Cursors.SizeAll;
        }

        private void m_MovePanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag so later moves report nothing until the next left press.
            m_MouseDown = false;
        }
        #endregion

        #region m_TitlePicBox Event
        private void m_TitlePicBox_MouseDown(object sender, MouseEventArgs e)
        {
            // The title picture box sits on the strip and would otherwise swallow its mouse
            // events, so each of them is forwarded to the matching strip handler and the whole
            // title area drags the same way.
            m_MovePanel_MouseDown(sender, e);
        }

        private void m_TitlePicBox_MouseEnter(object sender, EventArgs e)
        {
            m_MovePanel_MouseEnter(sender, e);
        }

        private void m_TitlePicBox_MouseLeave(object sender, EventArgs e)
        {
            m_MovePanel_MouseLeave(sender, e);
        }

        private void m_TitlePicBox_MouseMove(object sender, MouseEventArgs e)
        {
            m_MovePanel_MouseMove(sender, e);
        }

        private void m_TitlePicBox_MouseUp(object sender, MouseEventArgs e)
        {
            m_MovePanel_MouseUp(sender, e);
        }
        #endregion
	}
}
