/*
 * Edits one CDL parameter of the engine's current MLUT on a curve graph or, for saturation, on a
 * slider. ShowEditPanel or UpdateEditPanelUI set m_ParaType, and ReloadCDLValues reads the current
 * and original values through CfeWrapper and decides which view is shown. A left press near the
 * curve's handle starts a drag; each move sends a live value to the engine, and the release sends
 * the final value and calls the controller's MouseUpAction. The static mapping methods turn a
 * CDLParaType into the kind, channel and engine edit type that the other methods need. Every
 * engine call passes the handle given to Cfe, and most use the MLUT name that ReloadCDLValues
 * stores in the controller, so a reload comes before any switch or value change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Edit page of one CDL parameter of the current MLUT. It draws the parameter's curve (slope,
    /// offset, power or lift of one channel) over its original curve, lets the user drag the curve's
    /// handle, or shows the saturation slider, and passes every change to the engine. The
    /// CDLPreviewPanel opens it; its Return button goes back to the preview.
    /// </summary>
    public class CDLEditPanel : Sony.CamEditorX.GUI.GuiLib.CamEditorPanel
    {
        #region field
        /// <summary>
        /// A handle within this many pixels of the mouse can be grabbed.
        /// </summary>
        private const float NEAR_DISTANCE = 10f;

        /// <summary>
        /// Engine handle for every CfeWrapper call; the Cfe setter also hands it to the controller
        /// and the curve draw.
        /// </summary>
        private IntPtr m_CfeIntPtr = IntPtr.Zero;
        /// <summary>
        /// Holds the CurrentMLUT name that SwitchParaType, SendValue and ReturnToPreview use;
        /// ReloadCDLValues refreshes it.
        /// </summary>
        private EditPanelControl m_EditPanelControl;
        /// <summary>
        /// Draws the curves, keeps the handle positions of the last draw for GetHandlePoint, and
        /// turns mouse positions into new values.
        /// </summary>
        private CDLCurveDraw m_CDLCurveDraw;
        /// <summary>
        /// CDL_NONE while the page is closed; it picks the value, channel, handle and view for
        /// every other method.
        /// </summary>
        private CDLParaType m_ParaType = CDLParaType.CDL_NONE;
        /// <summary>
        /// Current values in UI form; SendValue writes a dragged value here first so that the
        /// labels and curve follow the mouse.
        /// </summary>
        private CDLTypeStruct m_ParaStruct;
        /// <summary>
        /// Original values of the MLUT, drawn as the reference curve under the current one.
        /// </summary>
        private CDLTypeStruct m_OriginParaStruct;
        /// <summary>
        /// True only from a left press on the handle until the release or ClosePage.
        /// </summary>
        private bool m_Dragging = false;
        /// <summary>
        /// Handle position when the drag began; the offset and lift calculations measure the mouse
        /// movement from it.
        /// </summary>
        private PointF m_DragStartPt = PointF.Empty;

        private Panel m_ToolPanel;
        private Button m_ReturnBtn;
        private Label m_ParamNameLabel;
        private Label m_ParamValueLabel;
        private Panel m_CurvePanel;
        /// <summary>
        /// Shown in place of the curve panel only while the parameter is CDL_SATURATION.
        /// </summary>
        private SaturationSliderPanel m_SaturationSlider;
        #endregion

        #region event
        /// <summary>
        /// Shows (true) the channel and undo/redo/restore buttons of the MLUT toolbar while this
        /// page is open.
        /// </summary>
        public event UpdateToolBarBtnStateEventHandler UpdateToolBarBtnStateEvent;

        /// <summary>
        /// The edited CDL parameter changed (CDL_NONE when the page closes).
        /// </summary>
        public event CDLParaTypeChangedEventhandler CDLParaTypeChangedEvent;

        /// <summary>
        /// The user left the page with the Return button.
        /// </summary>
        public event ReturnToCDLPreviewPanelEventHandler ReturnToCDLPreviewPanelEvent;

        /// <summary>
        /// A click on the page asks the owner to register its hot keys.
        /// </summary>
        public event RegisterHotKeyEventHandldr RegisterHotKeyEvent;
        #endregion

        public CDLEditPanel()
        {
            InitializeComponent();
            // The two helpers are created here so that the Cfe setter always has objects to pass
            // the handle to; the line width of 2 applies to all four curves.
            m_EditPanelControl = new EditPanelControl();
            m_CDLCurveDraw = new CDLCurveDraw();
            m_CDLCurveDraw.RedLineWidth = 2;
            m_CDLCurveDraw.GreenLineWidth = 2;
            m_CDLCurveDraw.BlueLineWidth = 2;
            m_CDLCurveDraw.MasterLineWidth = 2;
        }

        #region property
        /// <summary>
        /// Engine handle of the document.
        /// </summary>
        public IntPtr Cfe
        {
            get { return m_CfeIntPtr; }
            set
            {
                // The handle is kept here and forwarded to both helpers, so all three use the same
                // engine document.
                m_CfeIntPtr = value;
                m_EditPanelControl.Cfe = value;
                m_CDLCurveDraw.Cfe = value;
            }
        }

        /// <summary>
        /// Undo / redo / restore of the current MLUT.
        /// </summary>
        public EditPanelControl Controller
        {
            get { return m_EditPanelControl; }
        }

        /// <summary>
        /// The CDL parameter being edited (CDL_NONE while the page is closed).
        /// </summary>
        public CDLParaType ParaType
        {
            get { return m_ParaType; }
        }

        /// <summary>
        /// These three flags come straight from the controller, so they reflect the MLUT named by
        /// its CurrentMLUT.
        /// </summary>
        public bool IsUndoValid
        {
            get { return m_EditPanelControl.IsUndoValid; }
        }

        public bool IsRedoValid
        {
            get { return m_EditPanelControl.IsRedoValid; }
        }

        public bool IsRestoreValid
        {
            get { return m_EditPanelControl.IsRestoreValid; }
        }
        #endregion

        #region public method
        public void UndoAction()
        {
            // The controller changes the values in the engine; the reload reads them back so the
            // curve, slider and labels match.
            m_EditPanelControl.UndoAction();
            ReloadCDLValues();
        }

        public void RedoAction()
        {
            m_EditPanelControl.RedoAction();
            ReloadCDLValues();
        }

        public void RestoreAction()
        {
            m_EditPanelControl.RestoreAction();
            ReloadCDLValues();
        }

        /// <summary>
        /// Opens the page for a parameter; the engine is already in that CDL sub mode.
        /// </summary>
        public void ShowEditPanel(CDLParaType type, bool cdlEditState)
        {
            // Set before the reload, because ReloadCDLValues chooses the slider or the curve from
            // m_ParaType.
            m_ParaType = type;
            ReloadCDLValues();
            Visible = true;
            Focus();
            if (null != UpdateToolBarBtnStateEvent)
            {
                // cdlEditState goes to the toolbar handler unchanged; true asks it to show the
                // edit buttons.
                UpdateToolBarBtnStateEvent(true, cdlEditState);
            }
            if (null != CDLParaTypeChangedEvent)
            {
                CDLParaTypeChangedEvent(m_ParaType);
            }
        }

        /// <summary>
        /// Leaves the edit page: the engine goes back to the CDL preview mode.
        /// </summary>
        public void ReturnToPreview()
        {
            // Uses the name stored by the last reload; when it is empty, no engine call is made
            // but the page still closes.
            string mlutName = m_EditPanelControl.CurrentMLUT;
            if (!string.IsNullOrEmpty(mlutName))
            {
                CfeWrapper.SwitchToCDLSubAdjMode_Method(m_CfeIntPtr, CDLParaType.CDL_NONE, mlutName);
            }
            // The engine's broadcast has usually closed the page already (UpdateEditPanelUI).
            if (Visible)
            {
                // The broadcast from the engine call may already have closed the page through
                // UpdateEditPanelUI; this check keeps the close events from being raised twice.
                ClosePage();
            }
        }

        /// <summary>
        /// Refresh after an engine broadcast: values of the current MLUT, and the edited parameter as
        /// the engine knows it. The page closes when the engine left the CDL sub mode (other MLUT
        /// selected).
        /// </summary>
        public void UpdateEditPanelUI(Hashtable changedItemsTable)
        {
            // A null table or a hidden page does nothing, so broadcasts received while the preview
            // is shown leave this page alone.
            if (changedItemsTable != null && Visible)
            {
                string mlutName = CfeWrapper.GetCurrentMLUTName_Method(m_CfeIntPtr);
                CDLParaType subState = CDLParaType.CDL_NONE;
                if (!string.IsNullOrEmpty(mlutName))
                {
                    subState = CfeWrapper.GetCDLSubStateByName_Method(m_CfeIntPtr, mlutName);
                }
                // CDL_NONE or CDL_OFF means the engine left the sub mode (for example, with no
                // MLUT name), so the page closes instead of reloading.
                if (CDLParaType.CDL_NONE == subState || CDLParaType.CDL_OFF == subState)
                {
                    ClosePage();
                    return;
                }
                // The engine may report a different parameter than this page set; the page adopts
                // it and tells listeners before reloading.
                if (subState != m_ParaType)
                {
                    m_ParaType = subState;
                    if (null != CDLParaTypeChangedEvent)
                    {
                        CDLParaTypeChangedEvent(m_ParaType);
                    }
                }
                ReloadCDLValues();
            }
        }

        /// <summary>
        /// Each channel key keeps the kind being edited and changes only the channel; M maps to
        /// GRAY_CHANNEL, which means the master parameter.
        /// </summary>
        public void R_KeyDownAction()
        {
            SwitchChannel(CurveChannelType.R_CHANNEL);
        }

        public void G_KeyDownAction()
        {
            SwitchChannel(CurveChannelType.G_CHANNEL);
        }

        public void B_KeyDownAction()
        {
            SwitchChannel(CurveChannelType.B_CHANNEL);
        }

        public void M_KeyDownAction()
        {
            SwitchChannel(CurveChannelType.GRAY_CHANNEL);
        }

        /// <summary>
        /// Switches to another kind of parameter (slope, offset, power, lift) of the channel being
        /// edited.
        /// </summary>
        public void SwitchParameterKind(MLUTCDLEditType kind)
        {
            // Saturation has no kind or channel, and a hidden page has nothing to switch, so both
            // cases are ignored.
            if (Visible && CDLParaType.CDL_SATURATION != m_ParaType)
            {
                CurveChannelType channel = GetChannel(m_ParaType);
                SwitchParaType(ToParaType(kind, channel));
            }
        }
        #endregion

        #region parameter mapping
        /// <summary>
        /// Edit type and channel the engine expects for a parameter; master parameters and the
        /// saturation are passed with the R channel.
        /// </summary>
        public static void GetEditTypeAndChannel(CDLParaType type, out MLUTCDLEditType editType, out CurveChannelType channel)
        {
            // Example: CDL_OFFSET_M gives GRAY_CHANNEL, so master is true, editType becomes
            // CDL_MASTER_OFFSET and channel is then reset to R_CHANNEL; CDL_POWER_G gives
            // CDL_POWER with G_CHANNEL; CDL_NONE gives CDL_NONE with NONE_CHANNEL.
            channel = GetChannel(type);
            bool master = CurveChannelType.GRAY_CHANNEL == channel;
            switch (type)
            {
                case CDLParaType.CDL_SLOP_R:
                case CDLParaType.CDL_SLOP_G:
                case CDLParaType.CDL_SLOP_B:
                case CDLParaType.CDL_SLOP_M:
                    editType = master ? MLUTCDLEditType.CDL_MASTER_SLOPE : MLUTCDLEditType.CDL_SLOPE;
                    break;
                case CDLParaType.CDL_OFFSET_R:
                case CDLParaType.CDL_OFFSET_G:
                case CDLParaType.CDL_OFFSET_B:
                case CDLParaType.CDL_OFFSET_M:
                    editType = master ? MLUTCDLEditType.CDL_MASTER_OFFSET : MLUTCDLEditType.CDL_OFFSET;
                    break;
                case CDLParaType.CDL_POWER_R:
                case CDLParaType.CDL_POWER_G:
                case CDLParaType.CDL_POWER_B:
                case CDLParaType.CDL_POWER_M:
                    editType = master ? MLUTCDLEditType.CDL_MASTER_POWER : MLUTCDLEditType.CDL_POWER;
                    break;
                case CDLParaType.CDL_LIFT_R:
                case CDLParaType.CDL_LIFT_G:
                case CDLParaType.CDL_LIFT_B:
                case CDLParaType.CDL_LIFT_M:
                    editType = master ? MLUTCDLEditType.CDL_MASTER_LIFT : MLUTCDLEditType.CDL_LIFT;
                    break;
                case CDLParaType.CDL_SATURATION:
                    editType = MLUTCDLEditType.CDL_SATURATION;
                    break;
                default:
                    editType = MLUTCDLEditType.CDL_NONE;
                    break;
            }
            // The engine takes master and saturation edits on the R channel, so the GRAY or NONE
            // channel found above is replaced here.
            if (master || MLUTCDLEditType.CDL_SATURATION == editType)
            {
                channel = CurveChannelType.R_CHANNEL;
            }
        }

        /// <summary>
        /// Channel of a parameter: R, G, B, or GRAY for the master (M) parameters.
        /// </summary>
        private static CurveChannelType GetChannel(CDLParaType type)
        {
            // Saturation, CDL_NONE and CDL_OFF belong to no channel and give NONE_CHANNEL.
            switch (type)
            {
                case CDLParaType.CDL_SLOP_R:
                case CDLParaType.CDL_OFFSET_R:
                case CDLParaType.CDL_POWER_R:
                case CDLParaType.CDL_LIFT_R:
                    return CurveChannelType.R_CHANNEL;
                case CDLParaType.CDL_SLOP_G:
                case CDLParaType.CDL_OFFSET_G:
                case CDLParaType.CDL_POWER_G:
                case CDLParaType.CDL_LIFT_G:
                    return CurveChannelType.G_CHANNEL;
                case CDLParaType.CDL_SLOP_B:
                case CDLParaType.CDL_OFFSET_B:
                case CDLParaType.CDL_POWER_B:
                case CDLParaType.CDL_LIFT_B:
                    return CurveChannelType.B_CHANNEL;
                case CDLParaType.CDL_SLOP_M:
                case CDLParaType.CDL_OFFSET_M:
                case CDLParaType.CDL_POWER_M:
                case CDLParaType.CDL_LIFT_M:
                    return CurveChannelType.GRAY_CHANNEL;
                default:
                    return CurveChannelType.NONE_CHANNEL;
            }
        }

        /// <summary>
        /// Parameter of a kind (slope, offset, power, lift) and a channel (GRAY = master).
        /// </summary>
        private static CDLParaType ToParaType(MLUTCDLEditType kind, CurveChannelType channel)
        {
            // Each array is in R, G, B, master order. A kind other than the four plain kinds (a
            // master kind or saturation) gives CDL_NONE.
            CDLParaType[] types;
            switch (kind)
            {
                case MLUTCDLEditType.CDL_SLOPE:
                    types = new CDLParaType[] { CDLParaType.CDL_SLOP_R, CDLParaType.CDL_SLOP_G, CDLParaType.CDL_SLOP_B, CDLParaType.CDL_SLOP_M };
                    break;
                case MLUTCDLEditType.CDL_OFFSET:
                    types = new CDLParaType[] { CDLParaType.CDL_OFFSET_R, CDLParaType.CDL_OFFSET_G, CDLParaType.CDL_OFFSET_B, CDLParaType.CDL_OFFSET_M };
                    break;
                case MLUTCDLEditType.CDL_POWER:
                    types = new CDLParaType[] { CDLParaType.CDL_POWER_R, CDLParaType.CDL_POWER_G, CDLParaType.CDL_POWER_B, CDLParaType.CDL_POWER_M };
                    break;
                case MLUTCDLEditType.CDL_LIFT:
                    types = new CDLParaType[] { CDLParaType.CDL_LIFT_R, CDLParaType.CDL_LIFT_G, CDLParaType.CDL_LIFT_B, CDLParaType.CDL_LIFT_M };
                    break;
                default:
                    return CDLParaType.CDL_NONE;
            }
            switch (channel)
            {
                case CurveChannelType.R_CHANNEL: return types[0];
                case CurveChannelType.G_CHANNEL: return types[1];
                case CurveChannelType.B_CHANNEL: return types[2];
                // Any channel that is not R, G or B, including NONE_CHANNEL, selects the master
                // parameter; for example CDL_LIFT with GRAY_CHANNEL gives CDL_LIFT_M.
                default: return types[3];
            }
        }

        /// <summary>
        /// Kind of a parameter as a non-master edit type (slope, offset, power, lift).
        /// </summary>
        private static MLUTCDLEditType GetKind(CDLParaType type)
        {
            MLUTCDLEditType editType;
            CurveChannelType channel;
            // Goes through the engine mapping, then folds master kinds back onto the plain ones:
            // CDL_SLOP_M gives CDL_MASTER_SLOPE, which becomes CDL_SLOPE.
            GetEditTypeAndChannel(type, out editType, out channel);
            switch (editType)
            {
                case MLUTCDLEditType.CDL_MASTER_SLOPE: return MLUTCDLEditType.CDL_SLOPE;
                case MLUTCDLEditType.CDL_MASTER_OFFSET: return MLUTCDLEditType.CDL_OFFSET;
                case MLUTCDLEditType.CDL_MASTER_POWER: return MLUTCDLEditType.CDL_POWER;
                case MLUTCDLEditType.CDL_MASTER_LIFT: return MLUTCDLEditType.CDL_LIFT;
                // Plain kinds and CDL_SATURATION pass through; CDL_NONE and other types stay
                // CDL_NONE.
                default: return editType;
            }
        }

        /// <summary>
        /// Value of a parameter in a CDL value set.
        /// </summary>
        public static float GetValue(CDLTypeStruct values, CDLParaType type)
        {
            switch (type)
            {
                case CDLParaType.CDL_SLOP_R: return values.SlopeR;
                case CDLParaType.CDL_SLOP_G: return values.SlopeG;
                case CDLParaType.CDL_SLOP_B: return values.SlopeB;
                case CDLParaType.CDL_SLOP_M: return values.SlopeM;
                case CDLParaType.CDL_OFFSET_R: return values.OffsetR;
                case CDLParaType.CDL_OFFSET_G: return values.OffsetG;
                case CDLParaType.CDL_OFFSET_B: return values.OffsetB;
                case CDLParaType.CDL_OFFSET_M: return values.OffsetM;
                case CDLParaType.CDL_POWER_R: return values.PowerR;
                case CDLParaType.CDL_POWER_G: return values.PowerG;
                case CDLParaType.CDL_POWER_B: return values.PowerB;
                case CDLParaType.CDL_POWER_M: return values.PowerM;
                case CDLParaType.CDL_LIFT_R: return values.LiftR;
                case CDLParaType.CDL_LIFT_G: return values.LiftG;
                case CDLParaType.CDL_LIFT_B: return values.LiftB;
                case CDLParaType.CDL_LIFT_M: return values.LiftM;
                case CDLParaType.CDL_SATURATION: return values.Saturation;
                // CDL_NONE, CDL_OFF and any other type read as 0.
                default: return 0f;
            }
        }

        /// <summary>
        /// The set is taken by ref so that the caller's field itself is changed; a type with no
        /// case leaves it untouched.
        /// </summary>
        private static void SetValue(ref CDLTypeStruct values, CDLParaType type, float value)
        {
            switch (type)
            {
                case CDLParaType.CDL_SLOP_R: values.SlopeR = value; break;
                case CDLParaType.CDL_SLOP_G: values.SlopeG = value; break;
                case CDLParaType.CDL_SLOP_B: values.SlopeB = value; break;
                case CDLParaType.CDL_SLOP_M: values.SlopeM = value; break;
                case CDLParaType.CDL_OFFSET_R: values.OffsetR = value; break;
                case CDLParaType.CDL_OFFSET_G: values.OffsetG = value; break;
                case CDLParaType.CDL_OFFSET_B: values.OffsetB = value; break;
                case CDLParaType.CDL_OFFSET_M: values.OffsetM = value; break;
                case CDLParaType.CDL_POWER_R: values.PowerR = value; break;
                case CDLParaType.CDL_POWER_G: values.PowerG = value; break;
                case CDLParaType.CDL_POWER_B: values.PowerB = value; break;
                case CDLParaType.CDL_POWER_M: values.PowerM = value; break;
                case CDLParaType.CDL_LIFT_R: values.LiftR = value; break;
                case CDLParaType.CDL_LIFT_G: values.LiftG = value; break;
                case CDLParaType.CDL_LIFT_B: values.LiftB = value; break;
                case CDLParaType.CDL_LIFT_M: values.LiftM = value; break;
                case CDLParaType.CDL_SATURATION: values.Saturation = value; break;
            }
        }
        #endregion

        #region private method
        private void ClosePage()
        {
            // State is reset before the events so handlers already see CDL_NONE and no drag; the
            // type change is raised first, then the return to the preview.
            m_Dragging = false;
            m_ParaType = CDLParaType.CDL_NONE;
            Visible = false;
            if (null != CDLParaTypeChangedEvent)
            {
                CDLParaTypeChangedEvent(m_ParaType);
            }
            if (null != ReturnToCDLPreviewPanelEvent)
            {
                ReturnToCDLPreviewPanelEvent();
            }
        }

        /// <summary>
        /// Keeps the kind of parameter and moves to another channel; saturation has no channel.
        /// </summary>
        private void SwitchChannel(CurveChannelType channel)
        {
            // CDL_NONE is excluded as well, because its kind maps to CDL_NONE and there would be
            // nothing to switch to.
            if (Visible && CDLParaType.CDL_SATURATION != m_ParaType && CDLParaType.CDL_NONE != m_ParaType)
            {
                SwitchParaType(ToParaType(GetKind(m_ParaType), channel));
            }
        }

        private void SwitchParaType(CDLParaType type)
        {
            string mlutName = m_EditPanelControl.CurrentMLUT;
            // Nothing happens if the type is unchanged or no MLUT is current. Otherwise the engine
            // is switched first, then the local type, then the reload, then the event.
            if (type != m_ParaType && !string.IsNullOrEmpty(mlutName))
            {
                CfeWrapper.SwitchToCDLSubAdjMode_Method(m_CfeIntPtr, type, mlutName);
                m_ParaType = type;
                ReloadCDLValues();
                if (null != CDLParaTypeChangedEvent)
                {
                    CDLParaTypeChangedEvent(m_ParaType);
                }
            }
        }

        /// <summary>
        /// Reads the current MLUT's CDL values and its original values from the engine and shows
        /// the page for m_ParaType.
        /// </summary>
        private void ReloadCDLValues()
        {
            // CurrentMLUT is replaced on every reload, even with an empty name; with an empty name
            // the previous values stay in both value sets.
            string mlutName = CfeWrapper.GetCurrentMLUTName_Method(m_CfeIntPtr);
            m_EditPanelControl.CurrentMLUT = mlutName;
            if (!string.IsNullOrEmpty(mlutName))
            {
                m_ParaStruct = Utility.convertModelDateToUI(CfeWrapper.GetCDLPropertyDataByName_Method(m_CfeIntPtr, mlutName));
                m_OriginParaStruct = Utility.convertModelDateToUI(CfeWrapper.GetCDLOriginProperty_Method(m_CfeIntPtr, mlutName));
            }
            bool saturation = CDLParaType.CDL_SATURATION == m_ParaType;
            m_SaturationSlider.Visible = saturation;
            m_CurvePanel.Visible = !saturation;
            if (saturation)
            {
                // The slider works in thousandths: a saturation of 1.25 becomes 1250, and the cast
                // drops any remaining fraction.
                m_SaturationSlider.SaturationPanel.Value = (int)(m_ParaStruct.Saturation * 1000f);
            }
            // Flags and labels are set before the invalidate so the repaint uses the new
            // parameter.
            SetEditFlags();
            UpdateLabels();
            m_CurvePanel.Invalidate();
        }

        private void UpdateLabels()
        {
            MLUTCDLEditType editType;
            CurveChannelType channel;
            GetEditTypeAndChannel(m_ParaType, out editType, out channel);
            // "Master" stays for GRAY and for NONE_CHANNEL; the saturation case below clears the
            // channel instead.
            string channelName = "Master";
            switch (GetChannel(m_ParaType))
            {
                case CurveChannelType.R_CHANNEL: channelName = "R"; break;
                case CurveChannelType.G_CHANNEL: channelName = "G"; break;
                case CurveChannelType.B_CHANNEL: channelName = "B"; break;
            }
            SLOPType slopType = SLOPType.NONE;
            string kindName = string.Empty;
            switch (GetKind(m_ParaType))
            {
                case MLUTCDLEditType.CDL_SLOPE: slopType = SLOPType.SLOP; kindName = "Slope"; break;
                case MLUTCDLEditType.CDL_OFFSET: slopType = SLOPType.OFFSET; kindName = "Offset"; break;
                case MLUTCDLEditType.CDL_POWER: slopType = SLOPType.POWER; kindName = "Power"; break;
                case MLUTCDLEditType.CDL_LIFT: slopType = SLOPType.LIFT; kindName = "Lift"; break;
                case MLUTCDLEditType.CDL_SATURATION: slopType = SLOPType.SATURATION; kindName = "Saturation"; channelName = string.Empty; break;
            }
            // Trim removes the space left when there is no channel: "Saturation " becomes
            // "Saturation", while CDL_SLOP_R gives "Slope R".
            m_ParamNameLabel.Text = (kindName + " " + channelName).Trim();
            // Formatted with 3 as the digit count for the parameter's kind; the value label is
            // empty when the kind is unknown.
            m_ParamValueLabel.Text = SLOPType.NONE == slopType ? string.Empty : UIStudioUtility.FloatValueToUIStringCDL(GetValue(m_ParaStruct, m_ParaType), 3, slopType);
        }

        /// <summary>
        /// The curve draw marks the handle of the channel whose edit flag is set.
        /// </summary>
        private void SetEditFlags()
        {
            // At most one curve flag ends up set; for saturation or CDL_NONE all four are false.
            CurveChannelType channel = GetChannel(m_ParaType);
            m_CDLCurveDraw.EditRCurveFlag = CurveChannelType.R_CHANNEL == channel;
            m_CDLCurveDraw.EditGCurveFlag = CurveChannelType.G_CHANNEL == channel;
            m_CDLCurveDraw.EditBCurveFlag = CurveChannelType.B_CHANNEL == channel;
            m_CDLCurveDraw.EditMCurveFlag = CurveChannelType.GRAY_CHANNEL == channel;
            // The edit flag follows the current drag state; the near flag is cleared until the
            // next mouse move.
            SetPointFlags(m_Dragging, false);
        }

        private void SetPointFlags(bool edit, bool near)
        {
            // A point flag is set only on the curve being edited. Edit marks a handle being
            // dragged; near marks a handle the mouse is close to.
            m_CDLCurveDraw.EditRPointFlag = edit && m_CDLCurveDraw.EditRCurveFlag;
            m_CDLCurveDraw.EditGPointFlag = edit && m_CDLCurveDraw.EditGCurveFlag;
            m_CDLCurveDraw.EditBPointFlag = edit && m_CDLCurveDraw.EditBCurveFlag;
            m_CDLCurveDraw.EditMPointFlag = edit && m_CDLCurveDraw.EditMCurveFlag;
            m_CDLCurveDraw.NearRPointFlag = near && m_CDLCurveDraw.EditRCurveFlag;
            m_CDLCurveDraw.NearGPointFlag = near && m_CDLCurveDraw.EditGCurveFlag;
            m_CDLCurveDraw.NearBPointFlag = near && m_CDLCurveDraw.EditBCurveFlag;
            m_CDLCurveDraw.NearMPointFlag = near && m_CDLCurveDraw.EditMCurveFlag;
        }

        /// <summary>
        /// Pixel position of the edited parameter's handle, as stored by the last curve draw.
        /// </summary>
        private PointF GetHandlePoint()
        {
            CurveChannelType channel = GetChannel(m_ParaType);
            MLUTCDLEditType kind = GetKind(m_ParaType);
            // Slope and lift use the curve's top-right point as their handle; offset and power use
            // the middle control point. Both positions come from the last paint.
            if (MLUTCDLEditType.CDL_SLOPE == kind || MLUTCDLEditType.CDL_LIFT == kind)
            {
                RGBTopRightPointStruct pts = m_CDLCurveDraw.GetRGBTopRightPointStruct;
                switch (channel)
                {
                    case CurveChannelType.R_CHANNEL: return pts.R_TopRight;
                    case CurveChannelType.G_CHANNEL: return pts.G_TopRight;
                    case CurveChannelType.B_CHANNEL: return pts.B_TopRight;
                    default: return pts.M_TopRight;
                }
            }
            MidControlPointStruct mids = m_CDLCurveDraw.GetMidControlPointStruct;
            switch (channel)
            {
                case CurveChannelType.R_CHANNEL: return mids.R_MidPt;
                case CurveChannelType.G_CHANNEL: return mids.G_MidPt;
                case CurveChannelType.B_CHANNEL: return mids.B_MidPt;
                default: return mids.M_MidPt;
            }
        }

        /// <summary>
        /// New value of the edited parameter for a mouse position; CDLCurveDraw clamps it to the
        /// CDL limits.
        /// </summary>
        private float CalculateValue(PointF mousePt)
        {
            // Slope and power are measured from the graph origin, lift and offset from the drag
            // start; offset ignores the old value.
            float oldValue = GetValue(m_ParaStruct, m_ParaType);
            switch (GetKind(m_ParaType))
            {
                case MLUTCDLEditType.CDL_SLOPE:
                    return m_CDLCurveDraw.RecalculateSlop(oldValue, m_CDLCurveDraw.CT.Origin, mousePt);
                case MLUTCDLEditType.CDL_LIFT:
                    return m_CDLCurveDraw.RecalculateLift(oldValue, m_DragStartPt, mousePt);
                case MLUTCDLEditType.CDL_OFFSET:
                    return m_CDLCurveDraw.RecalculateOffset(m_DragStartPt, mousePt);
                case MLUTCDLEditType.CDL_POWER:
                    return m_CDLCurveDraw.RecalculatePower(m_CDLCurveDraw.CT.Origin, mousePt, oldValue);
                default:
                    // Saturation and CDL_NONE keep the old value, because the curve has no handle
                    // for them.
                    return oldValue;
            }
        }

        /// <summary>
        /// Sends a value to the engine: live while dragging, as one undo step when finished.
        /// </summary>
        private void SendValue(float value, bool finished)
        {
            MLUTCDLEditType editType;
            CurveChannelType channel;
            GetEditTypeAndChannel(m_ParaType, out editType, out channel);
            string mlutName = m_EditPanelControl.CurrentMLUT;
            // The local value is updated before the engine call, so the labels show it at once.
            SetValue(ref m_ParaStruct, m_ParaType, value);
            if (finished)
            {
                CfeWrapper.AdjustCDLThroughMouseUP_Method(m_CfeIntPtr, mlutName, editType, channel, value);
                // On release the engine call comes first and the controller's MouseUpAction
                // second.
                m_EditPanelControl.MouseUpAction();
            }
            else
            {
                CfeWrapper.AdjustCDLThroughMouseMove_Method(m_CfeIntPtr, mlutName, editType, channel, value);
            }
            UpdateLabels();
        }

        private void ResetCoordinate()
        {
            // The graph is a square of the smaller panel side minus 20, at least 40: a 480 x 328
            // panel gives 308, and a 50 x 50 panel gives 40.
            int side = Math.Min(m_CurvePanel.Width, m_CurvePanel.Height) - 20;
            if (side < 40)
            {
                side = 40;
            }
            // Maps the unit value range 1 x 1 onto side x side pixels.
            m_CDLCurveDraw.CT.ResetCoordinateTransfer(new SizeF(1f, 1f), new SizeF(side, side), false);
            // Places the graph so that 7/8 of its side is centred horizontally and it sits side/16
            // above the vertical centre; for a width of 480 and a side of 308, x is (480 - 269.5)
            // / 2 = 105.25.
            m_CDLCurveDraw.CT.ResetTopleft(new PointF((m_CurvePanel.Width - side * 7f / 8f) / 2f, (m_CurvePanel.Height - side) / 2f - side / 16f));
        }
        #endregion

        #region event handler
        private void m_CurvePanel_Paint(object sender, PaintEventArgs e)
        {
            // The slider is shown for saturation, and there is no curve for CDL_NONE.
            if (CDLParaType.CDL_NONE == m_ParaType || CDLParaType.CDL_SATURATION == m_ParaType)
            {
                return;
            }
            // The layout is recomputed on every paint, so a resize needs only an invalidate.
            ResetCoordinate();
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF origin = m_CDLCurveDraw.CT.Origin;
            SizeF area = m_CDLCurveDraw.CT.DrawArea;
            // The origin is the bottom-left corner of the graph, so its top edge is origin.Y minus
            // the height.
            RectangleF graph = new RectangleF(origin.X, origin.Y - area.Height, area.Width, area.Height);
            using (SolidBrush graphBrush = new SolidBrush(Color.FromArgb(236, 236, 236)))
            {
                g.FillRectangle(graphBrush, graph);
            }
            using (Pen gridPen = new Pen(Color.FromArgb(200, 200, 200), 1))
            {
                // Three lines each way split the graph into a 4 x 4 grid at 1/4, 1/2 and 3/4.
                for (int i = 1; i < 4; i++)
                {
                    g.DrawLine(gridPen, graph.Left + graph.Width * i / 4f, graph.Top, graph.Left + graph.Width * i / 4f, graph.Bottom);
                    g.DrawLine(gridPen, graph.Left, graph.Top + graph.Height * i / 4f, graph.Right, graph.Top + graph.Height * i / 4f);
                }
                g.DrawRectangle(gridPen, graph.X, graph.Y, graph.Width, graph.Height);
            }
            // The original curve is drawn first so the handle positions left stored are the current
            // curve's.
            m_CDLCurveDraw.DrawCDLOriginCurve(g, m_ParaType, origin, m_OriginParaStruct, PointF.Empty);
            m_CDLCurveDraw.DrawCDLParaCurve(g, m_ParaType, origin, m_ParaStruct, PointF.Empty);
        }

        private void m_CurvePanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Raised for any button before the hit test, so any click on the graph registers the
            // hot keys.
            if (null != RegisterHotKeyEvent)
            {
                RegisterHotKeyEvent();
            }
            // Only a left press within NEAR_DISTANCE (10 pixels) of the handle from the last paint
            // starts a drag.
            if (MouseButtons.Left == e.Button && m_CDLCurveDraw.DisBetweenPoints(e.Location, GetHandlePoint()) <= NEAR_DISTANCE)
            {
                m_Dragging = true;
                // The drag starts from the handle position, not from the press point, so a
                // slightly missed grab does not make the value jump.
                m_DragStartPt = GetHandlePoint();
                SetPointFlags(true, true);
                m_CurvePanel.Invalidate();
            }
        }

        private void m_CurvePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Dragging)
            {
                // Each move sends a live value and repaints with the value already written into
                // m_ParaStruct.
                SendValue(CalculateValue(e.Location), false);
                m_CurvePanel.Invalidate();
            }
            else
            {
                // When not dragging, a move only updates the highlight, which shows while the
                // mouse is within 10 pixels of the handle.
                SetPointFlags(false, m_CDLCurveDraw.DisBetweenPoints(e.Location, GetHandlePoint()) <= NEAR_DISTANCE);
                m_CurvePanel.Invalidate();
            }
        }

        private void m_CurvePanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_Dragging)
            {
                // Cleared before the final send so that a later move cannot start another live
                // update.
                m_Dragging = false;
                SendValue(CalculateValue(e.Location), true);
                m_CDLCurveDraw.InvalidOperation = false;
                // The mouse is still on the handle after a release, so the near highlight stays
                // on.
                SetPointFlags(false, true);
                m_CurvePanel.Invalidate();
            }
        }

        private void m_SaturationSlider_SaturationSliderScrollEvent(float scrollValue, SaturationScollState type)
        {
            // Every slider state other than ScollMouseMove counts as finished and becomes the
            // release call to the engine.
            SendValue(scrollValue, SaturationScollState.ScollMouseMove != type);
        }

        private void m_ReturnBtn_Click(object sender, EventArgs e)
        {
            // The button uses the same path as an external ReturnToPreview call.
            ReturnToPreview();
        }

        private void m_CurvePanel_Resize(object sender, EventArgs e)
        {
            m_CurvePanel.Invalidate();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The curve draw is set to null after disposal, so a second Dispose call skips it.
            if (disposing && m_CDLCurveDraw != null)
            {
                m_CDLCurveDraw.Dispose();
                m_CDLCurveDraw = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 32-pixel tool strip docked at the top and the curve panel filling the
        /// rest. The slider, added first, lies above the curve panel at a fixed place and stays
        /// hidden until ReloadCDLValues shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ToolPanel = new Panel();
            this.m_ReturnBtn = new Button();
            this.m_ParamNameLabel = new Label();
            this.m_ParamValueLabel = new Label();
            this.m_CurvePanel = new Panel();
            this.m_SaturationSlider = new SaturationSliderPanel();
            this.m_ToolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolPanel
            // 
            this.m_ToolPanel.Controls.Add(this.m_ParamValueLabel);
            this.m_ToolPanel.Controls.Add(this.m_ParamNameLabel);
            this.m_ToolPanel.Controls.Add(this.m_ReturnBtn);
            this.m_ToolPanel.Dock = DockStyle.Top;
            this.m_ToolPanel.Name = "m_ToolPanel";
            this.m_ToolPanel.Size = new Size(480, 32);
            // 
            // m_ReturnBtn
            // 
            this.m_ReturnBtn.BackColor = Color.FromArgb(77, 79, 82);
            this.m_ReturnBtn.FlatStyle = FlatStyle.Flat;
            this.m_ReturnBtn.ForeColor = Color.White;
            this.m_ReturnBtn.Location = new Point(6, 4);
            this.m_ReturnBtn.Name = "m_ReturnBtn";
            this.m_ReturnBtn.Size = new Size(110, 24);
            this.m_ReturnBtn.TabStop = false;
            this.m_ReturnBtn.Text = "Return to CDL";
            this.m_ReturnBtn.UseVisualStyleBackColor = false;
            this.m_ReturnBtn.Click += new EventHandler(this.m_ReturnBtn_Click);
            // 
            // m_ParamNameLabel
            // 
            this.m_ParamNameLabel.ForeColor = Color.White;
            this.m_ParamNameLabel.Location = new Point(130, 8);
            this.m_ParamNameLabel.Name = "m_ParamNameLabel";
            this.m_ParamNameLabel.Size = new Size(110, 18);
            // 
            // m_ParamValueLabel
            // 
            this.m_ParamValueLabel.ForeColor = Color.White;
            this.m_ParamValueLabel.Location = new Point(250, 8);
            this.m_ParamValueLabel.Name = "m_ParamValueLabel";
            this.m_ParamValueLabel.Size = new Size(90, 18);
            // 
            // m_CurvePanel
            // 
            this.m_CurvePanel.Dock = DockStyle.Fill;
            this.m_CurvePanel.Name = "m_CurvePanel";
            this.m_CurvePanel.Paint += new PaintEventHandler(this.m_CurvePanel_Paint);
            this.m_CurvePanel.MouseDown += new MouseEventHandler(this.m_CurvePanel_MouseDown);
            this.m_CurvePanel.MouseMove += new MouseEventHandler(this.m_CurvePanel_MouseMove);
            this.m_CurvePanel.MouseUp += new MouseEventHandler(this.m_CurvePanel_MouseUp);
            this.m_CurvePanel.Resize += new EventHandler(this.m_CurvePanel_Resize);
            // 
            // m_SaturationSlider
            // 
            this.m_SaturationSlider.Location = new Point(50, 120);
            this.m_SaturationSlider.Name = "m_SaturationSlider";
            this.m_SaturationSlider.Size = new Size(371, 100);
            this.m_SaturationSlider.Visible = false;
            this.m_SaturationSlider.SaturationSliderScrollEvent += new SaturationSliderScrollEventHandler(this.m_SaturationSlider_SaturationSliderScrollEvent);
            // 
            // CDLEditPanel
            // 
            this.BackColor = Color.FromArgb(83, 86, 90);
            this.Controls.Add(this.m_SaturationSlider);
            this.Controls.Add(this.m_CurvePanel);
            this.Controls.Add(this.m_ToolPanel);
            this.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.Name = "CDLEditPanel";
            this.Size = new Size(480, 360);
            this.m_ToolPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
