/*
 * Frames a table editor panel and its detail view with four border panels and a toolbar. The
 * toolbar holds undo, redo, restore, four channel buttons and a network send panel. One handle,
 * assigned through DllCfePtr, is handed to the child controls and passed to CfeWrapper to read the
 * current table, group and draw-zone state. The host calls MLUTEditorXPanelUIControlCenter with
 * the changed items: the send panel is updated first, the editor panel reacts next, and
 * SetUIComponentStatus then copies undo, redo and restore validity from the edit panel's
 * controller onto the buttons and into three events for the host. Button visibility comes
 * separately from events raised by the preview and edit panels, and toolbar clicks are forwarded
 * back to the edit panel.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Drawing;


using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.MLUTEditorX.Properties;


namespace Sony.CamEditorX.GUI.MLUTEditorX
{
    /// <summary>
    /// Docked panel that frames the multilayer table editor and its detail view and owns the
    /// toolbar: undo, redo, restore, the four channel buttons and the network send panel. It keeps
    /// those buttons in step with the edit panel's state and forwards that state to the host
    /// window.
    /// </summary>
    public class MLUTEditorXPanel : CamEditorPanel
    {
        private string m_GraphViewStr = string.Empty;
        private string m_ParameterEditStr = string.Empty;
        private string m_CustomEditStr = string.Empty;
        private string m_CEFName = string.Empty;
        private string m_FileName = string.Empty;
        private string m_MLUTGroupName = string.Empty;
        private string m_CurveName = string.Empty;

        /// <summary>
        /// Handed to every CfeWrapper call in this panel; it stays IntPtr.Zero until DllCfePtr is
        /// assigned, so calls made before that receive a zero handle.
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;
        /// <summary>
        /// Created in InitializeComponent under components and attached to the four channel buttons
        /// and to the undo, redo and restore buttons.
        /// </summary>
        private ToolTip m_ToolTip;

        /// <summary>
        /// Win32 caret functions; each returns true on success.
        /// </summary>
        [DllImport("user32", EntryPoint = "HideCaret")]
        internal static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32", EntryPoint = "ShowCaret")]
        internal static extern bool ShowCaret(IntPtr hWnd);

        public string CFEFileName
        {
            get { return m_CEFName; }
            set { m_CEFName = value; }
        }
        
        /// <summary>
        /// Read-only: callers get the send panel created in InitializeComponent and cannot replace
        /// it.
        /// </summary>
        public Sony.CamEditorX.GUI.MLNetWorkComp.MLSendPanelX MLNetworkSend
        {
            get { return m_NetworkSendPanel; }
        }

        /// <summary>
        /// Only stored and returned; NetworkUIControlCenter sets the send panel's group name from
        /// CfeWrapper, not from this property.
        /// </summary>
        public string MLUTGroupName
        {
            get
            {
                return m_MLUTGroupName;
            }
            set
            {
                m_MLUTGroupName = value;
            }
        }

        /// <summary>
        /// The setter only swaps the reference. The control added to m_DetailInforClientPanel stays
        /// there, but later DllCfePtr assignments go to the new object.
        /// </summary>
        public Sony.CamEditorX.GUI.MLInfo.MLInfo MLUTInfo
        {
            get
            {
                return m_MLUTDetailInfor;
            }
            set
            {
                m_MLUTDetailInfor = value;
            }
        }

        /// <summary>
        /// DllCfe指针
        /// </summary>
        public IntPtr DllCfePtr
        {
            get
            {
                return m_DllCfePtr;
            }
            // Setting the pointer also pushes it to the detail view, the send panel and the editor
            // panel, so all four always share one native handle. The three children are created in
            // InitializeComponent, so this setter can only run after the constructor has finished.
            set
            {
                m_DllCfePtr = value;

                m_MLUTDetailInfor.DllCfePtr = value;
                m_NetworkSendPanel.DllCfePtr = value;
                m_MLUTEditorPanelX.DllCfePtr = value;
            }
        }

        /// <summary>
        /// Undo, Redo, Restore, SetUIComponentStatus, the UI control center and the channel clicks
        /// all read m_MLUTEditorPanelX, so they act on whichever panel was last assigned here.
        /// </summary>
        public Sony.CamEditorX.GUI.MLUTEditor.MLUTEditorPanelX MLUTEditorPanelX
        {
            get
            {
                return m_MLUTEditorPanelX;
            }
            set
            {
                m_MLUTEditorPanelX = value;
            }
        }

        /// <summary>
        /// 供外部表单使用
        /// </summary>
        public delegate void ChangeUndoStatusEventHandler(bool validFlag);
        /// <summary>
        /// Raised by SetUIComponentStatus with the undo flag from the edit panel's controller, on
        /// every call that finds an editor panel.
        /// </summary>
        public event ChangeUndoStatusEventHandler ChangeUndoStatusEvent;

        public delegate void ChangeRedoStatusEventHandler(bool validFlag);
        /// <summary>
        /// Raised by SetUIComponentStatus with the redo flag, right after the undo event.
        /// </summary>
        public event ChangeRedoStatusEventHandler ChangeRedoStatusEvent;

        /// <summary>
        /// 供外部表单使用
        /// </summary>
        public delegate void ChangeRestoreStatusEventHandler(bool validFlag);

        /// <summary>
        /// Raised last of the three, with the restore flag read from the same controller.
        /// </summary>
        public event ChangeRestoreStatusEventHandler ChangeRestoreStatusEvent;

        public MLUTEditorXPanel()
        {
            // Together these styles make the control paint only in WM_PAINT, draw everything
            // itself and render through a back buffer, which avoids flicker while resizing.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Must come before the event wiring below, which reads MLUTEditorPanelX and its two
            // child panels created here.
            InitializeComponent();

            // AutomaticDelay also derives the other delays: with 200 ms a tooltip appears after
            // 200 ms, stays for 2000 ms and reshows after 40 ms.
            m_ToolTip.AutomaticDelay = 200;

            // Both the preview panel and the edit panel drive the same toolbar handler, so
            // whichever of them raised its event last decides channel and undo/redo/restore
            // visibility. Dispose removes both handlers again, so this pair and the pair there
            // must stay matched.
            MLUTEditorPanelX.CDLPreviewPanel.UpdateToolBarBtnStateEvent += new Sony.CamEditorX.GUI.MLUTEditor.UpdateToolBarBtnStateEventHandler(UpdateToolbarBtnMethod);
            MLUTEditorPanelX.CDLEditPanel.UpdateToolBarBtnStateEvent += new Sony.CamEditorX.GUI.MLUTEditor.UpdateToolBarBtnStateEventHandler(UpdateToolbarBtnMethod);
        }

        private void MLUTEditorXPanel_SizeChanged(object sender, System.EventArgs e)
        {
            // The toolbar height is pinned to 29 and the send panel is 24 high, so it is centred
            // at Top = (29 - 24) / 2 = 2. The label is centred the same way from its own height,
            // and the send panel stays flush with the toolbar's right edge.
            m_MLUTEditorToolBar.Height = 29;
            // Example: a toolbar 600 wide with the send panel at its fixed width of 359 gives Left
            // = 600 - 359 = 241.
            m_NetworkSendPanel.Left = m_MLUTEditorToolBar.Width - m_NetworkSendPanel.Width;
            m_NetworkSendPanel.Top = (m_MLUTEditorToolBar.Height - m_NetworkSendPanel.Height) / 2;
            m_MLUTEditorLabel.Top = (m_MLUTEditorToolBar.Height - m_MLUTEditorLabel.Height) / 2;
        }

        /// <summary>
        /// bVisible shows or hides the channel buttons together with undo, redo and restore.
        /// bEnable only affects the four channel buttons; the enabled state of undo, redo and
        /// restore is left as it is.
        /// </summary>
        private void UpdateToolbarBtnMethod(bool bVisible, bool bEnable)
        {
            // Visibility is set before the enabled state. A hidden button still receives the new
            // enabled state, so it is correct when shown again.
            m_RBtn.Visible = bVisible;
            m_GBtn.Visible = bVisible;
            m_BBtn.Visible = bVisible;
            m_MasterBtn.Visible = bVisible;

            // BtnEnabled is assigned only when it actually changes. Every button is then repainted
            // at the end, whether or not anything changed.
            if (m_RBtn.BtnEnabled != bEnable)
            {
                m_RBtn.BtnEnabled = bEnable;
            }
            if (m_GBtn.BtnEnabled != bEnable)
            {
                m_GBtn.BtnEnabled = bEnable;
            }
            if (m_BBtn.BtnEnabled != bEnable)
            {
                m_BBtn.BtnEnabled = bEnable;
            }
            if (m_MasterBtn.BtnEnabled != bEnable)
            {
                m_MasterBtn.BtnEnabled = bEnable;
            }

            // The history buttons share the channel buttons' visibility, so every toolbar control
            // except the send panel and the label is shown or hidden together.
            m_UndoButton.Visible = bVisible;
            m_RedoButton.Visible = bVisible;
            m_RestoreButton.Visible = bVisible;

            // Refresh invalidates and repaints at once, so the new visible and enabled states show
            // without waiting for the next paint message.
            m_RBtn.Refresh();
            m_GBtn.Refresh();
            m_BBtn.Refresh();
            m_MasterBtn.Refresh();
            m_RestoreButton.Refresh();
            m_UndoButton.Refresh();
            m_RedoButton.Refresh();
        }

        /// <summary>
        /// 处理Undo按钮
        /// </summary>
        private void m_UndoButton_Click(object sender, System.EventArgs e)
        {
            // Routes the click through the public Undo so the toolbar and outside callers share
            // one path.
            Undo();
        }

        public void Undo()
        {
            // Undo, Redo and Restore each act only when the edit panel reports the action as
            // valid. A click on a button that is shown as enabled but is out of date therefore
            // does nothing.
            if (m_MLUTEditorPanelX != null)
            {
                // Validity is read from the edit panel here, whereas SetUIComponentStatus reads
                // its flags from the edit panel's Controller.
                if (m_MLUTEditorPanelX.CDLEditPanel.IsUndoValid)
                {
                    m_MLUTEditorPanelX.CDLEditPanel.UndoAction();
                }
            }
        }


        /// <summary>
        /// 处理Redo按钮
        /// </summary>
        private void m_RedoButton_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the undo click, using IsRedoValid and RedoAction.
            Redo();
        }


        public void Redo()
        {
            if (m_MLUTEditorPanelX != null)
            {
                if (m_MLUTEditorPanelX.CDLEditPanel.IsRedoValid)
                {
                    m_MLUTEditorPanelX.CDLEditPanel.RedoAction();
                }
            }
        }


        /// <summary>
        /// 处理Restore按钮
        /// </summary>
        private void m_RestoreButton_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the undo click, using IsRestoreValid and RestoreAction.
            Restore();
        }


        public void Restore()
        {
            if (m_MLUTEditorPanelX != null)
            {
                if (m_MLUTEditorPanelX.CDLEditPanel.IsRestoreValid)
                {
                    m_MLUTEditorPanelX.CDLEditPanel.RestoreAction();
                }
            }
        }

        /// <summary>
        /// Only sets the flag: unlike SetUIComponentStatus, no Refresh follows and no event goes to
        /// the host.
        /// </summary>
        public void ChangeUndoBtnStatus(bool undoStatus)
        {
            m_UndoButton.BtnEnabled = undoStatus;
        }

        /// <summary>
        /// Redo counterpart of ChangeUndoBtnStatus, with the same lack of repaint and event.
        /// </summary>
        public void ChangeRedoBtnStatus(bool redoStatus)
        {
            m_RedoButton.BtnEnabled = redoStatus;
        }

        /// <summary>
        /// Restore counterpart of ChangeUndoBtnStatus.
        /// </summary>
        public void ChangeRestoreStatus(bool validFlag)
        {
            m_RestoreButton.BtnEnabled = validFlag;
        }


        /**********************************************************************
        *including "Undo", "Redo", "Restore" button and networksend panel
        ***********************************************************************/
        private void m_MLUTEditorToolBar_SizeChanged(object sender, System.EventArgs e)
        {
            // Every toolbar resize resets all seven buttons to 24 x 24, whatever size the resource
            // file gave them.
            this.m_UndoButton.Size = new Size(24, 24);
            this.m_RedoButton.Size = new Size(24, 24);
            this.m_RestoreButton.Size = new Size(24, 24);

            this.m_MasterBtn.Size = new Size(24, 24);
            this.m_RBtn.Size = new Size(24, 24);
            this.m_GBtn.Size = new Size(24, 24);
            this.m_BBtn.Size = new Size(24, 24);

            // This fixed size supplies the 359 width and 24 height that
            // MLUTEditorXPanel_SizeChanged uses to right-align and centre the send panel.
            this.m_NetworkSendPanel.Size = new Size(359, 24);
        }
        /**************************All Method as below*************************/

        /// <summary>
        /// 设置各按钮状态
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void SetUIComponentStatus()
        {
            // Without an editor panel nothing is updated and none of the three events is raised.
            if (m_MLUTEditorPanelX != null)
            {
                // The three flags are read from the edit panel's controller. They are then applied
                // to the local buttons first and passed to the host window afterwards, so the
                // panel and the host see the same values.
                bool undoStatus = m_MLUTEditorPanelX.CDLEditPanel.Controller.IsUndoValid;
                bool redoStatus = m_MLUTEditorPanelX.CDLEditPanel.Controller.IsRedoValid;
                bool restoreStatus = m_MLUTEditorPanelX.CDLEditPanel.Controller.IsRestoreValid;
                //设置Undo、Redo、Restore按钮
                this.m_UndoButton.BtnEnabled = undoStatus;
                m_UndoButton.Refresh();
                this.m_RedoButton.BtnEnabled = redoStatus;
                m_RedoButton.Refresh();
                this.m_RestoreButton.BtnEnabled = restoreStatus;
                m_RestoreButton.Refresh();
                //向外部表单提供各按钮的状态信息
                if (ChangeUndoStatusEvent != null)
                {
                    // These events are raised only when a subscriber exists. The host receives the
                    // state on every call to this method, not only when the state changes.
                    ChangeUndoStatusEvent(undoStatus);
                }

                if (ChangeRedoStatusEvent != null)
                {
                    ChangeRedoStatusEvent(redoStatus);
                }

                if (ChangeRestoreStatusEvent != null)
                {
                    ChangeRestoreStatusEvent(restoreStatus);
                }

                // All four channel buttons are released before the current table's sub-state is
                // read, so at most one channel button ends up held. A sub-state outside the listed
                // cases falls to default and leaves every channel button released.
                IntPtr dllCfePtr = this.DllCfePtr;

                //先设置成不可用
                m_RBtn.Holded = false;
                m_GBtn.Holded = false;
                m_BBtn.Holded = false;
                m_MasterBtn.Holded = false;

                // Name and sub-state are fetched again on each call through the handle, so the
                // held button follows the current table.
                string curMLUTName = CfeWrapper.GetCurrentMLUTName_Method(dllCfePtr);
                // Example: a sub-state of CDL_POWER_G matches the green case, so m_GBtn is enabled
                // if needed and held while the other three stay released.
                CDLParaType curCDLParaType = CfeWrapper.GetCDLSubStateByName_Method(dllCfePtr, curMLUTName);

                // Each colour groups four parameter kinds (tone map, gamma adjust, limiter,
                // gain/offset) onto one button. The held button is enabled first if needed,
                // because UpdateToolbarBtnMethod may have disabled all four channel buttons.
                switch(curCDLParaType)
                {
                    //tm off
                    default:
                        {
                            break;
                        }
                    //tm red
                    case CDLParaType.CDL_SLOP_R:
                    case CDLParaType.CDL_POWER_R:
                    case CDLParaType.CDL_LIFT_R:
                    case CDLParaType.CDL_OFFSET_R:
                    {
                        //设置各按钮中红通道
                        if (!m_RBtn.BtnEnabled)
                        {
                            m_RBtn.BtnEnabled = true;
                        }
                        // Set after BtnEnabled, so the held button is not left disabled.
                        m_RBtn.Holded = true;

                        break;
                    }
                    //tm green
                    case CDLParaType.CDL_SLOP_G:
                    case CDLParaType.CDL_POWER_G:
                    case CDLParaType.CDL_LIFT_G:
                    case CDLParaType.CDL_OFFSET_G:
                    {
                        //设置各按钮中绿通道
                        if (!m_GBtn.BtnEnabled)
                        {
                            m_GBtn.BtnEnabled = true;
                        }
                        m_GBtn.Holded = true;

                        break;
                    }
                    //tm blue
                    case CDLParaType.CDL_SLOP_B:
                    case CDLParaType.CDL_POWER_B:
                    case CDLParaType.CDL_LIFT_B:
                    case CDLParaType.CDL_OFFSET_B:
                    {
                        //设置各按钮中蓝通道
                        if (!m_BBtn.BtnEnabled)
                        {
                            m_BBtn.BtnEnabled = true;
                        }
                        m_BBtn.Holded = true;

                        break;
                    }
                    //tm all
                    case CDLParaType.CDL_SLOP_M:
                    case CDLParaType.CDL_POWER_M:
                    case CDLParaType.CDL_LIFT_M:
                    case CDLParaType.CDL_OFFSET_M:
                    {
                        //设置各按钮中master通道
                        if (!m_MasterBtn.BtnEnabled)
                        {
                            m_MasterBtn.BtnEnabled = true;
                        }
                        m_MasterBtn.Holded = true;

                        break;
                    }
                }
            }
        }


        private void SetPreviewModeUI()
        {
        }


        /// <summary>
        /// Order matters here. The network send state is updated first, then the editor panel
        /// handles the changes, and the button states are read last so they reflect the edits just
        /// applied. A null table throws here, while NetworkUIControlCenter on its own silently
        /// ignores null.
        /// </summary>
        public void MLUTEditorXPanelUIControlCenter(Hashtable changedItemsTable)
        {
            if (changedItemsTable == null)
            {
                throw new ArgumentNullException("changedItemsTable is null");
            }

            #region 网络发送的变化处理
            this.NetworkUIControlCenter(changedItemsTable);
            #endregion


            // m_MLUTEditorPanelX must already be set, as this call is not guarded for null.
            m_MLUTEditorPanelX.MLUTEditorPanelXUIControlCenter(changedItemsTable);

            this.SetUIComponentStatus();
        }

        /// <summary>
        /// The draw-zone style picks one of three cases, and only the last one looks at the
        /// contents of the changed items.
        /// </summary>
        public void NetworkUIControlCenter(Hashtable changedItemsTable)
        {
            if (changedItemsTable != null)
            {
                //获取MLUT模型显示区域状态
                MLUTVectorStyle curModelDrawZoneStyle = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(this.m_DllCfePtr);

                //单画状态
                if ((int)MLUTVectorStyle.VECTORMLUTGROUPSELECTED == (int)curModelDrawZoneStyle)
                {
                    // The group name is fetched once and reused for the selection lookup and for
                    // the send panel below.
                    string groupName = CfeWrapper.GetCurrentMLUTGroupName_Method(this.m_DllCfePtr);
                    // An empty name means no current group; the else branch then disables group
                    // sending and clears the shown file name.
                    if (string.Empty != groupName)
                    {
                        // The selection comes back as an ArrayList whose entries are enumerated as
                        // strings.
                        ArrayList selectedMLUTName = CfeWrapper.GetSelectedMLUTNameInUserMLUT_Method(this.m_DllCfePtr, groupName);

                        // Starts true, so an empty list or one with only empty names counts as
                        // nothing chosen; for example {"", "A"} clears it at the second entry and
                        // the loop stops.
                        bool hasNoChoose = true;

                        foreach (string mlutName in selectedMLUTName)
                        {
                            //获得当前选中的ML
                            if (string.Empty != mlutName)
                            {
                                hasNoChoose = false;
                                break;
                            }
                        }

                        if (hasNoChoose)
                        {
                            m_NetworkSendPanel.CanSendGroup = false;
                            m_NetworkSendPanel.SetSendFileName(string.Empty);
                        }
                        else
                        {
                            // Something is selected: group sending is allowed and the shown file
                            // name is left unchanged.
                            m_NetworkSendPanel.CanSendGroup = true;
                        }
                    }
                    else
                    {
                        m_NetworkSendPanel.CanSendGroup = false;
                        m_NetworkSendPanel.SetSendFileName(string.Empty);
                    }
                    // The group name is copied to the send panel in both branches, including when
                    // it is empty.
                    m_NetworkSendPanel.GroupName = groupName;
                }
                    //组画状态
                else if ((int)MLUTVectorStyle.VECTOR_USER_GROUP == (int)curModelDrawZoneStyle)
                {
                    // Group-draw mode never allows group sending and clears the file name using
                    // the native handle overload.
                    m_NetworkSendPanel.CanSendGroup = false;
                    m_NetworkSendPanel.SetSendFileName(this.m_DllCfePtr, string.Empty);
                }
                    //系统画状态
                else
                {
                    //显示当前发送的ML
                    m_NetworkSendPanel.CanSendGroup = false;

                    // In this case the send panel shows the current table's name, whatever the
                    // changed items hold.
                    string mlutName = CfeWrapper.GetCurrentMLUTName_Method(this.m_DllCfePtr);
                    m_NetworkSendPanel.SetSendFileName(mlutName);

                    //当前选中的系统ML调整后，自动发送
                    if (changedItemsTable.Contains((int)ChangedResult.CAMLOGIC_MLUT_CURVE_PARAM_CHANGED))
                    {
                        // Contains matches only a boxed int key equal to the enum's value, since
                        // an int and an enum value never compare equal in a Hashtable; the key has
                        // to be stored as int.
                        m_NetworkSendPanel.AutoSendMLUTToCamera();
                    }
                }
            }
        }

        private void m_BBtn_Click(object sender, System.EventArgs e)
        {
            // Each channel click forwards the matching key action to the edit panel and then gives
            // focus back to the editor panel, so later key presses reach the editor.
            if (m_MLUTEditorPanelX.CDLEditPanel != null)
            {
                m_MLUTEditorPanelX.CDLEditPanel.B_KeyDownAction();
                m_MLUTEditorPanelX.Focus();
            }
        }

        private void m_GBtn_Click(object sender, System.EventArgs e)
        {
            // Only the edit panel is checked for null; m_MLUTEditorPanelX itself must already
            // exist.
            if (m_MLUTEditorPanelX.CDLEditPanel != null)
            {
                m_MLUTEditorPanelX.CDLEditPanel.G_KeyDownAction();
                m_MLUTEditorPanelX.Focus();
            }
        }

        private void m_MasterBtn_Click(object sender, System.EventArgs e)
        {
            if (m_MLUTEditorPanelX.CDLEditPanel != null)
            {
                m_MLUTEditorPanelX.CDLEditPanel.M_KeyDownAction();
                m_MLUTEditorPanelX.Focus();
            }
        }

        private void m_RBtn_Click(object sender, System.EventArgs e)
        {
            if (m_MLUTEditorPanelX.CDLEditPanel != null)
            {
                m_MLUTEditorPanelX.CDLEditPanel.R_KeyDownAction();
                m_MLUTEditorPanelX.Focus();
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Its SizeChanged handler fixes the button and send panel sizes, while
        /// MLUTEditorXPanel_SizeChanged positions the send panel and label within it.
        /// </summary>
        private Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar m_MLUTEditorToolBar;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel m_TopBoundPanel;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel m_LeftBoundPanel;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel m_RightBoundPanel;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel m_BottomBoundPanel;
        private Sony.CamEditorX.GUI.MLNetWorkComp.MLSendPanelX m_NetworkSendPanel;
        private System.Windows.Forms.Panel m_ClientPanel;
        private System.Windows.Forms.Panel m_DetailInforClientPanel;
        private System.Windows.Forms.Panel m_GammaEditorClientPanel;
        private System.Windows.Forms.Label m_MLUTEditorLabel;
        /// <summary>
        /// Undo, redo and restore start disabled in InitializeComponent and are enabled only
        /// through SetUIComponentStatus or the three Change methods.
        /// </summary>
        private UndoButton.UndoBtn m_UndoButton;
        private RedoButton.RedoBtn m_RedoButton;
        private FukkiButton.FukkiBtn m_RestoreButton;
        private Sony.CamEditorX.GUI.MLInfo.MLInfo m_MLUTDetailInfor;
        private Sony.CamEditorX.GUI.MLUTEditor.MLUTEditorPanelX m_MLUTEditorPanelX;

        /// <summary>
        /// The channel buttons start enabled and released; UpdateToolbarBtnMethod and
        /// SetUIComponentStatus change both later.
        /// </summary>
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ChannelMBtn m_MasterBtn;
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ChannelRBtn m_RBtn;
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ChannelGBtn m_GBtn;
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ChannelBBtn m_BBtn;
        /// <summary>
        /// Owns m_ToolTip and is disposed in Dispose only when disposing is true.
        /// </summary>
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Disposing the container also disposes the components registered in it,
                    // including the tooltip.
                    components.Dispose();
                }
            }
            // The tooltip and the background image are released even when disposing is false. Both
            // handler removals below depend on MLUTEditorPanelX and its two child panels still
            // existing at this point.
            if (m_ToolTip != null)
            {
                m_ToolTip.Dispose();
                // Cleared so a repeated Dispose call skips the tooltip.
                m_ToolTip = null;
            }

            if (BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                // Cleared for the same reason, and so the panel no longer refers to the disposed
                // image.
                this.BackgroundImage = null;
            }

            // Removing a newly created delegate works because delegates compare equal by target
            // and method. The handler added in the constructor is therefore the one removed here.
            MLUTEditorPanelX.CDLPreviewPanel.UpdateToolBarBtnStateEvent -= new Sony.CamEditorX.GUI.MLUTEditor.UpdateToolBarBtnStateEventHandler(UpdateToolbarBtnMethod);
            MLUTEditorPanelX.CDLEditPanel.UpdateToolBarBtnStateEvent -= new Sony.CamEditorX.GUI.MLUTEditor.UpdateToolBarBtnStateEventHandler(UpdateToolbarBtnMethod);
            // base.Dispose also disposes child controls, so it must come after the handler
            // removals that reach into the editor panel's children.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: four bound panels, the toolbar and a client panel that holds
        /// the editor panel and the detail view, each inside its own sub-panel. Positions, sizes
        /// and texts mostly come from the resource file through ApplyResources. Layout is suspended
        /// while children are added and resumed with false, so no layout pass is forced here. The
        /// click handlers and both SizeChanged handlers are attached here as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLUTEditorXPanel));
            this.m_TopBoundPanel = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_LeftBoundPanel = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_RightBoundPanel = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_BottomBoundPanel = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_ClientPanel = new System.Windows.Forms.Panel();
            this.m_GammaEditorClientPanel = new System.Windows.Forms.Panel();
            this.m_MLUTEditorPanelX = new Sony.CamEditorX.GUI.MLUTEditor.MLUTEditorPanelX();
            this.m_DetailInforClientPanel = new System.Windows.Forms.Panel();
            this.m_MLUTDetailInfor = new Sony.CamEditorX.GUI.MLInfo.MLInfo();
            this.m_MLUTEditorToolBar = new Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar();
            this.m_BBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ChannelBBtn();
            this.m_GBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ChannelGBtn();
            this.m_RBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ChannelRBtn();
            this.m_MasterBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ChannelMBtn();
            this.m_NetworkSendPanel = new Sony.CamEditorX.GUI.MLNetWorkComp.MLSendPanelX();
            this.m_RestoreButton = new FukkiButton.FukkiBtn();
            this.m_RedoButton = new RedoButton.RedoBtn();
            this.m_UndoButton = new UndoButton.UndoBtn();
            this.m_MLUTEditorLabel = new System.Windows.Forms.Label();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ClientPanel.SuspendLayout();
            this.m_GammaEditorClientPanel.SuspendLayout();
            this.m_DetailInforClientPanel.SuspendLayout();
            this.m_MLUTEditorToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TopBoundPanel
            // 
            resources.ApplyResources(this.m_TopBoundPanel, "m_TopBoundPanel");
            this.m_TopBoundPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Top;
            this.m_TopBoundPanel.Name = "m_TopBoundPanel";
            this.m_TopBoundPanel.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_LeftBoundPanel
            // 
            this.m_LeftBoundPanel.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            resources.ApplyResources(this.m_LeftBoundPanel, "m_LeftBoundPanel");
            this.m_LeftBoundPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Left;
            this.m_LeftBoundPanel.Name = "m_LeftBoundPanel";
            this.m_LeftBoundPanel.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_RightBoundPanel
            // 
            this.m_RightBoundPanel.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            resources.ApplyResources(this.m_RightBoundPanel, "m_RightBoundPanel");
            this.m_RightBoundPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Right;
            this.m_RightBoundPanel.Name = "m_RightBoundPanel";
            this.m_RightBoundPanel.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_BottomBoundPanel
            // 
            this.m_BottomBoundPanel.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            resources.ApplyResources(this.m_BottomBoundPanel, "m_BottomBoundPanel");
            this.m_BottomBoundPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Bottom;
            this.m_BottomBoundPanel.Name = "m_BottomBoundPanel";
            this.m_BottomBoundPanel.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_ClientPanel
            // 
            this.m_ClientPanel.Controls.Add(this.m_GammaEditorClientPanel);
            this.m_ClientPanel.Controls.Add(this.m_DetailInforClientPanel);
            resources.ApplyResources(this.m_ClientPanel, "m_ClientPanel");
            this.m_ClientPanel.Name = "m_ClientPanel";
            // 
            // m_GammaEditorClientPanel
            // 
            this.m_GammaEditorClientPanel.BackColor = System.Drawing.Color.FromArgb(83, 86, 90);
            this.m_GammaEditorClientPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_GammaEditorClientPanel.Controls.Add(this.m_MLUTEditorPanelX);
            resources.ApplyResources(this.m_GammaEditorClientPanel, "m_GammaEditorClientPanel");
            this.m_GammaEditorClientPanel.Name = "m_GammaEditorClientPanel";
            // 
            // m_MLUTEditorPanelX
            // 
            this.m_MLUTEditorPanelX.BackColor = System.Drawing.Color.FromArgb(83, 86, 90);
            resources.ApplyResources(this.m_MLUTEditorPanelX, "m_MLUTEditorPanelX");
            this.m_MLUTEditorPanelX.Name = "m_MLUTEditorPanelX";
            // 
            // m_DetailInforClientPanel
            // 
            this.m_DetailInforClientPanel.BackColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.m_DetailInforClientPanel.Controls.Add(this.m_MLUTDetailInfor);
            resources.ApplyResources(this.m_DetailInforClientPanel, "m_DetailInforClientPanel");
            this.m_DetailInforClientPanel.Name = "m_DetailInforClientPanel";
            // 
            // m_MLUTDetailInfor
            // 
            resources.ApplyResources(this.m_MLUTDetailInfor, "m_MLUTDetailInfor");
            this.m_MLUTDetailInfor.Name = "m_MLUTDetailInfor";
            // 
            // m_MLUTEditorToolBar
            // 
            this.m_MLUTEditorToolBar.BackgroundImage = Resources.ToolBarBack;
            resources.ApplyResources(this.m_MLUTEditorToolBar, "m_MLUTEditorToolBar");
            this.m_MLUTEditorToolBar.Controls.Add(this.m_BBtn);
            this.m_MLUTEditorToolBar.Controls.Add(this.m_GBtn);
            this.m_MLUTEditorToolBar.Controls.Add(this.m_RBtn);
            this.m_MLUTEditorToolBar.Controls.Add(this.m_MasterBtn);
            this.m_MLUTEditorToolBar.Controls.Add(this.m_NetworkSendPanel);
            this.m_MLUTEditorToolBar.Controls.Add(this.m_RestoreButton);
            this.m_MLUTEditorToolBar.Controls.Add(this.m_RedoButton);
            this.m_MLUTEditorToolBar.Controls.Add(this.m_UndoButton);
            this.m_MLUTEditorToolBar.Controls.Add(this.m_MLUTEditorLabel);
            this.m_MLUTEditorToolBar.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.ToolBar;
            this.m_MLUTEditorToolBar.Name = "m_MLUTEditorToolBar";
            this.m_MLUTEditorToolBar.SizeChanged += new System.EventHandler(this.m_MLUTEditorToolBar_SizeChanged);
            // 
            // m_BBtn
            // 
            resources.ApplyResources(this.m_BBtn, "m_BBtn");
            this.m_BBtn.BtnEnabled = true;
            this.m_BBtn.ButtonEnable = true;
            this.m_BBtn.FlatAppearance.BorderSize = 0;
            this.m_BBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_BBtn.Holded = false;
            this.m_BBtn.Name = "m_BBtn";
            this.m_ToolTip.SetToolTip(this.m_BBtn, resources.GetString("m_BBtn.ToolTip"));
            this.m_BBtn.UseVisualStyleBackColor = true;
            this.m_BBtn.Click += new System.EventHandler(this.m_BBtn_Click);
            // 
            // m_GBtn
            // 
            resources.ApplyResources(this.m_GBtn, "m_GBtn");
            this.m_GBtn.BtnEnabled = true;
            this.m_GBtn.ButtonEnable = true;
            this.m_GBtn.FlatAppearance.BorderSize = 0;
            this.m_GBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_GBtn.Holded = false;
            this.m_GBtn.Name = "m_GBtn";
            this.m_ToolTip.SetToolTip(this.m_GBtn, resources.GetString("m_GBtn.ToolTip"));
            this.m_GBtn.UseVisualStyleBackColor = true;
            this.m_GBtn.Click += new System.EventHandler(this.m_GBtn_Click);
            // 
            // m_RBtn
            // 
            resources.ApplyResources(this.m_RBtn, "m_RBtn");
            this.m_RBtn.BtnEnabled = true;
            this.m_RBtn.ButtonEnable = true;
            this.m_RBtn.FlatAppearance.BorderSize = 0;
            this.m_RBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_RBtn.Holded = false;
            this.m_RBtn.Name = "m_RBtn";
            this.m_ToolTip.SetToolTip(this.m_RBtn, resources.GetString("m_RBtn.ToolTip"));
            this.m_RBtn.UseVisualStyleBackColor = true;
            this.m_RBtn.Click += new System.EventHandler(this.m_RBtn_Click);
            // 
            // m_MasterBtn
            // 
            resources.ApplyResources(this.m_MasterBtn, "m_MasterBtn");
            this.m_MasterBtn.BtnEnabled = true;
            this.m_MasterBtn.ButtonEnable = true;
            this.m_MasterBtn.FlatAppearance.BorderSize = 0;
            this.m_MasterBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_MasterBtn.Holded = false;
            this.m_MasterBtn.Name = "m_MasterBtn";
            this.m_ToolTip.SetToolTip(this.m_MasterBtn, resources.GetString("m_MasterBtn.ToolTip"));
            this.m_MasterBtn.UseVisualStyleBackColor = true;
            this.m_MasterBtn.Click += new System.EventHandler(this.m_MasterBtn_Click);
            // 
            // m_NetworkSendPanel
            // 
            this.m_NetworkSendPanel.BackColor = System.Drawing.Color.FromArgb(85, 88, 90);
            resources.ApplyResources(this.m_NetworkSendPanel, "m_NetworkSendPanel");
            this.m_NetworkSendPanel.CanSendGroup = false;
            this.m_NetworkSendPanel.GroupName = "";
            this.m_NetworkSendPanel.Name = "m_NetworkSendPanel";
            this.m_NetworkSendPanel.TabStop = false;
            // 
            // m_RestoreButton
            // 
            resources.ApplyResources(this.m_RestoreButton, "m_RestoreButton");
            this.m_RestoreButton.BtnEnabled = false;
            this.m_RestoreButton.ButtonEnable = false;
            this.m_RestoreButton.FlatAppearance.BorderSize = 0;
            this.m_RestoreButton.Name = "m_RestoreButton";
            this.m_RestoreButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_RestoreButton, resources.GetString("m_RestoreButton.ToolTip"));
            this.m_RestoreButton.UseVisualStyleBackColor = true;
            this.m_RestoreButton.Click += new System.EventHandler(this.m_RestoreButton_Click);
            // 
            // m_RedoButton
            // 
            resources.ApplyResources(this.m_RedoButton, "m_RedoButton");
            this.m_RedoButton.BtnEnabled = false;
            this.m_RedoButton.ButtonEnable = false;
            this.m_RedoButton.FlatAppearance.BorderSize = 0;
            this.m_RedoButton.Name = "m_RedoButton";
            this.m_RedoButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_RedoButton, resources.GetString("m_RedoButton.ToolTip"));
            this.m_RedoButton.UseVisualStyleBackColor = true;
            this.m_RedoButton.Click += new System.EventHandler(this.m_RedoButton_Click);
            // 
            // m_UndoButton
            // 
            resources.ApplyResources(this.m_UndoButton, "m_UndoButton");
            this.m_UndoButton.BtnEnabled = false;
            this.m_UndoButton.ButtonEnable = false;
            this.m_UndoButton.FlatAppearance.BorderSize = 0;
            this.m_UndoButton.Name = "m_UndoButton";
            this.m_UndoButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_UndoButton, resources.GetString("m_UndoButton.ToolTip"));
            this.m_UndoButton.UseVisualStyleBackColor = true;
            this.m_UndoButton.Click += new System.EventHandler(this.m_UndoButton_Click);
            // 
            // m_MLUTEditorLabel
            // 
            resources.ApplyResources(this.m_MLUTEditorLabel, "m_MLUTEditorLabel");
            this.m_MLUTEditorLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_MLUTEditorLabel.ForeColor = System.Drawing.Color.White;
            this.m_MLUTEditorLabel.Name = "m_MLUTEditorLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.Controls.Add(this.m_ClientPanel);
            this.Controls.Add(this.m_BottomBoundPanel);
            this.Controls.Add(this.m_RightBoundPanel);
            this.Controls.Add(this.m_LeftBoundPanel);
            this.Controls.Add(this.m_TopBoundPanel);
            this.Controls.Add(this.m_MLUTEditorToolBar);
            this.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.Name = "MLUTEditorXPanel";
            this.SizeChanged += new System.EventHandler(this.MLUTEditorXPanel_SizeChanged);
            this.m_ClientPanel.ResumeLayout(false);
            this.m_GammaEditorClientPanel.ResumeLayout(false);
            this.m_DetailInforClientPanel.ResumeLayout(false);
            this.m_MLUTEditorToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
