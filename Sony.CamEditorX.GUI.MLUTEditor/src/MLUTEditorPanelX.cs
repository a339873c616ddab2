using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Command;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Draw zone of the monitor-LUT editor. It holds the CDL preview panel and the CDL edit panel
    /// in the same place and shows one of them: a click on a CDL parameter of the preview opens the
    /// edit panel, its Return button brings the preview back. It also passes engine broadcasts to
    /// both and owns the single-key hot keys of the CDL editor.
    /// </summary>
    public class MLUTEditorPanelX : Sony.CamEditorX.GUI.GuiLib.CamEditorPanel
    {
        #region field
        /// <summary>
        /// Windows message of a registered hot key.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;

        private System.ComponentModel.IContainer components = null;
        private IntPtr m_DllCfePtr = IntPtr.Zero;
        private CDLPreviewPanel m_CDLPreviewPanel;
        private CDLEditPanel m_CDLEditPanel;
        private HotKeyRegister m_HotKeyRegister;
        private bool m_HotKeysRegistered = false;
        #endregion

        public MLUTEditorPanelX()
        {
            InitializeComponent();

            m_CDLPreviewPanel.SwitchToEditPanelEvent += new SwitchToEditPanelEventHandler(SwitchToEditPanel);
            m_CDLPreviewPanel.RegisterHotKeyEvent += new RegisterHotKeyEventHandldr(RegisterHotKeys);
            m_CDLEditPanel.ReturnToCDLPreviewPanelEvent += new ReturnToCDLPreviewPanelEventHandler(ReturnToCDLPreviewPanel);
            m_CDLEditPanel.RegisterHotKeyEvent += new RegisterHotKeyEventHandldr(RegisterHotKeys);
        }

        #region property
        /// <summary>
        /// The CDL overview with the parameter buttons.
        /// </summary>
        public CDLPreviewPanel CDLPreviewPanel
        {
            get { return m_CDLPreviewPanel; }
        }

        /// <summary>
        /// The edit page of one CDL parameter.
        /// </summary>
        public CDLEditPanel CDLEditPanel
        {
            get { return m_CDLEditPanel; }
        }

        /// <summary>
        /// Engine handle of the document, passed on to both panels.
        /// </summary>
        public IntPtr DllCfePtr
        {
            get { return m_DllCfePtr; }
            set
            {
                m_DllCfePtr = value;
                m_CDLPreviewPanel.Cfe = value;
                m_CDLEditPanel.Cfe = value;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// Engine broadcast: the preview always follows the current MLUT, the edit panel while it
        /// is open.
        /// </summary>
        public void MLUTEditorPanelXUIControlCenter(Hashtable changedItemsTable)
        {
            m_CDLPreviewPanel.UpdatePreviewPanelUI(changedItemsTable);
            m_CDLEditPanel.UpdateEditPanelUI(changedItemsTable);
        }

        /// <summary>
        /// Registers the single-key hot keys of the CDL editor (S slope, O offset, L lift, D
        /// Dmin/Dmax) for this panel's window.
        /// </summary>
        public void RegisterHotKeys()
        {
            if (!m_HotKeysRegistered && IsHandleCreated)
            {
                m_HotKeyRegister = new HotKeyRegister(Handle);
                m_HotKeyRegister.Register(HotKeyType.None_S, SpecialKey.None, Keys.S);
                m_HotKeyRegister.Register(HotKeyType.None_O, SpecialKey.None, Keys.O);
                m_HotKeyRegister.Register(HotKeyType.None_L, SpecialKey.None, Keys.L);
                m_HotKeyRegister.Register(HotKeyType.None_D, SpecialKey.None, Keys.D);
                m_HotKeysRegistered = true;
            }
        }

        /// <summary>
        /// Releases the hot keys again (the document loses focus or closes).
        /// </summary>
        public void UnRegisterHotKeys()
        {
            if (m_HotKeysRegistered)
            {
                m_HotKeyRegister.Unregister(HotKeyType.None_S);
                m_HotKeyRegister.Unregister(HotKeyType.None_O);
                m_HotKeyRegister.Unregister(HotKeyType.None_L);
                m_HotKeyRegister.Unregister(HotKeyType.None_D);
                m_HotKeysRegistered = false;
            }
        }
        #endregion

        #region private method
        private void SwitchToEditPanel(CDLParaType paramType, bool cdlEditState)
        {
            m_CDLEditPanel.ShowEditPanel(paramType, cdlEditState);
        }

        private void ReturnToCDLPreviewPanel()
        {
            m_CDLPreviewPanel.SetCDLParam();
        }

        protected override void WndProc(ref Message m)
        {
            if (WM_HOTKEY == m.Msg)
            {
                switch ((HotKeyType)m.WParam.ToInt32())
                {
                    case HotKeyType.None_S:
                        m_CDLEditPanel.SwitchParameterKind(MLUTCDLEditType.CDL_SLOPE);
                        break;
                    case HotKeyType.None_O:
                        m_CDLEditPanel.SwitchParameterKind(MLUTCDLEditType.CDL_OFFSET);
                        break;
                    case HotKeyType.None_L:
                        m_CDLEditPanel.SwitchParameterKind(MLUTCDLEditType.CDL_LIFT);
                        break;
                    case HotKeyType.None_D:
                        if (m_CDLPreviewPanel.Visible)
                        {
                            m_CDLPreviewPanel.SetDminDmax();
                        }
                        break;
                }
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnRegisterHotKeys();
                if (components != null)
                {
                    components.Dispose();
                }
                m_CDLPreviewPanel.SwitchToEditPanelEvent -= new SwitchToEditPanelEventHandler(SwitchToEditPanel);
                m_CDLPreviewPanel.RegisterHotKeyEvent -= new RegisterHotKeyEventHandldr(RegisterHotKeys);
                m_CDLEditPanel.ReturnToCDLPreviewPanelEvent -= new ReturnToCDLPreviewPanelEventHandler(ReturnToCDLPreviewPanel);
                m_CDLEditPanel.RegisterHotKeyEvent -= new RegisterHotKeyEventHandldr(RegisterHotKeys);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_CDLPreviewPanel = new CDLPreviewPanel();
            this.m_CDLEditPanel = new CDLEditPanel();
            this.SuspendLayout();
            // 
            // m_CDLPreviewPanel
            // 
            this.m_CDLPreviewPanel.Dock = DockStyle.Fill;
            this.m_CDLPreviewPanel.Name = "m_CDLPreviewPanel";
            // 
            // m_CDLEditPanel
            // 
            this.m_CDLEditPanel.Dock = DockStyle.Fill;
            this.m_CDLEditPanel.Name = "m_CDLEditPanel";
            this.m_CDLEditPanel.Visible = false;
            // 
            // MLUTEditorPanelX
            // 
            this.BackColor = Color.FromArgb(83, 86, 90);
            this.Controls.Add(this.m_CDLEditPanel);
            this.Controls.Add(this.m_CDLPreviewPanel);
            this.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.Name = "MLUTEditorPanelX";
            this.Size = new Size(640, 420);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
