/*
 * Hosts a gamma file list, a gamma editor and a network panel inside two nested split containers,
 * with a floating zoom manager (m_PreviewForm) drawn over them. Zoom-manager events are forwarded
 * to the editor's GammaEditorPanelX, and the public methods carry zoom and view changes back to
 * the zoom manager. The zoom manager's position is kept as a quadrant (0–3) plus X and Y fractions
 * of the client size, measured from the two edges nearest that quadrant, so it keeps its relative
 * place when the panel is resized. Load reads this position through CfeWrapper from the native cfe
 * pointer, places the zoom manager and sets m_FormLoadFinished. After that, SizeChanged re-places
 * it, and each drag clamps it, re-measures it and writes it back. The ShowHide methods collapse or
 * expand split-container panels from three menu check states.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.CFEFormX
{
    public partial class UserGammaEditorPanel : Sony.CamEditorX.GUI.GuiLib.CamEditorPanel
    {
        #region member fields
        /// <summary>
        /// the zooom manager position.
        /// </summary>
        private CFEZoomManagerPropertyStruct m_ZoomManagerPosition;

        /// <summary>
        /// the flag that the form load is finished.
        /// </summary>
        bool m_FormLoadFinished;

        /// <summary>
        /// the pointer to the cfe object of the dll.
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;

        /// <summary>
        /// the client size of the panel after initialization.
        /// </summary>
        private Size m_OrginalFormSize = new Size();

        /// <summary>
        /// The delegate to set the zoom manager state.
        /// </summary>
        public delegate void SetZoomManagerStateEventHandler(int openFlag);

        /// <summary>
        /// Set the zoom manager state.
        /// </summary>
        public event SetZoomManagerStateEventHandler SetZoomManagerStateEvent;

        /// <summary>
        /// The delegate to reset the zoom manager.
        /// </summary>
        public delegate void ResetZoomManagerStatusEventHandler();

        /// <summary>
        /// reset the zoom manager.
        /// </summary>
        public event ResetZoomManagerStatusEventHandler ResetZoomManagerStatusEvent;

        #endregion

        #region constructors
        /// <summary>
        /// InitializeComponent must run first so the designer layout and resources are applied.
        /// m_OrginalFormSize then keeps that size for the life of the panel, and
        /// ZoomManagerlocalization takes its centre point from it.
        /// </summary>
        public UserGammaEditorPanel()
        {
            InitializeComponent();
            this.m_OrginalFormSize = this.ClientSize;
        }

        /// <summary>
        /// A zero pointer is ignored and the field stays IntPtr.Zero. This constructor only stores
        /// the pointer: unlike the DllCfePtr setter, it does not pass it on to the child panels.
        /// </summary>
        public UserGammaEditorPanel(IntPtr pCfe)
            : this()
        {
            if (IntPtr.Zero != pCfe)
                m_DllCfePtr = pCfe;
        }
        #endregion

        #region properties
        public Sony.CamEditorX.GUI.GammaFiler.GDListViewX GDFiler
        {
            get { return this.m_GammaFiler; }
            set { this.m_GammaFiler = value; }
        }

        public Sony.CamEditorX.GUI.Preview.ZoomManager PreviewForm
        {
            get { return this.m_PreviewForm; }
            set { this.m_PreviewForm = value; }
        }

        public Sony.CamEditorX.GUI.GammaEditorX.GammaEditorXPanel GammaEditorXPanel
        {
            get { return this.m_GammaEditorXPanel; }
            set { this.m_GammaEditorXPanel = value; }
        }

        public Sony.CamEditorX.GUI.SendPanel.NetWorkPanelX NetworkPanel
        {
            get { return this.m_NetworkPanel; }
            set { this.m_NetworkPanel = value; }
        }

        /// <summary>
        /// The setter copies the same pointer into the network panel, the file list and the editor
        /// panel, so all of them work on one native cfe object.
        /// </summary>
        public IntPtr DllCfePtr
        {
            get { return this.m_DllCfePtr; }
            set 
            { 
                m_DllCfePtr = value;
                m_NetworkPanel.DllCfePtr = value;
                m_GammaFiler.Cfe = value;
                m_GammaEditorXPanel.DllCfePtr = value;
            }
        }
        #endregion

        #region event processers
        #region Sony.CamEditorX.GUI.Preview.ZoomManager

        /// <summary>
        /// Forwards the preview's scroll point to the editor so the main view follows the zoom
        /// manager.
        /// </summary>
        private void m_PreviewForm_ViewLocationChangedEvent(System.Drawing.PointF scrollPT)
        {
            this.m_GammaEditorXPanel.GammaEditorPanelX.PreviewLocationChanged(scrollPT);
        }

        /// <summary>
        /// Zoom state changed, resize the zoombox.
        /// </summary>
        private void m_PreviewForm_ZoomStateChangedEvent(int pos)
        {
            // Passes the zoom manager's track position to the editor, which resizes its zoom box
            // to match.
            this.m_GammaEditorXPanel.GammaEditorPanelX.ZoomBottomLeftThroughZoomManager(pos);
        }

        /// <summary>
        /// Redraw the curve with coordinate transfer.
        /// </summary>
        /// <param name="dc">device</param>
        /// <param name="ct">transform</param>
        private Graphics m_PreviewForm_DrawCurveWithCT(System.Drawing.Graphics dc, CoordinateTransfer ct)
        {
            // Lets the editor draw its curve into the preview's Graphics using the preview's
            // coordinate transform, then returns that same Graphics object to the caller.
            this.m_GammaEditorXPanel.GammaEditorPanelX.DrawCurveWithCT(dc, ct);
            return dc;
        }
        #endregion
        #endregion

        #region public methods
        /// <summary>
        /// Called by GammaEditorPanelX.
        /// zoom manager magnification changed.
        /// </summary>
        public void MZoomChanged(int pos, bool zoomIn)
        {
            // Inverse direction of ZoomStateChanged: the editor's magnification change moves the
            // zoom manager's track bar.
            this.m_PreviewForm.SetTrackBarByZoom(pos, zoomIn);
        }

        /// <summary>
        /// redraw the ruler.
        /// </summary>
        public void ResetDataArea(System.Drawing.PointF dataArea)
        {
            this.m_PreviewForm.ResetDataArea(dataArea);
        }

        /// <summary>
        /// update zoommanager status.
        /// </summary>
        public void ViewStateChanged(System.Drawing.SizeF dataArea, 
            System.Drawing.SizeF drawArea, System.Drawing.SizeF viewArea, System.Drawing.PointF topLeft, PointF scrollPT)
        {
            // The data-area size is passed as a PointF holding width and height, the same form
            // ResetDataArea takes directly.
            this.m_PreviewForm.ResetDataArea(new PointF(dataArea.Width, dataArea.Height));
            this.m_PreviewForm.ResetPreviewPanel(drawArea, viewArea, topLeft, scrollPT);
        }

        /// <summary>
        /// Only shows or hides the zoom manager; the open flag is stored only when
        /// SaveZoomManagerLocation next runs.
        /// </summary>
        public void OpenZoomManager(bool openZoomManager)
        {
            if (openZoomManager)
                this.m_PreviewForm.Show();
            else
                this.m_PreviewForm.Hide();
        }

        public void RefreshZoomManager(bool refreshFlag)
        {
            m_PreviewForm.RefreshCurvePreview(refreshFlag);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Adds the drag offset to the current location, then clamps the zoom manager inside the
        /// client rectangle. Example: client width 800, zoom width 200, x 650 plus offset 20 gives
        /// 670 &gt; 600, so x becomes 600. The clamped place is then saved with the current
        /// visibility.
        /// </summary>
        private void m_PreviewForm_ZoomManagerLocationMovedEvent(System.Drawing.Point excursionPoint)
        {
            int x;
            int y;
            x = this.m_PreviewForm.Location.X + excursionPoint.X;

            y = this.m_PreviewForm.Location.Y + excursionPoint.Y;

            if (x > this.ClientRectangle.Width - this.m_PreviewForm.Width)
            {
                x = this.ClientRectangle.Width - this.m_PreviewForm.Width;
            }
            else if (x < 0)
            {
                x = 0;
            }

            if (y > this.ClientRectangle.Height - this.m_PreviewForm.Height)
            {
                y = this.ClientRectangle.Height - this.m_PreviewForm.Height;
            }
            else if (y < 0)
            {
                y = 0;
            }

            this.m_PreviewForm.Location = new System.Drawing.Point(x, y);
            if (null != this.m_PreviewForm)
                this.SaveZoomManagerLocation(this.m_PreviewForm.Visible);
        }

        /// <summary>
        /// Picks a quadrant from the zoom manager's centre against the centre of the panel's
        /// original size (y grows downward). Example: original 800x600 has centre (400,300); a
        /// 200x100 box at (500,50) has centre (600,100), giving FIRST_QUAD (top right). A centre
        /// exactly at (400,300) fails the first three tests and falls to FORTH_QUAD.
        /// </summary>
        private QuadrantIndex ZoomManagerlocalization()
        {
            QuadrantIndex quaIndex = QuadrantIndex.THIRD_QUAD;
            int x = this.m_PreviewForm.Width / 2 + this.m_PreviewForm.Location.X;
            int y = this.m_PreviewForm.Height / 2 + this.m_PreviewForm.Location.Y;
            int centerX = this.m_OrginalFormSize.Width / 2;
            int centerY = this.m_OrginalFormSize.Height / 2;

            if (x >= centerX && y < centerY)
                quaIndex = QuadrantIndex.FIRST_QUAD;
            else if (x < centerX && y <= centerY)
                quaIndex = QuadrantIndex.SECOND_QUAD;
            else if (x <= centerX && y > centerY)
                quaIndex = QuadrantIndex.THIRD_QUAD;
            else
                quaIndex = QuadrantIndex.FORTH_QUAD;
            return quaIndex;
        }

        /// <summary>
        /// set zoom manager location.
        /// </summary>
        public void SetZoomManagerLocation()
        {
            // With a zero client width there is nothing to place against, so the stored position
            // is left untouched. The starting point is the bottom-left corner, which is also the
            // result for an unknown quadrant value.
            Point point;
            if (this.ClientSize.Width == 0)
                return;
            point = new Point(0, this.ClientSize.Height - this.m_PreviewForm.Height);

            float xScaler;
            float yScaler;
            xScaler = (float)m_ZoomManagerPosition.XProportion;
            yScaler = (float)m_ZoomManagerPosition.YProportion;

            // Each case turns the saved fractions back into pixels from that quadrant's edges.
            // Example for FIRST_QUAD: client 1000x700, zoom 200x100, fractions 0.05 and 0.1 give x
            // = 1000 - 50 - 200 = 750 and y = 70.
            switch ((QuadrantIndex)m_ZoomManagerPosition.Quadrant)
            {
                case QuadrantIndex.FIRST_QUAD:
                    point.X = (int)(this.ClientSize.Width - xScaler * this.ClientSize.Width - this.m_PreviewForm.Width);
                    point.Y = (int)(yScaler * this.ClientSize.Height);
                    break;
                case QuadrantIndex.SECOND_QUAD:
                    point.X = (int)(xScaler * this.ClientSize.Width);
                    point.Y = (int)(yScaler * this.ClientSize.Height);
                    break;
                case QuadrantIndex.THIRD_QUAD:
                    point.X = (int)(xScaler * this.ClientSize.Width);
                    point.Y = (int)((this.ClientSize.Height - this.m_PreviewForm.Height) - yScaler * this.ClientSize.Height);
                    break;
                case QuadrantIndex.FORTH_QUAD:
                    point.X = (int)((this.ClientSize.Width - this.m_PreviewForm.Width) - xScaler * this.ClientSize.Width);
                    point.Y = (int)((this.ClientSize.Height - this.m_PreviewForm.Height) - yScaler * this.ClientSize.Height);
                    break;
                default:
                    point.X = 0;
                    point.Y = this.ClientSize.Height - this.m_PreviewForm.Height;
                    break;
            }

            // Subscribers receive the stored open flag (1 visible, 0 hidden) before the location
            // is applied.
            if (null != SetZoomManagerStateEvent)
            {
                SetZoomManagerStateEvent((int)m_ZoomManagerPosition.OpenFlag);
            }

            // Clamps the result so the zoom manager stays fully inside the client area. Fractions
            // saved at a larger size, or a zoom manager wider than the panel, would otherwise push
            // it outside.
            if (point.X < 0)
            {
                point.X = 0;
            }
            else if (point.X > this.ClientSize.Width - this.m_PreviewForm.Width)
            {
                point.X = this.ClientSize.Width - this.m_PreviewForm.Width;
            }
            if (point.Y < 0)
            {
                point.Y = 0;
            }
            else if (point.Y > this.ClientSize.Height - this.m_PreviewForm.Height)
            {
                point.Y = this.ClientSize.Height - this.m_PreviewForm.Height;
            }

            this.m_PreviewForm.Location = point;
        }

        /// <summary>
        /// Save the location information of zoombox.
        /// </summary>
        public void SaveZoomManagerLocation(bool bZoomVisible)
        {
            // Inverse of SetZoomManagerLocation. The quadrant comes from the original size, but
            // the fractions are measured against the current ClientSize. Example: client 1000x700,
            // zoom 200x100 at (750,70) in FIRST_QUAD gives x = (1000 - 750 - 200) / 1000 = 0.05
            // and y = 70 / 700 = 0.1. Restoring these fractions returns the box to (750,70).
            if (null != this.m_PreviewForm)
            {
                QuadrantIndex quaIndex = this.ZoomManagerlocalization();

                float xScaler = 0.0f;
                float yScaler = 0.0f;
                // quat stores the quadrant as 0–3 in enum order. It starts at 3 to match
                // FORTH_QUAD, which keeps that value if no case matches.
                int quat = 3;
                switch (quaIndex)
                {
                    case QuadrantIndex.FIRST_QUAD:
                        xScaler = (float)(this.ClientSize.Width - this.m_PreviewForm.Location.X - this.m_PreviewForm.Width) / (float)this.ClientSize.Width;
                        yScaler = (float)(this.m_PreviewForm.Location.Y) / (float)this.ClientSize.Height;
                        quat = 0;
                        break;
                    case QuadrantIndex.SECOND_QUAD:
                        xScaler = (float)this.m_PreviewForm.Location.X / (float)this.ClientSize.Width;
                        yScaler = (float)(this.m_PreviewForm.Location.Y) / (float)this.ClientSize.Height;
                        quat = 1;
                        break;
                    case QuadrantIndex.THIRD_QUAD:
                        xScaler = (float)this.m_PreviewForm.Location.X / (float)this.ClientSize.Width;
                        yScaler = (float)(this.ClientSize.Height - this.m_PreviewForm.Height - this.m_PreviewForm.Location.Y) / (float)this.ClientSize.Height;
                        quat = 2;
                        break;
                    case QuadrantIndex.FORTH_QUAD:
                        xScaler = (float)(this.ClientSize.Width - this.m_PreviewForm.Width - this.m_PreviewForm.Location.X) / (float)this.ClientSize.Width;
                        yScaler = (float)(this.ClientSize.Height - this.m_PreviewForm.Height - this.m_PreviewForm.Location.Y) / (float)this.ClientSize.Height;
                        quat = 3;
                        break;
                }

                int v = 0;
                if (bZoomVisible)
                    v = 1;

                // The struct is filled completely before being handed to the native cfe object,
                // and it is what Load reads back on the next session.
                m_ZoomManagerPosition.Quadrant = quat;
                m_ZoomManagerPosition.OpenFlag = v;
                m_ZoomManagerPosition.XProportion = xScaler;
                m_ZoomManagerPosition.YProportion = yScaler;

                // set zoommanager position to dll.
                CfeWrapper.SetCfeZoomManagerPosition_Method(m_DllCfePtr, m_ZoomManagerPosition);
            }
        }

        public void UpdateZoomManagerDrawManesFlag(bool drawManes)
        {
            this.m_PreviewForm.DrawManesFlag = drawManes;
        }

        /// <param name="menuDrawZoneChecked"></param>
        public void ShowHideDrawZone(bool menuDrawZoneChecked,
            bool menuCFEInfoChecked, bool menuDetailInfoChecked)
        {
            // splitContainer1 is hidden while the collapse flags change and shown again at the end
            // only if some panel remains. Panel1 of splitContainer1 holds the file list (CFE
            // info). Its Panel2 holds splitContainer2, with the editor (draw zone) in Panel1 and
            // the network panel (detail info) in Panel2.
            bool show = false;
            this.splitContainer1.Visible = show;
            if (menuDrawZoneChecked)
            {
                show = true;
                // show the draw zone.
                this.splitContainer1.Panel2Collapsed = false;
                this.splitContainer2.Panel1Collapsed = false;

                if (!menuCFEInfoChecked)
                {
                    this.splitContainer1.Panel1Collapsed = true;
                }
                else
                {
                    this.splitContainer1.Panel1Collapsed = false;
                }

                if (!menuDetailInfoChecked)
                {
                    this.splitContainer2.Panel2Collapsed = true;
                }
                else
                {
                    this.splitContainer2.Panel2Collapsed = false;
                }
            }
            else
            {
                // hide the draw zone.
                this.splitContainer2.Panel1Collapsed = true;
                // With both the draw zone and the detail info off, the whole right side is
                // collapsed. A SplitContainer keeps at least one panel expanded, so the file list
                // stays, and the container is shown only if CFE info is checked.
                if (!menuDetailInfoChecked)
                {
                    this.splitContainer1.Panel2Collapsed = true;
                    if (!menuCFEInfoChecked)
                    {
                        // hide the left and right panels.
                        show = false;
                    }
                    else
                    {
                        // show the CFE Info panel.
                        show = true;
                    }
                }
                else
                {
                    show = true;
                    this.splitContainer1.Panel2Collapsed = false;
                    this.splitContainer2.Panel2Collapsed = false;
                }
            }
            this.splitContainer1.Visible = show;
        }

        /// <summary>
        /// Mirror of ShowHideDrawZone with the roles of the draw zone (splitContainer2.Panel1) and
        /// the detail info (splitContainer2.Panel2) swapped.
        /// </summary>
        public void ShowHideDetailInfo(bool menuDrawZoneChecked,
            bool menuCFEInfoChecked, bool menuDetailInfoChecked)
        {
            bool show = false;
            this.splitContainer1.Visible = show;
            if (menuDetailInfoChecked)
            {
                show = true;
                // show the detail info.
                this.splitContainer1.Panel2Collapsed = false;
                this.splitContainer2.Panel2Collapsed = false;

                if (!menuCFEInfoChecked)
                {
                    this.splitContainer1.Panel1Collapsed = true;
                }
                else
                {
                    this.splitContainer1.Panel1Collapsed = false;
                }

                if (!menuDrawZoneChecked)
                {
                    this.splitContainer2.Panel1Collapsed = true;
                }
                else
                {
                    this.splitContainer2.Panel1Collapsed = false;
                }
            }
            else
            {
                // hide the detail info.
                this.splitContainer2.Panel2Collapsed = true;
                // As in ShowHideDrawZone: with no right-hand panel left, visibility depends only
                // on the CFE info check.
                if (!menuDrawZoneChecked)
                {
                    this.splitContainer1.Panel2Collapsed = true;
                    if (!menuCFEInfoChecked)
                    {
                        // hide the left and right panels.
                        show = false;
                    }
                    else
                    {
                        // show the CFE Info panel.
                        show = true;
                    }
                }
                else
                {
                    show = true;
                    this.splitContainer1.Panel2Collapsed = false;
                    this.splitContainer2.Panel1Collapsed = false;
                }
            }
            this.splitContainer1.Visible = show;
        }

        /// <summary>
        /// Only the file list's collapse state changes here. The container is hidden only when all
        /// three menu items are unchecked.
        /// </summary>
        public void ShowHideCfeInfo(bool menuDrawZoneChecked,
            bool menuCFEInfoChecked, bool menuDetailInfoChecked)
        {
            if (!menuDrawZoneChecked && !menuCFEInfoChecked && !menuDetailInfoChecked)
                this.splitContainer1.Visible = false;
            else
            {
                this.splitContainer1.Panel1Collapsed = !menuCFEInfoChecked;
                this.splitContainer1.Visible = true;
            }
        }
        #endregion

        #region event processers
        /// <summary>
        /// Re-placing waits until Load has read a position from the native object, so the empty
        /// default struct is never applied. BringToFront keeps the floating zoom manager above
        /// splitContainer1, which is a sibling in the same Controls collection.
        /// </summary>
        private void UserGammaEditorPanel_SizeChanged(object sender, EventArgs e)
        {
            if (IntPtr.Zero != m_DllCfePtr)
            {
                if (m_FormLoadFinished)
                {
                    this.SetZoomManagerLocation();
                    m_PreviewForm.BringToFront();
                }
            }

        }

        /// <summary>
        /// The reset event is raised even when no cfe pointer is set. The stored position is read
        /// and applied only when both the pointer and the zoom manager exist.
        /// </summary>
        private void UserGammaEditorPanel_Load(object sender, EventArgs e)
        {
            if (null != ResetZoomManagerStatusEvent)
            {
                ResetZoomManagerStatusEvent();
            }

            if (IntPtr.Zero != m_DllCfePtr && null != m_PreviewForm)
            {
                this.m_ZoomManagerPosition = CfeWrapper.GetCfeZoomManagerPosition_Method(m_DllCfePtr);
                this.SetZoomManagerLocation();
                m_PreviewForm.BringToFront();
                // Setting this flag last means that resize events raised during the first
                // placement do not re-place the zoom manager.
                m_FormLoadFinished = true;
            }

        }
        #endregion
    }
}
