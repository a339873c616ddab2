namespace Sony.CamEditorX.GUI.CFEFormX
{
    partial class MonitorLUTEditorPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorLUTEditorPanel));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.m_NetWorkPanelX = new Sony.CamEditorX.GUI.MLNetWorkComp.MLNetWorkPanelX();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.m_MLUTFiler = new Sony.CamEditorX.GUI.MLutFiler.MLListViewX();
            this.m_MLUTEditorXPanel = new Sony.CamEditorX.GUI.MLUTEditorX.MLUTEditorXPanel();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.m_MLUTEditorXPanel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.m_NetWorkPanelX);
            // 
            // m_NetWorkPanelX
            // 
            this.m_NetWorkPanelX.BackColor = System.Drawing.Color.FromArgb(57, 58, 59);
            resources.ApplyResources(this.m_NetWorkPanelX, "m_NetWorkPanelX");
            this.m_NetWorkPanelX.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.m_NetWorkPanelX.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.SubPanel;
            this.m_NetWorkPanelX.Name = "m_NetWorkPanelX";
            this.m_NetWorkPanelX.SpecialSize = new System.Drawing.Size(97, 33);
            this.m_NetWorkPanelX.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(57, 58, 59);
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.m_MLUTFiler);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.TabStop = false;
            // 
            // m_MLUTFiler
            // 
            this.m_MLUTFiler.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            resources.ApplyResources(this.m_MLUTFiler, "m_MLUTFiler");
            this.m_MLUTFiler.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.m_MLUTFiler.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.MainPanel;
            this.m_MLUTFiler.Name = "m_MLUTFiler";
            this.m_MLUTFiler.SpecialSize = new System.Drawing.Size(97, 33);
            this.m_MLUTFiler.TabStop = false;
            // 
            // m_MLUTEditorXPanel
            // 
            this.m_MLUTEditorXPanel.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_MLUTEditorXPanel.CFEFileName = "";
            resources.ApplyResources(this.m_MLUTEditorXPanel, "m_MLUTEditorXPanel");
            this.m_MLUTEditorXPanel.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.m_MLUTEditorXPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.MainPanel;
            this.m_MLUTEditorXPanel.Name = "m_MLUTEditorXPanel";
            this.m_MLUTEditorXPanel.SpecialSize = new System.Drawing.Size(97, 33);
            this.m_MLUTEditorXPanel.MLUTGroupName = "";
            this.m_MLUTEditorXPanel.TabStop = false;
            // 
            // MonitorLUTEditorPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer1);
            this.Name = "MonitorLUTEditorPanel";
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Sony.CamEditorX.GUI.MLutFiler.MLListViewX m_MLUTFiler;
        private Sony.CamEditorX.GUI.MLNetWorkComp.MLNetWorkPanelX m_NetWorkPanelX;
        private Sony.CamEditorX.GUI.MLUTEditorX.MLUTEditorXPanel m_MLUTEditorXPanel;
    }
}
