using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.SendPanel.Properties;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;


namespace Sony.CamEditorX.GUI.SendPanel
{
    [ComVisibleAttribute(false)]
    public class NetWorkPanelX : CamEditorPanel
    {
        private System.ComponentModel.IContainer components = null;

        private CamEditorToolBar m_NetworkToolBar;
        
        private Label NetworkLabel;
        private SelectPanelX m_SelectPanelX;
        private Panel panel1;

        public SelectPanelX NetworkSelect
        {
            get { return m_SelectPanelX; }
            set { m_SelectPanelX = value; }
        }


        private nint m_DllCfePtr = (nint)0;

        public nint DllCfePtr
        {
            get { return m_DllCfePtr; }
            set
            {
                m_DllCfePtr = value;
                m_SelectPanelX.DllCfePtr = value;
            }
        }

        public NetWorkPanelX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 网络操作面板的消息中心操作
        /// </summary>
        /// <param name="changedItemsTable"></param>
        public void NetworkUIControlCenter(Hashtable changedItemsTable)
        {
            Sony.CamEditor.GUI.UIStudio.CurvesVectorStyle CvrStyle = CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);
            if (Sony.CamEditor.GUI.UIStudio.CurvesVectorStyle.CAMARK_8BIT == CvrStyle || Sony.CamEditor.GUI.UIStudio.CurvesVectorStyle.VectorEmpty == CvrStyle)
            {
                m_SelectPanelX.SetSendFileName(string.Empty);
                return;
            }
            // The user gamma preview shows a group, not one current curve (GetCurrentCurveName gives none).
            else if (Sony.CamEditor.GUI.UIStudio.CurvesVectorStyle.CAMARK_3X3 == CvrStyle || Sony.CamEditor.GUI.UIStudio.CurvesVectorStyle.VectorUserGammaPreview == CvrStyle)
            {
                m_SelectPanelX.SetSendFileName(string.Empty);
                return;
            }
 
            string CurFileName = CfeWrapper.GetCurrentCurveName(m_DllCfePtr);
            GammaFileVersion gfv = CfeWrapper.GetCurveGammaFileVersion_Method(m_DllCfePtr,CurFileName);

            if (GammaFileVersion.VER1 == gfv)
            {
                m_SelectPanelX.SetSendFileName(CurFileName);
            }
            else
            {
                m_SelectPanelX.SetSendFileName(string.Empty);
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetWorkPanelX));
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_NetworkToolBar = new Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar();
            this.NetworkLabel = new System.Windows.Forms.Label();
            this.m_SelectPanelX = new Sony.CamEditorX.GUI.SendPanel.SelectPanelX();
            this.m_NetworkToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Name = "panel1";
            // 
            // m_NetworkToolBar
            // 
            this.m_NetworkToolBar.AccessibleDescription = null;
            this.m_NetworkToolBar.AccessibleName = null;
            resources.ApplyResources(this.m_NetworkToolBar, "m_NetworkToolBar");
            this.m_NetworkToolBar.BackgroundImage = global::Sony.CamEditorX.GUI.SendPanel.Properties.Resources.ToolBarBack;
            this.m_NetworkToolBar.Controls.Add(this.NetworkLabel);
            this.m_NetworkToolBar.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Blue;
            this.m_NetworkToolBar.Name = "m_NetworkToolBar";
            // 
            // NetworkLabel
            // 
            this.NetworkLabel.AccessibleDescription = null;
            this.NetworkLabel.AccessibleName = null;
            resources.ApplyResources(this.NetworkLabel, "NetworkLabel");
            this.NetworkLabel.BackColor = System.Drawing.Color.Transparent;
            this.NetworkLabel.ForeColor = System.Drawing.Color.White;
            this.NetworkLabel.Name = "NetworkLabel";
            // 
            // m_SelectPanelX
            // 
            this.m_SelectPanelX.AccessibleDescription = null;
            this.m_SelectPanelX.AccessibleName = null;
            resources.ApplyResources(this.m_SelectPanelX, "m_SelectPanelX");
            this.m_SelectPanelX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_SelectPanelX.BackgroundImage = null;
            this.m_SelectPanelX.Channel = Sony.CamEditorX.GUI.SendPanel.SelectChannel.NONE;
            this.m_SelectPanelX.Name = "m_SelectPanelX";
            // 
            // NetWorkPanelX
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.m_SelectPanelX);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_NetworkToolBar);
            this.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.Top;
            this.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Blue;
            this.Name = "NetWorkPanelX";
            this.m_NetworkToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
