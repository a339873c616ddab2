using System;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw;

namespace Sony.CamEditorX.GUI.GammaEditor
{
    /// <summary>
    /// Drawing surface of the curve graph: draws the grid and the curves that CurveDataDraw
    /// prepares, passes mouse and arrow keys to the GammaEditorControl, and owns the zoom state
    /// (level 0 … StepValue.Length - 1, scroll position) that the rulers and the zoom manager follow.
    /// </summary>
    public class GammaDrawPanelX : UserControl
    {
        #region Delegates and events

        public delegate void DataAreaChangedEventHandler(PointF dataArea);
        public delegate void MZoomChangedEventHandler(int trackbarPos, bool zoomIn);
        public delegate void RefreshZoomManagerEventHandler(object sender, bool refreshFlag);
        public delegate void ViewPositionChangedEventHandler(PointF startPoint, PointF endPoint,
            float xIntervalValue, float yIntervalValue, bool refreshXRuler, bool refreshYRuler);
        public delegate void ViewStateChangedEventHandler(SizeF dataArea, SizeF drawArea,
            SizeF viewArea, PointF topLeft, PointF scrollPT);
        public delegate void ZoomInOutEventHandler(bool zoomIn);
        public delegate void ZoomInOutWithoutRefreshCursorEventHandler();

        public event DataAreaChangedEventHandler DataAreaChangedEvent;
        public event MZoomChangedEventHandler MZoomChangedEvent;
        public event RefreshZoomManagerEventHandler RefreshZoomManagerEvent;
        public event ViewPositionChangedEventHandler ViewPositionChangedEvent;
        public event ViewStateChangedEventHandler ViewStateChangedEvent;
        public event ZoomInOutEventHandler ZoomInOutEvent;
        public event ZoomInOutWithoutRefreshCursorEventHandler ZoomInOutWithoutRefreshCursorEvent;
        public event SendCommandHandlerHandler SendCommandHandler;
        public event NotifyDRangePointStateEventHandler NotifyDRangePointStateEvent;
        public event HideNotifyMarkEventHandler HideNotifyMarkEvent;
        public event HoldGDListFlickerEventHandler HoldGDListFlickerEvent;
        public event UpdatePointXYTextBoxEventHandler UpdatePointXYTextBoxEvent;

        #endregion

        #region Member variables

        /// <summary>
        /// About ten grid lines across the visible part; the interval is the first of these
        /// steps that keeps the count at or below that.
        /// </summary>
        private static readonly float[] m_IntervalSteps = { 1f, 2f, 5f, 10f, 25f, 50f, 100f, 200f };
        private const int GRID_LINE_COUNT = 10;

        private GammaEditorControl m_GTDrawFormControl;
        private GammaDrawX m_GammaDrawX;
        private CoordinateSystem m_CoordinateSystem;
        private Bitmap m_Bmp;

        private PointF m_MaxPoint = new PointF(UIStudioUtility.MAX_X_LIMIT, UIStudioUtility.MAX_Y_LIMIT);
        private SizeF m_DrawArea;
        private PointF m_ScrollPos = new PointF(0, 0);
        private int m_ZoomLevel = 0;
        private float m_XIntervalValue = 50f;
        private float m_YIntervalValue = 10f;

        private CursorState m_MouseStatus = CursorState.NoPointSelectedArea;
        private bool m_MouseDownFlag = false;
        private bool m_ShowSamplingData = true;
        private bool m_RestrictRepaint = false;
        private bool m_ShieldControlRefresh = false;
        private bool m_NeedRefresh = true;

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// The panel draws and edits the curves of the given control; control must not be null.
        /// </summary>
        public GammaDrawPanelX(GammaEditorControl control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control can't be null.");
            }
            m_GTDrawFormControl = control;
            m_GammaDrawX = new GammaDrawX(control);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
                          ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
            this.BackColor = Color.White;

