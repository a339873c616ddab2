/*
 * The MDI window of one engine document. Its state centres on the handle m_DllCfePtr, where zero
 * means no document. The user-gamma and monitor-LUT workspace panels are each created on first
 * show and bound to the FormManagerX; SwitchMode then shows one, hides the other, and shows or
 * hides the menu items of that mode. Each workspace reports its undo, redo and restore
 * availability into separate flags, and ShowEditStates shows only those of the current mode. The
 * three pane checks of the View menu are loaded from the engine's per-mode view state on every
 * switch and written back by ShowPanes. Closing asks to save, then releases the bindings that were
 * made, closes the engine document and disposes the manager.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Command;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources;

namespace Sony.CamEditorX.GUI.CFEFormX
{
    /// <summary>
    /// The MDI document window of one CE2 document: it opens the document in the engine, holds the
    /// user-gamma and the monitor-LUT workspaces (the second made when first shown), binds them
    /// through its FormManagerX, and owns the document menus that merge into the frame's menu.
    /// </summary>
    public class CFEFormX : Form, IHotKeyClient
    {
        #region Fields

        /// <summary>
        /// Created in the shared constructor with this window as ParentForm, used by every file,
        /// print and graph action, and disposed at the end of FormClosed.
        /// </summary>
        private FormManagerX m_Manager;
        private HotKeyManager m_HotKeyManager;
        /// <summary>
        /// Zero means no document (see IsEmpty). FormClosed sets it back to zero after closing the
        /// engine document, so IsEmpty and IsModified then report an empty window.
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;
        private string m_FilePath = string.Empty;
        private string m_CFEName = string.Empty;
        private string m_FileName = string.Empty;
        private string m_CurrentSelectedGammaItem = string.Empty;
        private bool m_NewCreated;
        private bool m_OldCFEFlag;
        /// <summary>
        /// Starts true, so closing asks to save unless a caller clears it through SaveFlag.
        /// </summary>
        private bool m_SaveFlag = true;
        /// <summary>
        /// True only while RunPrint runs a print, preview or page-setup call; its finally block
        /// clears it again.
        /// </summary>
        private bool m_IsPrintClick;
        /// <summary>
        /// Starts true. The path constructor ends in ShowUserGammaPanel, which confirms it through
        /// SwitchMode(true).
        /// </summary>
        private bool m_UserGammaEditMode = true;
        /// <summary>
        /// Normal is the linear scale. ShowPanes stores it in the document's view state as a bool
        /// (true for Normal).
        /// </summary>
        private Status m_ScaleStatus = Status.Normal;
        private HideMainFormMenuEventHandler m_HideMainFormMenuHandler;

        /// <summary>
        /// Null until the workspace is first shown; the LoadFinished properties and FormClosed test
        /// this.
        /// </summary>
        private UserGammaEditorPanel m_UGEditorPanel;
        private MonitorLUTEditorPanel m_MLEditorPanel;

        private CamEditorToolBar m_TabBar;
        private UserGammaTabBtn m_UserGammaTab;
        private MonitorLUTTabBtn m_MonitorLUTTab;

        /// <summary>
        /// Kept hidden and set as MainMenuStrip, so its File, Edit and View menus appear only as
        /// merged into the frame's menu.
        /// </summary>
        private MenuStrip m_MenuStrip;
        private ToolStripMenuItem m_FileMenu;
        private ToolStripMenuItem m_SaveMenu;
        private ToolStripMenuItem m_SaveAsMenu;
        private ToolStripMenuItem m_ExportMenu;
        private ToolStripMenuItem m_ExportGroupMenu;
        private ToolStripMenuItem m_ExportMLGroupMenu;
        private ToolStripMenuItem m_PageSetupMenu;
        private ToolStripMenuItem m_PrintPreviewMenu;
        private ToolStripMenuItem m_PrintMenu;
        private ToolStripMenuItem m_CloseMenu;
        private ToolStripMenuItem m_EditMenu;
        private ToolStripMenuItem m_UndoMenu;
        private ToolStripMenuItem m_RedoMenu;
        private ToolStripMenuItem m_RestoreMenu;
        private ToolStripMenuItem m_AutoAddMenu;
        private ToolStripMenuItem m_DeleteMenu;
        private ToolStripMenuItem m_MoveCurveMenu;
        private ToolStripMenuItem m_CDLParaMenu;
        private ToolStripMenuItem m_ViewMenu;
        private ToolStripMenuItem m_DataListMenu;
        private ToolStripMenuItem m_DrawZoneMenu;
        private ToolStripMenuItem m_DetailInfoMenu;
        private ToolStripMenuItem m_ZoomManagerMenu;
        private ToolStripMenuItem m_ScaleLinearMenu;
        private ToolStripMenuItem m_ScaleLogMenu;
        private ToolStripMenuItem m_ZoomInMenu;
        private ToolStripMenuItem m_ZoomOutMenu;
        private ToolStripMenuItem m_ArrowMenu;

        /// <summary>
        /// Undo, redo and restore states of the two workspaces; the Edit menu shows those of the
        /// current mode.
        /// </summary>
        private bool m_UndoValid, m_RedoValid, m_RestoreValid;
        /// <summary>
        /// The monitor-LUT flags are kept while the user-gamma mode shows, so switching back shows
        /// the right Edit states without asking the workspace again.
        /// </summary>
        private bool m_MLUndoValid, m_MLRedoValid, m_MLRestoreValid;

        #endregion

        #region Events

        /// <summary>
        /// Raised when the document switches between user-gamma and monitor-LUT mode.
        /// </summary>
        public event SwithUGMLEditModeEventHandler SwithUGMLEditModeEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// A window with no document.
        /// </summary>
        public CFEFormX()
        {
            // Both constructors pass through here, so the manager and the hot-key manager exist
            // even in a window with no document.
            this.m_Manager = new FormManagerX();
            this.m_Manager.ParentForm = this;
            this.m_HotKeyManager = new HotKeyManager(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the document (a .ce2, or a .cfe converted to a new one) and shows its user-gamma
        /// workspace; a file the engine refuses throws, and no window is made.
        /// </summary>
        /// <param name="filePath">the document's path.</param>
        public CFEFormX(string filePath)
            : this()
        {
            this.m_FilePath = filePath;
            // CFEName starts equal to the path, as FilePath does; the setters can change them
            // separately later.
            this.m_CFEName = filePath;
            this.Text = Path.GetFileName(filePath);
            // This must run before ShowUserGammaPanel, which builds the workspace with whatever
            // m_DllCfePtr holds once this call returns.
            this.m_Manager.OpenCFEFile(filePath);
            // Creates the user-gamma workspace and calls SwitchMode(true), which also loads the
            // pane checks from the engine's view state.
            this.ShowUserGammaPanel();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The document's services: save, print, export.
        /// </summary>
        public FormManagerX Manager
        {
            get { return this.m_Manager; }
        }

        /// <summary>
        /// The engine's handle of the document.
        /// </summary>
        public IntPtr DllCfePtr
        {
            get { return this.m_DllCfePtr; }
            set { this.m_DllCfePtr = value; }
        }

        /// <summary>
        /// The document's full path.
        /// </summary>
        public string FilePath
        {
            get { return this.m_FilePath; }
            set { this.m_FilePath = value; }
        }

        /// <summary>
        /// The name the window manager finds the document by (its path).
        /// </summary>
        public string CFEName
        {
            get { return this.m_CFEName; }
            set { this.m_CFEName = value; }
        }

        /// <summary>
        /// The gamma data chosen in the list, which the Export menu exports.
        /// </summary>
        public string FileName
        {
            set { this.m_FileName = value; }
        }

        /// <summary>
        /// The gamma data selected in the user gamma's slots.
        /// </summary>
        public string CurrentSelectedGammaItem
        {
            set { this.m_CurrentSelectedGammaItem = value; }
        }

        /// <summary>
        /// An untitled document, made by File &gt; New or converted from a .cfe.
        /// </summary>
        public bool NewCreated
        {
            get { return this.m_NewCreated; }
            set { this.m_NewCreated = value; }
        }

        /// <summary>
        /// The document came from an old .cfe file.
        /// </summary>
        public bool OldCFEFlag
        {
            get { return this.m_OldCFEFlag; }
            set { this.m_OldCFEFlag = value; }
        }

        /// <summary>
        /// False when the window closes without asking to save its changes.
        /// </summary>
        public bool SaveFlag
        {
            set { this.m_SaveFlag = value; }
        }

        /// <summary>
        /// The engine holds changes not yet saved.
        /// </summary>
        public bool IsModified
        {
            // IsEmpty is tested first, so GetChangeFlag is never called with a zero handle. With a
            // handle, any nonzero change flag counts as modified.
            get { return !this.IsEmpty && 0 != CfeWrapper.GetChangeFlag(this.m_DllCfePtr); }
        }

        /// <summary>
        /// No document is open in the window.
        /// </summary>
        public bool IsEmpty
        {
            get { return IntPtr.Zero == this.m_DllCfePtr; }
        }

        /// <summary>
        /// A print, print preview or page setup of this window is running.
        /// </summary>
        public bool IsPrintClick
        {
            get { return this.m_IsPrintClick; }
        }

        /// <summary>
        /// The user-gamma workspace is shown (else the monitor-LUT one).
        /// </summary>
        public bool UserGammaEditMode
        {
            get { return this.m_UserGammaEditMode; }
        }

        /// <summary>
        /// The user-gamma workspace is made and bound.
        /// </summary>
        public bool UGEditPanelLoadFinished
        {
            // This class never sets the panel back to null, so once true it stays true. FormClosed
            // uses it to release only the bindings that were made.
            get { return null != this.m_UGEditorPanel; }
        }

        /// <summary>
        /// The monitor-LUT workspace is made and bound.
        /// </summary>
        public bool MLEditPanelLoadFinished
        {
            // Same rule as UGEditPanelLoadFinished, for the monitor-LUT workspace that exists only
            // after its tab was first clicked.
            get { return null != this.m_MLEditorPanel; }
        }

        /// <summary>
        /// The user-gamma workspace.
        /// </summary>
        public UserGammaEditorPanel UGEditorPanel
        {
            get { return this.m_UGEditorPanel; }
        }

        /// <summary>
        /// The monitor-LUT workspace.
        /// </summary>
        public MonitorLUTEditorPanel MLEditorPanel
        {
            get { return this.m_MLEditorPanel; }
        }

        /// <summary>
        /// The graph shows a curve, so it can be sent to the camera.
        /// </summary>
        public bool IsDraw
        {
            get
            {
                // The engine reports what the graph holds. VectorEmpty and ForFxCop both count as
                // nothing to send; every other style counts as a drawn curve.
                CurvesVectorStyle style = CfeWrapper.GetDrawZoneStatus_Method(this.m_DllCfePtr);
                return CurvesVectorStyle.VectorEmpty != style && CurvesVectorStyle.ForFxCop != style;
            }
        }

        /// <summary>
        /// The MLUT graph shows an MLUT or a group, so it can be sent to the camera.
        /// </summary>
        public bool CanSendUnderMLUTMode
        {
            get
            {
                // Same test as IsDraw, against the MLUT graph's status and its two empty styles.
                MLUTVectorStyle style = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(this.m_DllCfePtr);
                return MLUTVectorStyle.VECTOREMPTY != style && MLUTVectorStyle.ForFxCop != style;
            }
        }

        /// <summary>
        /// Linear or log scale of the graph.
        /// </summary>
        public Status ScaleStatus
        {
            get { return this.m_ScaleStatus; }
        }

        /// <summary>
        /// Closes the frame's open menus before a dialog of this window shows.
        /// </summary>
        public HideMainFormMenuEventHandler HideMainFormMenuHandler
        {
            get { return this.m_HideMainFormMenuHandler; }
            set { this.m_HideMainFormMenuHandler = value; }
        }

        /// <summary>
        /// A gamma data is chosen to export.
        /// </summary>
        public bool CanExportFile
        {
            // No backing field: the state lives only in the menu item. SwitchMode changes only
            // Visible, so the Enabled value survives a mode switch.
            set { this.m_ExportMenu.Enabled = value; }
        }

        /// <summary>
        /// The selected user gamma can go to a memory stick.
        /// </summary>
        public bool CanExportGroup
        {
            set { this.m_ExportGroupMenu.Enabled = value; }
        }

        /// <summary>
        /// The selected MLUT group can go to a memory stick.
        /// </summary>
        public bool CanExportMLGroup
        {
            set { this.m_ExportMLGroupMenu.Enabled = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The hot keys the frame registers for document windows.
        /// </summary>
        public static HotKeyCollection HotKeys()
        {
            // A new collection on each call, so callers can change it without affecting other
            // windows.
            HotKeyCollection hotKeys = new HotKeyCollection();
            // Thirteen keys are registered. ProcessHotKey acts on seven of them (Ctrl+S, Z, Y, P
            // and the four zoom keys); this window takes no action for the rest.
            foreach (HotKeyType hotKey in new HotKeyType[] { HotKeyType.CTRL_S, HotKeyType.CTRL_O, HotKeyType.CTRL_N,
                HotKeyType.CTRL_Z, HotKeyType.CTRL_Y, HotKeyType.CTRL_P, HotKeyType.CTRL_In, HotKeyType.CTRL_SIn,
                HotKeyType.CTRL_Out, HotKeyType.CTRL_SOut, HotKeyType.ALT_F4, HotKeyType.ALT_W, HotKeyType.NONE_F5 })
            {
                hotKeys.Add(hotKey);
            }
            return hotKeys;
        }

        /// <summary>
        /// Hands a hot key of the frame to this window's clients.
        /// </summary>
        public void Dispatch(HotKeyType hotKey)
        {
            // The hot-key manager was created with this window as its argument in the shared
            // constructor.
            this.m_HotKeyManager.Dispatch(hotKey);
        }

        /// <summary>
        /// The document's action for a hot key.
        /// </summary>
        public void ProcessHotKey(HotKeyType hotKey)
        {
            // Hot keys reuse the menu click handlers with a null sender. None of those handlers
            // reads its sender, and each one checks the mode and validity itself.
            switch (hotKey)
            {
                case HotKeyType.CTRL_S:
                    // Saves straight through the manager; the bool that Save returns is not used
                    // here.
                    this.m_Manager.Save();
                    break;
                case HotKeyType.CTRL_Z:
                    this.m_UndoMenu_Click(null, EventArgs.Empty);
                    break;
                case HotKeyType.CTRL_Y:
                    this.m_RedoMenu_Click(null, EventArgs.Empty);
                    break;
                case HotKeyType.CTRL_P:
                    this.m_PrintMenu_Click(null, EventArgs.Empty);
                    break;
                case HotKeyType.CTRL_In:
                // Both zoom-in keys map to one action. The handler returns early unless the
                // user-gamma mode shows and Zoom In is enabled, so a hot key cannot bypass a
                // disabled item.
                case HotKeyType.CTRL_SIn:
                    this.m_ZoomInMenu_Click(null, EventArgs.Empty);
                    break;
                case HotKeyType.CTRL_Out:
                case HotKeyType.CTRL_SOut:
                    this.m_ZoomOutMenu_Click(null, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Closes the document menus' drop-downs.
        /// </summary>
        public void MenuHideDropDown()
        {
            // Only the three document menus are closed; the frame's own menus are not touched
            // here.
            this.m_FileMenu.HideDropDown();
            this.m_EditMenu.HideDropDown();
            this.m_ViewMenu.HideDropDown();
        }

        /// <summary>
        /// Broadcast from the engine: the menus follow the document's state.
        /// </summary>
        public void CFEFormXUIControlCenter(Hashtable changedItems)
        {
            // The changed items are not read. Save and Save As depend only on whether a document
            // handle is held.
            this.m_SaveMenu.Enabled = !this.IsEmpty;
            this.m_SaveAsMenu.Enabled = !this.IsEmpty;
        }

        #region Menu states the workspaces report

        /// <summary>
        /// Each of the six Change…Status methods for undo, redo and restore stores its flag and
        /// lets ShowEditStates pick the current mode's flag. For example, an ML undo flag of true
        /// arriving while the user-gamma mode shows leaves Undo following m_UndoValid.
        /// </summary>
        public void ChangeUndoMenuStatus(bool validFlag)
        {
            this.m_UndoValid = validFlag;
            this.ShowEditStates();
        }

        public void ChangeRedoMenuStatus(bool validFlag)
        {
            this.m_RedoValid = validFlag;
            this.ShowEditStates();
        }

        public void ChangeRestoreMenuStatus(bool validFlag)
        {
            this.m_RestoreValid = validFlag;
            this.ShowEditStates();
        }

        public void ChangeMLUndoMenuStatus(bool validFlag)
        {
            this.m_MLUndoValid = validFlag;
            this.ShowEditStates();
        }

        public void ChangeMLRedoMenuStatus(bool validFlag)
        {
            this.m_MLRedoValid = validFlag;
            this.ShowEditStates();
        }

        public void ChangeMLRestoreMenuStatus(bool validFlag)
        {
            this.m_MLRestoreValid = validFlag;
            this.ShowEditStates();
        }

        /// <summary>
        /// These setters write straight to the menu item and do not depend on the mode; SwitchMode
        /// hides these items in monitor-LUT mode.
        /// </summary>
        public void ChangeAutoAddMenuStatus(bool validFlag)
        {
            this.m_AutoAddMenu.Enabled = validFlag;
        }

        public void ChangeDeleteMenuStatus(bool validFlag)
        {
            this.m_DeleteMenu.Enabled = validFlag;
        }

        /// <summary>
        /// Checked shows that the move-curve tool is held; Enabled shows whether it can be used.
        /// </summary>
        public void ChangeMoveCurveMenuStatus(bool validFlag, bool isHolded)
        {
            this.m_MoveCurveMenu.Enabled = validFlag;
            this.m_MoveCurveMenu.Checked = isHolded;
        }

        public void ChangeZoomInMenuStatus(bool validFlag, bool isHolded)
        {
            this.m_ZoomInMenu.Enabled = validFlag;
            this.m_ZoomInMenu.Checked = isHolded;
        }

        public void ChangeZoomOutMenuStatus(bool validFlag, bool isHolded)
        {
            this.m_ZoomOutMenu.Enabled = validFlag;
            this.m_ZoomOutMenu.Checked = isHolded;
        }

        /// <summary>
        /// This method sets the Arrow item, not a zoom item.
        /// </summary>
        public void ChangeZoomMenuStatus(bool validFlag, bool isHolded)
        {
            this.m_ArrowMenu.Enabled = validFlag;
            this.m_ArrowMenu.Checked = isHolded;
        }

        public void ChangeZoomManagerMenuCheckedStatus(bool isChecked)
        {
            this.m_ZoomManagerMenu.Checked = isChecked;
        }

        /// <summary>
        /// The zoom manager's open flag kept in the document: the overlay shows only when open.
        /// </summary>
        public void SetZoomManagerState(int openFlag)
        {
            // Any nonzero flag means open: 0 leaves the item unchecked and the overlay closed,
            // while 1 or any other value checks it and opens the overlay. This uses the user-gamma
            // workspace directly.
            this.m_ZoomManagerMenu.Checked = (0 != openFlag);
            this.m_UGEditorPanel.OpenZoomManager(0 != openFlag);
        }

        /// <summary>
        /// The graph's data area changed: the zoom manager follows.
        /// </summary>
        public void ResetDataArea(PointF dataArea)
        {
            this.m_UGEditorPanel.ResetDataArea(dataArea);
        }

        /// <summary>
        /// Switches the graph and the zoom manager to the linear scale.
        /// </summary>
        public void ScaleLinearMenu_Click()
        {
            // The graph, the preview and the zoom manager switch first; the status and the two
            // checks follow. The scale reaches the document's view state only on the next
            // ShowPanes call.
            this.m_Manager.GDDrawControl.SwitchToNormalModel();
            this.m_UGEditorPanel.PreviewForm.SwitchToNormalModel();
            this.m_UGEditorPanel.RefreshZoomManager(true);
            this.m_ScaleStatus = Status.Normal;
            this.m_ScaleLinearMenu.Checked = true;
            this.m_ScaleLogMenu.Checked = false;
        }

        /// <summary>
        /// Whether the current curve allows the log scale.
        /// </summary>
        public void ResetScaleLogMenuStatus(bool isEnabled)
        {
            // Only Enabled changes. The current scale and its checks stay as they are.
            this.m_ScaleLogMenu.Enabled = isEnabled;
        }

        /// <summary>
        /// A user gamma was made: the group export follows the current user gamma.
        /// </summary>
        public void UpdateDevTestToolState()
        {
            // A null or empty current user-gamma name disables the group export; any other name
            // enables it.
            this.m_ExportGroupMenu.Enabled = !string.IsNullOrEmpty(CfeWrapper.GetCurUserGammaName_Method(this.m_DllCfePtr));
        }

        /// <summary>
        /// The CDL parameter that the mouse edits now, shown in the Edit menu.
        /// </summary>
        public void UpdateCDLEditMenuState(CDLParaType paramType)
        {
            // CDL_NONE and CDL_OFF both mean that no parameter is being edited.
            bool editing = CDLParaType.CDL_NONE != paramType && CDLParaType.CDL_OFF != paramType;
            // For a member named CDL_ plus a suffix, Substring(4) drops the four-character prefix,
            // so the item reads "CDL: " followed by the suffix.
            this.m_CDLParaMenu.Text = editing ? "CDL: " + paramType.ToString().Substring(4) : "CDL: -";
        }

        /// <summary>
        /// Shows the undo, redo and restore states of the current mode.
        /// </summary>
        private void ShowEditStates()
        {
            // Mode picks the flag set. For example, in monitor-LUT mode with m_UndoValid true and
            // m_MLUndoValid false, Undo is disabled.
            this.m_UndoMenu.Enabled = this.m_UserGammaEditMode ? this.m_UndoValid : this.m_MLUndoValid;
            this.m_RedoMenu.Enabled = this.m_UserGammaEditMode ? this.m_RedoValid : this.m_MLRedoValid;
            this.m_RestoreMenu.Enabled = this.m_UserGammaEditMode ? this.m_RestoreValid : this.m_MLRestoreValid;
        }

        #endregion

        #region Workspaces

        /// <summary>
        /// Shows the user-gamma workspace, making and binding it the first time.
        /// </summary>
        private void ShowUserGammaPanel()
        {
            // The first call creates and binds the workspace; later calls only switch the mode.
            if (null == this.m_UGEditorPanel)
            {
                // The handle is passed both to the constructor and through the DllCfePtr property.
                this.m_UGEditorPanel = new UserGammaEditorPanel(this.m_DllCfePtr);
                this.m_UGEditorPanel.Dock = DockStyle.Fill;
                this.m_UGEditorPanel.DllCfePtr = this.m_DllCfePtr;
                this.Controls.Add(this.m_UGEditorPanel);
                this.m_UGEditorPanel.BringToFront();
                // The binding is made once, on creation, and released in FormClosed only if this
                // branch ran.
                this.m_Manager.BindingGDRelationships(this.m_UGEditorPanel.GDFiler, this.m_UGEditorPanel.GammaEditorXPanel, this.m_UGEditorPanel.NetworkPanel);
            }
            // Runs after creation because SwitchMode, through ShowPanes, calls the user-gamma
            // panel's methods.
            this.SwitchMode(true);
        }

        /// <summary>
        /// Shows the monitor-LUT workspace, making and binding it the first time.
        /// </summary>
        private void ShowMonitorLUTPanel()
        {
            if (null == this.m_MLEditorPanel)
            {
                // Unlike the user-gamma panel, this one gets the handle only through its DllCfePtr
                // property.
                this.m_MLEditorPanel = new MonitorLUTEditorPanel();
                this.m_MLEditorPanel.Dock = DockStyle.Fill;
                this.m_MLEditorPanel.DllCfePtr = this.m_DllCfePtr;
                this.Controls.Add(this.m_MLEditorPanel);
                this.m_MLEditorPanel.BringToFront();
                this.m_Manager.BindingMLRelationships(this.m_MLEditorPanel.MLFiler, this.m_MLEditorPanel.MLUTEditorXPanel, this.m_MLEditorPanel.MLNetworkPanel);
            }
            // The only call that sets monitor-LUT mode, and it comes after creation, so
            // m_MLEditorPanel is never null in that mode.
            this.SwitchMode(false);
        }

        /// <summary>
        /// Shows one workspace and hides the other, with the menus that belong to it.
        /// </summary>
        private void SwitchMode(bool userGammaEdit)
        {
            // Set first because ShowEditStates and ShowViewState read the mode flag.
            this.m_UserGammaEditMode = userGammaEdit;
            // Either workspace may not exist yet; the other one is created only when its tab is
            // first clicked.
            if (null != this.m_UGEditorPanel)
            {
                this.m_UGEditorPanel.Visible = userGammaEdit;
            }
            if (null != this.m_MLEditorPanel)
            {
                this.m_MLEditorPanel.Visible = !userGammaEdit;
            }
            this.m_UserGammaTab.Holded = userGammaEdit;
            this.m_MonitorLUTTab.Holded = !userGammaEdit;
            // Eleven user-gamma items are hidden in monitor-LUT mode, and the two ML-only items
            // are hidden in user-gamma mode. Only Visible changes, so their Enabled states are
            // kept.
            foreach (ToolStripItem item in new ToolStripItem[] { this.m_ExportMenu, this.m_ExportGroupMenu, this.m_AutoAddMenu,
                this.m_DeleteMenu, this.m_MoveCurveMenu, this.m_ZoomManagerMenu, this.m_ScaleLinearMenu, this.m_ScaleLogMenu,
                this.m_ZoomInMenu, this.m_ZoomOutMenu, this.m_ArrowMenu })
            {
                item.Visible = userGammaEdit;
            }
            this.m_ExportMLGroupMenu.Visible = !userGammaEdit;
            this.m_CDLParaMenu.Visible = !userGammaEdit;
            // Edit states first, then the pane checks and panes of the new mode.
            this.ShowEditStates();
            this.ShowViewState();
            // Null when no handler is subscribed. Handlers receive true for the user-gamma mode.
            if (null != this.SwithUGMLEditModeEvent)
            {
                this.SwithUGMLEditModeEvent(userGammaEdit);
            }
        }

        /// <summary>
        /// Checks the pane items as the document's view state keeps them.
        /// </summary>
        private void ShowViewState()
        {
            // The three pane items are shared by both modes, so their checks are reloaded from the
            // engine's view state of the current mode at each switch.
            if (this.m_UserGammaEditMode)
            {
                CFEViewPropertyStruct view = CfeWrapper.GetCfeViewState_Method(this.m_DllCfePtr);
                this.m_DataListMenu.Checked = view.IsDataListOn;
                this.m_DrawZoneMenu.Checked = view.IsGraphOn;
                this.m_DetailInfoMenu.Checked = view.IsGammaControlOn;
            }
            else
            {
                CFEMLViewPropertyStruct view = CfeWrapper.GetCfeMLViewState_Method(this.m_DllCfePtr);
                this.m_DataListMenu.Checked = view.IsMLFilerVisible;
                this.m_DrawZoneMenu.Checked = view.IsGraphAreaVisible;
                this.m_DetailInfoMenu.Checked = view.IsNetworkPanelVisible;
            }
            // ShowPanes applies the checks to the workspace and writes them straight back to the
            // engine.
            this.ShowPanes();
        }

        /// <summary>
        /// Shows the panes the View menu checks and keeps the choice in the document.
        /// </summary>
        private void ShowPanes()
        {
            // The three checks are read once; each ShowHide call receives all three, so every pane
            // can lay itself out against the others.
            bool list = this.m_DataListMenu.Checked, graph = this.m_DrawZoneMenu.Checked, detail = this.m_DetailInfoMenu.Checked;
            if (this.m_UserGammaEditMode)
            {
                this.m_UGEditorPanel.ShowHideCfeInfo(graph, list, detail);
                this.m_UGEditorPanel.ShowHideDrawZone(graph, list, detail);
                this.m_UGEditorPanel.ShowHideDetailInfo(graph, list, detail);
                // Besides the three pane flags, the stored state holds the scale: true when the
                // linear (Normal) scale is current.
                CfeWrapper.SetCfeViewState_Method(this.m_DllCfePtr, new CFEViewPropertyStruct(detail, list, graph, Status.Normal == this.m_ScaleStatus));
            }
            else
            {
                // The ML view state holds only the three pane flags and is passed whole to each
                // ShowHide call and to the engine.
                CFEMLViewPropertyStruct view = new CFEMLViewPropertyStruct(detail, list, graph);
                this.m_MLEditorPanel.ShowHideCfeInfo(view);
                this.m_MLEditorPanel.ShowHideDrawZone(view);
                this.m_MLEditorPanel.ShowHideDetailInfo(view);
                CfeWrapper.SetCfeMLViewState_Method(this.m_DllCfePtr, view);
            }
        }

        #endregion

        #region Event handlers

        private void m_UserGammaTab_Click(object sender, EventArgs e)
        {
            this.ShowUserGammaPanel();
        }

        private void m_MonitorLUTTab_Click(object sender, EventArgs e)
        {
            this.ShowMonitorLUTPanel();
        }

        private void m_SaveMenu_Click(object sender, EventArgs e)
        {
            this.m_Manager.Save();
        }

        private void m_SaveAsMenu_Click(object sender, EventArgs e)
        {
            this.m_Manager.SaveAs();
        }

        private void m_ExportItem_Click(object sender, EventArgs e)
        {
            // The Tag is one of the eight codes set in InitializeComponent; a tag with no matching
            // case does nothing.
            switch ((string)((ToolStripItem)sender).Tag)
            {
                case "GDD": this.m_Manager.ExportToGdd(); break;
                case "CSV": this.m_Manager.ExportToCsv(); break;
                case "LUT": this.m_Manager.ExportToLut(); break;
                case "XRGB": this.m_Manager.XRGBCsv(); break;
                case "IGDD": this.m_Manager.InverseGdd(); break;
                case "ICSV": this.m_Manager.InverseCsv(); break;
                case "ILUT": this.m_Manager.InverseLut(); break;
                case "IXRGB": this.m_Manager.InverseXRGBCSV(); break;
            }
        }

        private void m_ExportGroupMenu_Click(object sender, EventArgs e)
        {
            this.m_UGEditorPanel.GDFiler.ExportGroupToMS();
        }

        private void m_ExportMLGroupMenu_Click(object sender, EventArgs e)
        {
            this.m_MLEditorPanel.MLFiler.ExportGroupToMS();
        }

        private void m_PrintMenu_Click(object sender, EventArgs e)
        {
            this.RunPrint(this.m_Manager.Print);
        }

        private void m_PrintPreviewMenu_Click(object sender, EventArgs e)
        {
            this.RunPrint(this.m_Manager.PrintPreview);
        }

        private void m_PageSetupMenu_Click(object sender, EventArgs e)
        {
            this.RunPrint(this.m_Manager.PrintSetup);
        }

        /// <summary>
        /// Runs a print dialog of the manager; the frame ignores New and Open meanwhile.
        /// </summary>
        private void RunPrint(MethodInvoker print)
        {
            // The handler is optional; when set, it closes the frame's open menus before the
            // dialog shows.
            if (null != this.m_HideMainFormMenuHandler)
            {
                this.m_HideMainFormMenuHandler();
            }
            // IsPrintClick is true only for the duration of the dialog call.
            this.m_IsPrintClick = true;
            try
            {
                print();
            }
            finally
            {
                // Runs even when the print call throws, so IsPrintClick cannot stay true.
                this.m_IsPrintClick = false;
            }
        }

        private void m_CloseMenu_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where the save question is asked.
            this.Close();
        }

        private void m_UndoMenu_Click(object sender, EventArgs e)
        {
            // In monitor-LUT mode the workspace's own Undo runs without a validity check here. In
            // user-gamma mode the graph is first set to the arrow tool, and only when undo is
            // valid.
            if (!this.m_UserGammaEditMode)
            {
                this.m_MLEditorPanel.MLUTEditorXPanel.Undo();
            }
            else if (this.m_Manager.GDDrawControl.IsUndoValid)
            {
                this.m_Manager.GDDrawControl.ArrowAction();
                this.m_Manager.GDDrawControl.UndoAction();
            }
        }

        private void m_RedoMenu_Click(object sender, EventArgs e)
        {
            // Same pattern as undo: the MLUT panel's Redo runs unchecked, while the graph checks
            // IsRedoValid first.
            if (!this.m_UserGammaEditMode)
            {
                this.m_MLEditorPanel.MLUTEditorXPanel.Redo();
            }
            else if (this.m_Manager.GDDrawControl.IsRedoValid)
            {
                this.m_Manager.GDDrawControl.ArrowAction();
                this.m_Manager.GDDrawControl.RedoAction();
            }
        }

        private void m_RestoreMenu_Click(object sender, EventArgs e)
        {
            // Same pattern: the MLUT panel's Restore, or the graph's RestoreAction after the arrow
            // tool, only when restore is valid.
            if (!this.m_UserGammaEditMode)
            {
                this.m_MLEditorPanel.MLUTEditorXPanel.Restore();
            }
            else if (this.m_Manager.GDDrawControl.IsRestoreValid)
            {
                this.m_Manager.GDDrawControl.ArrowAction();
                this.m_Manager.GDDrawControl.RestoreAction();
            }
        }

        private void m_AutoAddMenu_Click(object sender, EventArgs e)
        {
            this.m_Manager.GDDrawControl.AutoSelectPoints();
        }

        private void m_DeleteMenu_Click(object sender, EventArgs e)
        {
            this.m_Manager.GDDrawControl.DeleteAllPoint();
        }

        private void m_MoveCurveMenu_Click(object sender, EventArgs e)
        {
            this.m_UGEditorPanel.GammaEditorXPanel.m_MoveCurveBtn_Click();
        }

        private void m_PaneMenu_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Checked = !((ToolStripMenuItem)sender).Checked;
            // The sender is one of the three pane items, already toggled; ShowPanes applies the
            // new set and stores it in the document.
            this.ShowPanes();
        }

        private void m_ZoomManagerMenu_Click(object sender, EventArgs e)
        {
            // The toggle opens or closes the overlay and passes the same flag to
            // SaveZoomManagerLocation.
            this.m_ZoomManagerMenu.Checked = !this.m_ZoomManagerMenu.Checked;
            this.m_UGEditorPanel.OpenZoomManager(this.m_ZoomManagerMenu.Checked);
            this.m_UGEditorPanel.SaveZoomManagerLocation(this.m_ZoomManagerMenu.Checked);
        }

        private void m_ScaleLinearMenu_Click(object sender, EventArgs e)
        {
            this.ScaleLinearMenu_Click();
        }

        private void m_ScaleLogMenu_Click(object sender, EventArgs e)
        {
            // Mirror of ScaleLinearMenu_Click: graph, preview and zoom manager switch first, then
            // status Log and the checks. The document's view state keeps it on the next ShowPanes
            // call.
            this.m_Manager.GDDrawControl.SwitchToLogModel();
            this.m_UGEditorPanel.PreviewForm.SwitchToLogModel();
            this.m_UGEditorPanel.RefreshZoomManager(true);
            this.m_ScaleStatus = Status.Log;
            this.m_ScaleLinearMenu.Checked = false;
            this.m_ScaleLogMenu.Checked = true;
        }

        private void m_ZoomInMenu_Click(object sender, EventArgs e)
        {
            // Also reached from the Ctrl+ hot keys, hence the mode and Enabled checks.
            if (this.m_UserGammaEditMode && this.m_ZoomInMenu.Enabled)
            {
                this.m_Manager.GDDrawControl.ZoomIn();
            }
        }

        private void m_ZoomOutMenu_Click(object sender, EventArgs e)
        {
            if (this.m_UserGammaEditMode && this.m_ZoomOutMenu.Enabled)
            {
                this.m_Manager.GDDrawControl.ZoomOut();
            }
        }

        private void m_ArrowMenu_Click(object sender, EventArgs e)
        {
            this.m_Manager.GDDrawControl.ArrowAction();
        }

        /// <summary>
        /// Asks to save changes before the window closes; Cancel keeps it open.
        /// </summary>
        private void CFEFormX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // There is no question when SaveFlag is false or the engine reports no changes.
            if (this.m_SaveFlag && this.IsModified)
            {
                DialogResult result = Sony.CamEditor.GUI.UIStudio.MessageBox.Show(
                    Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("SaveChanges"),
                    this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the window open. Yes saves, and a Save that returns false also
                // keeps the window open. No closes it without saving.
                if (DialogResult.Cancel == result || (DialogResult.Yes == result && !this.m_Manager.Save()))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Unbinds the workspaces and closes the document in the engine.
        /// </summary>
        private void CFEFormX_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Release order: bindings of the workspaces that were made, then the engine document,
            // then the manager itself.
            if (this.UGEditPanelLoadFinished)
            {
                this.m_Manager.ReleaseGDRelationships();
            }
            if (this.MLEditPanelLoadFinished)
            {
                this.m_Manager.ReleaseMLRelationships();
            }
            if (!this.IsEmpty)
            {
                CfeWrapper.CloseCfeFile_Method(this.m_DllCfePtr);
                // Zeroed right after closing so that IsEmpty is true and no later call passes the
                // closed handle.
                this.m_DllCfePtr = IntPtr.Zero;
            }
            this.m_Manager.Dispose();
        }

        #endregion

        #region Layout

        /// <summary>
        /// The mode tabs and the document menus.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TabBar = new CamEditorToolBar();
            this.m_UserGammaTab = new UserGammaTabBtn();
            this.m_MonitorLUTTab = new MonitorLUTTabBtn();
            this.m_TabBar.Dock = DockStyle.Top;
            this.m_TabBar.Height = 28;
            this.m_UserGammaTab.Location = new Point(8, 2);
            this.m_MonitorLUTTab.Location = new Point(8 + this.m_UserGammaTab.Width + 4, 2);
            this.m_UserGammaTab.Click += new EventHandler(this.m_UserGammaTab_Click);
            this.m_MonitorLUTTab.Click += new EventHandler(this.m_MonitorLUTTab_Click);
            this.m_TabBar.Controls.Add(this.m_UserGammaTab);
            this.m_TabBar.Controls.Add(this.m_MonitorLUTTab);

            this.m_SaveMenu = Item("&Save", Keys.None, this.m_SaveMenu_Click, 1);
            this.m_SaveAsMenu = Item("Save &As...", Keys.None, this.m_SaveAsMenu_Click, 2);
            this.m_ExportMenu = Item("&Export", Keys.None, null, 4);
            foreach (string[] export in new string[][] { new[] { "GDD", "GDD File..." }, new[] { "CSV", "CSV File..." },
                new[] { "LUT", "LUT File..." }, new[] { "XRGB", "Extended RGB CSV File..." }, new[] { "IGDD", "Inverse GDD File..." },
                new[] { "ICSV", "Inverse CSV File..." }, new[] { "ILUT", "Inverse LUT File..." }, new[] { "IXRGB", "Inverse Extended RGB CSV File..." } })
            {
                ToolStripMenuItem item = new ToolStripMenuItem(export[1], null, this.m_ExportItem_Click);
                item.Tag = export[0];
                this.m_ExportMenu.DropDownItems.Add(item);
            }
            this.m_ExportMenu.Enabled = false;
            this.m_ExportGroupMenu = Item("Export User Gamma to &Memory Stick...", Keys.None, this.m_ExportGroupMenu_Click, 5);
            this.m_ExportGroupMenu.Enabled = false;
            this.m_ExportMLGroupMenu = Item("Export ML Group to &Memory Stick...", Keys.None, this.m_ExportMLGroupMenu_Click, 6);
            this.m_ExportMLGroupMenu.Enabled = false;
            this.m_PageSetupMenu = Item("Page Set&up...", Keys.None, this.m_PageSetupMenu_Click, 7);
            this.m_PrintPreviewMenu = Item("Print Pre&view...", Keys.None, this.m_PrintPreviewMenu_Click, 8);
            this.m_PrintMenu = Item("&Print...", Keys.None, this.m_PrintMenu_Click, 9);
            this.m_CloseMenu = Item("&Close", Keys.None, this.m_CloseMenu_Click, 10);
            this.m_FileMenu = new ToolStripMenuItem("&File");
            this.m_FileMenu.MergeAction = MergeAction.MatchOnly;
            this.m_FileMenu.DropDownItems.AddRange(new ToolStripItem[] { this.m_SaveMenu, this.m_SaveAsMenu,
                this.m_ExportMenu, this.m_ExportGroupMenu, this.m_ExportMLGroupMenu, this.m_PageSetupMenu,
                this.m_PrintPreviewMenu, this.m_PrintMenu, this.m_CloseMenu });

            this.m_UndoMenu = Item("&Undo    Ctrl+Z", Keys.None, this.m_UndoMenu_Click, -1);
            this.m_RedoMenu = Item("&Redo    Ctrl+Y", Keys.None, this.m_RedoMenu_Click, -1);
            this.m_RestoreMenu = Item("Re&store", Keys.None, this.m_RestoreMenu_Click, -1);
            this.m_AutoAddMenu = Item("&Auto Add Points", Keys.None, this.m_AutoAddMenu_Click, -1);
            this.m_DeleteMenu = Item("&Delete Points", Keys.None, this.m_DeleteMenu_Click, -1);
            this.m_MoveCurveMenu = Item("&Move Curve", Keys.None, this.m_MoveCurveMenu_Click, -1);
            this.m_CDLParaMenu = Item("CDL: -", Keys.None, null, -1);
            this.m_CDLParaMenu.Enabled = false;
            this.m_EditMenu = new ToolStripMenuItem("&Edit");
            this.m_EditMenu.MergeAction = MergeAction.Insert;
            this.m_EditMenu.MergeIndex = 1;
            this.m_EditMenu.DropDownItems.AddRange(new ToolStripItem[] { this.m_UndoMenu, this.m_RedoMenu, this.m_RestoreMenu,
                this.m_AutoAddMenu, this.m_DeleteMenu, this.m_MoveCurveMenu, this.m_CDLParaMenu });
            this.m_UndoMenu.Enabled = this.m_RedoMenu.Enabled = this.m_RestoreMenu.Enabled = false;

            this.m_DataListMenu = Item("Data &List", Keys.None, this.m_PaneMenu_Click, -1);
            this.m_DrawZoneMenu = Item("&Graph", Keys.None, this.m_PaneMenu_Click, -1);
            this.m_DetailInfoMenu = Item("&Detail Information", Keys.None, this.m_PaneMenu_Click, -1);
            this.m_ZoomManagerMenu = Item("&Zoom Manager", Keys.None, this.m_ZoomManagerMenu_Click, -1);
            this.m_ScaleLinearMenu = Item("Li&near Scale", Keys.None, this.m_ScaleLinearMenu_Click, -1);
            this.m_ScaleLinearMenu.Checked = true;
            this.m_ScaleLogMenu = Item("L&og Scale", Keys.None, this.m_ScaleLogMenu_Click, -1);
            this.m_ZoomInMenu = Item("Zoom &In    Ctrl++", Keys.None, this.m_ZoomInMenu_Click, -1);
            this.m_ZoomOutMenu = Item("Zoom &Out    Ctrl+-", Keys.None, this.m_ZoomOutMenu_Click, -1);
            this.m_ArrowMenu = Item("&Arrow", Keys.None, this.m_ArrowMenu_Click, -1);
            this.m_ViewMenu = new ToolStripMenuItem("&View");
            this.m_ViewMenu.MergeAction = MergeAction.Insert;
            this.m_ViewMenu.MergeIndex = 2;
            this.m_ViewMenu.DropDownItems.AddRange(new ToolStripItem[] { this.m_DataListMenu, this.m_DrawZoneMenu,
                this.m_DetailInfoMenu, this.m_ZoomManagerMenu, this.m_ScaleLinearMenu, this.m_ScaleLogMenu,
                this.m_ZoomInMenu, this.m_ZoomOutMenu, this.m_ArrowMenu });

            this.m_MenuStrip = new MenuStrip();
            this.m_MenuStrip.Visible = false;
            this.m_MenuStrip.Items.AddRange(new ToolStripItem[] { this.m_FileMenu, this.m_EditMenu, this.m_ViewMenu });

            this.BackColor = Color.FromArgb(65, 67, 69);
            this.ClientSize = new Size(1000, 728);
            this.Controls.Add(this.m_TabBar);
            this.Controls.Add(this.m_MenuStrip);
            this.MainMenuStrip = this.m_MenuStrip;
            this.FormClosing += new FormClosingEventHandler(this.CFEFormX_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.CFEFormX_FormClosed);
        }

        /// <summary>
        /// A document menu item; mergeIndex places it among the frame's File items (-1: not merged by index).
        /// </summary>
        private static ToolStripMenuItem Item(string text, Keys keys, EventHandler click, int mergeIndex)
        {
            // Callers all pass Keys.None, so shortcuts such as "Ctrl+Z" in the texts are only
            // text; the keys arrive through the hot-key path.
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, click, keys);
            // A mergeIndex of 0 or more inserts the item at that position of the frame's matched
            // menu. A value of -1 leaves the item's default merge action.
            if (0 <= mergeIndex)
            {
                item.MergeAction = MergeAction.Insert;
                item.MergeIndex = mergeIndex;
            }
            return item;
        }

        #endregion

        #endregion
    }
}
