/*
 * Hosts the maximized MDI main window that opens .ce2 and .cfe documents as child windows through
 * a WindowManager, and routes the menu bar, toolbar buttons, drag-and-drop and WM_COPYDATA
 * requests into that manager. The constructor fixes the thread culture, builds the designer
 * controls, and then creates the WindowManager and a HotKeyRegister bound to the window handle.
 * Hot keys are registered on every Activated and released on Deactivate and Dispose, and WndProc
 * turns WM_HOTKEY ids into local menu actions or passes them to the manager's Dispatch. On Load, a
 * property is set on the window handle and a background thread polls the network connection every
 * 1.5 seconds until Dispose signals m_LetThreadStop. The recent-file and Window menus are rebuilt
 * from the native wrapper and from the manager's window list each time their drop-downs open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.Command;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.CFEFormX;
using Sony.CamEditorX.GUI.GuiLib;

namespace Sony.CamEditor.GUI.CamEditorX
{
    /// <summary>
    /// Keeps the form hidden from COM; all document work is passed to _manager, and native work
    /// goes through the wrapper classes with the shared CommonControl handle.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class MainForm : MainFormBase
    {
        #region translatable strings

        private const string OPENCFEMSG     = "Open File";
        #endregion

        #region constants

        private const string m_ManualName   = "CvpFileEditor_Manual.pdf";
        /// <summary>
        /// Filter for the dialog in Open, as display-text|pattern pairs: the first entry shows both
        /// extensions together, and the next two show each extension alone.
        /// </summary>
        private const string OPENFILEFILTER = "All Files(*.ce2;*.cfe)|*.ce2;*.cfe" + "|CE2 Files(*.ce2)|*.ce2" + "|CFE Files (*.cfe)|*.cfe";

        /// <summary>
        /// Name of the window property that MainForm_Load sets on the handle with the value
        /// Flg_V0FFF and that MainForm_Closed removes again.
        /// </summary>
        internal const string Flg_CamEditorX = "CamEditorX";
        private const string OPENCE2FILEMSG = "Open CE2 file";
        private const string SAVECE2FILEMSG = "Save CE2 file";
        private const string SAVEASCE2FILEMSG = "Save as CE2 file";
        private const string CONNECTBTNMSG = "Connect";

        // for multiple starts
        internal const Int32 Flg_V0FFF      = 4095;           // 2 ^ 12 - 1
        /// <summary>
        /// Standard Windows message ids handled in WndProc: WM_COPYDATA brings a command string
        /// from another process, WM_HOTKEY brings the id of a registered hot key, and
        /// WM_MDIACTIVATE is consumed in one case.
        /// </summary>
        internal const int  WM_COPYDATA     = 0x004A;
        private const int   WM_HOTKEY       = 0x0312;
        private const int WM_MDIACTIVATE    = 0x0222;
        #endregion
        #region fields

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Owns the document child windows. Open, new, save, hot-key dispatch and the Window menu
        /// list all go through it; it is created in the constructor right after
        /// InitializeComponent.
        /// </summary>
        private WindowManager _manager;

        /*
         * m_LetThreadStop:
         * Event that for signaling when a thread is to be stopped
         */
        private ManualResetEvent m_LetThreadStop = new ManualResetEvent(false);


        // read only
        private string m_ReadOnlyCFEStr = " [Read Only] - CvpFileEditor";

        private System.Windows.Forms.ImageList m_CameraStatus;

        private System.Windows.Forms.MenuStrip m_MainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOCtrlOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newNCtrlNToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem RecentCFEFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem m_MLGroupMenu;
        private System.Windows.Forms.ToolStripMenuItem m_SettingIPMenu;
        private System.Windows.Forms.ToolStripMenuItem WindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ImageList m_MenuImageList;
        private System.Windows.Forms.ToolTip m_ToolTip;

        /// <summary>
        /// Each flag is true while the matching drop-down is open. The MouseLeave handlers read it
        /// to keep the header text black instead of turning it white, and ALT+W reads
        /// WindowMenuOpened so it does not reopen a menu that is already shown. UserGammaMenuOpened
        /// belongs to the Send menu.
        /// </summary>
        private bool FileMenuOpened;
        private bool UserGammaMenuOpened;
        private bool WindowMenuOpened;
        private bool HelpMenuOpened;
        private bool MLGroupMenuOpened;
        #endregion

        #region PublicProperties

        /// <summary>
        /// Suffix text for read-only documents. The constructor replaces the field's initial value
        /// with the localized resource string.
        /// </summary>
        public string ReadOnlyCFEStr
        {
            get { return m_ReadOnlyCFEStr; }
            set { m_ReadOnlyCFEStr = value; }
        }
        private Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar m_MainFormToolBar;
        private ConnectionStatus m_ConnectToCamera;
        private SaveAsButton.SaveAsBtn m_SaveAsBtn;
        private SaveButton.SaveBtn m_SaveBtn;
        private OpenButton.OpenBtn m_OpenBtn;

        /// <summary>
        /// Gives other code access to the toolbar's connection-status control.
        /// </summary>
        public Sony.CamEditor.GUI.UIStudio.ConnectionStatus ConnBtn
        {
            get { return m_ConnectToCamera; }
            set { m_ConnectToCamera = value; }
        }

        #endregion

        #region InternalProperties
        /// <summary>
        /// Bound to the Window menu's Visible flag. CreateWindow, OpenCFEFile and Newmenu_Click
        /// enable the save buttons only while this is true.
        /// </summary>
        internal bool CanListWindow
        {
            get { return WindowToolStripMenuItem.Visible; }
            set { WindowToolStripMenuItem.Visible = value; }
        }

        /// <summary>
        /// Returns the active document window's CFEName. It returns the empty string only when
        /// _manager is null.
        /// </summary>
        internal String FilePath
        {
            get
            {
                if (_manager != null)
                {
                    return _manager.ActiveCFEFormX.CFEName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Runs the parameterless constructor, shows the form, and then opens each argument as a
        /// document, so the children are created under an MDI parent that is already visible.
        /// </summary>
        internal MainForm(params string[] args)
            : this()
        {
            this.Show();
            CreateWindow(args);
        }

        /// <summary>
        /// Opens one document window per path, in the order given; an empty array opens nothing.
        /// Unlike OpenCFEFile, it does not rebuild the Window menu and does not attach
        /// HideMainFormMenu to the child.
        /// </summary>
        private void CreateWindow(params string[] args)
        {
            foreach (string fileName in args)
            {
                _manager.CreateWindow(WindowType.CFEFormX, fileName);

                if (true == this.CanListWindow)
                {
                    this.EnableSaveButton(true);
                }
            }
        }
        #endregion

        /// <summary>
        /// Ctor
        /// </summary>
        internal MainForm()
        {
            //set the uiUtility's Language Info
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name != "ja-JP")
            {
                // Every culture other than ja-JP falls back to en-US; for example, de-DE gets the
                // English resources.
                UIStudioUtility.LanguageName = "en-US";
            }
            else
            {
                UIStudioUtility.LanguageName = "ja-JP";
            }
            ////Change the UI Culture
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(UIStudioUtility.LanguageName);
            // Both cultures are set before InitializeComponent below, because the ResourceManager
            // lookups in ApplyResources use the UI culture to pick localized text and layout.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(UIStudioUtility.LanguageName);

            InitializeComponent();
            this.m_ToolTip.AutomaticDelay = 200;
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // Replaces the field's initial value with the localized text for the culture chosen
            // above.
            m_ReadOnlyCFEStr = resources.GetString("m_ReadOnlyCFEStr");
            // Save and Save As start disabled; EnableSaveButton turns them on after a document is
            // opened or created.
            m_SaveBtn.SetBtnEnableStatus(false);
            m_SaveAsBtn.SetBtnEnableStatus(false);
            this.BuildRecentProjectMenu();

            // These values are applied again in m_MainFormToolBar_SizeChanged, which sets all
            // toolbar sizes on every resize.
            this.m_ConnectToCamera.Width = 84;
            this.m_ConnectToCamera.Height = 24;
            // _manager and _register must exist before any handler uses them. Reading this.Handle
            // creates the native window if it does not exist yet, and the hot-key register is
            // bound to that handle.
            _manager = new WindowManager(this);
            _register = new HotKeyRegister(this.Handle);

            m_ConnectToCamera.NetworkIconSettingEvent += new NetworkIconSettingEventHandler(SetCurrentNetworkstatus);
        }
        /// <summary>
        /// Registers and unregisters hot keys against this form's window handle; WndProc receives
        /// the WM_HOTKEY messages.
        /// </summary>
        Sony.CamEditorX.Command.HotKeyRegister _register;

        /// <summary>
        /// Filled from the manager on the first RegisterHotKeys call and reused after that.
        /// UnregisterHotKeys fetches a fresh list instead.
        /// </summary>
        Sony.CamEditorX.Command.HotKeyCollection _collection;

        /// <summary>
        /// Maps each HotKeyType reported by the manager to a modifier and key, then registers it.
        /// WndProc later receives WM_HOTKEY with that type in WParam. A type with no case here is
        /// not registered.
        /// </summary>
        private void RegisterHotKeys()
        {
            if (_collection == null)
            {
                _collection = _manager.GetHotKeys();
            }

            foreach (HotKeyType m in _collection)
            {
                switch (m)
                {
                    case HotKeyType.CTRL_S:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.S);
                        break;
                    case HotKeyType.CTRL_O:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.O);
                        break;
                    case HotKeyType.CTRL_Z:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.Z);
                        break;
                    case HotKeyType.CTRL_Y:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.Y);
                        break;
                    case HotKeyType.CTRL_P:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.P);
                        break;
                    case HotKeyType.CTRL_N:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.N);
                        break;
                    // The In and Out types each come in two forms: main-keyboard plus/minus
                    // (Oemplus, OemMinus) and numeric-keypad Add/Subtract.
                    case HotKeyType.CTRL_In:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.Oemplus);
                        break;
                    case HotKeyType.CTRL_SIn:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.Add);
                        break;
                    case HotKeyType.CTRL_Out:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.OemMinus);
                        break;
                    case HotKeyType.CTRL_SOut:
                        _register.Register(m, SpecialKey.MOD_CONTROL, Keys.Subtract);
                        break;
                    case HotKeyType.ALT_F4:
                        _register.Register(m, SpecialKey.MOD_ALT, Keys.F4);
                        break;
                    case HotKeyType.ALT_W:
                        _register.Register(m, SpecialKey.MOD_ALT, Keys.W);
                        break;
                    // F5 goes through a Conditional("TRACE") method, so in a build without TRACE
                    // the call is removed and F5 is never registered.
                    case HotKeyType.NONE_F5:
                        RegisterF5AsHotKey();
                        break;
                }
            }
        }

        /// <summary>
        /// The compiler drops calls to these two methods when TRACE is not defined, so registering
        /// and unregistering F5 always appear or vanish together.
        /// </summary>
        [Conditional("TRACE")]
        private void RegisterF5AsHotKey()
        {
            _register.Register(HotKeyType.NONE_F5, SpecialKey.None, Keys.F5);
        }
        [Conditional("TRACE")]
        private void UnregisterF5()
        {
            _register.Unregister(HotKeyType.NONE_F5);
        }

        /// <summary>
        /// Unregisters every type the manager currently reports. F5 goes through UnregisterF5, so,
        /// as with registration, it is touched only in TRACE builds.
        /// </summary>
        private void UnregisterHotKeys()
        {
            HotKeyCollection h = _manager.GetHotKeys();
            foreach (HotKeyType m in h)
            {
                switch (m)
                {
                    case HotKeyType.NONE_F5:
                        UnregisterF5();
                        break;
                    default:
                        _register.Unregister(m);
                        break;
                }
            }
        }

        private void SetCurrentNetworkstatus(FTPConnection status)
        {
        }
		
        #region PublicMethods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The stop event is set first, so the polling thread in CheckNetworkProc leaves its
            // loop at its next check, at most about 1.5 seconds later.
            if (disposing)
            {
                m_LetThreadStop.Set();

                // Hot keys are released before base.Dispose destroys the window handle they were
                // registered against.
                UnregisterHotKeys();

                if (components != null)
                {
                    components.Dispose();
                }

            }

            // The tooltip is disposed and cleared whatever the value of disposing.
            if (m_ToolTip != null)
            {
                m_ToolTip.Dispose();
                m_ToolTip = null;
            }

            // After the base dispose, the native wrapper's exit method is called with the shared
            // CommonControl handle, and then a full garbage collection is forced.
            base.Dispose(disposing);
            IntPtr CommonControl;
            CommonControl = CommonControlWrapper.CommonControl;
            // exit CvpFileEditor
            CfeWrapper.Exit_Method(CommonControl);

            System.GC.Collect();
        }
        #endregion
        #region ComponentDesigner

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.m_CameraStatus = new global::System.Windows.Forms.ImageList(this.components);
            this.m_MainMenuStrip = new global::System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.openOCtrlOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newNCtrlNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.RecentCFEFilesToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new global::System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.SendToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.m_MLGroupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SettingIPMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_MainFormToolBar = new Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar();
            this.m_ConnectToCamera = new Sony.CamEditor.GUI.UIStudio.ConnectionStatus();
            this.m_SaveAsBtn = new SaveAsButton.SaveAsBtn();
            this.m_SaveBtn = new SaveButton.SaveBtn();
            this.m_OpenBtn = new OpenButton.OpenBtn();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_MainMenuStrip.SuspendLayout();
            this.m_MainFormToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_CameraStatus
            // 
            this.m_CameraStatus.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_CameraStatus.ImageStream")));
            this.m_CameraStatus.TransparentColor = global::System.Drawing.Color.Transparent;
            this.m_CameraStatus.Images.SetKeyName(0, "");
            this.m_CameraStatus.Images.SetKeyName(1, "");
            // 
            // m_MainMenuStrip
            // 
            this.m_MainMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.m_MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.SendToolStripMenuItem,
            this.m_MLGroupMenu,
            this.WindowToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.m_MainMenuStrip, "m_MainMenuStrip");
            this.m_MainMenuStrip.Name = "m_MainMenuStrip";
            this.m_MainMenuStrip.ShowItemToolTips = true;
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openOCtrlOToolStripMenuItem,
            this.newNCtrlNToolStripMenuItem,
            this.toolStripMenuItem1,
            this.RecentCFEFilesToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.exitToolStripMenuItem1});
            this.FileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            resources.ApplyResources(this.FileToolStripMenuItem, "FileToolStripMenuItem");
            this.FileToolStripMenuItem.DropDownClosed += new System.EventHandler(this.FileToolStripMenuItem_DropDownClosed);
            this.FileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.FileToolStripMenuItem_DropDownOpening);
            this.FileToolStripMenuItem.MouseLeave += new System.EventHandler(this.FileToolStripMenuItem_MouseLeave);
            this.FileToolStripMenuItem.MouseEnter += new System.EventHandler(this.FileToolStripMenuItem_MouseEnter);
            // 
            // openOCtrlOToolStripMenuItem
            // 
            this.openOCtrlOToolStripMenuItem.Name = "openOCtrlOToolStripMenuItem";
            resources.ApplyResources(this.openOCtrlOToolStripMenuItem, "openOCtrlOToolStripMenuItem");
            this.openOCtrlOToolStripMenuItem.Click += new System.EventHandler(this.Openmenu_Click);
            // 
            // newNCtrlNToolStripMenuItem
            // 
            this.newNCtrlNToolStripMenuItem.Name = "newNCtrlNToolStripMenuItem";
            resources.ApplyResources(this.newNCtrlNToolStripMenuItem, "newNCtrlNToolStripMenuItem");
            this.newNCtrlNToolStripMenuItem.Click += new System.EventHandler(this.Newmenu_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // RecentCFEFilesToolStripMenuItem
            // 
            this.RecentCFEFilesToolStripMenuItem.Name = "RecentCFEFilesToolStripMenuItem";
            resources.ApplyResources(this.RecentCFEFilesToolStripMenuItem, "RecentCFEFilesToolStripMenuItem");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            resources.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.Exitmenu_Click);
            // 
            // SendToolStripMenuItem
            // 
            this.SendToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.SendToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.SendToolStripMenuItem.Name = "SendToolStripMenuItem";
            resources.ApplyResources(this.SendToolStripMenuItem, "SendToolStripMenuItem");
            this.SendToolStripMenuItem.DropDownClosed += new System.EventHandler(this.SendToolStripMenuItem_DropDownClosed);
            this.SendToolStripMenuItem.DropDownOpening += new System.EventHandler(this.SendToolStripMenuItem_DropDownOpening);
            this.SendToolStripMenuItem.MouseLeave += new System.EventHandler(this.SendToolStripMenuItem_MouseLeave);
            this.SendToolStripMenuItem.MouseEnter += new System.EventHandler(this.SendToolStripMenuItem_MouseEnter);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.Configmenu_Click);
            // 
            // m_MLGroupMenu
            // 
            this.m_MLGroupMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_SettingIPMenu});
            this.m_MLGroupMenu.ForeColor = System.Drawing.Color.White;
            this.m_MLGroupMenu.Name = "m_MLGroupMenu";
            resources.ApplyResources(this.m_MLGroupMenu, "m_MLGroupMenu");
            this.m_MLGroupMenu.DropDownClosed += new System.EventHandler(this.m_MLGroupMenu_DropDownClosed);
            this.m_MLGroupMenu.DropDownOpening += new System.EventHandler(this.m_MLGroupMenu_DropDownOpening);
            this.m_MLGroupMenu.MouseLeave += new System.EventHandler(this.m_MLGroupMenu_MouseLeave);
            this.m_MLGroupMenu.MouseEnter += new System.EventHandler(this.m_MLGroupMenu_MouseEnter);
            // 
            // m_SettingIPMenu
            // 
            this.m_SettingIPMenu.Name = "m_SettingIPMenu";
            resources.ApplyResources(this.m_SettingIPMenu, "m_SettingIPMenu");
            this.m_SettingIPMenu.Click += new System.EventHandler(this.Configmenu_Click);
            // 
            // WindowToolStripMenuItem
            // 
            this.WindowToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.WindowToolStripMenuItem.Name = "WindowToolStripMenuItem";
            resources.ApplyResources(this.WindowToolStripMenuItem, "WindowToolStripMenuItem");
            this.WindowToolStripMenuItem.DropDownClosed += new System.EventHandler(this.WindowToolStripMenuItem_DropDownClosed);
            this.WindowToolStripMenuItem.DropDownOpening += new System.EventHandler(this.WindowToolStripMenuItem_DropDownOpening);
            this.WindowToolStripMenuItem.MouseLeave += new System.EventHandler(this.WindowToolStripMenuItem_MouseLeave);
            this.WindowToolStripMenuItem.MouseEnter += new System.EventHandler(this.WindowToolStripMenuItem_MouseEnter);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownClosed += new System.EventHandler(this.helpToolStripMenuItem_DropDownClosed);
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            this.helpToolStripMenuItem.MouseLeave += new System.EventHandler(this.helpToolStripMenuItem_MouseLeave);
            this.helpToolStripMenuItem.MouseEnter += new System.EventHandler(this.helpToolStripMenuItem_MouseEnter);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.Aboutmenu_Click);
            // 
            // m_MenuImageList
            // 
            this.m_MenuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_MenuImageList.ImageStream")));
            this.m_MenuImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_MenuImageList.Images.SetKeyName(0, "Normal.png");
            this.m_MenuImageList.Images.SetKeyName(1, "MouseOver.png");
            // 
            // m_MainFormToolBar
            // 
            resources.ApplyResources(this.m_MainFormToolBar, "m_MainFormToolBar");
            this.m_MainFormToolBar.Controls.Add(this.m_ConnectToCamera);
            this.m_MainFormToolBar.Controls.Add(this.m_SaveAsBtn);
            this.m_MainFormToolBar.Controls.Add(this.m_SaveBtn);
            this.m_MainFormToolBar.Controls.Add(this.m_OpenBtn);
            this.m_MainFormToolBar.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.MainFormToolBar;
            this.m_MainFormToolBar.Name = "m_MainFormToolBar";
            this.m_MainFormToolBar.SizeChanged += new System.EventHandler(this.m_MainFormToolBar_SizeChanged);
            // 
            // m_ConnectToCamera
            // 
            this.m_ConnectToCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            resources.ApplyResources(this.m_ConnectToCamera, "m_ConnectToCamera");
            this.m_ConnectToCamera.FlatAppearance.BorderSize = 0;
            this.m_ConnectToCamera.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_ConnectToCamera.Name = "m_ConnectToCamera";
            this.m_ConnectToCamera.Status = Sony.CamEditor.GUI.UIStudio.FTPConnection.DisConnected;
            this.m_ConnectToCamera.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ConnectToCamera, resources.GetString("m_ConnectToCamera.ToolTip"));
            this.m_ConnectToCamera.UseVisualStyleBackColor = false;
            this.m_ConnectToCamera.XNetworkSearching = false;
            this.m_ConnectToCamera.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ConnectToCamera_MouseClick);
            // 
            // m_SaveAsBtn
            // 
            resources.ApplyResources(this.m_SaveAsBtn, "m_SaveAsBtn");
            this.m_SaveAsBtn.ButtonEnable = true;
            this.m_SaveAsBtn.FlatAppearance.BorderSize = 0;
            this.m_SaveAsBtn.Name = "m_SaveAsBtn";
            this.m_SaveAsBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_SaveAsBtn, resources.GetString("m_SaveAsBtn.ToolTip"));
            this.m_SaveAsBtn.UseVisualStyleBackColor = true;
            this.m_SaveAsBtn.Click += new System.EventHandler(this.m_SaveAsBtn_Click);
            // 
            // m_SaveBtn
            // 
            resources.ApplyResources(this.m_SaveBtn, "m_SaveBtn");
            this.m_SaveBtn.ButtonEnable = true;
            this.m_SaveBtn.FlatAppearance.BorderSize = 0;
            this.m_SaveBtn.Name = "m_SaveBtn";
            this.m_SaveBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_SaveBtn, resources.GetString("m_SaveBtn.ToolTip"));
            this.m_SaveBtn.UseVisualStyleBackColor = true;
            this.m_SaveBtn.Click += new System.EventHandler(this.m_SaveBtn_Click);
            // 
            // m_OpenBtn
            // 
            resources.ApplyResources(this.m_OpenBtn, "m_OpenBtn");
            this.m_OpenBtn.ButtonEnable = true;
            this.m_OpenBtn.FlatAppearance.BorderSize = 0;
            this.m_OpenBtn.Name = "m_OpenBtn";
            this.m_OpenBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_OpenBtn, resources.GetString("m_OpenBtn.ToolTip"));
            this.m_OpenBtn.UseVisualStyleBackColor = true;
            this.m_OpenBtn.Click += new System.EventHandler(this.m_OpenBtn_Click);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_MainFormToolBar);
            this.Controls.Add(this.m_MainMenuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.m_MainMenuStrip;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivated);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Click += new System.EventHandler(this.Aboutmenu_Click);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.m_MainMenuStrip.ResumeLayout(false);
            this.m_MainMenuStrip.PerformLayout();
            this.m_MainFormToolBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region ComponentDesignerMethods

        /// <summary>
        /// This function is used to show IP setting dialog
        /// </summary>
        private void Configmenu_Click(object sender, EventArgs e)
        {
            // Both toolStripMenuItem3 under Send and m_SettingIPMenu are wired to this handler, so
            // both open the same modal EthernetSetting dialog.
            EthernetSetting dlg = new EthernetSetting( );
            dlg.ShowDialog();
        }

        private void setting_OnChangeCamIPAddress(string ipAddress)
        {
            // Passes the address to the FTP wrapper's server-IP setting as it is, without checking
            // it.
            FTPServiceWrapper.SetServerIP_Method(ipAddress);            
        }

        /// <summary>
        /// This function is used to build the list of cfe file saved in the registry.
        /// </summary>
        internal void BuildRecentProjectMenu()
        {
            // Any exception from the wrapper or the menu code is swallowed, which leaves the
            // submenu cleared or only partly filled.
            try
            {
                
                // Clearing first means repeated calls, one for each File drop-down, never
                // duplicate entries.
                this.RecentCFEFilesToolStripMenuItem.DropDownItems.Clear();

                IntPtr CommonControl;
                CommonControl = CommonControlWrapper.CommonControl;

                // The list is read from its end, so the last stored entry appears first in the
                // menu.
                ArrayList MyFileName = CfeWrapper.GetRecentFileStruct(CommonControl);

                if (MyFileName.Count > 0)
                {
                    int i = 1;
                    // At most 10 entries are shown. With 15 stored names, indexes 14 down to 5 are
                    // listed, labelled 1 to 10.
                    for (int iFileNum = 0; iFileNum < 10 && iFileNum < MyFileName.Count; iFileNum++)
                    {

                        string strFileName = (string)MyFileName[MyFileName.Count - iFileNum - 1];


                        ToolStripMenuItem menuItem = new ToolStripMenuItem();

                        menuItem.Tag = strFileName;
                        menuItem.Visible = true;

                        // Items 1 to 9 get "&n", so the digit is the access key. Item 10 gets
                        // "1&0", which makes 0 its access key.
                        if (i < 10)
                        {
                            menuItem.Text = "&" + i.ToString() + ". " + strFileName;
                        }
                        else
                        {
                            if (10 == i)
                            {
                                menuItem.Text = "1&" + 0 + ". " + strFileName;
                            }
                            else
                            {
                                menuItem.Text = "" + i + ". " + strFileName;
                            }
                        }


                        menuItem.Click += new System.EventHandler(this.RecentProlist_Click);


                        this.RecentCFEFilesToolStripMenuItem.DropDownItems.Add(menuItem);

                        i++;
                    }
                    // The submenu is enabled only when the wrapper returned at least one name.
                    this.RecentCFEFilesToolStripMenuItem.Enabled = true;
                }
                else
                {
                    this.RecentCFEFilesToolStripMenuItem.Enabled = false;
                }

            }
            catch
            { }



        }

        /// <summary>
        /// The item's Tag holds the full path. If the file still exists it is opened; otherwise the
        /// user is warned and the submenu is rebuilt from the wrapper's list.
        /// </summary>
        private void RecentProlist_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                if (System.IO.File.Exists(menuItem.Tag.ToString()))
                    this.OpenCFEFile(menuItem.Tag.ToString());
                else
                {
                    Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("FileDoesNotExist"),
                        Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.BuildRecentProjectMenu();
                }
            }
        }

        /// <summary>
        ///  This function is used to refresh the list of the cfe file sin the menu.
        /// </summary>
        private void Filemenu_Popup(object sender, EventArgs e)
        {
            // Performs the same rebuild that FileToolStripMenuItem_DropDownOpening does.
            this.BuildRecentProjectMenu();
        }

        /// <summary>
        /// This function is used to show the dailog to select the cfe file to be opened.
        /// </summary>
        private void Openmenu_Click(object sender, EventArgs e)
        {
            this.Refresh();
            this.Open();
        }

        /// <summary>
        /// The dialog starts in the work path stored under the "OpenPath" key. On OK, the chosen
        /// file's full path is stored back under that key and then opened. Cancel changes nothing.
        /// </summary>
        private void Open()
        {
            OpenFileDialog fileInfo = new OpenFileDialog();

            string pszFileName = string.Empty;

            fileInfo.Filter = OPENFILEFILTER;

            string strWorkPath = CfeWrapper.GetWorkPath_Method(CommonControlWrapper.CommonControl, "OpenPath");
            fileInfo.InitialDirectory = strWorkPath;

            if (DialogResult.OK == fileInfo.ShowDialog())
            {
                pszFileName = fileInfo.FileName;

                String strOpenPathWork = fileInfo.FileName;
                CfeWrapper.SetWorkPath_Method(CommonControlWrapper.CommonControl, "OpenPath", strOpenPathWork);

                this.OpenCFEFile(pszFileName);
            }
        }



        /// <summary>
        /// This thread is used to keep on checking the camera status
        /// </summary>
        private void CheckNetworkProc()
        {
            try
            {
                // WaitOne(0) only checks the stop event without blocking, so each cycle updates
                // the status and then sleeps 1.5 s. Any exception ends the thread without a
                // message.
                while (!m_LetThreadStop.WaitOne(0, false))    
                {
                    //Set the Display of status Bar.
                    SetStatusbar();
                    // Sleep for a while
                    System.Threading.Thread.Sleep(1500);
                }
            }
            catch
            { }
        }

        private void SetStatusbar()
        {
            SetCameraStatus();
        }

        private void SetCameraStatus()
        {
            try
            {
                // A wrapper exception counts as not connected. IsConnect is written from the
                // background polling thread, not from the UI thread.
                if (FTPServiceWrapper.IsConnectedBySearch_Method())
                {
                    IsConnect = true;
                }
                else
                {
                    IsConnect = false;
                }
            }
            catch
            {
                IsConnect = false;
            }

        }

        /// <summary>
        /// This function is to deal the Closed event
        /// </summary>
        private void MainForm_Closed(object sender, EventArgs e)
        {
            // Removes the property that MainForm_Load put on the handle.
            NativeMethods.RemoveProp(this.Handle, Flg_CamEditorX);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Stores Flg_V0FFF under the Flg_CamEditorX name on this window handle for as long as
            // the form is open.
            NativeMethods.SetProp(this.Handle, Flg_CamEditorX, (System.IntPtr)Flg_V0FFF);

            Thread checkNetwork = new Thread(new ThreadStart(this.CheckNetworkProc));
            // As a background thread, the poller does not keep the process alive after the main
            // window closes.
            checkNetwork.IsBackground = true;
            checkNetwork.Start();
        }

        /// <summary>
        /// This function is called when clicks the exit menu
        /// </summary>
        private void Exitmenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Creates a document window for the path, enables saving while the Window menu is visible,
        /// and rebuilds the Window menu. It then gives the active child HideMainFormMenu, only if
        /// that child has no handler yet, so the child can close this form's drop-downs.
        /// </summary>
        internal void OpenCFEFile(string fileName)
        {
            string strcfefilename = fileName;

            bool bExist = true;
            int iPos = 0;
            string strExtenstion = string.Empty;
            //Loook for the last '.'
            iPos = fileName.LastIndexOf('.');
            strExtenstion = fileName.Substring(iPos + 1);

            strExtenstion = strExtenstion.ToLower();




            if (bExist)
            {
                _manager.CreateWindow(WindowType.CFEFormX, strcfefilename);

                if (true == this.CanListWindow)
                {
                    this.EnableSaveButton(true);
                }

                MaintainWindowList();
                if (_manager.ActiveCFEFormX != null)
                {
                    if (_manager.ActiveCFEFormX.HideMainFormMenuHandler == null)
                    {
                        _manager.ActiveCFEFormX.HideMainFormMenuHandler = HideMainFormMenu;
                    }
                }

            }

        }
        /// <summary>
        /// Closes all five top-level drop-downs. It is used before hot-key actions and by the child
        /// windows through HideMainFormMenuHandler.
        /// </summary>
        private void HideMainFormMenu()
        {
            this.FileToolStripMenuItem.HideDropDown();
            this.WindowToolStripMenuItem.HideDropDown();
            this.helpToolStripMenuItem.HideDropDown();
            this.SendToolStripMenuItem.HideDropDown();
            this.m_MLGroupMenu.HideDropDown();
        }

        /// <summary>
        /// Rebuilds the Window menu from scratch: one item per non-null document window, in
        /// collection order. Each item's Tag holds the window's CFEName for
        /// WindowsListMenuItem_Click, and a check mark goes on the item whose CFEName exactly
        /// matches the active window's.
        /// </summary>
        private void MaintainWindowList()
        {
            WindowToolStripMenuItem.DropDownItems.Clear();

            int count = 1;
            WindowCollection windows = _manager.GetWindows(WindowType.CFEFormX);

            foreach (Sony.CamEditorX.GUI.CFEFormX.CFEFormX frm in windows)
            {
                if (frm != null)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Checked = false;
                    item.Tag = frm.CFEName;
                    // The third window gets the text "&3. " followed by its title, so 3 is the
                    // access key.
                    item.Text = "&" + count.ToString() + ". " + frm.Text;
                    item.Click += new EventHandler(WindowsListMenuItem_Click);

                    WindowToolStripMenuItem.DropDownItems.Add(item);

                    if (String.Compare(frm.CFEName, _manager.ActiveCFEFormX.CFEName) == 0)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }

                    count++;
                }
            }
        }
        /// <summary>
        /// Also wired to the form's own Click event in InitializeComponent. Shows the about box as
        /// a modal dialog.
        /// </summary>
        private void Aboutmenu_Click(object sender, EventArgs e)
        {
            CamEditorAboutForm aboutform = new CamEditorAboutForm();
            aboutform.ShowDialog();
        }


        /// <summary>
        /// This function is called when clicks the new menu
        /// </summary>
        private void Newmenu_Click(object sender, EventArgs e)
        {
            // The save buttons are enabled only when the manager reports that a new document was
            // created and the Window menu is visible.
            bool isE = false;

            isE = _manager.NewCFE();

            if ((true == this.CanListWindow) && isE)
            {
                this.EnableSaveButton(true);
            }
        }


        /// <summary>
        /// This function deals with the registred hotkey
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // Expects lpData to hold UTF-16 text laid out as command, NUL, message, NUL; for
                // example "OPEN\0C:\a.cfe\0" gives the command OPEN and the path as the message.
                // Only OPEN is acted on. If a terminator is missing, reading past the array
                // throws, and the catch swallows it. This case returns without calling
                // base.WndProc.
                case MainForm.WM_COPYDATA:
                    {
                        try
                        {
                            // Convert the lParam to struct.
                            CopyDataStruct cds = (CopyDataStruct)m.GetLParam(typeof(CopyDataStruct));

                            // Get the byte value from the struct.
                            IntPtr dataIntPtr = cds.lpData; 
                             
                            // cbData counts bytes, so half of it is the number of UTF-16 chars; an
                            // odd byte count drops the last byte.
                            char[] charArr = new char[cds.cbData / 2]; 
                            Marshal.Copy(dataIntPtr, charArr, 0, cds.cbData / 2);

                            //first, get command and message
                            ArrayList MyCommandList = new ArrayList();
                            ArrayList MyMsgList = new ArrayList();

                            int i = 0;
                            while (charArr[i] != (char)0)
                            {
                                MyCommandList.Add(charArr[i++]);
                            }

                            // Skips the NUL that separates the command from the message.
                            i++;

                            while (charArr[i] != (char)0)
                            {
                                MyMsgList.Add(charArr[i++]);
                            }

                            //convert to string
                            char[] charCommand = new char[MyCommandList.Count];
                            char[] charMsg = new char[MyMsgList.Count];

                            MyCommandList.CopyTo(charCommand);
                            MyMsgList.CopyTo(charMsg);

                            CamEditorMsgStruct stMsgInfo = new CamEditorMsgStruct();
                            stMsgInfo.strCommand = new string(charCommand);
                            stMsgInfo.strMsg = new string(charMsg);

                            // Judge the commandtype
                            switch (stMsgInfo.strCommand)
                            {
                                case "OPEN":
                                    // Turning TopMost on and then off brings the window to the
                                    // front without leaving it topmost.
                                    this.TopMost = true;
                                    this.TopMost = false;

                                    {
                                        string[] arg = new string[1];
                                        arg[0] = stMsgInfo.strMsg;

                                        CreateWindow(arg);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        catch
                        {
                            break;
                        }
                    }
                    return;

                // The message is consumed only when WParam is this form's handle and LParam is
                // nonzero; in every other case it falls through to base.WndProc.
                case WM_MDIACTIVATE:         //0x0222
                    
                    if (m.WParam != this.Handle)
                    {
                        break;
                    }

                    IntPtr ptrActivated = m.LParam;
                    if (ptrActivated.ToInt32() == 0)
                    {
                        break;
                    }

                    return;
                case WM_HOTKEY:
                    // WParam is cast back to HotKeyType, the same value that RegisterHotKeys
                    // passed to Register.
                    HotKeyType hotKeyType = (HotKeyType)m.WParam.ToInt32();
                    switch (hotKeyType)
                    {
                        case HotKeyType.CTRL_N:
                            // New and Open are skipped while the manager's IsPrintClick reports
                            // true. Otherwise this form's menus and the active child's menus are
                            // closed first, so no drop-down stays open over the dialog or the new
                            // window.
                            if (!_manager.IsPrintClick())
                            {
                                HideMainFormMenu();
                                if (_manager.ActiveCFEFormX != null)
                                {
                                    _manager.ActiveCFEFormX.MenuHideDropDown();
                                }
                                Newmenu_Click(null, null);
                            }
                            break;
                        case HotKeyType.CTRL_O:
                            if (!_manager.IsPrintClick())
                            {
                                HideMainFormMenu();
                                if (_manager.ActiveCFEFormX != null)
                                {
                                    _manager.ActiveCFEFormX.MenuHideDropDown();
                                }
                                Openmenu_Click(null, null);
                            }
                            break;
                        case HotKeyType.ALT_F4:
                            this.Close();
                            break;
                        case HotKeyType.ALT_W:
                            // Goes the same way as opening the menu with the mouse: the window
                            // list is rebuilt, then the drop-down is shown. The key is ignored
                            // while the menu is already open.
                            if (!WindowMenuOpened)
                            {
                                WindowToolStripMenuItem_DropDownOpening(null, null);
                                WindowToolStripMenuItem.ShowDropDown();
                            }
                            break;
                        default:
                            // Every other hot key, including save, undo, redo, print and the
                            // In/Out keys, is handled by the manager.
                            _manager.Dispatch((HotKeyType)m.WParam.ToInt32());
                            break;
                    }
                    break;
            }
            base.WndProc(ref m);
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// This function is called when the drag event occurs
        /// </summary>
        private void MainForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The drop is accepted only when the source allows Link. Otherwise Effect stays None
            // and no DragDrop follows.
            if ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link)
            {
                e.Effect = DragDropEffects.Link;
            }
        }

        /// <summary>
        /// This function is called when the drop event occurs 
        /// </summary>
        private void MainForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The "FileNameW" format gives the dropped full paths as a string array. Drag data
            // without it yields null, and nothing happens.
            string[] dropedfiles = e.Data.GetData("FileNameW") as string[];
            if (dropedfiles != null)
            {

                for (int i = 0; i < dropedfiles.Length; ++i)
                {
                    string filename = dropedfiles[i];
                    this.TopMost = true;
                    this.TopMost = false;

                    string CE2TYPE = UIStudioUtility.CE2TYPE;
                    string CFETYPE = UIStudioUtility.CFETYPE;
                    int iPos = filename.LastIndexOf('.');
                    // The extension keeps its dot; for example, "D:\x\File.CE2" gives ".CE2",
                    // lowered to ".ce2". A name without a dot gives the empty string and does not
                    // match either UIStudioUtility type.
                    string extensionName = (iPos < 0) ? string.Empty : filename.Substring(iPos, filename.Length - iPos);
                    string extensionNameLower = extensionName.ToLower();

                    if ((string.Compare(extensionNameLower, CE2TYPE) == 0) ||
                       (string.Compare(extensionNameLower, CFETYPE) == 0))
                    {
                        string[] arg = new string[1];
                        arg[0] = filename;
                        CreateWindow(arg);
                    }
                    else
                    {
                        Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("TheFileIsNotAValidCE2File"),
                        Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The return stops at the first unsupported file: files before it stay
                        // open, and files after it in the same drop are not opened.
                        return;
                    }
                }

            }
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            // Hot keys exist only while this form is active: they are registered here and released
            // in MainForm_Deactivated.
            RegisterHotKeys();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
        }

        private void MainForm_Deactivated(object sender, EventArgs e)
        {
            // The manager is told about the focus loss before the hot keys are released.
            _manager.WhenLoseFocus();
            this.UnregisterHotKeys();
        }
        #endregion

        private void m_OpenBtn_Click(object sender, EventArgs e)
        {
            this.Open();
        }
        private void m_SaveBtn_Click(object sender, EventArgs e)
        {
            // With no active document, Save does nothing.
            if (_manager.ActiveCFEFormX == null)
            {
                return;
            }
            _manager.ActiveCFEFormX.Manager.Save();
        }

        private void m_MainFormToolBar_SizeChanged(object sender, EventArgs e)
        {
            // Sets the layout on every resize. The three 24x24 buttons sit 27 px apart from x=8
            // (8, 35, 62), and the connection button is right-aligned with an 11 px margin; for a
            // 1000 px toolbar that gives x = 1000 - 84 - 11 = 905.
            this.m_MainFormToolBar.Height = 28;
            this.m_OpenBtn.Size = new Size(24, 24);
            this.m_SaveBtn.Size = new Size(24, 24);
            this.m_SaveAsBtn.Size = new Size(24, 24);
            this.m_ConnectToCamera.Size = new Size(84, 24);

            this.m_OpenBtn.Location = new System.Drawing.Point(8, 2);
            this.m_SaveBtn.Location = new System.Drawing.Point(35, 2);
            this.m_SaveAsBtn.Location = new System.Drawing.Point(62, 2);
            this.m_ConnectToCamera.Location = new System.Drawing.Point(this.m_MainFormToolBar.Width - this.m_ConnectToCamera.Width - 11, 2);
        }

        private void m_ConnectToCamera_MouseClick(object sender, MouseEventArgs e)
        {

            // A click toggles the network search: it starts the wrapper's search thread when the
            // button is not ON, and aborts it otherwise.
            if (!m_ConnectToCamera.IsConnectButtonON)
            {
                FTPServiceWrapper.RunNetWorkSearchThread_Method();
            }
            else
            {
                FTPServiceWrapper.AbortNetWorkSearchThread_Method();
            }
        }

        private void m_SaveAsBtn_Click(object sender, EventArgs e)
        {
            // Works on the active document window's manager, like m_SaveBtn_Click.
            this._manager.ActiveCFEFormX.Manager.SaveAs();
        }

        #region Menu Events
        /// <summary>
        /// Highlights the header and marks the menu open. The recent-file list is rebuilt on every
        /// opening, so it always shows the wrapper's current list.
        /// </summary>
        private void FileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.FileToolStripMenuItem.ForeColor = Color.Black;
            FileMenuOpened = true;
            this.BuildRecentProjectMenu();
        }
        /// <summary>
        /// Sets the visual status and the ButtonEnable flag of both Save and Save As together, so
        /// the two buttons never differ.
        /// </summary>
        public void EnableSaveButton(bool isEable)
        {
            this.m_SaveBtn.SetBtnEnableStatus(isEable);
            this.m_SaveAsBtn.SetBtnEnableStatus(isEable);

            this.m_SaveBtn.ButtonEnable = isEable;
            this.m_SaveAsBtn.ButtonEnable = isEable;

        }
        private void FileToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            this.FileToolStripMenuItem.ForeColor = Color.White;
            FileMenuOpened = false;
        }
        private void SendToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.SendToolStripMenuItem.ForeColor = Color.Black;
            UserGammaMenuOpened = true;
        }
        private void SendToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            this.SendToolStripMenuItem.ForeColor = Color.White;
            UserGammaMenuOpened = false;
        }
        private void WindowToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.WindowToolStripMenuItem.ForeColor = Color.Black;
            WindowMenuOpened = true;
            MaintainWindowList();
        }
        /// <summary>
        /// Finds the window by the CFEName stored in Tag. If none is found, nothing happens;
        /// otherwise the window is checked, activated and maximized. Other check marks need no
        /// clearing, because the menu is rebuilt on its next opening.
        /// </summary>
        private void WindowsListMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                string cfeName = menuItem.Tag.ToString();
                Sony.CamEditorX.GUI.CFEFormX.CFEFormX dlg = _manager.FindCFEForm(cfeName);
                if (dlg != null)
                {
                    menuItem.Checked = true;
                    dlg.Activate();
                    dlg.WindowState = FormWindowState.Maximized;
                }
            }
        }
        private void WindowToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            this.WindowToolStripMenuItem.ForeColor = Color.White;
            WindowMenuOpened = false;
        }
        private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.helpToolStripMenuItem.ForeColor = Color.Black;
            HelpMenuOpened = true;
        }
        private void helpToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            this.helpToolStripMenuItem.ForeColor = Color.White;
            HelpMenuOpened = false;
        }
        /// <summary>
        /// The header stays black while its drop-down is open and turns white again only after it
        /// closes. The Send, Window, Help and m_MLGroupMenu MouseLeave handlers follow the same
        /// rule with their own flags.
        /// </summary>
        private void FileToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            if (this.FileMenuOpened)
            {
                this.FileToolStripMenuItem.ForeColor = Color.Black;
            }
            else
            {
                this.FileToolStripMenuItem.ForeColor = Color.White;
            }
        }
        private void FileToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this.FileToolStripMenuItem.ForeColor = Color.Black;
        }

        /// <summary>
        /// Asks the active document's manager for a full-screen bitmap only when at least one
        /// document window exists. Any exception is swallowed.
        /// </summary>
        private void GetFullScreenBmpThread()
        {
            try
            {
                if (0 < _manager.GetWindows(WindowType.CFEFormX).Count)
                {
                    _manager.ActiveCFEFormX.Manager.GetFullScreenBmp();
                }
            }
            catch
            { }
        }

        private void SendToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this.SendToolStripMenuItem.ForeColor = Color.Black;
        }
        private void SendToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            if (this.UserGammaMenuOpened)
            {
                this.SendToolStripMenuItem.ForeColor = Color.Black;
            }
            else
            {
                this.SendToolStripMenuItem.ForeColor = Color.White;
            }
        }
        private void WindowToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this.WindowToolStripMenuItem.ForeColor = Color.Black;
        }
        private void WindowToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowMenuOpened)
            {
                this.WindowToolStripMenuItem.ForeColor = Color.Black;
            }
            else
            {
                this.WindowToolStripMenuItem.ForeColor = Color.White;
            }
        }
        private void helpToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this.helpToolStripMenuItem.ForeColor = Color.Black;
        }
        private void helpToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            if (this.HelpMenuOpened)
            {
                this.helpToolStripMenuItem.ForeColor = Color.Black;
            }
            else
            {
                this.helpToolStripMenuItem.ForeColor = Color.White;
            }
        }

        private void m_MLGroupMenu_DropDownClosed(object sender, EventArgs e)
        {
            this.m_MLGroupMenu.ForeColor = Color.White;
            MLGroupMenuOpened = false;
        }

        private void m_MLGroupMenu_DropDownOpening(object sender, EventArgs e)
        {
            this.m_MLGroupMenu.ForeColor = Color.Black;
            MLGroupMenuOpened = true;
        }

        private void m_MLGroupMenu_MouseEnter(object sender, EventArgs e)
        {
            this.m_MLGroupMenu.ForeColor = Color.Black;
        }

        private void m_MLGroupMenu_MouseLeave(object sender, EventArgs e)
        {
            if (this.MLGroupMenuOpened)
            {
                this.m_MLGroupMenu.ForeColor = Color.Black;
            }
            else
            {
                this.m_MLGroupMenu.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Shows exactly one of the two menus: true shows Send and hides m_MLGroupMenu, and false
        /// does the reverse.
        /// </summary>
        public void SwitchUserGammaMenu(bool busergammaEdit)
        {
            this.SendToolStripMenuItem.Visible = busergammaEdit;
            this.m_MLGroupMenu.Visible = !busergammaEdit;
        }

        /// <summary>
        /// Opens a CreateLibraryFiles window without blocking, so the main form stays usable.
        /// </summary>
        private void createLibraryFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            global::CamEditorX.CreateLibraryFiles frm = new global::CamEditorX.CreateLibraryFiles();
            frm.Show();
        }
        #endregion

    }
}
