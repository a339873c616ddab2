/*
 * Hosts a gamma-curve editor: a fill-docked draw panel with X and Y rulers beside it, and a
 * dynamic-range handle with left and right step buttons on top of the panel. The constructor
 * builds a GammaEditorControl data controller and gives it to a new GammaDrawPanelX. It then
 * subscribes to the draw panel's zoom, view-state and command events and re-raises them through
 * this class's own events, so subscribers such as a zoom manager view stay in step. The public
 * IGDDraw members pass edit requests (undo, redo, restore, point and curve moves, table, log and
 * file-version changes) to the controller or panel, and report toolbar state back through the
 * Change*Status events. The dynamic-range buttons drive a repeating timer that moves the point
 * through native CfeWrapper calls, using the pointer set through DllCfePtr.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw;
using Sony.CamEditorX.GUI.Ruler;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditor.CppWrapper;

namespace Sony.CamEditorX.GUI.GammaEditor
{
    /// <summary>
    /// User control that owns the draw panel, both rulers and the dynamic-range controls, and acts
    /// as the IGDDraw surface the host calls into. Most public methods check that the draw panel
    /// exists and is not disposed before they touch it or the controller.
    /// </summary>
    public class GammaEditorPanelX : UserControl, IGDDraw
    {
        #region private delegate defination

        /// <summary>
        /// Signature of the timer tick handler, so a tick raised off the UI thread can be re-posted
        /// through Control.Invoke.
        /// </summary>
        public delegate void OnTimedEventCallBack(
            object source,
            EventArgs e
            );
        /// <summary>
        /// Carries the zoom track position and whether the change was a zoom in; raised unchanged
        /// from the draw panel's MZoomChangedEvent.
        /// </summary>
        public delegate void TransferMZoomChangedEventHandler(int trackbarPos, bool zoomIn);
        public delegate void TransferDataAreaChangedEventHandler(PointF dataArea);
        /// <summary>
        /// Carries the data, draw and view sizes with the data area's top-left point and the scroll
        /// point, as relayed by ViewStateChanged.
        /// </summary>
        public delegate void TransferViewStateChangedEventHandler(SizeF dataArea, SizeF drawArea,
                                        SizeF viewArea, PointF topLeft, PointF scrollPT);
        public delegate void QuitParameterEditEventHandler();
        public delegate void EnterParamterEditEventHandler(bool isEnter);
        public delegate void ChangeZoomManagerMenuStatusEventHandler(bool isChecked);
        public delegate void RefreshZoomManagerEventHandler(bool refreshFlag);
        public delegate void TransferSendCommandHandlerHandler(BaseCommand command, object commandData);
        public delegate void TransferXYAdjustStatusEventHandler(bool validFlag, string x, string y);
        public delegate void TransferMaxYStatusEventHandler(bool flag, string y);
        public delegate void RestrictRefreshEventHandler(bool needRfresh);
        public delegate void UpdateZoomManagerDrawManesFlagEventHandler(bool drawManes);

        #endregion

        #region Public properties

        /// <summary>
        /// The events in this region are raised only when at least one handler is attached; a null
        /// check guards every raise.
        /// </summary>
        public event TransferMZoomChangedEventHandler TransferMZoomChangedEvent;
        public event TransferDataAreaChangedEventHandler TransferDataAreaChangedEvent;
        public event TransferViewStateChangedEventHandler TransferViewStateChangedEvent;
        public event RefreshZoomManagerEventHandler RefreshZoomManagerEvent;
        public event TransferSendCommandHandlerHandler TransferSendCommandHandler;
        public event UpdateZoomManagerDrawManesFlagEventHandler UpdateZoomManagerDrawManesFlagEvent;
        public event TransferXYAdjustStatusEventHandler TransferXYAdjustStatusEvent;
        public event TransferMaxYStatusEventHandler TransferMaxYStatusEvent;
        public event RestrictRefreshEventHandler RestrictRefreshEvent;

        /// <summary>
        /// Stored and returned only; nothing in this class reads it.
        /// </summary>
        private bool m_UndoRedoFlag = false;
        public bool UndoRedoFlag
        {
            get { return this.m_UndoRedoFlag; }
            set { this.m_UndoRedoFlag = value; }
        }
        // Cfe Dll ptr
        private IntPtr m_DllCfePtr = IntPtr.Zero;
        /// <summary>
        /// Native handle used by every CfeWrapper call in this class and copied into both the
        /// controller and the draw panel on each set. The setter does not null-check either child,
        /// which is safe because both are created in the constructor.
        /// </summary>
        public IntPtr DllCfePtr
        {
            get
            {
                return m_DllCfePtr;
            }
            set
            {
                m_DllCfePtr = value;             // cfe dll ptr
                // The controller and the draw panel keep their own copies, so setting this
                // property is the only way to keep all three in agreement.
                m_GTDrawFormControl.DllCfePtr = value;
                m_GtDrawPanel.DllCfePtr = value;               // dll ptr for gldraw panel
            }
        }

        // cfe file name
        private string m_CfeFileName = string.Empty;
        /// <summary>
        /// Copies the file name into the controller when it exists; reading returns the last value
        /// set here, not the controller's copy.
        /// </summary>
        public string CFEName
        {
            get
            {
                return m_CfeFileName;
            }
            set
            {
                m_CfeFileName = value;
                if (m_GTDrawFormControl != null)
                {
                    m_GTDrawFormControl.CfeFileName = value;     // cfe file name

                }
            }
        }

        /// <summary>
        /// The name of using curve
        /// </summary>
        public string UsingCurveName
        {
            // Returns an empty string when there is no controller, so callers need no null check.
            get
            {
                if (m_GTDrawFormControl != null)
                {
                    return m_GTDrawFormControl.UsingCurveName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// gamma type name
        /// </summary>
        private string m_UserGammaName = string.Empty;
        /// <summary>
        /// Stored and returned only; no other member of this class reads it.
        /// </summary>
        public string UserGammaName
        {
            get { return m_UserGammaName; }
            set { m_UserGammaName = value; }
        }

        /// <summary>
        /// Gets the gamma edit panel
        /// </summary>
        public GammaDrawPanelX GTDrawPanel
        {
            get { return m_GtDrawPanel; }
        }
        /// <summary>
        /// </summary>
        public GammaEditorControl GTDrawFormControl
        {
            get { return m_GTDrawFormControl; }
            set { m_GTDrawFormControl = value; }
        }

        /// <summary>
        /// Refresh flag
        /// </summary>
        private bool m_ShieldRefresh = false;
        /// <summary>
        /// The setter only acts when both the draw panel and the controller exist; in that case it
        /// changes the panel's flags and does not write m_ShieldRefresh.
        /// </summary>
        public bool ShieldRefresh
        {
            get { return this.m_ShieldRefresh; }
            set
            {
                // true stops repainting: NeedRefresh is cleared before the shield is raised. false
                // lowers the shield, sets NeedRefresh again and repaints at once, so changes made
                // while shielded appear immediately.
                if ((m_GtDrawPanel != null) && (m_GTDrawFormControl != null))
                {
                    if (value == true)
                    {
                        m_GtDrawPanel.NeedRefresh = false;
                        m_GtDrawPanel.ShieldControlRefresh = true;
                    }
                    else
                    {
                        m_GtDrawPanel.ShieldControlRefresh = false;
                        m_GtDrawPanel.NeedRefresh = true;
                        m_GtDrawPanel.RereshPanel(this);
                    }
                }
            }
        }
        #endregion
        #region member variables
        /// <summary>
        /// Timer step tuning: each phase's step per tick is step * timer interval / phase interval,
        /// in integer arithmetic. With the 250 ms timer set in InitializeComponent this gives
        /// 1*250/50 = 5 per tick at first, 20*250/100 = 50 from 3 s, and 10*250/100 = 25 from 6 s.
        /// m_First3SecondsStep is also the single step used by a quick click.
        /// </summary>
        private int m_First3SecondsInterval = 50;
        private int m_Second3SecondsInterval = 100;
        private int m_LaterInterval = 100;
        private int m_First3SecondsStep = 1;
        private int m_Second3SecondsStep = 20;
        private int m_LaterStep = 10;
        /// <summary>
        /// Set by SetDRangeButtonState and read by the timer tick: false means the point sits at
        /// that end of its range, and the tick stops the timer for that direction.
        /// </summary>
        private bool m_DRangeLeftBtnEnbleFlag = true;
        private bool m_DRangeRightBtnEnbleFlag = true;

        // maximum point
        private PointF m_MaxPoint = new PointF(1000, UIStudioUtility.MAX_Y_LIMIT);
        /// <summary>
        /// Upper corner of the view; only its Y part is used here, as the Y of each PointF passed
        /// to ResetViewArea. X starts at 1000 but the construction path uses MAX_X_LIMIT instead.
        /// </summary>
        public PointF MaxPoint
        {
            get { return m_MaxPoint; }
            set { m_MaxPoint = value; }
        }

        /// <summary>
        /// Data instance
        /// </summary>
        private GammaEditorControl m_GTDrawFormControl = null;
        // draw panel
        private GammaDrawPanelX m_GtDrawPanel = null;
        // Show sampling data flag
        private bool m_ShowSamplingData = true;

        // current curve modify state
        CurveModifyStatus m_GammaCurveModifyStatus = CurveModifyStatus.Nomal;
        /// <summary>
        /// Local copy of the curve edit mode. ArrowButtonAction, CurveMoveModel and ZoomInAction
        /// set it, and several of them push it into the controller too. SetCurveMoveModel reads it
        /// to decide which way to toggle.
        /// </summary>
        public CurveModifyStatus GammaCurveModifuStatus
        {
            get { return m_GammaCurveModifyStatus; }
            set { m_GammaCurveModifyStatus = value; }
        }

        /// <summary>
        /// Background grey given to the draw panel in BuildGTDrawPanel.
        /// </summary>
        private Color m_NoSelectedColor = Color.FromArgb(125, 125, 125);
		
        // Undo valid property
        public bool IsUndoValid
        {
            get
            {
                if (m_GTDrawFormControl != null)
                {
                    return m_GTDrawFormControl.IsUndoValid;
                }
                return false;
            }
        }

        // Redo valid property
        public bool IsRedoValid
        {
            get
            {
                if (m_GTDrawFormControl != null)
                {
                    return m_GTDrawFormControl.IsRedoValid;
                }
                return false;
            }
        }

        // Restore valid property
        public bool IsRestoreValid
        {
            get
            {
                if (m_GTDrawFormControl != null)
                {
                    return m_GTDrawFormControl.IsRestoreValid;
                }
                return false;
            }
        }

        private const float POSITIVE_CURVE_MIN_Y_VALUE = 0.01f;
        private const float MINUS_CURVE_MIN_Y_VALUE = -7.99f;
        private const int SAVEISCANCEL = 3;

        /// <summary>
        /// Container that owns the timer and tooltip, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XRulerPanel m_XRulerPanel;
        private YRulerPanel m_YRulerPanel;
        private EroseButton m_DRangeLeftBtn;
        private EroseButton m_DRangeRightBtn;
        private DrangeButton m_DRangeButton;
        /// <summary>
        /// Fires every 250 ms (set in InitializeComponent) while a dynamic-range step button is
        /// held; started on MouseDown and stopped on MouseUp, at a range limit, or on an exception.
        /// </summary>
        private System.Windows.Forms.Timer m_DRangeTimer;
        private System.Windows.Forms.ToolTip m_ToolTip;
        #endregion
        #region DRangeOperator
        /// <summary>
        /// Constructor
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public GammaEditorPanelX()
        {
            // Order matters: InitializeComponent must create the rulers and the dynamic-range
            // buttons before BuildGTDrawPanel puts the buttons into the draw panel, and the
            // controller must exist before BuildGTDrawPanel because the draw panel is built around
            // it.
            InitializeComponent();

            // Shortens the tooltip delay to 200 ms for every control registered with m_ToolTip.
            m_ToolTip.AutomaticDelay = 200;

            // create data controller
            m_GTDrawFormControl = new GammaEditorControl();

            // create draw panel
            BuildGTDrawPanel();

            // register items changed event
            m_GTDrawFormControl.ShowCoordinateUpdateEvent += new GammaEditorControl.ShowCoordinateUpdateEventHandler(UpdateShowCoordinate);
            // The remaining draw-panel subscriptions (view state, view position, zoom manager
            // refresh) are made inside BuildGTDrawPanel. Dispose removes both sets.
            m_GtDrawPanel.MZoomChangedEvent += new GammaDrawPanelX.MZoomChangedEventHandler(NofifyMZoomChanged);
            m_GtDrawPanel.DataAreaChangedEvent += new GammaDrawPanelX.DataAreaChangedEventHandler(NotifyDataAreaChanged);
            m_GtDrawPanel.ZoomInOutWithoutRefreshCursorEvent += new GammaDrawPanelX.ZoomInOutWithoutRefreshCursorEventHandler(SetZoomInOutToolBarState);
            m_GtDrawPanel.ZoomInOutEvent += new GammaDrawPanelX.ZoomInOutEventHandler(ZoomInOutStatusChanged);
            m_GtDrawPanel.SendCommandHandler += new SendCommandHandlerHandler(ProcessCommandInDrawZone);
            m_GtDrawPanel.NotifyDRangePointStateEvent += new NotifyDRangePointStateEventHandler(SetDRangeButtonState);

            // reset ruler
            this.m_XRulerPanel.ResetRuler(0f, 100f, 5f);
            // Both rulers start at 0..100 with an interval of 5, until the draw panel's
            // ViewPositionChangedEvent gives real bounds through ResetRuler.
            this.m_YRulerPanel.ResetRuler(0f, 100f, 5f);
            // Makes the X ruler's corner gap match the Y ruler's width so the two axes line up;
            // ResetRuler and BuildGTDrawPanel repeat this.
            this.m_XRulerPanel.CrossWidth = m_YRulerPanel.Width;

            // Turns the minus region on at start-up. No outside handler can be attached yet, so
            // only the draw panel and its data-area notice are affected.
            this.MinusOnOff2(true);
        }

        /// <summary>
        /// Releases the designer components first, then the base control. After that it detaches
        /// this class's handlers from the controller and the draw panel, and disposes the
        /// controller, which this class created and owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On a finalizer path (disposing false) the components are left alone, but the event
            // detaching below still runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);

            // unregister items changed event
            if (this.m_GTDrawFormControl != null)
            {
                // The controller's event is detached before the controller is disposed, so a late
                // raise cannot reach this instance.
                this.m_GTDrawFormControl.ShowCoordinateUpdateEvent -= new GammaEditorControl.ShowCoordinateUpdateEventHandler(UpdateShowCoordinate);
                m_GTDrawFormControl.Dispose();
            }

            // unregister draw panel events
            if (m_GtDrawPanel != null)
            {
                // Detaches every handler attached in the constructor and BuildGTDrawPanel; each
                // removal builds a new delegate that matches the same method and target.
                m_GtDrawPanel.MZoomChangedEvent -= new GammaDrawPanelX.MZoomChangedEventHandler(NofifyMZoomChanged);
                m_GtDrawPanel.DataAreaChangedEvent -= new GammaDrawPanelX.DataAreaChangedEventHandler(NotifyDataAreaChanged);
                m_GtDrawPanel.ViewStateChangedEvent -= new GammaDrawPanelX.ViewStateChangedEventHandler(ViewStateChanged);
                m_GtDrawPanel.ViewPositionChangedEvent -= new GammaDrawPanelX.ViewPositionChangedEventHandler(ResetRuler);
                m_GtDrawPanel.RefreshZoomManagerEvent -= new GammaDrawPanelX.RefreshZoomManagerEventHandler(RefreshPreviewPanel);
                m_GtDrawPanel.ZoomInOutEvent -= new GammaDrawPanelX.ZoomInOutEventHandler(ZoomInOutStatusChanged);
                m_GtDrawPanel.ZoomInOutWithoutRefreshCursorEvent -= new GammaDrawPanelX.ZoomInOutWithoutRefreshCursorEventHandler(SetZoomInOutToolBarState);
                m_GtDrawPanel.SendCommandHandler -= new SendCommandHandlerHandler(ProcessCommandInDrawZone);
                m_GtDrawPanel.NotifyDRangePointStateEvent -= new NotifyDRangePointStateEventHandler(SetDRangeButtonState);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer code: creates the timer, tooltip, rulers and the three dynamic-range buttons,
        /// then applies sizes and positions from the resource file. Only the rulers are added to
        /// this control here; the buttons are put into the draw panel by BuildGTDrawPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GammaEditorPanelX));
            this.m_DRangeTimer = new System.Windows.Forms.Timer(this.components);
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_YRulerPanel = new YRulerPanel();
            this.m_XRulerPanel = new XRulerPanel();
            this.m_DRangeLeftBtn = new EroseButton();
            this.m_DRangeRightBtn = new EroseButton();
            this.m_DRangeButton = new DrangeButton();
            this.SuspendLayout();
            //
            // m_DRangeTimer
            //
            this.m_DRangeTimer.Interval = 250;
            this.m_DRangeTimer.Tick += new System.EventHandler(this.m_DRangeTimer_Tick);
            //
            // m_YRulerPanel
            //
            this.m_YRulerPanel.AccessibleDescription = null;
            this.m_YRulerPanel.AccessibleName = null;
            resources.ApplyResources(this.m_YRulerPanel, "m_YRulerPanel");
            this.m_YRulerPanel.BackColor = System.Drawing.Color.White;
            this.m_YRulerPanel.BackgroundImage = null;
            this.m_YRulerPanel.CurveStatus = Status.Normal;
            this.m_YRulerPanel.EndCoordinate = 0F;
            this.m_YRulerPanel.Interval = 0F;
            this.m_YRulerPanel.Name = "m_YRulerPanel";
            this.m_YRulerPanel.StartCoordinate = 0F;
            this.m_YRulerPanel.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_YRulerPanel, resources.GetString("m_YRulerPanel.ToolTip"));
            //
            // m_XRulerPanel
            //
            this.m_XRulerPanel.AccessibleDescription = null;
            this.m_XRulerPanel.AccessibleName = null;
            resources.ApplyResources(this.m_XRulerPanel, "m_XRulerPanel");
            this.m_XRulerPanel.BackColor = System.Drawing.Color.White;
            this.m_XRulerPanel.BackgroundImage = null;
            this.m_XRulerPanel.CrossWidth = 20;
            this.m_XRulerPanel.CurveStatus = Status.Normal;
            this.m_XRulerPanel.EndCoordinate = 0F;
            this.m_XRulerPanel.Interval = 0F;
            this.m_XRulerPanel.Name = "m_XRulerPanel";
            this.m_XRulerPanel.StartCoordinate = 0F;
            this.m_XRulerPanel.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_XRulerPanel, resources.GetString("m_XRulerPanel.ToolTip"));
            //
            // m_DRangeLeftBtn
            //
            this.m_DRangeLeftBtn.AccessibleDescription = null;
            this.m_DRangeLeftBtn.AccessibleName = null;
            resources.ApplyResources(this.m_DRangeLeftBtn, "m_DRangeLeftBtn");
            this.m_DRangeLeftBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_DRangeLeftBtn.BackgroundImage = Properties.Resources.Edit_Ingegatar_left;
            this.m_DRangeLeftBtn.ButtonEnable = true;
            this.m_DRangeLeftBtn.FlatAppearance.BorderSize = 0;
            this.m_DRangeLeftBtn.ForeColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.m_DRangeLeftBtn.Name = "m_DRangeLeftBtn";
            this.m_DRangeLeftBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_DRangeLeftBtn, resources.GetString("m_DRangeLeftBtn.ToolTip"));
            this.m_DRangeLeftBtn.UseVisualStyleBackColor = false;
            this.m_DRangeLeftBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_DRangeLeftBtn_MouseDown);
            this.m_DRangeLeftBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_DRangeLeftBtn_MouseUp);
            //
            // m_DRangeRightBtn
            //
            this.m_DRangeRightBtn.AccessibleDescription = null;
            this.m_DRangeRightBtn.AccessibleName = null;
            resources.ApplyResources(this.m_DRangeRightBtn, "m_DRangeRightBtn");
            this.m_DRangeRightBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_DRangeRightBtn.BackgroundImage = Properties.Resources.Edit_Ingegatar_right;
            this.m_DRangeRightBtn.ButtonEnable = true;
            this.m_DRangeRightBtn.FlatAppearance.BorderSize = 0;
            this.m_DRangeRightBtn.ForeColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.m_DRangeRightBtn.Name = "m_DRangeRightBtn";
            this.m_DRangeRightBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_DRangeRightBtn, resources.GetString("m_DRangeRightBtn.ToolTip"));
            this.m_DRangeRightBtn.UseVisualStyleBackColor = false;
            this.m_DRangeRightBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_DRangeRightBtn_MouseDown);
            this.m_DRangeRightBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_DRangeRightBtn_MouseUp);
            //
            // m_DRangeButton
            //
            this.m_DRangeButton.AccessibleDescription = null;
            this.m_DRangeButton.AccessibleName = null;
            resources.ApplyResources(this.m_DRangeButton, "m_DrangeButton");
            this.m_DRangeButton.BackColor = System.Drawing.Color.Transparent;
            this.m_DRangeButton.BackgroundImage = Properties.Resources.Edit_Ingegatar_right;
            this.m_DRangeButton.ButtonEnable = true;
            this.m_DRangeButton.FlatAppearance.BorderSize = 0;
            this.m_DRangeButton.ForeColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.m_DRangeButton.Name = "m_DrangeButton";
            this.m_DRangeButton.TabStop = false;
            this.m_DRangeButton.UseVisualStyleBackColor = false;
            this.m_DRangeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_DRangeButton_MouseDown);
            this.m_DRangeButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_DRangeButton_MouseUp);
            this.m_DRangeButton.MouseEnter += new System.EventHandler(this.m_DRangeButton_MouseEnter);
            this.m_DRangeButton.MouseLeave += new System.EventHandler(this.m_DRangeButton_MouseLeave);
            //
            // GammaEditorPanelX
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.BackgroundImage = null;
            this.Controls.Add(this.m_YRulerPanel);
            this.Controls.Add(this.m_XRulerPanel);
            this.Name = "GammaEditorPanelX";
            this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.SizeChanged += new System.EventHandler(this.GammaEditorPanelX_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Build dynamiclly components
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private void BuildGTDrawPanel()
        {
            // The field starts as Nomal, so during construction this branch is skipped. It only
            // matters if this method runs while move-curve mode is already set.
            if (CurveModifyStatus.MoveCurve ==
                this.m_GammaCurveModifyStatus)
            {
                this.m_GTDrawFormControl.SetModifyModel(
                        CurveModifyStatus.MoveCurve);
            }

            // The draw panel is constructed with the controller, which it uses as its data source.
            m_GtDrawPanel = new GammaDrawPanelX(m_GTDrawFormControl);
            m_GtDrawPanel.AutoScroll = false;
            m_GtDrawPanel.BackColor = this.m_NoSelectedColor;
            //
            // m_GtDrawPanel
            //
            this.m_GtDrawPanel.Name = "m_GtDrawPanel";
            // Fill docking makes the draw panel take whatever space the other docked children
            // leave.
            this.m_GtDrawPanel.Dock = DockStyle.Fill;
            // Kept hidden while its layout, view area and sampling flag are set up, then shown
            // once they are ready.
            this.m_GtDrawPanel.Visible = false;

            // The three dynamic-range buttons are children of the draw panel, so their Location
            // values are in draw-panel coordinates, which is what SetDRangeButtonState computes.
            this.m_GtDrawPanel.Controls.Add(m_DRangeLeftBtn);
            this.m_GtDrawPanel.Controls.Add(m_DRangeRightBtn);
            this.m_GtDrawPanel.Controls.Add(m_DRangeButton);
            // The draw panel goes into the collection before the rulers so that, with the
            // SendToBack calls below, the rulers are laid out first and the Fill panel gets the
            // rest.
            this.Controls.Add(this.m_GtDrawPanel);
            this.Controls.Add(this.m_YRulerPanel);
            this.Controls.Add(this.m_XRulerPanel);
            // Mono's Add leaves a control that is already a child where it is; SendToBack moves
            // the rulers to the end as .NET's Add does.
            this.m_YRulerPanel.SendToBack();
            this.m_XRulerPanel.SendToBack();

            // Re-aligns the X ruler corner now that the Y ruler is a laid-out child.
            this.m_XRulerPanel.CrossWidth = this.m_YRulerPanel.Width;
            // Starts the view at full X range (MAX_X_LIMIT) and the default maximum Y; this also
            // recalculates track points through the controller.
            ResetViewArea(new PointF(UIStudioUtility.MAX_X_LIMIT, m_MaxPoint.Y));
            // Pushes the current sampling-data flag (true by default) into the new panel.
            m_GtDrawPanel.ShowSamplingData(m_ShowSamplingData);
			m_GtDrawPanel.Visible = true;
            // monitor view state and keep in step with zoom manager panel
            if (this.TransferXYAdjustStatusEvent != null)
            {
                // Clears the XY adjust box. During construction no outside handler can be attached
                // yet, so this does nothing then.
                this.TransferXYAdjustStatusEvent(false, string.Empty, string.Empty);
            }

            // These three subscriptions are made here rather than in the constructor; Dispose
            // removes them with the others.
            m_GtDrawPanel.ViewStateChangedEvent += new GammaDrawPanelX.ViewStateChangedEventHandler(ViewStateChanged);
            m_GtDrawPanel.ViewPositionChangedEvent += new GammaDrawPanelX.ViewPositionChangedEventHandler(ResetRuler);
            m_GtDrawPanel.RefreshZoomManagerEvent += new GammaDrawPanelX.RefreshZoomManagerEventHandler(RefreshPreviewPanel);
        }

        /// <summary>
        /// Moves the draw panel's view to a scroll point set from outside, such as a zoom manager
        /// preview; ignored once the panel is disposed.
        /// </summary>
        public void PreviewLocationChanged(PointF scrollPT)
        {
            if (this.m_GtDrawPanel != null && (!this.m_GtDrawPanel.IsDisposed))
            {
                this.m_GtDrawPanel.ResetViewLoc(scrollPT);
            }
        }
        #endregion
        #region IGDDraw Members

        // event of undo staus change
        public event ChangeUndoStatusEventHandler ChangeUndoStatusEvent;

        // event of redo status change
        public event ChangeRedoStatusEventHandler ChangeRedoStatusEvent;

        // show mouse coordinate event
        public event ShowMouseCoordinateEventHandler ShowMouseCoordinateEvent;

        // change zoom in button status event
        public event ChangeZoomInStatusEventHandler ChangeZoomInStatusEvent;

        // change zoom out button status event
        public event ChangeZoomOutStatusEventHandler ChangeZoomOutStatusEvent;

        // change edit mode to component edit mode
        public event ChangeArrowStatusEventHandler ChangeArrowStatusEvent;

        // change edit mode to auto add points mode 
        public event ChangeAutoAddPointsStatusEventHandler ChangeAutoAddPointsStatusEvent;

        // change edit mode to delete mode
        public event ChangeDeletePointsStatusEventHandler ChangeDeletePointsStatusEvent;

        // change edit mode to move curve mode
        public event ChangeMoveCurveStatusEventHandler ChangeMoveCurveStatusEvent;

        // change status of Move cruve Gamma parameter
        public event ChangeMoveCurveYValueStatusEventHandler ChangeMoveCurveYValueStatusEvent;

        // change status of data exchange restore function
        public event ChangeRestoreStatusEventHandler ChangeRestoreStatus;

        // change status of Move cruve Gamma curve y value of botton
        public event ChangeMoveCurveButtonYValueEventHandler ChangeMoveCurveButtonYValueEvent;

        // change status of menu edit of Undo,Redo
        public event ChangeEditMenuStatusEventHandler ChangeEditMenuStatusEvent;

        /// <summary>
        /// Tells the draw panel the pointer has left it when this control loses focus, so hover
        /// state is not left active when later mouse moves are not delivered.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void WhenLoseFocus()
        {
            //  for  on change,after lose focus,still can not capture mouse move
            this.m_GtDrawPanel.MouseLeavePanel(this);
        }
        /// <summary>
        /// Draw curve by calculating result
        /// </summary>
        /// <param name="dc">draw area</param>
        /// <param name="ct">transformation</param>
        /// <returns> return new drawing area</returns>
        public Graphics DrawCurveWithCT(Graphics dc, CoordinateTransfer ct)
        {
            // Draws into the caller's Graphics through the draw panel and returns the same object;
            // if the panel is gone nothing is drawn, but dc is still returned.
            if (this.m_GtDrawPanel != null && (!this.m_GtDrawPanel.IsDisposed))
            {
                this.m_GtDrawPanel.DrawCurve(dc, ct);
            }
            return dc;
        }

        /// <summary>
        /// Toggles move-curve mode. If already in it, clears the Y text and returns to arrow mode;
        /// otherwise shows "0" as the starting Y offset and enters move-curve mode. Nothing happens
        /// once the panel is disposed.
        /// </summary>
        public void SetCurveMoveModel()
        {
            if (this.m_GtDrawPanel != null &&
                (!this.m_GtDrawPanel.IsDisposed))
            {
                if (CurveModifyStatus.MoveCurve ==
                    this.m_GammaCurveModifyStatus)
                {
                    if (!object.ReferenceEquals(
                                this.ChangeMoveCurveYValueStatusEvent, null))
                    {
                        this.ChangeMoveCurveYValueStatusEvent(
                                            string.Empty);
                    }
                    // ArrowButtonAction sets the mode back to Nomal, so the next call to this
                    // method takes the else branch.
                    ArrowButtonAction();
                }
                else
                {
                    if (!object.ReferenceEquals(
                                this.ChangeMoveCurveYValueStatusEvent, null))
                    {
                        this.ChangeMoveCurveYValueStatusEvent("0");
                    }
                    // CurveMoveModel sets the mode field to MoveCurve, which makes the next call
                    // take the first branch.
                    CurveMoveModel();
                }
            }
        }

        /// <summary>
        /// Undo is ignored while a mouse button is down on the draw panel, so an edit in progress
        /// is not rolled back under the pointer. Subscribers receive false before the controller's
        /// undo and true after it, to hold back and then allow refreshes.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void UndoAction()
        {
            if (!this.m_GtDrawPanel.MouseDownFlag)
            {
                if (this.RestrictRefreshEvent != null)
                {
                    this.RestrictRefreshEvent(false);
                }

                // The controller keeps the undo history; this class only decides when an undo may
                // run.
                this.m_GTDrawFormControl.UndoAction();

                if (this.RestrictRefreshEvent != null)
                {
                    this.RestrictRefreshEvent(true);
                }
            }
        }

        /// <summary>
        /// Same guard and refresh bracketing as UndoAction, applied to the controller's redo.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void RedoAction()
        {
            if (!this.m_GtDrawPanel.MouseDownFlag)
            {
                if (this.RestrictRefreshEvent != null)
                {
                    this.RestrictRefreshEvent(false);
                }

                this.m_GTDrawFormControl.RedoAction();

                if (this.RestrictRefreshEvent != null)
                {
                    this.RestrictRefreshEvent(true);
                }
            }
        }

        /// <summary>
        /// Same guard and refresh bracketing as UndoAction, applied to the controller's restore.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void RestoreAction()
        {
            if (!this.m_GtDrawPanel.MouseDownFlag)
            {
                if (this.RestrictRefreshEvent != null)
                {
                    this.RestrictRefreshEvent(false);
                }

                this.m_GTDrawFormControl.RestoreAction();

                if (this.RestrictRefreshEvent != null)
                {
                    this.RestrictRefreshEvent(true);
                }
            }
        }

        /// <summary>
        /// Returns true unconditionally; the real state comes from the IsUndoValid property, which
        /// asks the controller.
        /// </summary>
        public bool UndoValid()
        {
            return true;
        }
        /// <summary>
        /// Returns true unconditionally; IsRedoValid asks the controller.
        /// </summary>
        public bool RedoValid()
        {
            return true;
        }

        /// <summary>
        /// Returns the controller's result, or false when the draw panel is missing or disposed.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public bool DeleteAllPoint()
        {
            return ClearPt();
        }

        /// <summary>
        /// Public entry for switching to arrow mode; see ArrowButtonAction.
        /// </summary>
        public void ArrowAction()
        {
            ArrowButtonAction();
        }

        /// <summary>
        /// Returns the controller's result, or false when the draw panel is missing or disposed.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public bool AutoSelectPoints()
        {
            return AutoAddPt();
        }

        /// <summary>
        /// Moves the selected control point to the given data coordinate; ignored once the draw
        /// panel is disposed.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void MoveControlPoint(PointF newPoint)
        {
            this.MoveControlPtLoc(newPoint);
        }

        /// <summary>
        /// Moves the current curve vertically only in move-curve or matrix mode, and only when the
        /// value differs from the current move distance at one decimal place. For example, a
        /// distance of 1.23 with 1.24 formats both as "1.2" and does nothing, while 1.26 formats as
        /// "1.3" and moves the curve.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void MoveGammaCurve(float yValue)
        {
            if (this.GammaCurveModifuStatus == CurveModifyStatus.MoveCurve || this.GammaCurveModifuStatus == CurveModifyStatus.MatrixModify)
            {
                if (this.GTDrawFormControl.CurrentCurve != null)
                {
                    // Both values are formatted with the same current culture, so the string
                    // comparison only tests whether they differ after rounding to one decimal.
                    string oldYValue = string.Format("{0:F1}", GTDrawFormControl.CurrentCurve.MoveCurveDistance);
                    string newYValue = string.Format("{0:F1}", yValue);
                    if (string.Compare(oldYValue, newYValue) != 0)
                    {
                        MoveGammaCurveWithYValue(yValue);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the new maximum Y to the controller; ignored once the draw panel is disposed.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void MoveGammaMaxPoint(float yValue)
        {
            MoveMaxPoint(yValue);
        }

        /// <summary>
        /// The draw panel zooms about its bottom-left corner first, so ZoomInAction reads validity
        /// flags that already reflect the new zoom level.
        /// </summary>
        public void ZoomIn()
        {
            this.m_GtDrawPanel.ZoomInBottomLeft();
            this.ZoomInAction();
        }

        /// <summary>
        /// The draw panel zooms out first, so ZoomOutAction reports the updated validity flags.
        /// </summary>
        public void ZoomOut()
        {
            this.m_GtDrawPanel.ZoomOutBottomLeft();
            this.ZoomOutAction();
        }

        /// <summary>
        /// Sets the visible X range from text, keeping the current maximum Y. An empty string is
        /// ignored, and a string float.Parse cannot read in the current culture is dropped by the
        /// catch. For example "500" gives a view maximum of (500, MaxPoint.Y).
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ResetViewArea(string xSize)
        {
            try
            {
                if (xSize != string.Empty)
                {
                    float temp = float.Parse(xSize);
                    this.ResetViewArea(new PointF(temp, this.m_MaxPoint.Y));
                }
            }
            catch (Exception e)
            {
                // The exception is turned into a string and discarded, so a bad value leaves the
                // view unchanged and the caller gets no error.
                e.ToString();
            }
        }

        /// <summary>
        /// A non-positive X is ignored, as is a missing or disposed panel. Track points are
        /// recalculated before the panel's view area changes, so the panel draws with positions
        /// that fit the new range.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private void ResetViewArea(PointF maxPoint)
        {
            if (maxPoint.X > 0f &&
                this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                ReCalculateTrackPoints(maxPoint);
                this.m_GtDrawPanel.ResetViewArea(maxPoint);
            }
        }

        /// <summary>
        /// Stores the flag as well as passing it on, so the value survives for any later use of the
        /// field.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ShowSamplingData(bool flag)
        {
            m_ShowSamplingData = flag;
            m_GtDrawPanel.ShowSamplingData(m_ShowSamplingData);
        }

        /// <summary>
        /// Passes the table choice to the controller, which owns the curve data.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ChangeGammaTable(TableSelType tableType)
        {
            this.m_GTDrawFormControl.ChangeGammaTable(tableType);
        }

        /// <summary>
        /// Puts both rulers, the controller and the draw panel into log mode together, so the axes
        /// match the curve drawing.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void SwitchToLogModel()
        {
            this.m_XRulerPanel.CurveStatus = Status.Log;
            this.m_YRulerPanel.CurveStatus = Status.Log;
            m_GTDrawFormControl.LogSituation = Status.Log;
            m_GtDrawPanel.SwitchToLogModel();
        }

        /// <summary>
        /// The reverse of SwitchToLogModel: all four parts go back to normal mode together.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void SwitchToNormalModel()
        {
            this.m_XRulerPanel.CurveStatus = Status.Normal;
            this.m_YRulerPanel.CurveStatus = Status.Normal;
            m_GTDrawFormControl.LogSituation = Status.Normal;
            m_GtDrawPanel.SwitchToNormalModel();
        }

        /// <summary>
        /// Repainting is held back during the switch. The finally block turns it back on even if
        /// the controller throws, so the panel cannot be left unable to repaint.
        /// </summary>
        public void SwitchBetweenParamAndCustom()
        {
            if (this.m_GTDrawFormControl != null)
            {
                try
                {
                    this.m_GtDrawPanel.RestrictRepaint(false);
                    this.m_GTDrawFormControl.SwitchBetweenParamAndCustom();
                }
                finally
                {
                    this.m_GtDrawPanel.RestrictRepaint(true);
                }
            }
        }

        /// <summary>
        /// Public wrapper; the constructor calls the private MinusOnOff2 directly.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void MinusOnOff(bool OnOff)
        {
            MinusOnOff2(OnOff);
        }

        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private void MinusOnOff2(bool OnOff)
        {
            // The draw panel applies the minus on/off change first, so the controller's
            // DrawManesFlag and the panel's DataArea read below already reflect it.
            this.m_GtDrawPanel.MinusOnOff(OnOff);

            // Subscribers receive the controller's flag after the change, not the OnOff argument
            // itself.
            if (this.UpdateZoomManagerDrawManesFlagEvent != null)
            {
                this.UpdateZoomManagerDrawManesFlagEvent(
                            this.m_GTDrawFormControl.DrawManesFlag);
            }
            // Sends the panel's new data area size as a PointF (width as X, height as Y) to
            // data-area subscribers.
            this.NotifyDataAreaChanged(
                        new PointF(this.m_GtDrawPanel.DataArea.Width, this.m_GtDrawPanel.DataArea.Height));

            // notify readjust width and height ,then redraw
            if (null != this.RefreshZoomManagerEvent)
            {
                // Asks subscribers to re-measure and redraw after the data area change.
                this.RefreshZoomManagerEvent(true);
            }
        }

        /// <summary>
        /// Transfer view state when it is changed to zoom manager panel
        /// </summary>
        /// <param name="dataArea">data area</param>
        /// <param name="drawArea">draw area</param>
        /// <param name="viewArea">view area</param>
        /// <param name="topLeft">top left of data area</param>
        /// <param name="scrollPT">Scroll point</param>
        private void ViewStateChanged(SizeF dataArea, SizeF drawArea,
                                      SizeF viewArea, PointF topLeft, PointF scrollPT)
        {
            // Forwards the draw panel's view state unchanged; this is how a zoom manager view
            // follows scrolling and zooming in the editor.
            if (this.TransferViewStateChangedEvent != null)
            {
                this.TransferViewStateChangedEvent(dataArea, drawArea,
                    viewArea, topLeft, scrollPT);
            }
        }

        private void MaxYStatusChange(bool flag, float y)
        {
            // y length =  most length - '.'
            if (this.TransferMaxYStatusEvent != null)
            {
                // The value is rounded with RoundForXYBox and formatted with six decimals before
                // it is passed on. For example 1.5 becomes about 1.50005 and formats as
                // "1.500050".
                string oldValue = string.Format("{0:F6}", RoundForXYBox(y));
                this.TransferMaxYStatusEvent(flag, ModifyXYValueString(oldValue));
            }
        }

        /// <summary>
        /// Pads a number string to at least two decimals. With no dot, ".00" is added ("12" becomes
        /// "12.00"). With exactly one digit after the dot, "0" is added ("1.5" becomes "1.50"). Two
        /// or more decimals are returned unchanged, so the six-decimal strings from the callers
        /// pass through as they are.
        /// </summary>
        private string ModifyXYValueString(string orgStr)
        {
            int indexOfDot = orgStr.IndexOf('.');
            int Len = orgStr.Length;

            // not find .
            if (indexOfDot < 0)
            {
                // indexOfDot is -1 here; the string is returned at once with two zero decimals.
                orgStr = orgStr + ".00";
                return orgStr;
            }

            // find '.' in the right place  like: XXX.656
            if ((indexOfDot + 3) >= Len)
            {
                // indexOfDot + 2 == Len means one character follows the dot. indexOfDot + 1 == Len
                // (a trailing dot) also falls into the outer test and comes back unchanged.
                if ((indexOfDot + 2) == Len)
                {
                    orgStr = orgStr + "0";
                }
                return orgStr;
            }

            return orgStr;
        }

        /// <summary>
        /// Move control pooint to new location called by XyAdjustBoxPanel
        /// </summary>
        /// <param name="newControlPoint">new point</param>
        private void MoveControlPtLoc(PointF newControlPoint)
        {
            // Moves the point through the controller; ignored when the draw panel is missing or
            // disposed, even though the controller itself would still exist.
            if (this.m_GtDrawPanel != null &&
                (!this.m_GtDrawPanel.IsDisposed))
            {
                m_GTDrawFormControl.MoveControlPoint(newControlPoint);
            }
        }

        /// <summary>
        /// Asks the draw panel to reset its maximum point; skipped when the panel is missing or
        /// disposed.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private void ResetMaxPoint()
        {
            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                this.m_GtDrawPanel.ResetMaxPoint();
            }
        }

        /// <summary>
        /// Auto add a point
        /// </summary>
        /// <returns></returns>
        private bool AutoAddPt()
        {
            // Defaults to false, so a missing or disposed draw panel reports that no points were
            // added.
            bool retValue = false;
            if (this.m_GtDrawPanel != null &&
                (!this.m_GtDrawPanel.IsDisposed))
            {
                retValue = this.m_GTDrawFormControl.AutoSelectPoints();
            }
            return retValue;
        }

        /// <summary>
        /// Clear all point
        /// </summary>
        /// <returns></returns>
        private bool ClearPt()
        {
            // Defaults to false when the draw panel is missing or disposed, so nothing is deleted
            // and failure is reported.
            bool retValue = false;

            if (this.m_GtDrawPanel != null &&
                (!this.m_GtDrawPanel.IsDisposed))
            {
                retValue = this.m_GTDrawFormControl.DeleteAllPoint();
            }
            return retValue;
        }

        /// <summary>
        /// Returns to an unzoomed view in arrow mode, then tells subscribers: track position 0 and
        /// not zoom-in, both zoom buttons with their validity and false, and the arrow state from
        /// whether a curve is loaded.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ResetZoomStatus()
        {
            // ZoomCenter runs before the disposal check below, so the draw panel must exist when
            // this method is called.
            this.m_GtDrawPanel.ZoomCenter(0);

            CursorState temp = CursorState.NoPointSelectedArea;
            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                this.m_GtDrawPanel.ResetZoomStatus(temp);
            }
            if (!object.ReferenceEquals(this.TransferMZoomChangedEvent, null))
            {
                this.TransferMZoomChangedEvent(0, false);
            }
            if (!object.ReferenceEquals(this.ChangeZoomOutStatusEvent, null))
            {
                this.ChangeZoomOutStatusEvent(this.m_GtDrawPanel.IsZoomOutValid,
                                           false);
            }
            if (!object.ReferenceEquals(this.ChangeZoomInStatusEvent, null))
            {
                this.ChangeZoomInStatusEvent(this.m_GtDrawPanel.IsZoomInValid,
                                          false);
            }
            // With no current curve, both arrow-status flags are false.
            bool hasCurve = true;
            if (this.m_GTDrawFormControl.CurrentCurve == null)
            {
                hasCurve = false;
            }

            if (!object.ReferenceEquals(this.ChangeArrowStatusEvent, null))
            {
                this.ChangeArrowStatusEvent(hasCurve, hasCurve);
            }
        }

        /// <summary>
        /// Sync with ZoomManager when zoom value was changed
        /// </summary>
        private void ZoomByZoomMangerAction()
        {
            // Handles zoom changes that come from the zoom manager. For each zoom button it
            // reports the panel's validity. If that zoom mode is the current cursor and can go no
            // further, it falls back to arrow mode and resets the cursor to NoPointSelectedArea.
            bool changeFlag = true;
            if (this.m_GTDrawFormControl.CurrentCurve == null)
            {
                changeFlag = false;
            }

            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                // Zoom in is valid
                if (!object.ReferenceEquals(this.ChangeZoomInStatusEvent, null))
                {
                    // zoom in
                    if (this.m_GtDrawPanel.MouseStatus !=
                        CursorState.ZoomIn)
                    {
                        // The cursor is not in zoom-in mode, so only the first flag carries the
                        // validity and the second is false.
                        this.ChangeZoomInStatusEvent(
                                          this.m_GtDrawPanel.IsZoomInValid,
                                          false);
                    }
                    else
                    {
                        // In zoom-in mode both flags follow the validity, so the button stays in
                        // its zoom-in state only while zooming in is still possible.
                        this.ChangeZoomInStatusEvent(
                                          this.m_GtDrawPanel.IsZoomInValid,
                                          this.m_GtDrawPanel.IsZoomInValid);

                        // force to arrow mode 
                        if (!this.m_GtDrawPanel.IsZoomInValid)
                        {
                            // ArrowButtonAction raises its own toolbar events; the arrow event and
                            // the cursor reset after it then apply this method's values, which
                            // come later and are what subscribers end up with.
                            this.ArrowButtonAction();
                            if (!object.ReferenceEquals(this.ChangeArrowStatusEvent,
                                                        null))
                            {
                                this.ChangeArrowStatusEvent(
                                                       changeFlag, changeFlag);
                            }
                            this.m_GtDrawPanel.ResetZoomStatus(
                                                    CursorState.NoPointSelectedArea);
                        }
                    }
                }

                // Zoom out is valid
                if (!object.ReferenceEquals(this.ChangeZoomOutStatusEvent, null))
                {
                    // zoom out
                    if (this.m_GtDrawPanel.MouseStatus !=
                                            CursorState.ZoomOut)
                    {
                        // Same rule for zoom out: the second flag is true only in zoom-out mode
                        // while zooming out is still possible.
                        this.ChangeZoomOutStatusEvent(
                                            this.m_GtDrawPanel.IsZoomOutValid,
                                            false);
                    }
                    else
                    {
                        this.ChangeZoomOutStatusEvent(
                                            this.m_GtDrawPanel.IsZoomOutValid,
                                            this.m_GtDrawPanel.IsZoomOutValid);

                        // force to arrow mode 
                        if (!this.m_GtDrawPanel.IsZoomOutValid)
                        {
                            this.ArrowButtonAction();
                            if (!object.ReferenceEquals(
                                                    this.ChangeArrowStatusEvent, null))
                            {
                                this.ChangeArrowStatusEvent(
                                         changeFlag, changeFlag);
                            }
                            this.m_GtDrawPanel.ResetZoomStatus(
                                                    CursorState.NoPointSelectedArea);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts the panel cursor into zoom-out mode and updates the toolbar. If zoom out can go no
        /// further but zoom in still can, it falls back to arrow mode; otherwise arrow is reported
        /// with a false second flag. Zoom in and move curve also get a false second flag. Unlike
        /// ZoomInAction, it leaves the curve edit mode unchanged.
        /// </summary>
        private void ZoomOutAction()
        {
            CursorState cursorType = CursorState.ZoomOut;
            bool isHueSatVec = false;
            // Asks the native side which draw zone is active; the hue/saturation vectorscope zone
            // is the one case that sets the move-curve event's first flag to false.
            if ((int)CurveDeviceType.HueSaturationVectscope ==
                (int)CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr))
            {
                isHueSatVec = true;
            }

            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                this.m_GtDrawPanel.ResetZoomStatus(cursorType);
            }

            // false when no curve is loaded; used for the arrow and move-curve events below.
            bool changeFlag = true;
            if (this.m_GTDrawFormControl.CurrentCurve == null)
            {
                changeFlag = false;
            }
            if (!object.ReferenceEquals(this.ChangeZoomOutStatusEvent, null))
            {
                this.ChangeZoomOutStatusEvent(this.m_GtDrawPanel.IsZoomOutValid,
                                           this.m_GtDrawPanel.IsZoomOutValid);
            }
            if (!object.ReferenceEquals(this.ChangeZoomInStatusEvent, null))
            {
                if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
                {
                    // This fallback only happens when zoom in is still valid; if neither direction
                    // is valid, the cursor stays in zoom-out mode.
                    if (!this.m_GtDrawPanel.IsZoomOutValid && this.m_GtDrawPanel.IsZoomInValid)
                    {
                        this.ArrowButtonAction();
                        if (!object.ReferenceEquals(
                                             this.ChangeArrowStatusEvent, null))
                        {
                            this.ChangeArrowStatusEvent(changeFlag, changeFlag);
                        }
                    }
                    else if (!object.ReferenceEquals(
                                        this.ChangeArrowStatusEvent, null))
                    {
                        this.ChangeArrowStatusEvent(changeFlag, false);
                    }
                }
                // This runs whenever a zoom-in handler exists. It uses m_GtDrawPanel outside the
                // null check above, so the panel must exist here.
                this.ChangeZoomInStatusEvent(this.m_GtDrawPanel.IsZoomInValid,
                                          false);
            }
            if (!object.ReferenceEquals(this.ChangeMoveCurveStatusEvent, null))
            {
                // lastfocus is hs vector
                if (isHueSatVec)
                {
                    changeFlag = false;
                }
                // The move-curve event's first flag is false with no curve or in the vectorscope
                // zone; the second flag is always false here.
                this.ChangeMoveCurveStatusEvent(changeFlag, false);
            }
        }

        /// <summary>
        /// The mirror of ZoomOutAction, with zoom-in in place of zoom-out. It also sets the curve
        /// edit mode to Nomal in both this class and the controller, so a move-curve session ends
        /// when zoom-in starts.
        /// </summary>
        private void ZoomInAction()
        {
            CursorState cursorType = CursorState.ZoomIn;
            bool isHueSatVec = false;
            if ((int)CurveDeviceType.HueSaturationVectscope ==
                (int)CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr))
            {
                isHueSatVec = true;
            }
            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                // The mode is changed only when the panel is usable; a disposed panel leaves both
                // the cursor and the mode as they were.
                this.m_GtDrawPanel.ResetZoomStatus(cursorType);
                m_GammaCurveModifyStatus = CurveModifyStatus.Nomal;
                m_GTDrawFormControl.GammaCurveModifyStatus = m_GammaCurveModifyStatus;
            }

            bool changeFlag = true;
            if (this.m_GTDrawFormControl.CurrentCurve == null)
            {
                changeFlag = false;
            }
            if (!object.ReferenceEquals(this.ChangeZoomInStatusEvent, null))
            {
                // Both flags follow zoom-in validity, so the button stays in its zoom-in state
                // only while further zooming in is possible.
                this.ChangeZoomInStatusEvent(this.m_GtDrawPanel.IsZoomInValid,
                                          this.m_GtDrawPanel.IsZoomInValid);
            }
            if (!object.ReferenceEquals(this.ChangeZoomOutStatusEvent, null) &&
                this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                // This fallback needs zoom out to be still valid; if neither direction is valid,
                // the zoom-in cursor is kept.
                if (!this.m_GtDrawPanel.IsZoomInValid && this.m_GtDrawPanel.IsZoomOutValid)
                {
                    this.ArrowButtonAction();
                    if (!object.ReferenceEquals(this.ChangeArrowStatusEvent, null))
                    {
                        this.ChangeArrowStatusEvent(changeFlag, changeFlag);
                    }
                }
                else if (!object.ReferenceEquals(this.ChangeArrowStatusEvent, null))
                {
                    this.ChangeArrowStatusEvent(changeFlag, false);
                }
                this.ChangeZoomOutStatusEvent(this.m_GtDrawPanel.IsZoomOutValid,
                                           false);
            }

            // The vectorscope check and no-curve rule match ZoomOutAction.
            if (!object.ReferenceEquals(this.ChangeMoveCurveStatusEvent, null))
            {
                // lastfocus is hs vector
                if (isHueSatVec)
                {
                    changeFlag = false;
                }
                this.ChangeMoveCurveStatusEvent(changeFlag, false);
            }
        }

        /// <summary>
        /// Zooms to a zoom manager track position. Afterwards the current edit mode is copied into
        /// the controller so it matches this class after the zoom.
        /// </summary>
        public void ZoomBottomLeftThroughZoomManager(int trackPos)
        {
            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                this.m_GtDrawPanel.ZoomBottomLeftThroughZoomManager(trackPos);
                m_GTDrawFormControl.GammaCurveModifyStatus = m_GammaCurveModifyStatus;
            }
        }
        /// <summary>
        /// true sends the rounded, six-decimal X and Y to the XY adjust box; false clears it
        /// through ResetXYAdjustBox.
        /// </summary>
        private void XYAdjustStatusChanged(bool flag, float x, float y)
        {
            if (flag)
            {
                if (this.TransferXYAdjustStatusEvent != null)
                {
                    // Same rounding and padding as MaxYStatusChange, applied to both coordinates.
                    string oldValueX = string.Format("{0:F6}", RoundForXYBox(x));
                    string oldValueY = string.Format("{0:F6}", RoundForXYBox(y));
                    this.TransferXYAdjustStatusEvent(true, ModifyXYValueString(oldValueX),
                                                     ModifyXYValueString(oldValueY));
                }
            }
            else
            {
                this.ResetXYAdjustBox();
            }
        }

        /// <summary>
        /// Sends false with two empty strings, which is the same cleared state InitialButtonStatus
        /// and BuildGTDrawPanel send.
        /// </summary>
        private void ResetXYAdjustBox()
        {
            if (this.TransferXYAdjustStatusEvent != null)
            {
                this.TransferXYAdjustStatusEvent(false, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Sets the toolbar to its idle state: both zoom buttons with their validity and a false
        /// second flag, arrow enabled and set when a curve exists, move curve with a false second
        /// flag, and empty move-curve Y text.
        /// </summary>
        public void ResetToolBarButtons()
        {
            if (!object.ReferenceEquals(this.ChangeZoomOutStatusEvent, null))
            {
                this.ChangeZoomOutStatusEvent(
                                   this.m_GtDrawPanel.IsZoomOutValid, false);
            }
            if (!object.ReferenceEquals(this.ChangeZoomInStatusEvent, null))
            {
                this.ChangeZoomInStatusEvent(
                                  this.m_GtDrawPanel.IsZoomInValid, false);
            }

            bool changeFlag = true;
            if (this.m_GTDrawFormControl.CurrentCurve == null)
            {
                changeFlag = false;
            }

            if (!object.ReferenceEquals(this.ChangeArrowStatusEvent, null))
            {
                this.ChangeArrowStatusEvent(changeFlag, changeFlag);
            }
            // The vectorscope check is only made when a move-curve handler is attached, so the
            // native query is skipped otherwise.
            if (!object.ReferenceEquals(this.ChangeMoveCurveStatusEvent, null))
            {
                if ((int)CurveDeviceType.HueSaturationVectscope ==
                (int)CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr))
                {
                    changeFlag = false;
                }
                this.ChangeMoveCurveStatusEvent(changeFlag, false);
            }
            // Clears the move-curve Y text, so leaving move-curve mode through this method blanks
            // the value field.
            if (!object.ReferenceEquals(this.ChangeMoveCurveYValueStatusEvent, null))
            {
                this.ChangeMoveCurveYValueStatusEvent(string.Empty);
            }
        }

        /// <summary>
        /// Toolbar events are raised first, then the cursor and edit mode are reset. The mode is
        /// written to the field and to the controller's property, and SetModifyModel is also called
        /// with Nomal. A disposed panel gets the toolbar reset only.
        /// </summary>
        private void ArrowButtonAction()
        {
            ResetToolBarButtons();

            CursorState cursorType = CursorState.NoPointSelectedArea;
            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                this.m_GtDrawPanel.ResetZoomStatus(cursorType);
                m_GammaCurveModifyStatus = CurveModifyStatus.Nomal;
                m_GTDrawFormControl.GammaCurveModifyStatus = m_GammaCurveModifyStatus;
                m_GammaCurveModifyStatus = CurveModifyStatus.Nomal;
                m_GTDrawFormControl.SetModifyModel(CurveModifyStatus.Nomal);
            }
        }

        /// <summary>
        /// Enters move-curve mode: zoom buttons get a false second flag, arrow is sent (true,
        /// false), move curve is sent (true, true), and the cursor is cleared. The controller is
        /// switched with SetModifyModel, and the curve is redrawn last so the mode change shows.
        /// </summary>
        private void CurveMoveModel()
        {
            CursorState cursorType = CursorState.NoPointSelectedArea;
            if (!object.ReferenceEquals(this.ChangeZoomOutStatusEvent, null))
            {
                this.ChangeZoomOutStatusEvent(
                                      this.m_GtDrawPanel.IsZoomOutValid,
                                                                       false);
            }
            if (!object.ReferenceEquals(this.ChangeZoomInStatusEvent, null))
            {
                this.ChangeZoomInStatusEvent(
                                     this.m_GtDrawPanel.IsZoomInValid,
                                                                      false);
            }
            if (!object.ReferenceEquals(this.ChangeArrowStatusEvent, null))
            {
                // These two events use literal flags and do not depend on whether a curve is
                // loaded.
                this.ChangeArrowStatusEvent(true, false);
            }
            if (!object.ReferenceEquals(this.ChangeMoveCurveStatusEvent, null))
            {
                this.ChangeMoveCurveStatusEvent(true, true);
            }

            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                // The controller's GammaCurveModifyStatus property is not set here; only
                // SetModifyModel is called, while ArrowButtonAction sets both.
                this.m_GtDrawPanel.ResetZoomStatus(cursorType);
                m_GammaCurveModifyStatus = CurveModifyStatus.MoveCurve;
                this.m_GTDrawFormControl.SetModifyModel(
                            CurveModifyStatus.MoveCurve);
            }

            // Runs outside the disposal check above, so the panel must still be usable when
            // move-curve mode is entered.
            this.m_GtDrawPanel.RefreshCurve();
        }

        /// <summary>
        /// Passes the Y offset to the controller; skipped when the draw panel is missing or
        /// disposed.
        /// </summary>
        private void MoveGammaCurveWithYValue(float yValue)
        {
            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                this.m_GTDrawFormControl.MoveGammaCurve(yValue);
            }
        }

        /// <summary>
        /// Passes the new maximum Y to the controller; skipped when the draw panel is missing or
        /// disposed.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private void MoveMaxPoint(float yValue)
        {
            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                this.m_GTDrawFormControl.MoveGammaMaxPoint(yValue);
            }
        }

        /// <summary>
        /// Puts the toolbar in a starting state: undo and redo false, and restore, arrow, auto-add,
        /// delete, move-curve and max-Y driven by status. Arrow and move-curve get a false second
        /// flag, and the move-curve Y text and XY box are cleared.
        /// </summary>
        private void InitialButtonStatus(bool status)
        {
            if (!object.ReferenceEquals(this.ChangeUndoStatusEvent, null))
            {
                this.ChangeUndoStatusEvent(false);
            }
            if (!object.ReferenceEquals(this.ChangeRedoStatusEvent, null))
            {
                this.ChangeRedoStatusEvent(false);
            }
            // ChangeRestoreStatus, unlike its neighbours, is an event without the Event suffix,
            // but it is raised the same way.
            if (!object.ReferenceEquals(this.ChangeRestoreStatus, null))
            {
                this.ChangeRestoreStatus(status);
            }
            if (!object.ReferenceEquals(this.ChangeArrowStatusEvent, null))
            {
                this.ChangeArrowStatusEvent(status, false);
            }
            if (!object.ReferenceEquals(this.ChangeAutoAddPointsStatusEvent, null))
            {
                this.ChangeAutoAddPointsStatusEvent(status);
            }
            if (!object.ReferenceEquals(this.ChangeDeletePointsStatusEvent, null))
            {
                this.ChangeDeletePointsStatusEvent(status);
            }
            if (!object.ReferenceEquals(this.ChangeMoveCurveStatusEvent, null))
            {
                this.ChangeMoveCurveStatusEvent(status, false);
            }
            if (!object.ReferenceEquals(this.ChangeMoveCurveYValueStatusEvent, null))
            {
                this.ChangeMoveCurveYValueStatusEvent(string.Empty);
            }
            if (this.TransferXYAdjustStatusEvent != null)
            {
                this.TransferXYAdjustStatusEvent(false, string.Empty, string.Empty);
            }
            // The max-Y box gets the status flag with an empty value.
            if (this.TransferMaxYStatusEvent != null)
            {
                this.TransferMaxYStatusEvent(status, string.Empty);
            }
        }

        /// <summary>
        /// Relays pointer coordinates from the controller's ShowCoordinateUpdateEvent to
        /// ShowMouseCoordinateEvent subscribers.
        /// </summary>
        private void UpdateShowCoordinate(PointF pt)
        {
            if (!object.ReferenceEquals(this.ShowMouseCoordinateEvent, null))
            {
                this.ShowMouseCoordinateEvent(pt);
            }
        }

        #endregion

        /// <summary>
        /// Starts stepping the dynamic-range point to the left. The current curve is checked
        /// against the native display-gamma test first, and only when it passes is the direction
        /// set, the point selected and the timer started.
        /// </summary>
        private void m_DRangeLeftBtn_MouseDown(object sender, MouseEventArgs e)
        {
            string curveName = CfeWrapper.GetCurrentCurveName(m_DllCfePtr);
            bool isMLUTGamma = CfeWrapper.IsGammaMLUTDisplayGamma_Method(m_DllCfePtr, curveName);
            // Display gammas of this kind are refused before the timer starts. The tick count is
            // set to a non-zero value so MouseUp performs no one-step click move.
            if (isMLUTGamma)
            {
                m_TickCount = -1;
                Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Service.GetMessageString("CannotModifyDisplayGamma") 
                    , Service.GetMessageString("Warning"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Zero marks a fresh press: if MouseUp comes before the first 250 ms tick, MouseUp
            // applies one single step itself.
            m_TickCount = 0;
            m_DRangeAdjRight = false;
            // CurrentCurve is used without a null check, so a curve must be loaded when this
            // button is pressed.
            m_GTDrawFormControl.CurrentCurve.SelectedPointType = CvpAdjustPointStyleType.PARAMETER_DRANGE;
            // The first tick fires after the timer interval, so a short click is handled entirely
            // by MouseUp.
            m_DRangeTimer.Start();
        }

        /// <summary>
        /// Same as the left button, but with m_DRangeAdjRight set to true so the timer steps the
        /// point to the right.
        /// </summary>
        private void m_DRangeRightBtn_MouseDown(object sender, MouseEventArgs e)
        {
            string curveName = CfeWrapper.GetCurrentCurveName(m_DllCfePtr);
            bool isMLUTGamma = CfeWrapper.IsGammaMLUTDisplayGamma_Method(m_DllCfePtr, curveName);
            if (isMLUTGamma)
            {
                m_TickCount = -1;
                Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Service.GetMessageString("CannotModifyDisplayGamma")
                    , Service.GetMessageString("Warning"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_TickCount = 0;
            m_DRangeAdjRight = true;
            m_GTDrawFormControl.CurrentCurve.SelectedPointType = CvpAdjustPointStyleType.PARAMETER_DRANGE;
            m_DRangeTimer.Start();
        }

        /// <summary>
        /// Focus goes to the draw panel first. Outside zoom modes, the handle takes the press
        /// itself, shows the move cursor and selects the dynamic-range point before redrawing. In
        /// zoom modes, it lets the press pass through to the panel.
        /// </summary>
        private void m_DRangeButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_GtDrawPanel != null)
            {
                //确保GLPanel控件先得到焦点
                m_GtDrawPanel.Focus();

                if ((CursorState.ZoomIn != m_GtDrawPanel.MouseStatus) &&
                    (CursorState.ZoomOut != m_GtDrawPanel.MouseStatus))
                {
                    // ProcessMouseMsg true tells the handle it is handling this mouse input
                    // itself.
                    m_DRangeButton.ProcessMouseMsg = true;
                    m_DRangeButton.DispCursor = CursorState.MoveArea;
                    // Selecting the dynamic-range point here is what makes SetDRangeButtonState
                    // show the left and right step buttons.
                    if (m_GTDrawFormControl.CurrentCurve != null)
                    {
                        m_GTDrawFormControl.CurrentCurve.SelectedPointType = CvpAdjustPointStyleType.PARAMETER_DRANGE;
                    }

                    m_GtDrawPanel.ReDrawCurve();
                }
                else
                {
                    m_DRangeButton.ProcessMouseMsg = false;
                    // In zoom modes the handle shows the panel's zoom cursor, and the press is
                    // sent on as a single click at the handle's top-left in draw-panel
                    // coordinates, so the zoom happens where the handle is.
                    m_DRangeButton.DispCursor = m_GtDrawPanel.MouseStatus;
                    //将本消息转发给GtDrawPanel_MouseDown
                    m_GtDrawPanel.GTDrawPanel_MouseDown(null, new MouseEventArgs(
                        e.Button, 1, m_DRangeButton.Location.X, m_DRangeButton.Location.Y, e.Delta));
                }
            }
        }

        /// <summary>
        /// The release mirror of the MouseDown handler: outside zoom modes it keeps the
        /// dynamic-range point selected and redraws; in zoom modes it sends the release to the draw
        /// panel at the handle's position.
        /// </summary>
        private void m_DRangeButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_GtDrawPanel != null)
            {
                //确保GLPanel控件先得到焦点
                m_GtDrawPanel.Focus();

                if ((CursorState.ZoomIn != m_GtDrawPanel.MouseStatus) &&
                    (CursorState.ZoomOut != m_GtDrawPanel.MouseStatus))
                {
                    m_DRangeButton.ProcessMouseMsg = true;
                    m_DRangeButton.DispCursor = CursorState.MoveArea;
                    if (m_GTDrawFormControl.CurrentCurve != null)
                    {
                        m_GTDrawFormControl.CurrentCurve.SelectedPointType = CvpAdjustPointStyleType.PARAMETER_DRANGE;
                    }

                    m_GtDrawPanel.ReDrawCurve();
                }
                else
                {
                    m_DRangeButton.ProcessMouseMsg = false;
                    m_DRangeButton.DispCursor = m_GtDrawPanel.MouseStatus;
                    //将本消息转发给GtDrawPanel_MouseUp
                    m_GtDrawPanel.GTDrawPanel_MouseUp(null, new MouseEventArgs(
                        e.Button, 1, m_DRangeButton.Location.X, m_DRangeButton.Location.Y, e.Delta));
                }
            }
        }

        /// <summary>
        /// Hovering marks the dynamic-range point as the near point (not the selected one) and
        /// redraws. In zoom modes only the cursor changes.
        /// </summary>
        private void m_DRangeButton_MouseEnter(object sender, EventArgs e)
        {
            if (m_GtDrawPanel != null)
            {
                if ((CursorState.ZoomIn != m_GtDrawPanel.MouseStatus) &&
                    (CursorState.ZoomOut != m_GtDrawPanel.MouseStatus))
                {
                    m_DRangeButton.ProcessMouseMsg = true;
                    m_DRangeButton.DispCursor = CursorState.MoveArea;
                    if (m_GTDrawFormControl.CurrentCurve != null)
                    {
                        // NearPointType is what SetDRangeButtonState turns into the handle's
                        // IsApproached highlight.
                        m_GTDrawFormControl.CurrentCurve.NearPointType = CvpAdjustPointStyleType.PARAMETER_DRANGE;
                    }

                    m_GtDrawPanel.ReDrawBmp();
                }
                else
                {
                    m_DRangeButton.ProcessMouseMsg = false;
                    m_DRangeButton.DispCursor = m_GtDrawPanel.MouseStatus;
                }
            }
        }

        /// <summary>
        /// Clears the near-point mark and redraws when the pointer leaves the handle; in zoom modes
        /// nothing changes.
        /// </summary>
        private void m_DRangeButton_MouseLeave(object sender, EventArgs e)
        {
            if (m_GtDrawPanel != null)
            {
                if ((CursorState.ZoomIn != m_GtDrawPanel.MouseStatus) &&
                    (CursorState.ZoomOut != m_GtDrawPanel.MouseStatus))
                {
                    if (m_GTDrawFormControl.CurrentCurve != null)
                    {
                        m_GTDrawFormControl.CurrentCurve.NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
                    }

                    m_GtDrawPanel.ReDrawBmp();
                }
            }
        }

        /// <summary>
        /// Handles a short click: m_TickCount is 0 only if no tick has run since MouseDown, and
        /// then the point moves one step to the left. After a hold (ticks have run) or a refused
        /// display gamma (-1), only the reset below runs.
        /// </summary>
        private void m_DRangeLeftBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_TickCount == 0)
            {
                // This handler checks for a missing curve, unlike MouseDown.
                DrawingCurveData curve = m_GTDrawFormControl.CurrentCurve;
                if (curve != null)
                {
                    string curveName = curve.CurveName;

                    // Reads the current dynamic-range position from the curve's adjust points, so
                    // each step starts from the value the native side last applied.
                    PointF dRangePoint = curve.GetPointByTypeFromAdjustPoints(
                                        CvpAdjustPointStyleType.PARAMETER_DRANGE);

                    // m_First3SecondsStep is 1, so a click moves the point by one unit, for
                    // example from 400 to 399.
                    dRangePoint.X -= m_First3SecondsStep;

                    try
                    {
                        // Upper limit: MAX_X_LIMIT for V3 files, 800 for any other file version.
                        // SetDRangeButtonState uses MAX_X_LIMITV2 only for V2 files.
                        float dMaxValue = UIStudioUtility.MAX_X_LIMIT;
                        if(curve.FileVersion != GammaFileVersion.GammaFileV3)
                        {
                            dMaxValue = 800f;
                        }

                        // At or beyond either limit the timer is stopped, but the new value is
                        // still sent to the native side in this call; any clamping is left to that
                        // side.
                        if (dRangePoint.X <= UIStudioUtility.DRANGE_MIN
                            || dRangePoint.X >= dMaxValue)
                        {
                            m_DRangeTimer.Stop();
                        }
                        // Repainting is held back during the three native calls and allowed again
                        // after them. On the exception path the catch only stops the timer and
                        // does not call RestrictRepaint(true).
                        this.m_GtDrawPanel.RestrictRepaint(false);

                        // The native calls go in this order: mark the dynamic-range adjust point
                        // as clicked, apply the new X as a D-range change, then end the mouse
                        // action, as if a drag had happened.
                        CfeWrapper.ProcessExistAdjPtMouseClicked_Method(m_DllCfePtr, curveName,
                            CvpAdjustPointStyleType.PARAMETER_DRANGE);

                        CfeWrapper.AdjustCurveThroughMouse_Method(m_DllCfePtr, curveName,
                           ChangedItem.GammaDataItem_D_Range, dRangePoint.X, 0);

                        CfeWrapper.MouseUpAction_Method(m_DllCfePtr, curveName);

                        this.m_GtDrawPanel.RestrictRepaint(true);
                    }
                    catch
                    {
                        // A failing native call ends the stepping; the exception is swallowed and
                        // the point keeps its last applied value.
                        m_DRangeTimer.Stop();
                    }
                }
            }
            // Always clears the tick count and stops the timer, so the next press starts from a
            // clean state whichever path ran.
            m_TickCount = 0;
            m_DRangeTimer.Stop();
        }

        /// <summary>
        /// Same as the left button's MouseUp, but the single click step is added, for example 400
        /// becomes 401.
        /// </summary>
        private void m_DRangeRightBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_TickCount == 0)
            {
                DrawingCurveData curve = m_GTDrawFormControl.CurrentCurve;
                if (curve != null)
                {
                    string curveName = curve.CurveName;

                    PointF dRangePoint = curve.GetPointByTypeFromAdjustPoints(
                                        CvpAdjustPointStyleType.PARAMETER_DRANGE);

                    dRangePoint.X += m_First3SecondsStep;

                    try
                    {
                        float dMaxValue = UIStudioUtility.MAX_X_LIMIT;
                        if(curve.FileVersion != GammaFileVersion.GammaFileV3)
                        {
                            dMaxValue = 800f;
                        }

                        if (dRangePoint.X <= UIStudioUtility.DRANGE_MIN
                            || dRangePoint.X >= dMaxValue)
                        {
                            m_DRangeTimer.Stop();
                        }
                        this.m_GtDrawPanel.RestrictRepaint(false);

                        CfeWrapper.ProcessExistAdjPtMouseClicked_Method(m_DllCfePtr, curveName,
                            CvpAdjustPointStyleType.PARAMETER_DRANGE);

                        CfeWrapper.AdjustCurveThroughMouse_Method(m_DllCfePtr, curveName,
                           ChangedItem.GammaDataItem_D_Range, dRangePoint.X, 0);

                        CfeWrapper.MouseUpAction_Method(m_DllCfePtr, curveName);

                        this.m_GtDrawPanel.RestrictRepaint(true);
                    }
                    catch
                    {
                        m_DRangeTimer.Stop();
                    }
                }
            }
            m_TickCount = 0;
            m_DRangeTimer.Stop();
        }

        /// <summary>
        /// -1 after a refused display gamma, 0 after a valid press, then increased once per tick.
        /// It drives the step-size phases and tells MouseUp whether to apply a click step.
        /// </summary>
        private int m_TickCount = 0;
        /// <summary>
        /// Direction for the timer: true steps right (adds), false steps left (subtracts). Set by
        /// whichever step button was pressed.
        /// </summary>
        private bool m_DRangeAdjRight = false;
        /// <summary>
        /// Moves the dynamic-range point one timer step while a step button is held. The step grows
        /// with hold time and is applied through the same native call order as a click.
        /// </summary>
        private void m_DRangeTimer_Tick(object sender, EventArgs e)
        {
            // A tick that arrives off the UI thread is sent back through Invoke with the same
            // arguments, so the code below always runs on the control's thread.
            if (this.InvokeRequired)
            {
                OnTimedEventCallBack onTimedEventCallBack = new OnTimedEventCallBack(
                    m_DRangeTimer_Tick);
                this.Invoke(onTimedEventCallBack, sender, e);
            }
            else
            {
                if (m_DRangeAdjRight)
                {
                    // When the point already sits at the end it is moving towards, the timer is
                    // stopped; the rest of this tick still computes and applies a step.
                    if (!m_DRangeRightBtnEnbleFlag)
                    {
                        m_DRangeTimer.Stop();
                    }
                }
                else
                {
                    if (!m_DRangeLeftBtnEnbleFlag)
                    {
                        m_DRangeTimer.Stop();
                    }
                }

                // Counted before the step is picked, so the first tick is count 1.
                m_TickCount++;

                // Worked with the 250 ms interval: ticks 1 to 11 move 5 units, ticks 12 to 23
                // (from 3000/250 = 12) move 50, and tick 24 on (6000/250 = 24) move 25. All values
                // are integers, so the division truncates.
                int dRangeOffestX = m_First3SecondsStep * m_DRangeTimer.Interval / m_First3SecondsInterval;
                if (m_TickCount >= (3000 / m_DRangeTimer.Interval))
                {
                    dRangeOffestX = m_Second3SecondsStep * m_DRangeTimer.Interval / m_Second3SecondsInterval;
                }

                if (m_TickCount >= (6000 / m_DRangeTimer.Interval))
                {
                    dRangeOffestX = m_LaterStep * m_DRangeTimer.Interval / m_LaterInterval;
                }

                // With no current curve the tick does nothing else, and the timer keeps running
                // until MouseUp.
                DrawingCurveData curve = m_GTDrawFormControl.CurrentCurve;
                if (curve != null)
                {
                    string curveName = curve.CurveName;

                    PointF dRangePoint = curve.GetPointByTypeFromAdjustPoints(
                                        CvpAdjustPointStyleType.PARAMETER_DRANGE);

                    // Only X changes; Y is not sent to the native side, which gets 0 for its last
                    // argument.
                    if (m_DRangeAdjRight)
                    {
                        dRangePoint.X += dRangeOffestX;
                    }
                    else
                    {
                        dRangePoint.X -= dRangeOffestX;
                    }

                    try
                    {
                        // Same version-dependent upper limit as the click handlers.
                        float dMaxValue = UIStudioUtility.MAX_X_LIMIT;
                        if (curve.FileVersion != GammaFileVersion.GammaFileV3)
                        {
                            dMaxValue = 800f;
                        }

                        // Here the bounds are exclusive (< and >), while the click handlers use <=
                        // and >=. Either way, going past a bound stops the timer and still applies
                        // this tick's value.
                        if (dRangePoint.X < UIStudioUtility.DRANGE_MIN
                            || dRangePoint.X > dMaxValue)
                        {
                            m_DRangeTimer.Stop();
                        }

                        // Same repaint hold-back and native call order as the click path.
                        this.m_GtDrawPanel.RestrictRepaint(false);

                        CfeWrapper.ProcessExistAdjPtMouseClicked_Method(m_DllCfePtr, curveName,
                            CvpAdjustPointStyleType.PARAMETER_DRANGE);

                        CfeWrapper.AdjustCurveThroughMouse_Method(m_DllCfePtr, curveName,
                           ChangedItem.GammaDataItem_D_Range, dRangePoint.X, 0);

                        CfeWrapper.MouseUpAction_Method(m_DllCfePtr, curveName);

                        this.m_GtDrawPanel.RestrictRepaint(true);
                    }
                    catch
                    {
                        // A native failure stops the repeating steps; the exception is swallowed.
                        m_DRangeTimer.Stop();
                    }
                }
            }
        }

        #region UI Event
        /// <summary>
        /// Lets the draw panel recompute its size each time this control is resized.
        /// </summary>
        private void GammaEditorPanelX_SizeChanged(object sender, EventArgs e)
        {
            m_GtDrawPanel.ResetPanelSize();
        }

        #endregion

        #region Single methods

        /// <summary>
        /// Notify the y value of the move curve button
        /// </summary>
        /// <param name="yOffset">y offset</param>
        private void RaiseUpdateMoveButtonYValue(float yOffset)
        {
            // Sends the move-curve button's Y offset to subscribers, if any.
            if (!object.ReferenceEquals(this.ChangeMoveCurveButtonYValueEvent, null))
            {
                this.ChangeMoveCurveButtonYValueEvent(yOffset);
            }
        }

        /// <summary>
        /// Set new ruler
        /// </summary>
        /// <param name="startPoint">start point</param>
        /// <param name="endPoint">end point</param>
        /// <param name="xIntervalValue">x interval value</param>
        /// <param name="yIntervalValue">y interval</param>
        /// <param name="refreshXRuler">refresh x ruler flag</param>
        /// <param name="refreshYRuler">refresh y ruler flag</param>
        private void ResetRuler(PointF startPoint,
                                PointF endPoint,
                                float xIntervalValue,
                                float yIntervalValue,
                                bool refreshXRuler,
                                bool refreshYRuler
            )
        {
            // Each ruler is reset only when its refresh flag is set, and the bounds are put in
            // ascending order. For example start (0, 100) and end (500, 0) give an X ruler of
            // 0..500 and a Y ruler of 0..100, whatever way the draw panel reports its corners.
            if (refreshXRuler)
            {
                // x ruler
                if (startPoint.X < endPoint.X)
                {
                    // Refresh after the reset repaints the ruler at once instead of waiting for
                    // the next paint.
                    this.m_XRulerPanel.ResetRuler(startPoint.X,
                                                endPoint.X,
                                                 xIntervalValue);
                }
                else
                {
                    this.m_XRulerPanel.ResetRuler(endPoint.X,
                                                  startPoint.X,
                                                  xIntervalValue);
                }

                this.m_XRulerPanel.Refresh();
            }

            if (refreshYRuler)
            {
                // y ruler
                if (startPoint.Y < endPoint.Y)
                {
                    this.m_YRulerPanel.ResetRuler(startPoint.Y,
                                                endPoint.Y,
                                                yIntervalValue);
                }
                else
                {
                    this.m_YRulerPanel.ResetRuler(endPoint.Y,
                                                  startPoint.Y,
                                                  yIntervalValue);
                }

                this.m_YRulerPanel.Refresh();
            }

            // The corner width is re-synced every time, even when neither ruler was refreshed.
            this.m_XRulerPanel.CrossWidth = this.m_YRulerPanel.Width;
        }
        /// <summary>
        /// sync drw panel with zoom manager preview panel
        /// </summary>
        /// <param name="sender">from where</param> 
        /// <param name="refreshFlag">refresh or not</param>
        private void RefreshPreviewPanel(object sender, bool refreshFlag)
        {
            // Relays the draw panel's zoom manager refresh request; the sender argument is
            // dropped.
            if (!object.ReferenceEquals(this.RefreshZoomManagerEvent, null))
            {
                this.RefreshZoomManagerEvent(refreshFlag);
            }
        }
        /// <summary>
        /// Notify main form to change status after zoom in or zoom out
        /// </summary>
        /// <param name="pos">the position of zoom</param>
        /// <param name="zoomin">zoom in</param>
        private void NofifyMZoomChanged(int pos, bool zoomin)
        {
            // Forwards zoom position and direction from the draw panel to subscribers unchanged.
            if (null != this.TransferMZoomChangedEvent)
            {
                this.TransferMZoomChangedEvent(pos, zoomin);
            }
        }
        /// <summary>
        /// Notify zoom manager to refresh preview panel when data area changed
        /// </summary>
        /// <param name="dataArea">data area</param>
        private void NotifyDataAreaChanged(PointF dataArea)
        {
            // Also called directly by MinusOnOff2 with the panel's current data area.
            if (null != this.TransferDataAreaChangedEvent)
            {
                this.TransferDataAreaChangedEvent(dataArea);
            }
        }

        /// <summary>
        /// To support CvpRedoUndo module
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="commandData">command data</param>
        private void ProcessCommandInDrawZone(BaseCommand command, object commandData)
        {
            // The UpdateZoomManagerDrawManesFlag command stops here; this class reports that flag
            // itself through UpdateZoomManagerDrawManesFlagEvent in MinusOnOff2. All other
            // commands go on to TransferSendCommandHandler.
            if (command == BaseCommand.UpdateZoomManagerDrawManesFlag)
            {
                return;
            }

            if (null != this.TransferSendCommandHandler)
            {
                this.TransferSendCommandHandler(command, commandData);
            }
        }

        /// <summary>
        /// Set DRange button position visible
        /// </summary>
        /// <param name="dRangeScrPos">Dynamic range point</param>
        /// <param name="dRangeValue">the value</param>
        /// <param name="isVisible">visible or not</param>
        void SetDRangeButtonState(PointF dRangeScrPos, float dRangeValue, bool isVisible)
        {
            // Sets up the dynamic-range controls from the draw panel's report. The handle follows
            // the reported visibility. The step buttons are shown only when the point is also
            // selected on a loaded curve. The step buttons' enable flags are updated for the
            // timer.
            m_DRangeButton.Visible = isVisible;

            // isVisible is cleared unless the current curve's selected point is the dynamic-range
            // point, so the step buttons appear only after the handle has been pressed.
            if (m_GTDrawFormControl.CurrentCurve != null)
            {
                if ((int)CvpAdjustPointStyleType.PARAMETER_DRANGE != (int)m_GTDrawFormControl.CurrentCurve.SelectedPointType)
                {
                    isVisible = false;
                }
            }
            else
            {
                isVisible = false;
            }

            m_DRangeLeftBtn.Visible = isVisible;
            m_DRangeRightBtn.Visible = isVisible;

            // Centres a 19-pixel handle on the screen point with a one-pixel nudge: X = x - 9.5 +
            // 1, truncated to int. For example a point at (100, 200) puts the handle at (91, 191).
            float DRG_HAND_SIZE = 19;
            m_DRangeButton.Location = new Point(
                (int)(dRangeScrPos.X - DRG_HAND_SIZE / 2 + 1),
                (int)(dRangeScrPos.Y - DRG_HAND_SIZE / 2 + 1)
                );

            // Near and selected are worked out separately, so the handle can show hover and
            // selection highlights independently.
            if (m_GTDrawFormControl.CurrentCurve != null)
            {
                bool isNear = false;
                if ((int)CvpAdjustPointStyleType.PARAMETER_DRANGE
                    == (int)this.m_GTDrawFormControl.CurrentCurve.NearPointType)
                {
                    isNear = true;
                }

                bool isSelected = false;
                if ((int)CvpAdjustPointStyleType.PARAMETER_DRANGE
                    == (int)this.m_GTDrawFormControl.CurrentCurve.SelectedPointType)
                {
                    isSelected = true;
                }

                m_DRangeButton.IsSelected = isSelected;

                m_DRangeButton.IsApproached = isNear;
            }

            // The step buttons sit just outside the handle's left and right edges, overlapping it
            // by one pixel, and 5 pixels below its top. They are only moved when they are visible.
            if (isVisible)
            {
                //width和height不一致
                m_DRangeLeftBtn.Location = new Point(
                    m_DRangeButton.Left - m_DRangeLeftBtn.Width + 1,
                    m_DRangeButton.Top + 5
                    );

                m_DRangeRightBtn.Location = new Point(
                    m_DRangeButton.Right - 1,
                    m_DRangeButton.Top + 5
                    );

                // Upper limit for the enable test: MAX_X_LIMITV2 for V2 files, MAX_X_LIMIT
                // otherwise.
                float dMaxValue = UIStudioUtility.MAX_X_LIMIT;
                if (m_GTDrawFormControl.CurrentCurve != null
                    && m_GTDrawFormControl.CurrentCurve.FileVersion == GammaFileVersion.GammaFileV2)
                {
                    dMaxValue = UIStudioUtility.MAX_X_LIMITV2;
                }

                // CompareFloat is used rather than ==, so the value only needs to match a limit as
                // CompareFloat decides. At the maximum only left stepping stays enabled, at
                // DRANGE_MIN only right stepping, and anywhere else both.
                if (UIStudioUtility.CompareFloat(dRangeValue, dMaxValue) == 0)
                {
                    m_DRangeRightBtnEnbleFlag = false;
                    m_DRangeLeftBtnEnbleFlag = true;
                }
                else if (UIStudioUtility.CompareFloat(dRangeValue, UIStudioUtility.DRANGE_MIN) == 0)
                {
                    m_DRangeRightBtnEnbleFlag = true;
                    m_DRangeLeftBtnEnbleFlag = false;
                }
                else
                {
                    m_DRangeRightBtnEnbleFlag = true;
                    m_DRangeLeftBtnEnbleFlag = true;
                }
            }
        }

        /// <summary>
        /// Indicates Size changed, classes which have ZoomManager
        /// must respond this method
        /// </summary>
        /// <param name="sender">event occur object</param>
        /// <param name="e">Event parameter</param>
        private void ParentForm_SizeChanged(object sender, EventArgs e)
        {
            // Ignores senders that are not Forms, and skips the zoom manager refresh while the
            // form is minimized.
            Form parFrm = sender as Form;
            if (parFrm != null)
            {
                if (parFrm.WindowState == FormWindowState.Minimized)
                {
                    return;
                }

                if (null != this.RefreshZoomManagerEvent)
                {
                    this.RefreshZoomManagerEvent(true);
                }
            }
        }

        #endregion

        #region Event method

        /// <summary>
        /// Draw panel zoom events go through the same toolbar logic as the public ZoomIn and
        /// ZoomOut, without zooming again.
        /// </summary>
        private void ZoomInOutStatusChanged(bool bZoomIn)
        {
            if (bZoomIn)
            {
                ZoomInAction();
            }
            else
            {
                ZoomOutAction();
            }
        }

        /// <summary>
        /// Handles zooms that should update the toolbar without resetting the cursor; see
        /// ZoomByZoomMangerAction.
        /// </summary>
        private void SetZoomInOutToolBarState()
        {
            ZoomByZoomMangerAction();
        }

        /// <summary>
        /// 通知编辑模式改变了
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void OnChangeEditMenuStatusEvent()
        {
            // Public hook that raises ChangeEditMenuStatusEvent with no arguments, if it has
            // handlers.
            if (!object.ReferenceEquals(this.ChangeEditMenuStatusEvent, null))
            {
                this.ChangeEditMenuStatusEvent();
            }
        }
        #endregion

        #region Modified Gamma category by menu on mainform

        /// <summary>
        /// 通知主窗口黑压缩选中
        /// </summary>
        /// <param name="blackClipOn">主窗口传的值</param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ChangeBlackClipOff(bool blackClipOn)
        {
            // The check is on the draw panel, but the call goes to the controller through the
            // GTDrawFormControl property, which could have been replaced by its setter.
            if (this.m_GtDrawPanel != null && !this.m_GtDrawPanel.IsDisposed)
            {
                this.GTDrawFormControl.ChangeBlackClipOff(blackClipOn);
            }
        }

        /// <summary>
        /// 修改KNEE设置,通知底层
        /// </summary>
        /// <param name="bKneeOff">Knee设置</param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ChangeKneeOff(bool bKneeOff)
        {
            // These menu handlers check only that the controller exists, and pass the flag
            // straight to it.
            if (null != this.GTDrawFormControl)
            {
                this.GTDrawFormControl.ChangeKneeOff(bKneeOff);
            }
        }

        /// <summary>
        /// The parameter keeps the name bKneeOff, but it is passed to the controller's
        /// ChangeGammaFix.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ChangeGammaFix(bool bKneeOff)
        {
            if (null != this.GTDrawFormControl)
            {
                this.GTDrawFormControl.ChangeGammaFix(bKneeOff);
            }
        }

        /// <summary>
        /// Passes the camera-black flag to the controller; skipped when there is no controller.
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ChangeGammaFileCameraBlack0(bool cameraBlack0)
        {
            if (null != this.GTDrawFormControl)
            {
                this.GTDrawFormControl.ChangeCameraBlack0(cameraBlack0);
            }
        }

        /// <summary>
        /// 修改Gamma文件版本,通知底层
        /// </summary>
        /// <param name="deviceType">文件设备</param>
        /// <param name="gammaVerison">文件版本</param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ChangeGammaFileVesion(CurveDeviceType deviceType, GammaFileVersion gammaVerison)
        {
            // Repainting is held back while the controller changes device type and file version,
            // and the finally block allows it again even if the change throws. The step limits in
            // this class depend on the curve's FileVersion.
            if (null != this.GTDrawFormControl)
            {
                try
                {
                    // m_GtDrawPanel is used without a null check inside the controller check, so
                    // the draw panel must exist whenever a controller does.
                    this.m_GtDrawPanel.RestrictRepaint(false);

                    this.GTDrawFormControl.ChangeGammaFileVesion(deviceType, gammaVerison);
                }
                finally
                {
                    this.m_GtDrawPanel.RestrictRepaint(true);
                }
            }
        }
        /// <summary>
        /// Asks the controller to leave its edit mode; skipped when there is no controller.
        /// </summary>
        public void QuitEditMode()
        {
            if (null != this.GTDrawFormControl)
            {
                this.GTDrawFormControl.QuitEditMode();
            }
        }

        /// <summary>
        /// 重新计算各个track位置
        /// </summary>
        /// <param name="maxPoint"></param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ReCalculateTrackPoints(PointF maxPoint)
        {
            // Also called by ResetViewArea before the draw panel's view area changes; the
            // controller does the recalculation.
            if (null != this.GTDrawFormControl)
            {
                this.GTDrawFormControl.ReCalculateTrackPoints(maxPoint);
            }
        }

        /// <summary>
        /// 强制修改四舍五入，限制精度为2
        /// </summary>
        /// <param name="input">输入值</param>
        /// <returns>限制精度后的值</returns>
        private float RoundForXYBox(float input)
        {
            // Moves the value 0.00005 away from zero before six-decimal formatting. For example
            // 1.5 becomes about 1.50005 and -2 becomes about -2.00005. The float keeps all its
            // precision here, and the callers' format step sets the digits that are shown.
            float temp = input;
            // Zero counts as positive and becomes 0.00005.
            if (input >= 0)
            {
                temp += 0.00005f;
            }
            else
            {
                temp -= 0.00005f;
            }

            // Returns the shifted float itself, not a rounded value; callers format it with "F6".
            return temp;
        }
        #endregion
    }
}