            m_GTDrawFormControl.RefreshInPanelEvent += new GammaEditorControl.RefreshInPanelEventHandler(RefreshInPanel);
            m_GTDrawFormControl.CurveChangedInPanelEvent += new GammaEditorControl.CursorChangedInPanelEventHandler(CursorChangedInPanel);
            m_GTDrawFormControl.RestrictRepaintEvent += new GammaEditorControl.RestrictRepaintEventHandler(RestrictRepaint);
            m_GTDrawFormControl.HoldGDListRefreshEvent += new GammaEditorControl.HoldGDListRefreshEventHandler(HoldGDListRefresh);

            this.MouseDown += new MouseEventHandler(GTDrawPanel_MouseDown);
            this.MouseMove += new MouseEventHandler(GTDrawPanel_MouseMove);
            this.MouseUp += new MouseEventHandler(GTDrawPanel_MouseUp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_GTDrawFormControl.RefreshInPanelEvent -= new GammaEditorControl.RefreshInPanelEventHandler(RefreshInPanel);
                m_GTDrawFormControl.CurveChangedInPanelEvent -= new GammaEditorControl.CursorChangedInPanelEventHandler(CursorChangedInPanel);
                m_GTDrawFormControl.RestrictRepaintEvent -= new GammaEditorControl.RestrictRepaintEventHandler(RestrictRepaint);
                m_GTDrawFormControl.HoldGDListRefreshEvent -= new GammaEditorControl.HoldGDListRefreshEventHandler(HoldGDListRefresh);
                m_GammaDrawX.Dispose();
                if (m_Bmp != null)
                {
                    m_Bmp.Dispose();
                    m_Bmp = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Data range shown by the graph: the maximum point, plus the minus margins (ManesX/YData)
        /// while the minus part is drawn.
        /// </summary>
        public SizeF DataArea
        {
            get
            {
                if (DrawManes)
                {
                    return new SizeF(m_MaxPoint.X + m_GTDrawFormControl.ManesXData,
                                     m_MaxPoint.Y + m_GTDrawFormControl.ManesYData);
                }
                return new SizeF(m_MaxPoint.X, m_MaxPoint.Y);
            }
        }

        /// <summary>
        /// The minus part is drawn on the linear scale only: the log scale's X, log2(x / 18), has
        /// no place for x &lt;= 0, and CoordinateSystem draws the log frame and grid from FirstPoint.
        /// </summary>
        private bool DrawManes
        {
            get { return m_GTDrawFormControl.DrawManesFlag && Status.Normal == m_GTDrawFormControl.CT.CurveStatus; }
        }

        public IntPtr DllCfePtr
        {
            set { m_GammaDrawX.DllCfePtr = value; }
        }

        public bool IsZoomInValid
        {
            get { return m_ZoomLevel < UIStudioUtility.StepValue.Length - 1; }
        }

        public bool IsZoomOutValid
        {
            get { return m_ZoomLevel > 0; }
        }

        public bool MouseDownFlag
        {
            get { return m_MouseDownFlag; }
        }

        /// <summary>
        /// Normal (arrow) mode or one of the zoom modes.
        /// </summary>
        public CursorState MouseStatus
        {
            get { return m_MouseStatus; }
        }

        /// <summary>
        /// Scroll offset of the drawing area in the panel (0 or negative, like AutoScrollPosition).
        /// </summary>
        private Point ScrollPos
        {
            get { return new Point((int)m_ScrollPos.X, (int)m_ScrollPos.Y); }
        }

        public bool NeedRefresh
        {
            set { m_NeedRefresh = value; }
        }

        public bool ShieldControlRefresh
        {
            set { m_ShieldControlRefresh = value; }
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws the grid and the curves for the zoom manager with its coordinate transfer.
        /// </summary>
        public void DrawCurve(Graphics dc, CoordinateTransfer ct)
        {
            CoordinateSystem cs = new CoordinateSystem(ct.Origin, ct);
            cs.SetDrawArea(ct.DrawArea, ct.Origin, m_XIntervalValue, m_YIntervalValue);
            cs.DrawCoordinateSystemForZoomManager(dc);

            m_GammaDrawX.DrawInZoomManager = true;
            try
            {
                m_GammaDrawX.DrawingCurve(dc, false, ct);
            }
            finally
            {
                m_GammaDrawX.DrawInZoomManager = false;
            }
        }

        /// <summary>
        /// Redraws the graph bitmap from the curve data already loaded, then repaints and tells the
        /// zoom manager and the D-range handle. Does nothing while repainting is restricted.
        /// </summary>
        public void ReDrawBmp()
        {
            if (m_RestrictRepaint || m_ShieldControlRefresh || this.Width <= 0 || this.Height <= 0
                || m_CoordinateSystem == null)
            {
                return;
            }
            if (m_Bmp == null || m_Bmp.Width != this.Width || m_Bmp.Height != this.Height)
            {
                if (m_Bmp != null)
                {
                    m_Bmp.Dispose();
                }
                m_Bmp = new Bitmap(this.Width, this.Height);
            }
            using (Graphics g = Graphics.FromImage(m_Bmp))
            {
                g.Clear(Color.White);
                g.TranslateTransform(m_ScrollPos.X, m_ScrollPos.Y);
                m_CoordinateSystem.DrawCoordinateSystem(g);
                m_GammaDrawX.DrawingCurve(g, m_ShowSamplingData, m_GTDrawFormControl.CT);
            }
            this.Invalidate();
            NotifyDRangePointState();
            if (this.RefreshZoomManagerEvent != null)
            {
                this.RefreshZoomManagerEvent(this, true);
            }
        }

        /// <summary>
        /// Redraws at once (selection or hover changed without new curve data).
        /// </summary>
        public void ReDrawCurve()
        {
            ReDrawBmp();
            this.Update();
        }

        /// <summary>
        /// Reloads the curve data from the engine and redraws.
        /// </summary>
        public void RefreshCurve()
        {
            m_GTDrawFormControl.UpdataGammaDataList();
            ReDrawBmp();
        }

        /// <summary>
        /// Redraws when a refresh was asked for while the panel was shielded.
        /// </summary>
        public void RereshPanel(GammaEditorPanelX panel)
        {
            if (m_NeedRefresh)
            {
                ReDrawBmp();
                panel.Refresh();
            }
        }

        /// <summary>
        /// false holds repainting back while the engine changes the curve; true releases it and
        /// redraws.
        /// </summary>
        public void RestrictRepaint(bool needRfresh)
        {
            m_RestrictRepaint = !needRfresh;
            if (needRfresh)
            {
                ReDrawBmp();
            }
        }

        public void ShowSamplingData(bool flag)
        {
            m_ShowSamplingData = flag;
            ReDrawBmp();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_Bmp != null)
            {
                e.Graphics.DrawImageUnscaled(m_Bmp, 0, 0);
            }
            else
            {
                e.Graphics.Clear(this.BackColor);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Places the D-range handle: shown at the D-range point of a parameter curve, hidden
        /// otherwise.
        /// </summary>
        private void NotifyDRangePointState()
        {
            if (this.NotifyDRangePointStateEvent == null)
            {
                return;
            }
            DrawingCurveData curve = m_GTDrawFormControl.CurrentCurve;
            if (curve == null || CurveStyle.Parameter != m_GTDrawFormControl.CurveType)
            {
                this.NotifyDRangePointStateEvent(PointF.Empty, 0f, false);
                return;
            }
            PointF dRange = curve.GetPointByTypeFromAdjustPoints(CvpAdjustPointStyleType.PARAMETER_DRANGE);
            PointF loc = m_GTDrawFormControl.CT.TransferToLocation(dRange);
            PointF scrPos = new PointF(loc.X + m_ScrollPos.X, loc.Y + m_ScrollPos.Y);
            this.NotifyDRangePointStateEvent(scrPos, dRange.X, this.ClientRectangle.Contains(Point.Round(scrPos)));
        }

        #endregion

        #region View area, scale and zoom

        /// <summary>
        /// New maximum point (X size, Y maximum) of the data area.
        /// </summary>
        public void ResetViewArea(PointF maxPoint)
        {
            m_MaxPoint = maxPoint;
            ResetLayout();
            if (this.DataAreaChangedEvent != null)
            {
                this.DataAreaChangedEvent(new PointF(DataArea.Width, DataArea.Height));
            }
        }

        /// <summary>
        /// Back to the full default data area.
        /// </summary>
        public void ResetMaxPoint()
        {
            ResetViewArea(new PointF(UIStudioUtility.MAX_X_LIMIT, UIStudioUtility.MAX_Y_LIMIT));
        }

        /// <summary>
        /// Scroll position chosen in the zoom manager.
        /// </summary>
        public void ResetViewLoc(PointF scrollPT)
        {
            m_ScrollPos = scrollPT;
            ResetLayout();
        }

        public void ResetPanelSize()
        {
            ResetLayout();
        }

        /// <summary>
        /// Shows or hides the minus part of the graph.
        /// </summary>
        public void MinusOnOff(bool onOff)
        {
            m_GTDrawFormControl.DrawManesFlag = onOff;
            ResetLayout();
            if (this.SendCommandHandler != null)
            {
                this.SendCommandHandler(BaseCommand.UpdateZoomManagerDrawManesFlag, onOff);
            }
        }

        public void SwitchToLogModel()
        {
            // The transfer takes the log scale's Y range from the begin point: from 0, as the
            // log scale has no minus part.
            m_GammaDrawX.BeginPoint = new PointF(0, 0);
            m_GammaDrawX.SwitchToLogModel();
            ResetLayout();
        }

        public void SwitchToNormalModel()
        {
            m_GammaDrawX.SwitchToNormalModel();
            ResetLayout();
        }

        /// <summary>
        /// Normal (arrow), ZoomIn or ZoomOut mode.
        /// </summary>
        public void ResetZoomStatus(CursorState state)
        {
            m_MouseStatus = state;
            this.Cursor = (CursorState.ZoomIn == state || CursorState.ZoomOut == state) ? Cursors.Cross : Cursors.Default;
        }

        public void ZoomInBottomLeft()
        {
            if (IsZoomInValid)
            {
                ZoomTo(m_ZoomLevel + 1, new PointF(0, this.Height));
                RaiseMZoomChanged(true);
            }
        }

        public void ZoomOutBottomLeft()
        {
            if (IsZoomOutValid)
            {
                ZoomTo(m_ZoomLevel - 1, new PointF(0, this.Height));
                RaiseMZoomChanged(false);
            }
        }

        /// <summary>
        /// Zoom level set in the zoom manager; the bottom-left corner stays in place.
        /// </summary>
        public void ZoomBottomLeftThroughZoomManager(int trackPos)
        {
            ZoomTo(trackPos, new PointF(0, this.Height));
            if (this.ZoomInOutWithoutRefreshCursorEvent != null)
            {
                this.ZoomInOutWithoutRefreshCursorEvent();
            }
        }

        /// <summary>
        /// Zoom to the level keeping the centre of the panel in place.
        /// </summary>
        public void ZoomCenter(int level)
        {
            ZoomTo(level, new PointF(this.Width / 2f, this.Height / 2f));
        }

        /// <summary>
        /// Changes the zoom level so that the drawing-area point under the panel point anchor stays
        /// under it. Levels outside 0 … StepValue.Length - 1 are clamped.
        /// </summary>
        private void ZoomTo(int level, PointF anchor)
        {
            level = Math.Max(0, Math.Min(UIStudioUtility.StepValue.Length - 1, level));
            float ratio = UIStudioUtility.StepValue[level] / UIStudioUtility.StepValue[m_ZoomLevel];
            m_ScrollPos = new PointF(anchor.X - (anchor.X - m_ScrollPos.X) * ratio,
                                     anchor.Y - (anchor.Y - m_ScrollPos.Y) * ratio);
            m_ZoomLevel = level;
            ResetLayout();
        }

        private void RaiseMZoomChanged(bool zoomIn)
        {
            if (this.MZoomChangedEvent != null)
            {
                this.MZoomChangedEvent(m_ZoomLevel, zoomIn);
            }
        }

        /// <summary>
        /// Recomputes drawing area, scroll limits, transfer and grid from size, zoom and data area,
        /// tells the rulers and the zoom manager, and redraws.
        /// </summary>
        private void ResetLayout()
        {
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }
            SizeF viewArea = new SizeF(this.Width, this.Height);
            float scale = UIStudioUtility.StepValue[m_ZoomLevel];
            m_DrawArea = new SizeF(viewArea.Width * scale, viewArea.Height * scale);
            m_ScrollPos = new PointF(
                Math.Min(0, Math.Max(viewArea.Width - m_DrawArea.Width, m_ScrollPos.X)),
                Math.Min(0, Math.Max(viewArea.Height - m_DrawArea.Height, m_ScrollPos.Y)));

            CoordinateTransfer ct = m_GTDrawFormControl.CT;
            ct.ResetCoordinateTransfer(DataArea, m_DrawArea, DrawManes,
                new PointF(m_GTDrawFormControl.ManesXData, m_GTDrawFormControl.ManesYData));
            ct.ResetTopleft(new PointF(0, 0));
            m_GammaDrawX.BeginPoint = DrawManes
                ? new PointF(-m_GTDrawFormControl.ManesXData, -m_GTDrawFormControl.ManesYData)
                : new PointF(0, 0);
            m_GammaDrawX.EndPoint = m_MaxPoint;

            // The X ruler also runs under the Y ruler beside the graph, so its scale starts
            // this.Left pixels left of the graph.
            PointF startPt = ct.TransferToScreenValue(new PointF(-this.Left - m_ScrollPos.X, viewArea.Height - m_ScrollPos.Y));
            PointF endPt = ct.TransferToScreenValue(new PointF(viewArea.Width - m_ScrollPos.X, -m_ScrollPos.Y));
            m_XIntervalValue = GetInterval(endPt.X - startPt.X);
            m_YIntervalValue = GetInterval(endPt.Y - startPt.Y);

            m_CoordinateSystem = new CoordinateSystem(ct.Origin, ct);
            m_CoordinateSystem.SetDrawArea(ct.DrawArea, ct.Origin, m_XIntervalValue, m_YIntervalValue);

            if (this.ViewStateChangedEvent != null)
            {
                this.ViewStateChangedEvent(DataArea, m_DrawArea, viewArea, new PointF(0, 0), m_ScrollPos);
            }
            if (this.ViewPositionChangedEvent != null)
            {
                this.ViewPositionChangedEvent(startPt, endPt, m_XIntervalValue, m_YIntervalValue, true, true);
            }
            ReDrawBmp();
        }

        /// <summary>
        /// Grid interval for a visible span: the smallest step giving at most GRID_LINE_COUNT lines.
        /// </summary>
        private static float GetInterval(float span)
        {
            span = Math.Abs(span);
            foreach (float step in m_IntervalSteps)
            {
                if (span / step <= GRID_LINE_COUNT)
                {
                    return step;
                }
            }
            return m_IntervalSteps[m_IntervalSteps.Length - 1];
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ResetLayout();
        }

        #endregion

        #region Mouse and keys

        public void GTDrawPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
            m_MouseDownFlag = true;
            if (CursorState.ZoomIn == m_MouseStatus || CursorState.ZoomOut == m_MouseStatus)
            {
                bool zoomIn = (CursorState.ZoomIn == m_MouseStatus);
                if (zoomIn ? IsZoomInValid : IsZoomOutValid)
                {
                    ZoomTo(m_ZoomLevel + (zoomIn ? 1 : -1), new PointF(e.X, e.Y));
                    RaiseMZoomChanged(zoomIn);
                }
                if (this.ZoomInOutEvent != null)
                {
                    this.ZoomInOutEvent(zoomIn);
                }
                return;
            }
            if (this.HideNotifyMarkEvent != null)
            {
                this.HideNotifyMarkEvent(this, CurveValideState.Valide);
            }
            m_GTDrawFormControl.MouseDownAction(new PointF(e.X, e.Y), e.Button, ScrollPos);
            ReDrawBmp();
        }

        private void GTDrawPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (CursorState.ZoomIn == m_MouseStatus || CursorState.ZoomOut == m_MouseStatus)
            {
                return;
            }
            // A warning box shown during a drag takes the button-up; the drag ends at the next move.
            if (m_MouseDownFlag && MouseButtons.None == e.Button)
            {
                GTDrawPanel_MouseUp(sender, e);
                return;
            }
            m_GTDrawFormControl.MouseMoveAction(new PointF(e.X, e.Y), e.Button, ScrollPos);
            if (m_MouseDownFlag)
            {
                ReDrawBmp();
                if (this.UpdatePointXYTextBoxEvent != null)
                {
                    this.UpdatePointXYTextBoxEvent();
                }
            }
        }

        public void GTDrawPanel_MouseUp(object sender, MouseEventArgs e)
        {
            m_MouseDownFlag = false;
            if (CursorState.ZoomIn == m_MouseStatus || CursorState.ZoomOut == m_MouseStatus)
            {
                return;
            }
            m_GTDrawFormControl.MouseUpAction(new PointF(e.X, e.Y), e.Button, new PointF(m_ScrollPos.X, m_ScrollPos.Y));
            ReDrawBmp();
            if (this.UpdatePointXYTextBoxEvent != null)
            {
                this.UpdatePointXYTextBoxEvent();
            }
        }

        /// <summary>
        /// The pointer left the graph (or the editor lost focus): drop hover marks and redraw.
        /// </summary>
        public void MouseLeavePanel(GammaEditorPanelX panel)
        {
            m_MouseDownFlag = false;
            m_GTDrawFormControl.AfterMouseLeave();
            panel.Cursor = Cursors.Default;
            ReDrawBmp();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!m_MouseDownFlag)
            {
                m_GTDrawFormControl.AfterMouseLeave();
                ReDrawBmp();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Arrow keys move the selected point through the control.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    m_GTDrawFormControl.ArrowKeyPressed(e.KeyCode);
                    ReDrawBmp();
                    if (this.UpdatePointXYTextBoxEvent != null)
                    {
                        this.UpdatePointXYTextBoxEvent();
                    }
                    e.Handled = true;
                    break;
            }
        }

        private void RefreshInPanel(object sender)
        {
            ReDrawBmp();
        }

        private void CursorChangedInPanel(object sender, CursorState cursorState)
        {
            if (CursorState.ZoomIn == m_MouseStatus || CursorState.ZoomOut == m_MouseStatus)
            {
                return;
            }
            switch (cursorState)
            {
                case CursorState.MoveArea:
                    this.Cursor = Cursors.SizeAll;
                    break;
                case CursorState.PointSelected:
                    this.Cursor = Cursors.Hand;
                    break;
                default:
                    this.Cursor = Cursors.Default;
                    break;
            }
        }

        private void HoldGDListRefresh(bool holdRefresh)
        {
            if (this.HoldGDListFlickerEvent != null)
            {
                this.HoldGDListFlickerEvent(holdRefresh);
            }
        }

        #endregion
    }
}
