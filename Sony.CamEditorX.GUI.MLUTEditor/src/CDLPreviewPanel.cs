using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources;
using Sony.CamEditorX.GUI.GuiLib.Button_Resources;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// CDLPreviewPanel
    /// </summary>
    public partial class CDLPreviewPanel : Sony.CamEditorX.GUI.GuiLib.CamEditorPanel
    {
        /// <summary>
        /// Native handle passed to every CfeWrapper call. It stays zero until the Cfe setter runs,
        /// and UpdateBtnBackColor does nothing while it is zero.
        /// </summary>
        private nint m_CfeIntPtr = System.IntPtr.Zero;

        /// <summary>
        /// Checkbox caption for any file that is not a QuantelLUTFile; UpdatePreviewPanelUI
        /// switches between this and m_CDLONOFFStr_QLUT on every update.
        /// </summary>
        private string m_CDLONOFFStr_UMLUT = "ASC CDL ON";
        /// <summary>
        /// Checkbox caption set when the file type is QuantelLUTFile, in the same update that hides
        /// the checkbox through SetCDLButtonsVisibleState(false).
        /// </summary>
        private string m_CDLONOFFStr_QLUT = "LUT";
        /// <summary>
        /// m_CDLButton Panel defined
        /// </summary>
        private int m_DefaultContentPanelHeight = 298;
        /// <summary>
        /// Baseline width of m_CDLContentPanel. The resize handler grows the panel past it only
        /// when more than 180 pixels of horizontal slack remain, and measures the mid rectangle's
        /// slack against it.
        /// </summary>
        private int m_DefaultContentPanelWidth = 480;
        /// <summary>
        /// Baseline heights of the mid rectangle and the inner CDL rectangle; the resize handler
        /// compares the room it has against these and keeps them as minimums.
        /// </summary>
        private int m_DefaultMidPanelHeight = 211;     
        private int m_DefaultInnerPanelHeight = 199;

        /// <summary>
        /// Working sizes recomputed on every resize; they start equal to the defaults so painting
        /// before the first resize has sane values.
        /// </summary>
        private int m_MidPanelHeight = 211;
        private int m_MidPanelWidth = 466;
        private int m_InnerPanelHeight = 199;
        private int m_InnerPanelWidth = 339;

        /// <summary>
        /// Gaps set by the resize handler: m_VerticalGap is the outer vertical margin and also the
        /// inset inside the content panel, m_VerticalGap2 separates the input label from the mid
        /// rectangle, and m_VerticalGap3 insets the inner rectangle inside the mid rectangle.
        /// </summary>
        private int m_VerticalGap;
        private int m_VerticalGap2;
        private int m_VerticalGap3;
        /// <summary>
        /// m_HoriGap is the outer horizontal margin, m_HoriGap2 insets the mid rectangle inside the
        /// content panel, and m_CamGamHoriGap is only assigned when the panel is wide enough to
        /// grow the content panel.
        /// </summary>
        private int m_HoriGap;
        private int m_HoriGap2;
        private int m_CamGamHoriGap;

        /// <summary>
        /// Replaced by a new instance on each click of the display-transform button and exposed
        /// through SelMainDisControl; null until the first click.
        /// </summary>
        private SelMain_DisplayControl m_selMain_DisplayControl;
        /// <summary>
        /// Created in the constructor with this panel; UpdatePreviewPanelUI stores the converted
        /// CDL values in its CDLParaStruct before the buttons are filled from it.
        /// </summary>
        private PreviewPanelControl m_PreviewPanelControl;
        /// <summary>
        /// Last draw-zone status read from the native side; UpdatePreviewPanelUI compares the old
        /// and new value to decide whether the content panel must be repainted.
        /// </summary>
        private MLUTVectorStyle m_MLutModifyStatus;
        /// <summary>
        /// Mirrors the S-Log combo: set from the native state in UpdatePreviewPanelUI, set from the
        /// user's pick in SelectionChangeCommitted, and written back to the native side when the
        /// drop-down closes.
        /// </summary>
        private SLogState m_SLogState;

        /// <summary>
        /// Both pens are built in the constructor and disposed in Dispose; m_ArrowLinePen carries
        /// an arrowhead cap, while m_LinePen draws plain joining segments that end at another
        /// arrow.
        /// </summary>
        private Pen m_ArrowLinePen;
        private Pen m_LinePen;
        /// <summary>
        /// UpdatePreviewPanelUI sets this true when the native CDLState is OFF as well as ON. It
        /// picks which flow route is painted, whether the parameter buttons are enabled, and which
        /// way a checkbox click toggles.
        /// </summary>
        private bool m_CDLOnState = false;//cdl on off state

        /// <summary>
        /// Cached by UpdatePreviewPanelUI only while the draw-zone status is usable;
        /// UpdateBtnBackColor and the Dmin/Dmax dialog use this cached name rather than reading it
        /// again.
        /// </summary>
        private string m_CurrentMlutName = string.Empty;
        /// <summary>
        /// SwitchCDL Page only when panel is visible
        /// </summary>
        private bool m_PreviewState = true;

        /// <summary>
        /// True while the current file is a QuantelLUTFile: the parameter grid is hidden,
        /// m_QuantelASCCDLBtn is shown, and both paint handlers skip the CDL-on lines and the inner
        /// rectangle.
        /// </summary>
        private bool m_QuantelLUTSel = false;
        /// <summary>
        /// Set by SelectionChangeCommitted and cleared by DropDownClosed, so the native side gets
        /// the new S-Log state once, after the list has closed.
        /// </summary>
        private bool m_SlogCBSelIndexChanged = false;

        /// <summary>
        /// m_UserMLRect is in this panel's coordinates; the other three rectangles are in
        /// m_CDLContentPanel's coordinates and are painted by its Paint handler. m_CDLInRect spans
        /// from the channel labels to the saturation button.
        /// </summary>
        private Rectangle m_UserMLRect = new Rectangle();
        private Rectangle m_CDLMidRect = new Rectangle();
        private Rectangle m_CDLInnerRect = new Rectangle();
        private Rectangle m_CDLInRect = new Rectangle();
        /// <summary>
        /// Both points share the x of the vertical flow line, seven pixels right of the checkbox's
        /// left edge; the corner's y is the output label's vertical centre and the middle point's y
        /// is the green row's centre.
        /// </summary>
        private Point m_LeftBottomCorner = new Point();
        private Point m_LeftMiddlePt = new Point();

        /// <summary>
        /// CDL-on connectors, in content-panel coordinates: the right sets join the red and blue
        /// rows back into the green row right of the grid, and the left sets split the green-row
        /// input up to the red and down to the blue channel label.
        /// </summary>
        private Point[] m_CDLOnSlopPanelRightPts0 = new Point[3];
        private Point[] m_CDLOnSlopPanelRightPts2 = new Point[3];
        private Point[] m_CDLOnSlopPanelLeftPts0 = new Point[3];
        private Point[] m_CDLOnSlopPanelLeftPts2 = new Point[3];
        /// <summary>
        /// m_ICTUpLine1 and m_OCTRightLine2 are in this panel's coordinates and drawn by OnPaint;
        /// m_ICTUpLine2, m_ICTDownLine and m_OCTRightLine1 are in content-panel coordinates and
        /// drawn by the content panel's Paint handler.
        /// </summary>
        private Point[] m_ICTUpLine2 = new Point[2];
        private Point[] m_ICTUpLine1 = new Point[2];
        private Point[] m_ICTDownLine = new Point[2];
        private Point[] m_OCTRightLine1 = new Point[2];
        private Point[] m_OCTRightLine2 = new Point[2];
        /// <summary>
        /// Three-point polylines: the CDL-on route turns right at the green row towards the grid,
        /// the CDL-off route runs down to the output label's centre and right into it, and the
        /// saturation route leaves the saturation button and drops onto the output label.
        /// </summary>
        private Point[] m_CDLONLeftFlowPts = new Point[3];
        private Point[] m_CDLONSatBtnRightFlowPts = new Point[3];
        private Point[] m_CDLOffLeftFlowPts = new Point[3];
        /// <summary>
        /// Top-row arrows in this panel's coordinates: into the S-Log button from the left edge and
        /// from the S-Log button to the storage button. They stay at Point.Empty until the first
        /// resize.
        /// </summary>
        private Point m_MainL_lineStart = Point.Empty;
        private Point m_MainL_lineEnd = Point.Empty;
        private Point m_MainR_lineStart = Point.Empty;
        private Point m_MainR_lineEnd = Point.Empty;
        private Point m_DisplayL_lineEnd = Point.Empty;
        /// <summary>
        /// Horizontal segment from the grid's right edge to the saturation button along the green
        /// row, in content-panel coordinates.
        /// </summary>
        private Point m_SatL_LineStart = Point.Empty;
        private Point m_SatL_LineEnd = Point.Empty;
        public CDLPreviewPanel()
        {
            // Must run first, because the following lines use designer-created controls such as
            // m_SlogToCb and m_ToolTip.
            InitializeComponent();
            m_ArrowLinePen = new Pen(Color.FromArgb(169, 170, 172), 2);
            // Arrow cap 4 wide and 4 high, filled, so every line drawn with this pen ends in a
            // solid arrowhead at its end point.
            m_ArrowLinePen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4, true);
            m_LinePen = new Pen(Color.FromArgb(170, 170, 170), 2);
            
            m_PreviewPanelControl = new PreviewPanelControl(this);
            // Turns index changes back on after the designer configuration left them off.
            m_SlogToCb.EnableIndexChange = true;
            // Setting AutomaticDelay also sets the tooltip's initial, reshow and auto-pop delays
            // in proportion, so tips appear after 200 ms.
            m_ToolTip.AutomaticDelay = 200;

            // All parameter controls start visible but disabled; they are enabled only when
            // UpdatePreviewPanelUI finds a usable status and the CDL turned on.
            SetCDLButtonsEnableState(false);
            SetCDLButtonsVisibleState(true);
        }
        /// <summary>
        /// Cfe intPtr
        /// </summary>
        public nint Cfe
        {
            get
            {
                return m_CfeIntPtr;
            }
            set
            {
                // The handle is stored, then handed to each of the sixteen slope, lift, offset and
                // power buttons; the saturation and Dmin/Dmax buttons are not given it here.
                m_CfeIntPtr = value;
                m_SlopRBtn.Cfe = value;
                m_SlopGBtn.Cfe = value;
                m_SlopBBtn.Cfe = value;
                m_SlopMBtn.Cfe = value;

                m_LiftRBtn.Cfe = value;
                m_LiftGBtn.Cfe = value;
                m_LiftBBtn.Cfe = value;
                m_LiftMBtn.Cfe = value;

                m_OffsetRBtn.Cfe = value;
                m_OffsetGBtn.Cfe = value;
                m_OffsetBBtn.Cfe = value;
                m_OffsetMBtn.Cfe = value;

                m_PowerRBtn.Cfe = value;
                m_PowerGBtn.Cfe = value;
                m_PowerBBtn.Cfe = value;
                m_PowerMBtn.Cfe = value;
            }
        }

        /// <summary>
        /// CurrentMlutName
        /// </summary>
        public string CurrentMlutName
        {
            get
            {
                return m_CurrentMlutName;
            }
        }
        /// <summary>
        /// SelMain_DisplayControl
        /// </summary>
        public SelMain_DisplayControl SelMainDisControl
        {
            get
            {
                // Null until the display-transform button has been clicked once.
                return m_selMain_DisplayControl;
            }
        }
        /// <summary>
        /// CDLOnState
        /// </summary>
        public bool CDLOnState
        {
            get
            {
                return m_CDLOnState;
            }
            set
            {
                // Only stores the flag; it neither repaints nor changes the checkbox or the
                // buttons' enabled state.
                m_CDLOnState = value;
            }
        }
        /// <summary>
        /// PreviewState
        /// </summary>
        public bool PreivewState
        {
            get
            {
                return m_PreviewState;
            }
            set { m_PreviewState = value; }
        }
        /// <summary>
        /// GetMSlogToCDDropped
        /// </summary>
        /// <returns>get </returns>
        public bool GetMSlogToCDDropped()
        {
            // True while the S-Log combo's list is open.
            return m_SlogToCb.DroppedDown;
        }
        ///<summary>
        /// Controller
        /// </summary>
        public PreviewPanelControl Controller
        {
            get
            {
                return m_PreviewPanelControl;
            }
        }
        /// <summary>
        /// get/Set SlogState
        /// </summary>
        public SLogState CurrentSLogState
        {
            get
            {
                return m_SLogState;
            }
            // Stores the state only; the combo selection and the native side are not updated by
            // this setter.
            set { m_SLogState = value; }
        }
        /// <summary>
        /// SwitchCDLEditState
        /// </summary>
        /// <param name="Flag">CDL State to "ON"</param>
        public void SwitchCDLEditState(bool Flag)
        {     
            //Switch monitor lut state
            CDLMonifyState monifyState = CDLMonifyState.Monify_Off;
            // The name and properties are read fresh from the native side on every call rather
            // than taken from m_CurrentMlutName.
            string monlutName = CfeWrapper.GetCurrentMLUTName_Method(m_CfeIntPtr);
            MonitorLutPropertyDataCollection monitorLutState = CfeWrapper.GetMLUTPropertyDataByName_Method(m_CfeIntPtr, monlutName);
            // With CDL disabled or off, turning on only sends CDLOFF and leaves m_CDLOnState as it
            // was; turning off sends Monify_Cdl_Disabled and clears the flag.
            if (monitorLutState.CDLState == CDLState.DISABLE ||
                monitorLutState.CDLState == CDLState.OFF)
            {
                if (Flag)
                {
                    monifyState = CDLMonifyState.CDLOFF;
                }
                else
                {
                    monifyState = CDLMonifyState.Monify_Cdl_Disabled;
                    m_CDLOnState = false;
                }
            }
            else  //CDLStateOn
            {
                if (Flag)
                {
                    monifyState = CDLMonifyState.CDLON;
                    // Turning on while the display gamma name is not exactly "ITU-R709", or while
                    // DisplayLibType is false, asks the user to confirm that the display gamma
                    // will change.
                    if (monitorLutState.DiaplayGammaName.CompareTo("ITU-R709") != 0 || !monitorLutState.DisplayLibType)
                    {
                        DialogResult dialogResult = Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ChangedDisplayGamma"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                        // Any answer but Yes unticks the box, repaints and returns before the
                        // native write, so both the native state and m_CDLOnState stay unchanged.
                        if (DialogResult.Yes != dialogResult)
                        {
                            m_CDLOnOffCheckBox.Checked = false;
                            Refresh();
                            return;
                        }
                    }
                }
                else
                {
                    monifyState = CDLMonifyState.Monify_Off;
                }
                // On this branch the flag follows the request only after any confirmation has been
                // accepted.
                m_CDLOnState = Flag;
            }
            // One native write covers every path that was not cancelled; Refresh then repaints the
            // panel and its children so the drawn flow route matches the new state.
            CfeWrapper.SetCDLModifyStatus_Method(m_CfeIntPtr, monlutName, monifyState);
            Refresh();
        }
        /// <summary>
        /// SetCDLParam
        /// </summary>
        public void SetCDLParam()
        {
            // Listeners receive false, false; with no subscribers the call is skipped.
            if (null != UpdateToolBarBtnStateEvent)
            {
                UpdateToolBarBtnStateEvent(false, false);
            }
            // Shows and focuses the panel again after SwitchCDLEditPanel hid it, then re-reads the
            // modified flags using the cached MLUT name.
            Visible = true;
            Focus();
            m_PreviewState = true;
            UpdateBtnBackColor();
        }

        /// <summary>
        /// paint CDLState
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first so the arrows are drawn over the background.
            base.OnPaint(e);
            DrawCDLStateLines(e.Graphics);
        }
        /// <summary>
        /// Draws the four arrows that lie outside m_CDLContentPanel, in this panel's coordinates,
        /// from points set by the resize handler; before the first resize all points are empty and
        /// nothing visible is drawn.
        /// </summary>
        private void DrawCDLStateLines(Graphics DC)
        {
            DC.DrawLine(m_ArrowLinePen, m_MainL_lineStart, m_MainL_lineEnd);
            DC.DrawLine(m_ArrowLinePen, m_MainR_lineStart, m_MainR_lineEnd);
            DC.DrawLine(m_ArrowLinePen, m_OCTRightLine2[0], m_OCTRightLine2[1]);
            DC.DrawLine(m_ArrowLinePen, m_ICTUpLine1[0], m_ICTUpLine1[1]);
        }
        /// <summary>
        /// m_CDLPreviewPanel_MouseDown
        /// </summary>
        private void m_CDLPreviewPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks on the panel background are forwarded to the hot-key bubble event.
            RegisterHotKeyOnMouseDown(sender, e);
        }
        /// <summary>
        /// Raise the register hot key event
        /// </summary>
        private void RegisterHotKeyOnMouseDown(object sender, MouseEventArgs e)
        {
            // A null check makes the call a no-op when nobody subscribed; sender and e are not
            // passed on.
            if (null != RegisterHotKeyEvent)
            {
                RegisterHotKeyEvent();
            }
        }
        /// <summary>
        /// Lays out the whole panel top-down: outer gaps first, then the content panel, then the
        /// input and output labels inside it, then the mid and inner rectangles, the grid, and last
        /// the line points used for painting. Each stage divides its spare room between gaps up to
        /// a cap and keeps a minimum size. The gap sums near the top read m_SLogBtn.Height and
        /// m_DisplayBtn.Width before this method assigns their fixed sizes, so the first call uses
        /// the designer sizes.
        /// </summary>
        private void CDLPreviewPanel_SizeChanged(object sender, EventArgs e)
        {
            //Add ToolBar Area
            int topDownVerticalGapSum = Height - m_SLogBtn.Height - m_DefaultContentPanelHeight;
            // Example with the S-Log button 26 tall: Height 400 leaves 400-26-298 = 76, above 60,
            // so the gap is 20; Height 350 leaves 26, giving 26/3 = 8; Height 320 leaves -4,
            // giving -1, which is raised to 4.
            if (topDownVerticalGapSum > 60)
            {
                m_VerticalGap = 20;
            }
            else
            {
                m_VerticalGap = topDownVerticalGapSum / 3;
                if (m_VerticalGap < 4) m_VerticalGap = 4;
            }

            // Three vertical gaps: above the S-Log row, between that row and the content panel,
            // and below the content panel. Height 400 with gap 20 gives 400-26-60 = 314.
            m_CDLContentPanel.Height = Height - m_SLogBtn.Height - 3 * m_VerticalGap;
            int horiGapSum = Width - m_DisplayBtn.Width - m_DefaultContentPanelWidth;
            // Example with the display button 68 wide: Width 800 leaves 800-68-480 = 252, so the
            // margin is 60, m_CamGamHoriGap is 132 and the content width is 800-68-180 = 552;
            // Width 600 leaves 52, so the margin is 17 and the width stays 480.
            if (horiGapSum > 180)
            {
                m_HoriGap = 60;
                m_CamGamHoriGap = horiGapSum - 120;
                m_CDLContentPanel.Width = Width - m_DisplayBtn.Width - 3 * m_HoriGap;
            }
            else
            {
                m_HoriGap = horiGapSum / 3;
                m_CDLContentPanel.Width = m_DefaultContentPanelWidth;
            }
            // x starts at 21 and may be moved right further down so the input arrow lines up with
            // the flow line inside the content panel.
            m_SLogBtn.Location = new Point(21, m_VerticalGap);
            //ButtonSize
            Size size3 = new Size(34, 42);//34x42
            Size CDLLableBtnSize = new Size(68, 26);
            Size m_SlopLabelLabelSize = new Size(42, 15);//42x15
            Size m_OffsetLabelLabelSize = new Size(44, 15);//44x15
            Size m_LiftLabelLabelSize = new Size(26, 15);//26x15
            Size m_PowerLabelLabelSize = new Size(50, 15);//50x15
            Size m_RChannelLabelLabelSize = new Size(15, 15);//15x15
            int horiGap = 40;

            m_LiftBBtn.Size = size3;
            m_LiftGBtn.Size = size3;
            m_LiftMBtn.Size = size3;
            m_LiftRBtn.Size = size3;
            m_OffsetBBtn.Size = size3;
            m_OffsetGBtn.Size = size3;
            m_OffsetMBtn.Size = size3;
            m_OffsetRBtn.Size = size3;
            m_PowerBBtn.Size = size3;
            m_PowerGBtn.Size = size3;
            m_PowerMBtn.Size = size3;
            m_PowerRBtn.Size = size3;
            m_SlopBBtn.Size = size3;
            m_SlopGBtn.Size = size3;
            m_SlopMBtn.Size = size3;
            m_SlopRBtn.Size = size3;
            m_SatEditBtn.Size = size3;
            m_DminmaxBtn.Size = new System.Drawing.Size(80, 24);

            m_SlopLabel.Size = m_SlopLabelLabelSize;
            m_OffsetLabel.Size = m_OffsetLabelLabelSize;
            m_LiftLabel.Size = m_LiftLabelLabelSize;
            m_PowerLabel.Size = m_PowerLabelLabelSize;

            m_SLogBtn.Size = new System.Drawing.Size(148, 26);
            m_IDTLabelBtn.Size = new System.Drawing.Size(190, 30);
            m_SlogToCb.Size = new Size(158, 24);
            m_LMTLabel.Size = new System.Drawing.Size(41, 20);
            m_CDLOnOffCheckBox.Size = new System.Drawing.Size(102, 18);//102x18
            m_QuantelASCCDLBtn.Size = new Size(160, 26);
            m_ODTLabelBtn.Size = new System.Drawing.Size(269, 26);
            m_OutDevTransBtn.Size = new System.Drawing.Size(233, 20);
            m_StorageBtn.Size = CDLLableBtnSize;
            m_DisplayBtn.Size = CDLLableBtnSize;

            m_MChannelLbl.Size = new System.Drawing.Size(48, 15);
            m_RChannelLbl.Size = m_RChannelLabelLabelSize;
            m_GChannelLbl.Size = m_RChannelLabelLabelSize;
            m_BChannelLbl.Size = m_RChannelLabelLabelSize;

            // The grid panel is fixed at 149×192: four columns at x 1, 37, 73 and 109 (36 apart
            // for 34-wide buttons) and four rows at y 14, 60, 104 and 148, with M on top, then R,
            // G and B.
            m_SLOPPanel.Size = new System.Drawing.Size(149, 192);//149x192          

            m_SlopMBtn.Location = new Point(1, 14);
            m_SlopRBtn.Location = new Point(1, 60);
            m_SlopGBtn.Location = new Point(1, 104);
            m_SlopBBtn.Location = new Point(1, 148);
            m_OffsetMBtn.Location = new Point(37, 14);
            m_OffsetRBtn.Location = new Point(37, 60);
            m_OffsetGBtn.Location = new Point(37, 104);
            m_OffsetBBtn.Location = new Point(37, 148);

            m_LiftMBtn.Location = new Point(73, 14);
            m_LiftRBtn.Location = new Point(73, 60);
            m_LiftGBtn.Location = new Point(73, 104);
            m_LiftBBtn.Location = new Point(73, 148);
            m_PowerMBtn.Location = new Point(109, 14);
            m_PowerRBtn.Location = new Point(109, 60);
            m_PowerGBtn.Location = new Point(109, 104);
            m_PowerBBtn.Location = new Point(109, 148);

            // Column headers sit in the strip above the M row, each roughly over its own column.
            m_SlopLabel.Location = new Point(-3, -1);
            m_OffsetLabel.Location = new Point(33, -1);
            m_LiftLabel.Location = new Point(77, -1);
            m_PowerLabel.Location = new Point(101, -1);

            //content PPanel "CDL PPanel"
            m_CDLContentPanel.Location = new Point(m_HoriGap + 1, m_VerticalGap + m_SLogBtn.Height + m_VerticalGap + 2);
            //CDL content panel
            int extendTop = m_CDLContentPanel.Height - m_IDTLabelBtn.Height - m_ODTLabelBtn.Height - m_DefaultMidPanelHeight - (m_VerticalGap + 3) - (m_VerticalGap + 4) - 16;
            // Not enough height for the labels, the default mid height and the insets. With
            // content height 314 and gap 20: 314-30-26-211-23-24-16 = -16, so the gap becomes
            // (314-30-26-211-3-4-16)/2 = 12.
            if (extendTop < 0)
            {
                // The replaced value is used from here on both as the vertical and the horizontal
                // inset inside the content panel; the content panel's own position was already set
                // with the earlier gap.
                m_VerticalGap = (m_CDLContentPanel.Height - m_IDTLabelBtn.Height - m_ODTLabelBtn.Height - m_DefaultMidPanelHeight - 3 - 4 - 16) / 2;

            }
            // The input label is inset by the gap plus 3 on both axes; the S-Log combo is
            // right-aligned inside it with a 3-pixel margin and centred vertically.
            m_IDTLabelBtn.Location = new Point(m_VerticalGap + 3, m_VerticalGap + 3);
            m_SlogToCb.Location = new Point(m_IDTLabelBtn.Right - m_SlogToCb.Width - 3, m_IDTLabelBtn.Top + (m_IDTLabelBtn.Height - m_SlogToCb.Height) / 2);
            // The output label is anchored to the content panel's bottom-right corner, and the
            // display-transform button sits inside it the same way the combo sits in the input
            // label.
            m_ODTLabelBtn.Location = new Point(m_CDLContentPanel.Width - m_ODTLabelBtn.Width - (m_VerticalGap + 5), m_CDLContentPanel.Height - (m_VerticalGap) - 4 - m_ODTLabelBtn.Height);
            m_OutDevTransBtn.Location = new Point(m_ODTLabelBtn.Right - m_OutDevTransBtn.Width - 3, m_ODTLabelBtn.Top + (m_ODTLabelBtn.Height - m_OutDevTransBtn.Height) / 2);
            // The storage button is pinned to the top-right of this panel, level with the S-Log
            // button.
            m_StorageBtn.Location = new Point(Width - m_StorageBtn.Width - m_HoriGap - 4, m_SLogBtn.Top);

            //VerticalGap2 is the gap between inputBtn and outBtn
            int midVerticalSum = m_ODTLabelBtn.Top - m_IDTLabelBtn.Bottom - m_DefaultMidPanelHeight;
            // Room between the input and output labels beyond the default mid height. With gap 12
            // the input label ends at 45 and the output label starts at 314-12-4-26 = 272, so
            // 272-45-211 = 16 gives a gap of 8 and the default height 211.
            if (midVerticalSum > 120)
            {
                m_VerticalGap2 = 60;
                m_MidPanelHeight = m_ODTLabelBtn.Top - m_IDTLabelBtn.Bottom - 120;
            }
            else
            {
                m_VerticalGap2 = midVerticalSum / 2;
                m_MidPanelHeight = m_DefaultMidPanelHeight;
            }

            //Hori
            int midHoriGapSum = m_CDLContentPanel.Width - m_DefaultContentPanelWidth;
            // Content width 552 leaves 72, so the mid rectangle is inset 36 on each side; at width
            // 480 the slack is 0 and the inset is raised to 8.
            if (midHoriGapSum > 200)
            {
                m_HoriGap2 = 100;
            }
            else
            {
                m_HoriGap2 = midHoriGapSum / 2;
                if (m_HoriGap2 < 8) m_HoriGap2 = 8;
            }

            //CDL CPanel
            m_MidPanelWidth = m_CDLContentPanel.Width - m_HoriGap2 * 2;
            // Content-panel coordinates, starting two pixels left of the inset and one pixel
            // wider. The LMT label sits at its top-left corner, and the checkbox and the Quantel
            // button share one spot 22 pixels below it; only one of the two is visible at a time.
            m_CDLMidRect = new Rectangle(m_HoriGap2 - 2, m_IDTLabelBtn.Bottom + m_VerticalGap2 + 2, m_MidPanelWidth + 1, m_MidPanelHeight - 1);
            //m_LMTLabel
            m_LMTLabel.Location = new Point(m_CDLMidRect.X + 1, m_CDLMidRect.Y + 1);
            //m_CDLOnOffCheckBox
            m_CDLOnOffCheckBox.Location = new Point(m_LMTLabel.Location.X + 8, m_LMTLabel.Bottom + 22);
            //m_QuantelASCCDLBtn
            m_QuantelASCCDLBtn.Location = new Point(m_CDLMidRect.X + 2, m_LMTLabel.Bottom + 22);
            //ASCCDL Inner PPanel
            int innerVerticalSum = m_MidPanelHeight - m_DefaultInnerPanelHeight;
            // Mid height 211 against the default 199 leaves 12, so the inner inset is 6 and the
            // inner height stays 199; above 60 the inset is capped at 30 and the inner rectangle
            // grows instead.
            if (innerVerticalSum > 60)
            {
                m_VerticalGap3 = 30;
                m_InnerPanelHeight = m_MidPanelHeight - 60;
            }
            else
            {
                m_VerticalGap3 = innerVerticalSum / 2;
                m_InnerPanelHeight = m_DefaultInnerPanelHeight;
            }

            // Width left after the checkbox column (from the mid rectangle's left edge to the
            // checkbox's right edge) and three insets.
            m_InnerPanelWidth = m_MidPanelWidth - 2 * m_VerticalGap3 - (m_CDLOnOffCheckBox.Right - m_CDLMidRect.Left) - m_VerticalGap3;
            // The inner rectangle never gets narrower than 305; the inset is shrunk instead and
            // can become zero or negative on narrow panels.
            if (m_InnerPanelWidth < 305)            
            {
                m_VerticalGap3 = (m_MidPanelWidth - 305 - (m_CDLOnOffCheckBox.Right - m_CDLMidRect.Left)) / 3;
                m_InnerPanelWidth = 305;
            }
            // The inner rectangle starts two insets plus one pixel right of the checkbox and is
            // inset top and bottom by the same amount.
            m_CDLInnerRect = new Rectangle(m_CDLOnOffCheckBox.Right + 2 * m_VerticalGap3 + 1, m_CDLMidRect.Top + m_VerticalGap3, m_InnerPanelWidth, m_MidPanelHeight - 2 * m_VerticalGap3 - 1);

            // The CDL tag sits at the inner rectangle's top-left corner.
            m_CDLLabel.Location = new Point(m_CDLInnerRect.X + 2, m_CDLInnerRect.Y + 1); //CDL tag position
            m_DisplayBtn.Left = m_StorageBtn.Left;
            // The Dmin/Dmax button is right-aligned inside the inner rectangle with an 8-pixel
            // margin.
            m_DminmaxBtn.Left = m_CDLInnerRect.Right - m_DminmaxBtn.Width - 8;
            //
            m_SLOPPanel.Top = m_CDLInnerRect.Top + (m_CDLInnerRect.Height - m_SLOPPanel.Height) / 2;
            // The grid is centred vertically in the inner rectangle and horizontally between the
            // CDL tag and the Dmin/Dmax button, then nudged 3 pixels right.
            m_SLOPPanel.Left = m_CDLLabel.Right +  (m_DminmaxBtn.Left - m_CDLLabel.Right - m_SLOPPanel.Width) / 2 + 3;
            // m_PowerMBtn.Top is the M row offset (14), so the Dmin/Dmax button lines up with the
            // top row of the grid.
            m_DminmaxBtn.Top = m_SLOPPanel.Top + m_PowerMBtn.Top;
            //
            m_SatEditBtn.Location = new Point(m_SLOPPanel.Right + horiGap - 6, m_PowerGBtn.Top + m_SLOPPanel.Top);
            // The saturation button, placed 34 pixels right of the grid on the green row, gets its
            // label centred above it.
            m_SatLabel.Location = new Point(m_SatEditBtn.Left - (m_SatLabel.Width - m_SatEditBtn.Width) / 2, m_SatEditBtn.Top - m_SatLabel.Height - 1);
            // Channel labels are right-aligned against the grid's left edge with one pixel of
            // overlap and centred on their own rows.
            m_MChannelLbl.Location = new Point(m_SLOPPanel.Left - m_MChannelLbl.Width + 1, m_SLOPPanel.Top + m_SlopMBtn.Top + (m_SlopMBtn.Height - m_MChannelLbl.Height) / 2);
            m_RChannelLbl.Location = new Point(m_SLOPPanel.Left - m_RChannelLbl.Width + 1, m_SLOPPanel.Top + m_SlopRBtn.Top + (m_SlopRBtn.Height - m_RChannelLbl.Height) / 2);
            m_GChannelLbl.Location = new Point(m_SLOPPanel.Left - m_GChannelLbl.Width + 1, m_SLOPPanel.Top + m_SlopGBtn.Top + (m_SlopGBtn.Height - m_GChannelLbl.Height) / 2);
            m_BChannelLbl.Location = new Point(m_SLOPPanel.Left - m_BChannelLbl.Width + 1, m_SLOPPanel.Top + m_SlopBBtn.Top + (m_SlopBBtn.Height - m_BChannelLbl.Height) / 2);
            // The flow line's x follows the checkbox; the corner's y is the output label's
            // vertical centre plus one.
            m_LeftBottomCorner = new Point(m_CDLOnOffCheckBox.Left + 7, (m_ODTLabelBtn.Top + m_ODTLabelBtn.Bottom) / 2 + 1);
            m_LeftMiddlePt = new Point(m_CDLOnOffCheckBox.Left + 7, m_SLOPPanel.Top + m_SlopGBtn.Top + m_SlopGBtn.Height / 2);

            //make sure sLogBtn is not too left bottom..
            if (m_LeftMiddlePt.X + m_CDLContentPanel.Left > m_SLogBtn.Left + m_SLogBtn.Width / 2)
            {
                // Converting the line's x to this panel's coordinates by adding the content
                // panel's left; the S-Log button is only ever moved right so its centre sits over
                // the line.
                m_SLogBtn.Left = m_LeftMiddlePt.X + m_CDLContentPanel.Left - m_SLogBtn.Width / 2;
            }

            // If the flow line would pass within 8 pixels of the input label's left edge, the
            // label moves left and the combo is realigned inside it.
            if (m_LeftMiddlePt.X < m_IDTLabelBtn.Left + 8)
            {
                m_IDTLabelBtn.Left = m_LeftMiddlePt.X - 8;
                m_SlogToCb.Left = m_IDTLabelBtn.Right - m_SlogToCb.Width - 3;
            }

            //point to Line(point paint)
            //inputLine1
            m_ICTUpLine1[0] = new Point(m_LeftBottomCorner.X + m_CDLContentPanel.Left, m_SLogBtn.Bottom);
            // Runs from the bottom of the S-Log button down to the top of the input label, in this
            // panel's coordinates.
            m_ICTUpLine1[1] = new Point(m_LeftBottomCorner.X + m_CDLContentPanel.Left, m_CDLContentPanel.Top + m_IDTLabelBtn.Top);

            //line2
            m_ICTUpLine2[0] = new Point(m_LeftBottomCorner.X, 0);
            // Continues the same x inside the content panel from its top edge to the input label.
            m_ICTUpLine2[1] = new Point(m_LeftBottomCorner.X, m_IDTLabelBtn.Top);

            //line3
            m_ICTDownLine[0] = new Point(m_LeftBottomCorner.X, m_IDTLabelBtn.Bottom);
            // From under the input label down to the LMT label.
            m_ICTDownLine[1] = new Point(m_LeftBottomCorner.X, m_LMTLabel.Top);

            // MonitorLine
            m_CDLONLeftFlowPts[0] = new Point(m_LeftBottomCorner.X, m_LMTLabel.Bottom);
            // Down from the LMT label to the green row, then right to the green channel label.
            m_CDLONLeftFlowPts[1] = m_LeftMiddlePt;
            m_CDLONLeftFlowPts[2] = new Point(m_GChannelLbl.Left, m_LeftMiddlePt.Y);

            m_CDLOffLeftFlowPts[0] = new Point(m_LeftBottomCorner.X, m_LMTLabel.Bottom);
            // Down from the LMT label to the output label's centre, then right into the output
            // label.
            m_CDLOffLeftFlowPts[1] = m_LeftBottomCorner;
            m_CDLOffLeftFlowPts[2] = new Point(m_ODTLabelBtn.Left, m_LeftBottomCorner.Y);

            // The saturation route goes right to a turning x, then down to the output label's top.
            // The preferred x is 20 pixels past the saturation button, held between the output
            // label's centre and the Dmin/Dmax button's right edge.
            m_CDLONSatBtnRightFlowPts[0] = new Point(m_SatEditBtn.Right, m_LeftMiddlePt.Y);
            // Example: saturation button right edge 300 gives 320; if the Dmin/Dmax right edge is
            // 310 the route turns at 310 instead.
            if (m_SatEditBtn.Right + horiGap / 2 > m_DminmaxBtn.Right)
            {
                m_CDLONSatBtnRightFlowPts[1] = new Point(m_DminmaxBtn.Right, m_LeftMiddlePt.Y);
                m_CDLONSatBtnRightFlowPts[2] = new Point(m_DminmaxBtn.Right, m_ODTLabelBtn.Top);
            }
            else if (m_SatEditBtn.Right + horiGap / 2 < m_ODTLabelBtn.Left + m_ODTLabelBtn.Width / 2)
            {
                // Turning here keeps the drop landing on the output label when the saturation
                // button lies far to the left.
                m_CDLONSatBtnRightFlowPts[1] = new Point(m_ODTLabelBtn.Left + m_ODTLabelBtn.Width / 2, m_LeftMiddlePt.Y);
                m_CDLONSatBtnRightFlowPts[2] = new Point(m_ODTLabelBtn.Left + m_ODTLabelBtn.Width / 2, m_ODTLabelBtn.Top);
            }
            else
            {
                m_CDLONSatBtnRightFlowPts[1] = new Point(m_SatEditBtn.Right + horiGap / 2, m_LeftMiddlePt.Y);
                m_CDLONSatBtnRightFlowPts[2] = new Point(m_SatEditBtn.Right + horiGap / 2, m_ODTLabelBtn.Top);
            }

            //paint out frames
            m_OCTRightLine1[0] = new Point(m_ODTLabelBtn.Right, m_LeftBottomCorner.Y);
            // From the output label to the content panel's right edge, then OnPaint continues the
            // line in this panel's coordinates to the display button.
            m_OCTRightLine1[1] = new Point(m_CDLContentPanel.Width, m_LeftBottomCorner.Y);
            m_OCTRightLine2[0] = new Point(m_CDLContentPanel.Right, m_LeftBottomCorner.Y + m_CDLContentPanel.Top);
            m_OCTRightLine2[1] = new Point(m_DisplayBtn.Left, m_LeftBottomCorner.Y + m_CDLContentPanel.Top);

            //userMlutLable
            m_UserMLRect = new Rectangle(m_CDLContentPanel.Location, m_CDLContentPanel.Size);
            // The MLUT name label is centred horizontally over the content panel and straddles its
            // top border, half above and half below.
            m_MlutRectLabel.Location = new Point(m_UserMLRect.Left + (m_UserMLRect.Width - m_MlutRectLabel.Width) / 2, m_UserMLRect.Top - m_MlutRectLabel.Height / 2);

            //soild state line
            //point to Line(Soild CDL State)
            int lineHeightForys = m_SLogBtn.Top + m_SLogBtn.Height / 2;
            // The display button is aligned with the output label's top, converted to this panel's
            // coordinates.
            m_DisplayBtn.Top = m_CDLContentPanel.Top + m_ODTLabelBtn.Top;

            // Both top-row arrows run at the S-Log button's vertical centre, from x 2 to the
            // button and from the button to the storage button.
            m_MainL_lineStart = new Point(2, lineHeightForys);
            m_MainL_lineEnd = new Point(m_SLogBtn.Left, lineHeightForys);
            m_MainR_lineStart = new Point(m_SLogBtn.Right, lineHeightForys);
            m_MainR_lineEnd = new Point(m_StorageBtn.Left, lineHeightForys);

            //CDL State "ON" cdl line height
            int heightfory_r = m_SLOPPanel.Top + m_SlopRBtn.Top + m_SlopRBtn.Height / 2;
            // Row centres of the R, G and B buttons in content-panel coordinates, used as the
            // heights of the connector lines.
            int heightfory_g = m_SLOPPanel.Top + m_SlopGBtn.Top + m_SlopGBtn.Height / 2;
            int heightfory_b = m_SLOPPanel.Top + m_SlopBBtn.Top + m_SlopBBtn.Height / 2;

            // Spans from 4 pixels left of the M label to 8 pixels past the saturation button, and
            // 4 pixels beyond the grid above and below.
            m_CDLInRect = new Rectangle(m_MChannelLbl.Left - 4, m_SLOPPanel.Top - 4, m_SatEditBtn.Right - m_MChannelLbl.Left + 12, m_SLOPPanel.Bottom - m_SLOPPanel.Top + 8);

            m_CDLOnSlopPanelRightPts0[0] = new Point(m_SLOPPanel.Right, heightfory_r);
            // The joining segments leave the grid, run 15 pixels right (20 minus 5), then turn to
            // the green row.
            m_CDLOnSlopPanelRightPts0[1] = new Point(m_SLOPPanel.Right + horiGap / 2 - 5, heightfory_r);
            m_CDLOnSlopPanelRightPts0[2] = new Point(m_SLOPPanel.Right + horiGap / 2 - 5, heightfory_g);
            m_CDLOnSlopPanelRightPts2[0] = new Point(m_SLOPPanel.Right, heightfory_b);
            m_CDLOnSlopPanelRightPts2[1] = new Point(m_SLOPPanel.Right + horiGap / 2 - 5, heightfory_b);
            m_CDLOnSlopPanelRightPts2[2] = new Point(m_SLOPPanel.Right + horiGap / 2 - 5, heightfory_g);

            //arrow LCT value postion
            m_CDLOnSlopPanelLeftPts0[2] = new Point(m_RChannelLbl.Left, heightfory_r);
            // Points are stored from the split point towards the label, so the arrowhead of the
            // polyline lands on the red or blue channel label.
            m_CDLOnSlopPanelLeftPts0[1] = new Point(m_GChannelLbl.Left - horiGap / 2, heightfory_r);
            m_CDLOnSlopPanelLeftPts0[0] = new Point(m_BChannelLbl.Left - horiGap / 2, heightfory_g);
            m_CDLOnSlopPanelLeftPts2[2] = new Point(m_RChannelLbl.Left, heightfory_b);
            m_CDLOnSlopPanelLeftPts2[1] = new Point(m_GChannelLbl.Left - horiGap / 2, heightfory_b);
            m_CDLOnSlopPanelLeftPts2[0] = new Point(m_BChannelLbl.Left - horiGap / 2, heightfory_g);

            // Green-row segment from the grid's right edge to the saturation button.
            m_SatL_LineStart = new Point(m_SLOPPanel.Right, heightfory_g);
            m_SatL_LineEnd = new Point(m_SatEditBtn.Left, heightfory_g);
            // Repaints at once so the new points are drawn.
            Refresh();
        }
        /// <summary>
        /// use new way, show modol
        /// after user selected a displayGam, in this function will call sim's java-funtion and
        /// c++ sim-funtion to set current displayGam as the cutdisplayGam.       
        /// </summary>
        private void SelectDisplayGamFromGamList()
        {
            // A new control replaces any previous one on every call; the selection itself runs
            // inside selectDisplayGamma with the native handle.
            m_selMain_DisplayControl = new SelMain_DisplayControl();
            m_selMain_DisplayControl.selectDisplayGamma(m_CfeIntPtr);
        }

        /// <summary>
        /// m_DisplayLabel_Paint
        /// </summary>
        private void m_DisplayLabel_Paint(object sender, PaintEventArgs e)
        {            
            // Draws a closed outline with five points, inset 4 pixels on the right and bottom,
            // sized from this panel rather than from the sender.
            Point[] link = new Point[5];
            link[0] = new Point(0, 0);
            link[1] = new Point(this.Width - 4, 0);
            link[2] = new Point(this.Width - 4, this.Height - 4);
            link[3] = new Point(0, this.Height - 4);
            link[4] = new Point(0, 0);
            e.Graphics.DrawLines(m_ArrowLinePen, link);
        }
        /// <summary>
        /// m_selectDisplayButton_Click
        /// </summary>
        private void m_selectDisplayButton_Click(object sender, EventArgs e)
        {
            // After the display selection, focus returns to this panel and the hot-key event is
            // raised with no mouse data.
            SelectDisplayGamFromGamList();
            this.Focus();
            RegisterHotKeyOnMouseDown(sender, null);
        }
        /// <summary>
        /// m_SLOPPanel_Paint
        /// </summary>
        private void m_SLOPPanel_Paint(object sender, PaintEventArgs e)
        {
            // Only with CDL on and a non-Quantel file: three short lines run from the R, G and B
            // power buttons to the grid's right edge at each row centre, where the content panel's
            // joining segments continue.
            if (m_CDLOnState && !m_QuantelLUTSel)
            {
                e.Graphics.DrawLine(m_LinePen, new Point(m_PowerRBtn.Right, m_PowerRBtn.Top + m_PowerRBtn.Height / 2), new Point(m_SLOPPanel.Width, m_PowerRBtn.Top + m_PowerRBtn.Height / 2));
                e.Graphics.DrawLine(m_LinePen, new Point(m_PowerGBtn.Right, m_PowerGBtn.Top + m_PowerGBtn.Height / 2), new Point(m_SLOPPanel.Width, m_PowerGBtn.Top + m_PowerGBtn.Height / 2));
                e.Graphics.DrawLine(m_LinePen, new Point(m_PowerBBtn.Right, m_PowerBBtn.Top + m_PowerBBtn.Height / 2), new Point(m_SLOPPanel.Width, m_PowerBBtn.Top + m_PowerBBtn.Height / 2));
            }
        }
        /// <summary>
        /// m_CDLButton_Click
        /// </summary>
        private void m_CDLButton_Click(object sender, EventArgs e)
        {
            // The choice uses m_CDLOnState, not Checked, which WinForms has already flipped before
            // Click fires; SwitchCDLEditState unticks the box only when the confirmation is
            // declined.
            if (!m_CDLOnState)
            {
                SwitchCDLEditState(true);
            }
            else
            {
                SwitchCDLEditState(false);
            }
            Focus();
            RegisterHotKeyOnMouseDown(sender, null);
        }

        /// <summary>
        /// enable/deb the parameter buttons
        /// </summary>
        private void SetCDLButtonsEnableState(bool bEnable)
        {
            // Sets BtnEnabled on the sixteen grid buttons, the saturation button and the Dmin/Dmax
            // button, and Enabled on their labels; the checkbox, the combo and the display button
            // are left alone.
            m_SlopMBtn.BtnEnabled = bEnable;
            m_SlopRBtn.BtnEnabled = bEnable;
            m_SlopGBtn.BtnEnabled = bEnable;
            m_SlopBBtn.BtnEnabled = bEnable;

            m_OffsetMBtn.BtnEnabled = bEnable;
            m_OffsetRBtn.BtnEnabled = bEnable;
            m_OffsetGBtn.BtnEnabled = bEnable;
            m_OffsetBBtn.BtnEnabled = bEnable;

            m_LiftMBtn.BtnEnabled = bEnable;
            m_LiftRBtn.BtnEnabled = bEnable;
            m_LiftGBtn.BtnEnabled = bEnable;
            m_LiftBBtn.BtnEnabled = bEnable;

            m_PowerMBtn.BtnEnabled = bEnable;
            m_PowerRBtn.BtnEnabled = bEnable;
            m_PowerGBtn.BtnEnabled = bEnable;
            m_PowerBBtn.BtnEnabled = bEnable;

            m_SatEditBtn.BtnEnabled = bEnable;
            m_DminmaxBtn.BtnEnabled = bEnable;

            m_SatLabel.Enabled = bEnable;
            m_MChannelLbl.Enabled = bEnable;
            m_RChannelLbl.Enabled = bEnable;
            m_GChannelLbl.Enabled = bEnable;
            m_BChannelLbl.Enabled = bEnable;
            m_CDLLabel.Enabled = bEnable;
            m_SlopLabel.Enabled = bEnable;
            m_OffsetLabel.Enabled = bEnable;
            m_LiftLabel.Enabled = bEnable;
            m_PowerLabel.Enabled = bEnable;
        }
        /// <summary>
        /// visible/invisible the parameter buttons
        /// </summary>
        /// <param name="bVisible"></param>
        private void SetCDLButtonsVisibleState(bool bVisible)
        {
            // The grid and its companions show for ordinary files, and m_QuantelASCCDLBtn shows in
            // their place when bVisible is false.
            m_SLOPPanel.Visible = bVisible;
            m_QuantelASCCDLBtn.Visible = !bVisible;

            m_CDLOnOffCheckBox.Visible = bVisible;
            m_DminmaxBtn.Visible = bVisible;
              
            m_SatEditBtn.Visible = bVisible;
            m_SatLabel.Visible = bVisible;
            m_MChannelLbl.Visible = bVisible;
            m_RChannelLbl.Visible = bVisible;
            m_GChannelLbl.Visible = bVisible;
            m_BChannelLbl.Visible = bVisible;
            m_CDLLabel.Visible = bVisible;
        }
        /// <summary>
        /// set show param in the every button
        /// </summary>
        /// <param name="bVisible"></param>
        private void SetCDLButtonsParamState(bool bVisible)
        {
            // Controls whether each of the seventeen parameter buttons shows its ParamValue text.
            m_SlopMBtn.ShowParamFlag = bVisible;
            m_SlopRBtn.ShowParamFlag = bVisible;
            m_SlopGBtn.ShowParamFlag = bVisible;
            m_SlopBBtn.ShowParamFlag = bVisible;

            m_OffsetMBtn.ShowParamFlag = bVisible;
            m_OffsetRBtn.ShowParamFlag = bVisible;
            m_OffsetGBtn.ShowParamFlag = bVisible;
            m_OffsetBBtn.ShowParamFlag = bVisible;

            m_LiftMBtn.ShowParamFlag = bVisible;
            m_LiftRBtn.ShowParamFlag = bVisible;
            m_LiftGBtn.ShowParamFlag = bVisible;
            m_LiftBBtn.ShowParamFlag = bVisible;

            m_PowerMBtn.ShowParamFlag = bVisible;
            m_PowerRBtn.ShowParamFlag = bVisible;
            m_PowerGBtn.ShowParamFlag = bVisible;
            m_PowerBBtn.ShowParamFlag = bVisible;

            m_SatEditBtn.ShowParamFlag = bVisible;
        }
        private void ClearButtonModifiedState()
        {
            // Clears the modified flag on all seventeen parameter buttons; used when no usable
            // MLUT is loaded.
            m_SlopMBtn.IsModified = false;
            m_SlopRBtn.IsModified = false;
            m_SlopGBtn.IsModified = false;
            m_SlopBBtn.IsModified = false;

            m_OffsetMBtn.IsModified = false;
            m_OffsetRBtn.IsModified = false;
            m_OffsetGBtn.IsModified = false;
            m_OffsetBBtn.IsModified = false;

            m_LiftMBtn.IsModified = false;
            m_LiftRBtn.IsModified = false;
            m_LiftGBtn.IsModified = false;
            m_LiftBBtn.IsModified = false;

            m_PowerMBtn.IsModified = false;
            m_PowerRBtn.IsModified = false;
            m_PowerGBtn.IsModified = false;
            m_PowerBBtn.IsModified = false;

            m_SatEditBtn.IsModified = false;
        }
        /// <summary>
        /// m_CDLPreviewPanel_Load
        /// </summary>
        private void m_CDLPreviewPanel_Load(object sender, EventArgs e)
        {
            // Reads the draw-zone status once on Load, so Cfe must already be set. An empty or
            // invalid status disables the checkbox, the display button and the combo, clears its
            // selection and greys it.
            MLUTVectorStyle modelStatus = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(m_CfeIntPtr);
            if ((int)modelStatus == (int)MLUTVectorStyle.VECTOREMPTY || (int)modelStatus == (int)MLUTVectorStyle.VectorStyle_ASCInvalid)//voctorNone
            {
                m_CDLOnOffCheckBox.Enabled = false;
                m_OutDevTransBtn.BtnEnabled = false;
                m_SlogToCb.Enabled = false;
                m_SlogToCb.SelectedIndex = -1;
                m_SlogToCb.BackColor = System.Drawing.SystemColors.InactiveBorder;
            }
            else
            {
                m_CDLOnOffCheckBox.Enabled = true;
                m_OutDevTransBtn.BtnEnabled = true;
                m_SlogToCb.Enabled = true;
                m_SlogToCb.BackColor = Color.White;
            }
        }
        /// <summary>
        /// Switch CDL Edit Panel
        /// </summary>
        /// <param name="type">CDL Type</param>
        public void SwitchCDLEditPanel(CDLParaType type)
        {
            //Raise to main form, judge whether current user file is right, which means user can select vector mode.
            if (null != SwitchToEditPanelEvent)
            {
                // Listeners get the parameter and the current CDL state before the panel hides
                // itself.
                SwitchToEditPanelEvent(type, m_CDLOnState);
            }

            //Turn off current page
            Visible = false;
            // Hidden and marked as not previewing before the native side switches mode;
            // SetCDLParam reverses both.
            m_PreviewState = false;

            //Switch cdl sub mode
            SwitchCDLSubStateToModel(type);
        }
        /// <summary>
        /// update preview panel UI
        /// </summary>
        public void UpdatePreviewPanelUI(Hashtable changedItemsTable)
        {

            // A null table skips the whole update; a non-null table's contents are not otherwise
            // read here.
            if (changedItemsTable != null)
            {
                //Init current cdl on off state
                bool cdlState = m_CDLOnState;
                //Init current modlutstatus
                MLUTVectorStyle oldModifyStatus = m_MLutModifyStatus;

                // The old CDL state and status were captured above so the content panel can be
                // repainted only when either changes.
                m_MLutModifyStatus = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(m_CfeIntPtr);
                // Any status other than empty or invalid counts as usable and loads the full CDL
                // data.
                if ((int)m_MLutModifyStatus != (int)MLUTVectorStyle.VECTOREMPTY && (int)m_MLutModifyStatus != (int)MLUTVectorStyle.VectorStyle_ASCInvalid)
                {
                    // In these three modified states the display-transform button is disabled;
                    // every other usable state enables it.
                    if ((int)m_MLutModifyStatus == (int)MLUTVectorStyle.VectorStyle_ASCModTypeModified ||
                        (int)m_MLutModifyStatus == (int)MLUTVectorStyle.VectorStyle_ASCCameraGammaModified ||
                        (int)m_MLutModifyStatus == (int)MLUTVectorStyle.VectorStyle_ASCTypeAndGammaModified)
                    {
                        m_OutDevTransBtn.BtnEnabled = false;
                    }
                    else
                    {
                        m_OutDevTransBtn.BtnEnabled = true;
                    }
                    // The name is cached before use, because UpdateBtnBackColor and later dialogs
                    // read m_CurrentMlutName.
                    m_CurrentMlutName = CfeWrapper.GetCurrentMLUTName_Method(m_CfeIntPtr);
                    // Update SLOP Data From cfe
                    CDLPropertyDataCollection cdlData = CfeWrapper.GetCDLPropertyDataByName_Method(m_CfeIntPtr, m_CurrentMlutName);
                    // CDL values are converted into the controller's struct first, then the
                    // modified flags and the button texts are refreshed from the native side and
                    // from that struct.
                    m_PreviewPanelControl.CDLParaStruct = Utility.convertModelDateToUI(cdlData);
                    //Update btn backcolor
                    UpdateBtnBackColor();
                    // Update SLOP Data
                    UpdateSLOPBtnValue(m_PreviewPanelControl.CDLParaStruct);
                    //Update CDLState & SlogState
                    MonitorLutPropertyDataCollection mlutState = CfeWrapper.GetMLUTPropertyDataByName_Method(m_CfeIntPtr, m_CurrentMlutName);
                    m_CDLOnOffCheckBox.Enabled = true;
                    // Both ON and OFF count as CDL on for this panel and tick the box; any other
                    // state clears both.
                    if (CDLState.OFF == mlutState.CDLState || CDLState.ON == mlutState.CDLState)
                    {
                        m_CDLOnState = true;
                        m_CDLOnOffCheckBox.Checked = true;
                    }
                    else
                    {
                        m_CDLOnOffCheckBox.Checked = false;
                        m_CDLOnState = false;
                    }
                    m_SlogToCb.Enabled = true;
                    m_SlogToCb.BackColor = Color.White;
                    //Update SlogState
                    SLogState sLogState = CfeWrapper.GetMLUTSlogState_Method(m_CfeIntPtr, m_CurrentMlutName);
                    // The native S-Log state picks the combo entry and the display-transform
                    // button's text, shown as "<source> to <display gamma name>".
                    switch (sLogState)
                    {
                        case SLogState.SceneLinear:
                            ChangeSlogToCbSelIndex((int)SelectItem.SceneLin);
                            m_SLogState = SLogState.SceneLinear;
                            m_OutDevTransBtn.Text = "Scene Linear to " + mlutState.DiaplayGammaName;
                            break;
                        case SLogState.CineonLog:
                            ChangeSlogToCbSelIndex((int)SelectItem.Cinen);
                            m_SLogState = SLogState.CineonLog;
                            m_OutDevTransBtn.Text = "Cineon to " + mlutState.DiaplayGammaName;
                            break;
                        case SLogState.Off:
                            ChangeSlogToCbSelIndex((int)SelectItem.SLog);
                            m_SLogState = SLogState.Off;
                            m_OutDevTransBtn.Text = "S-Log to " + mlutState.DiaplayGammaName;
                            break;
                        // Any other state disables the combo, clears its selection, greys it and
                        // blanks the button text.
                        default:
                            //Disable the Slog combox
                            m_SlogToCb.Enabled = false;
                            ChangeSlogToCbSelIndex(-1);
                            m_SlogToCb.BackColor = System.Drawing.SystemColors.InactiveBorder;
                            m_OutDevTransBtn.Text = string.Empty;
                            break;
                    }
                    // Quantel files hide the grid, disable its buttons and clear their tooltips,
                    // and show the MLUT name on m_QuantelASCCDLBtn instead.
                    if (UserMLUTFileType.QuantelLUTFile == mlutState.FileType)
                    {
                        //Disable the tooltip        
                        BindButtonToolTip(false);
                        //set the text of Quantle btn
                        SetCDLButtonsParamState(false);
                        m_QuantelASCCDLBtn.Text = m_CurrentMlutName;
                        //Disable all button in the left column...
                        SetCDLButtonsVisibleState(false);
                        SetCDLButtonsEnableState(false);
                        m_QuantelLUTSel = true;
                        m_CDLOnOffCheckBox.Text = m_CDLONOFFStr_QLUT;
                    }
                    else
                    {
                        //Set the tooltip
                        BindButtonToolTip(true);
                        //Show the cdl button
                        SetCDLButtonsParamState(true);
                        // Uses m_CDLOnState after it was set above, so the grid is only enabled
                        // when CDL is on; BindButtonToolTip(true) runs after UpdateSLOPBtnValue,
                        // so the tips carry the fresh values.
                        SetCDLButtonsEnableState(m_CDLOnState);
                        m_QuantelASCCDLBtn.Text = string.Empty;
                        SetCDLButtonsVisibleState(true);
                        m_CDLOnOffCheckBox.Text = m_CDLONOFFStr_UMLUT;
                        m_QuantelLUTSel = false;
                    }
                }
                else
                {
                    // Unusable status: everything is reset to the off state, modified flags
                    // cleared, the grid shown but disabled and the Quantel mode left.
                    m_CDLOnOffCheckBox.Checked = false;
                    m_CDLOnOffCheckBox.Enabled = false;
                    m_OutDevTransBtn.BtnEnabled = false;
                    //Disable the Slog combox
                    m_SlogToCb.Enabled = false;
                    ChangeSlogToCbSelIndex(-1);
                    m_SlogToCb.BackColor = System.Drawing.SystemColors.InactiveBorder;
                    m_OutDevTransBtn.Text = string.Empty;
                    m_CDLOnOffCheckBox.Text = m_CDLONOFFStr_UMLUT;
                    m_CDLOnState = false;
                    ClearButtonModifiedState();
                    //Disable the tooltip        
                    BindButtonToolTip(false);
                    //set the text of Quantle btn
                    SetCDLButtonsParamState(false);
                    SetCDLButtonsEnableState(false);
                    m_QuantelASCCDLBtn.Text = string.Empty;
                    SetCDLButtonsVisibleState(true);
                    m_QuantelLUTSel = false;
                }
                // Avoids repainting the content panel when neither the CDL state nor the status
                // changed.
                if (cdlState != m_CDLOnState || oldModifyStatus != m_MLutModifyStatus)
                {
                    m_CDLContentPanel.Refresh();
                }
            }
        }
        #region CDLSubState
        /// <summary>
        /// Switch current cdl state to submodel
        /// </summary>
        private void SwitchCDLSubStateToModel(CDLParaType type)
        {
            string mlutName = CfeWrapper.GetCurrentMLUTName_Method(m_CfeIntPtr);
            // An empty MLUT name skips the native switch, but the panel stays hidden and the event
            // has already been raised.
            if (mlutName.Length > 0)
            {
                CfeWrapper.SwitchToCDLSubAdjMode_Method(m_CfeIntPtr, type, mlutName);
            }
        }
        /// <summary>
        /// UpdateBtnBackColor
        /// </summary>
        private void UpdateBtnBackColor()
        {
            // Nothing is queried while the handle is zero, so the flags keep their previous
            // values.
            if (IntPtr.Zero != m_CfeIntPtr)
            {
                // Each button is marked modified when the native side reports its parameter is not
                // at the default for the cached MLUT name.
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_SLOPE, CurveChannelType.R_CHANNEL))
                {
                    m_SlopRBtn.IsModified = true;
                }
                else
                {
                    m_SlopRBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_SLOPE, CurveChannelType.G_CHANNEL))
                {
                    m_SlopGBtn.IsModified = true;
                }
                else
                {
                    m_SlopGBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_SLOPE, CurveChannelType.B_CHANNEL))
                {
                    m_SlopBBtn.IsModified = true;
                }
                else
                {
                    m_SlopBBtn.IsModified = false;
                }
                // The master buttons use the MASTER edit types, passing R_CHANNEL as the channel
                // argument.
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_MASTER_SLOPE, CurveChannelType.R_CHANNEL))
                {
                    m_SlopMBtn.IsModified = true;
                }
                else
                {
                    m_SlopMBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_LIFT, CurveChannelType.R_CHANNEL))
                {
                    m_LiftRBtn.IsModified = true;
                }
                else
                {
                    m_LiftRBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_LIFT, CurveChannelType.G_CHANNEL))
                {
                    m_LiftGBtn.IsModified = true;
                }
                else
                {
                    m_LiftGBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_LIFT, CurveChannelType.B_CHANNEL))
                {
                    m_LiftBBtn.IsModified = true;
                }
                else
                {
                    m_LiftBBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_MASTER_LIFT, CurveChannelType.R_CHANNEL))
                {
                    m_LiftMBtn.IsModified = true;
                }
                else
                {
                    m_LiftMBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_OFFSET, CurveChannelType.R_CHANNEL))
                {
                    m_OffsetRBtn.IsModified = true;
                }
                else
                {
                    m_OffsetRBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_OFFSET, CurveChannelType.G_CHANNEL))
                {
                    m_OffsetGBtn.IsModified = true;
                }
                else
                {
                    m_OffsetGBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_OFFSET, CurveChannelType.B_CHANNEL))
                {
                    m_OffsetBBtn.IsModified = true;
                }
                else
                {
                    m_OffsetBBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_MASTER_OFFSET, CurveChannelType.R_CHANNEL))
                {
                    m_OffsetMBtn.IsModified = true;
                }
                else
                {
                    m_OffsetMBtn.IsModified = false;
                }

                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_POWER, CurveChannelType.R_CHANNEL))
                {
                    m_PowerRBtn.IsModified = true;
                }
                else
                {
                    m_PowerRBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_POWER, CurveChannelType.G_CHANNEL))
                {
                    m_PowerGBtn.IsModified = true;
                }
                else
                {
                    m_PowerGBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_POWER, CurveChannelType.B_CHANNEL))
                {
                    m_PowerBBtn.IsModified = true;
                }
                else
                {
                    m_PowerBBtn.IsModified = false;
                }
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_MASTER_POWER, CurveChannelType.R_CHANNEL))
                {
                    m_PowerMBtn.IsModified = true;
                }
                else
                {
                    m_PowerMBtn.IsModified = false;
                }

                // The saturation button is checked the same way, with R_CHANNEL as the channel
                // argument.
                if (!CfeWrapper.IsDefaultCDLParameter_Method(m_CfeIntPtr, CurrentMlutName, MLUTCDLEditType.CDL_SATURATION, CurveChannelType.R_CHANNEL))
                {
                    m_SatEditBtn.IsModified = true;
                }
                else
                {
                    m_SatEditBtn.IsModified = false;
                }
            }
        }
        /// <summary>
        /// UpdateSLOPBtnValue
        /// </summary>
        /// <param name="typeStruct">CDL Type Struct</param>
        private void UpdateSLOPBtnValue(CDLTypeStruct typeStruct)
        {
            // Every value is formatted with the same precision argument 3 and the kind of
            // parameter it belongs to.
            m_SlopRBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.SlopeR, 3, SLOPType.SLOP);
            m_SlopGBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.SlopeG, 3, SLOPType.SLOP);
            m_SlopBBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.SlopeB, 3, SLOPType.SLOP);
            m_SlopMBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.SlopeM, 3, SLOPType.SLOP);

            m_LiftRBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.LiftR,3,SLOPType.LIFT);
            m_LiftGBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.LiftG, 3, SLOPType.LIFT);
            m_LiftBBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.LiftB, 3, SLOPType.LIFT);
            m_LiftMBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.LiftM, 3, SLOPType.LIFT);

            m_OffsetRBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.OffsetR, 3, SLOPType.OFFSET);
            m_OffsetGBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.OffsetG, 3, SLOPType.OFFSET);
            m_OffsetBBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.OffsetB, 3, SLOPType.OFFSET);
            m_OffsetMBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.OffsetM, 3, SLOPType.OFFSET);

            m_PowerRBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.PowerR, 3, SLOPType.POWER);
            m_PowerGBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.PowerG, 3, SLOPType.POWER);
            m_PowerBBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.PowerB, 3, SLOPType.POWER);
            m_PowerMBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.PowerM, 3, SLOPType.POWER);

            m_SatEditBtn.ParamValue = UIStudioUtility.FloatValueToUIStringCDL(typeStruct.Saturation, 3, SLOPType.SATURATION);
            // The saturation button also gets the raw float besides its text.
            m_SatEditBtn.SatValue = typeStruct.Saturation;
        }
        /// <summary>
        /// Bind the ToolTip or Remove binded
        /// </summary>
        private void BindButtonToolTip(bool showToolTip)
        {
            // Tips carry each button's current ParamValue, so this must run after
            // UpdateSLOPBtnValue; the false branch assigns empty text so the grid buttons show no
            // tip.
            if (showToolTip)
            {
                this.m_ToolTip.SetToolTip(this.m_SlopMBtn, this.m_SlopMBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_SlopRBtn, this.m_SlopRBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_SlopGBtn, this.m_SlopGBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_SlopBBtn, this.m_SlopBBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_LiftMBtn, this.m_LiftMBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_LiftRBtn, this.m_LiftRBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_LiftGBtn, this.m_LiftGBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_LiftBBtn, this.m_LiftBBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_OffsetMBtn, this.m_OffsetMBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_OffsetRBtn, this.m_OffsetRBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_OffsetGBtn, this.m_OffsetGBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_OffsetBBtn, this.m_OffsetBBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_PowerMBtn, this.m_PowerMBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_PowerRBtn, this.m_PowerRBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_PowerGBtn, this.m_PowerGBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_PowerBBtn, this.m_PowerBBtn.ParamValue);
                this.m_ToolTip.SetToolTip(this.m_SatEditBtn, this.m_SatEditBtn.ParamValue);
            }
            else
            {
                this.m_ToolTip.SetToolTip(this.m_SlopMBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_SlopRBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_SlopGBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_SlopBBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_LiftMBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_LiftRBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_LiftGBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_LiftBBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_OffsetMBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_OffsetRBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_OffsetGBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_OffsetBBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_PowerMBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_PowerRBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_PowerGBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_PowerBBtn, string.Empty);
                this.m_ToolTip.SetToolTip(this.m_SatEditBtn, string.Empty);
            }
        }
        /// <summary>
        /// cdl switch to Slope R edit mode
        /// </summary>
        private void m_SlopRBtn_Click(object sender, EventArgs e)
        {
            // Each grid button's handler passes its own CDLParaType to SwitchCDLEditPanel in the
            // same way.
            SwitchCDLEditPanel(CDLParaType.CDL_SLOP_R);
        }
        /// <summary>
        /// cdl switch to Slope G edit mode
        /// </summary>
        private void m_SlopGBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_SLOP_G);
        }
        /// <summary>
        /// cdl switch to Slope B edit mode
        /// </summary>
        private void m_SlopBBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_SLOP_B);
        }
        /// <summary>
        /// cdl switch to Offset R edit mode
        /// </summary>
        private void m_OffsetRBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_OFFSET_R);
        }
        /// <summary>
        /// cdl switch to Offset G edit mode
        /// </summary>
        private void m_OffsetGBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_OFFSET_G);
        }
        /// <summary>
        /// cdl switch to Offset B edit mode
        /// </summary>
        private void m_OffsetBBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_OFFSET_B);
        }
        /// <summary>
        /// cdl switch to Lift R edit mode
        /// </summary>
        private void m_LiftRBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_LIFT_R);
        }
        /// <summary>
        /// cdl switch to Lift G edit mode
        /// </summary>
        private void m_LiftGBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_LIFT_G);
        }
        /// <summary>
        /// cdl switch to Lift B edit mode
        /// </summary>
        private void m_LiftBBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_LIFT_B);
        }
        /// <summary>
        /// cdl switch to Power R edit mode
        /// </summary>
        private void m_PowerRBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_POWER_R);
        }
        /// <summary>
        /// cdl switch to Power G edit mode
        /// </summary>
        private void m_PowerGBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_POWER_G);
        }
        /// <summary>
        /// cdl switch to Power B edit mode
        /// </summary>
        private void m_PowerBBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_POWER_B);
        }
        /// <summary>
        /// cdl switch to Slope M edit mode
        /// </summary>
        private void m_SlopMBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_SLOP_M);
        }
        /// <summary>
        /// cdl switch to Offset M edit mode
        /// </summary>
        private void m_OffsetMBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_OFFSET_M);
        }
        /// <summary>
        /// cdl switch to Lift M edit mode
        /// </summary>
        private void m_LiftMBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_LIFT_M);
        }
        /// <summary>
        /// cdl switch to Power M edit mode
        /// </summary>
        private void m_PowerMBtn_Click(object sender, EventArgs e)
        {
            SwitchCDLEditPanel(CDLParaType.CDL_POWER_M);
        }
        /// <summary>
        /// cdl switch to Saturation edit mode
        /// </summary>
        private void m_SatEditBtn_Click(object sender, EventArgs e)
        {
            // The saturation button opens the editor for CDL_SATURATION.
            SwitchCDLEditPanel(CDLParaType.CDL_SATURATION);
        }
        #endregion
        #region Events
        /// <summary>
        /// BubbleEvent for switch to cdl page
        /// </summary>
        public event SwitchToEditPanelEventHandler SwitchToEditPanelEvent;

        /// <summary>
        /// The hot-key event is raised before the base handler notifies any MouseClick subscribers.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            RegisterHotKeyOnMouseDown(this, e);
            base.OnMouseClick(e);
        }
        /// <summary>
        /// BubbleEvent for update up down button enabled state
        /// </summary>
        public event UpdateToolBarBtnStateEventHandler UpdateToolBarBtnStateEvent;

        /// <summary>
        /// Event handler for register hot key bubble event
        /// </summary>
        public event RegisterHotKeyEventHandldr RegisterHotKeyEvent;
        #endregion

        /// <summary>
        /// Opening the combo's list counts as interaction and raises the hot-key event.
        /// </summary>
        private void m_SlogToCb_DropDown(object sender, EventArgs e)
        {
            RegisterHotKeyOnMouseDown(sender, null);
        }

        private void m_SlogToCb_DropDownClosed(object sender, EventArgs e)
        {
            // Nothing is written unless a selection was committed while the list was open.
            if (m_SlogCBSelIndexChanged)
            {
                try
                {
                    // The flag is cleared before the native write, so a failing call is not
                    // retried on the next close.
                    m_SlogCBSelIndexChanged = false;

                    this.Refresh();

                    string monlutName = CfeWrapper.GetCurrentMLUTName_Method(m_CfeIntPtr);
                    // The state chosen in SelectionChangeCommitted is sent to the native side for
                    // the current MLUT; any exception from this block is discarded.
                    CfeWrapper.SetSLogStateOfCurrentMLUT_Method(m_CfeIntPtr, monlutName, (int)m_SLogState);
                }
                catch { }
            }
        }

        private void m_SlogToCb_MouseDown(object sender, MouseEventArgs e)
        {
            RegisterHotKeyOnMouseDown(sender, e);
        }

        private void m_SlogToCb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0, 1 and 2 map to scene linear, Cineon and S-Log (Off), matching the order
            // UpdatePreviewPanelUI uses; any other index leaves m_SLogState unchanged but still
            // marks a change.
            switch (m_SlogToCb.SelectedIndex)
            {
                case 0: m_SLogState = SLogState.SceneLinear; break;
                case 1: m_SLogState = SLogState.CineonLog; break;
                case 2: m_SLogState = SLogState.Off; break;
            }

            m_SlogCBSelIndexChanged = true;
            RegisterHotKeyOnMouseDown(sender, null);
        }
        /// <summary>
        /// slecteDispalyGam-Slog combox
        /// </summary>
        public void ChangeSlogToCbSelIndex(int index)
        {
            // Accepts -1 (no selection) up to the last item; any other index is ignored without
            // error.
            if (index >= -1 && index < m_SlogToCb.Items.Count)
            {
                // Both the combo's valid index and its selected index get the same value.
                m_SlogToCb.ValidSelectedIndex = index;
                m_SlogToCb.SelectedIndex = index;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab and Shift+Tab both flip focus between the S-Log combo and the CDL checkbox,
            // whatever control currently holds it.
            if (Keys.Tab == keyData || (Keys.Tab | Keys.Shift) == keyData)
            {
                if (m_SlogToCb.Focused)
                {
                    m_CDLOnOffCheckBox.Focus();
                }
                else
                {
                    m_SlogToCb.Focus();
                }

                // Returning true consumes the key, so normal tab order never runs inside this
                // panel.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// m_DminmaxBtn_Click
        /// </summary>        
        private void m_DminmaxBtn_Click(object sender, EventArgs e)
        {
            // Opens the Dmin/Dmax dialog and then raises the hot-key event with no mouse data.
            SetDminDmax();
            RegisterHotKeyOnMouseDown(sender, null);
        }
        /// <summary>
        /// SetDminDmax
        /// </summary>
        public void SetDminDmax()
        {
            //The MLUT name which user will modified
            DialogForm.DminmaxWnd dminDmaxWnd = new Sony.CamEditorX.GUI.MLUTEditor.DialogForm.DminmaxWnd(m_CfeIntPtr, m_CurrentMlutName);
            // A modal dialog for the cached MLUT name and the native handle; the call blocks until
            // it closes.
            DialogResult result = dminDmaxWnd.ShowDialog();
            if (DialogResult.OK == result)
            {
                //Complete to set Dmin Dmax
                TopLevelControl.Refresh();
                // On OK the top-level window repaints before the native side is told the change is
                // complete.
                CfeWrapper.CompleteSetDminDmax_Method(m_CfeIntPtr, m_CurrentMlutName, true);
            }
            else
            {
                // Any other result tells the native side the change was not accepted.
                CfeWrapper.CompleteSetDminDmax_Method(m_CfeIntPtr, m_CurrentMlutName, false);
            }
        }


        private void m_CDLContentPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Border drawn two pixels wide, inset so it stays inside the panel's visible area.
            using (Pen downBorderpen = new Pen(Color.FromArgb(58, 60, 63), 2))
            {
                g.DrawRectangle(downBorderpen, new Rectangle(1, 1, m_CDLContentPanel.Width - 4, m_CDLContentPanel.Height - 4));
            }
            using (SolidBrush cdlpanelBrush = new SolidBrush(Color.FromArgb(76, 78, 82)))
            {
                // The mid rectangle is filled, then outlined one shade darker.
                g.FillRectangle(cdlpanelBrush, m_CDLMidRect);
            }
            using (Pen cdlpanelPen = new Pen(Color.FromArgb(50, 52, 54), 1))
            {
                g.DrawRectangle(cdlpanelPen, m_CDLMidRect);
            }
            // The inner rectangle behind the grid is drawn only for ordinary files; for Quantel
            // files a short arrow runs from under the LMT label down to the Quantel button
            // instead.
            if (!m_QuantelLUTSel)
            {
                using (SolidBrush slopeBrush = new SolidBrush(Color.FromArgb(72, 74, 77)))
                {
                    g.FillRectangle(slopeBrush, m_CDLInnerRect);
                }
                using (Pen slopePen = new Pen(Color.FromArgb(53, 54, 57), 1))
                {
                    g.DrawRectangle(slopePen, m_CDLInnerRect);
                }
            }
            else
            {
                g.DrawLine(m_ArrowLinePen, m_CDLONLeftFlowPts[0], new Point(m_LeftBottomCorner.X, m_QuantelASCCDLBtn.Top));
            }
            // With CDL on and an ordinary file, the route goes through the channel labels, grid
            // and saturation button to the output; otherwise, including every Quantel case, the
            // bypass route is drawn straight to the output label.
            if (m_CDLOnState && !m_QuantelLUTSel)
            {
                g.DrawLines(m_ArrowLinePen, m_CDLONLeftFlowPts);
                g.DrawLine(m_ArrowLinePen, m_SatL_LineStart, m_SatL_LineEnd);
                g.DrawLines(m_ArrowLinePen, m_CDLOnSlopPanelLeftPts0);
                g.DrawLines(m_ArrowLinePen, m_CDLOnSlopPanelLeftPts2);
                g.DrawLines(m_LinePen, m_CDLOnSlopPanelRightPts0);
                g.DrawLines(m_LinePen, m_CDLOnSlopPanelRightPts2);
                g.DrawLines(m_ArrowLinePen, m_CDLONSatBtnRightFlowPts);
            }
            else
            {
                g.DrawLines(m_ArrowLinePen, m_CDLOffLeftFlowPts);
            }
            //ict & oct line
            g.DrawLine(m_ArrowLinePen, m_ICTUpLine2[0], m_ICTUpLine2[1]);
            // The input line continues from the input label to the LMT label in every state.
            g.DrawLine(m_ArrowLinePen, m_ICTDownLine[0], m_ICTDownLine[1]);
            // The output line from the output label to the panel's right edge uses the plain pen;
            // OnPaint draws the arrow that continues it to the display button.
            g.DrawLine(m_LinePen, m_OCTRightLine1[0], m_OCTRightLine1[1]);
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean the using resource
        /// </summary>
        /// <param name="disposing">True if CM managed source should be Disposed, else False</param>
        protected override void Dispose( bool disposing )
        {
            // Pens are released only when disposing explicitly and the designer container exists,
            // which InitializeComponent always creates.
            if(disposing && (components != null))
            {
                components.Dispose();
                // Each pen is nulled after disposal so a second Dispose call does not release it
                // again.
                if (m_ArrowLinePen != null)
                {
                    m_ArrowLinePen.Dispose();
                    m_ArrowLinePen = null;
                }
                if (m_LinePen != null)
                {
                    m_LinePen.Dispose();
                    m_LinePen = null;
                }
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
