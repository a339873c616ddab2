namespace Sony.CamEditorX.GUI.CFEFormX
{
    partial class UserGammaEditorPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainer1;

        private System.Windows.Forms.SplitContainer splitContainer2;

        private Sony.CamEditorX.GUI.GammaFiler.GDListViewX m_GammaFiler;

        private Sony.CamEditorX.GUI.GammaEditorX.GammaEditorXPanel m_GammaEditorXPanel;

        private Sony.CamEditorX.GUI.SendPanel.NetWorkPanelX m_NetworkPanel;

        private Sony.CamEditorX.GUI.Preview.ZoomManager m_PreviewForm;

        #region Component Designer generated code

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
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGammaEditorPanel));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.m_GammaFiler = new Sony.CamEditorX.GUI.GammaFiler.GDListViewX();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.m_GammaEditorXPanel = new Sony.CamEditorX.GUI.GammaEditorX.GammaEditorXPanel();
            this.m_NetworkPanel = new Sony.CamEditorX.GUI.SendPanel.NetWorkPanelX();
            this.m_PreviewForm = new Sony.CamEditorX.GUI.Preview.ZoomManager();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.m_GammaFiler);
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // m_GammaFiler
            // 
            this.m_GammaFiler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_GammaFiler.CfeName = "";
            resources.ApplyResources(this.m_GammaFiler, "m_GammaFiler");
            this.m_GammaFiler.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.m_GammaFiler.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.NONE;
            this.m_GammaFiler.Name = "m_GammaFiler";
            this.m_GammaFiler.SpecialSize = new System.Drawing.Size(97, 33);
            this.m_GammaFiler.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.m_GammaEditorXPanel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.m_NetworkPanel);
            // 
            // m_GammaEditorXPanel
            // 
            this.m_GammaEditorXPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_GammaEditorXPanel.CFEFileName = "";
            resources.ApplyResources(this.m_GammaEditorXPanel, "m_GammaEditorXPanel");
            this.m_GammaEditorXPanel.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.m_GammaEditorXPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.NONE;
            this.m_GammaEditorXPanel.Name = "m_GammaEditorXPanel";
            this.m_GammaEditorXPanel.SpecialSize = new System.Drawing.Size(97, 33);
            this.m_GammaEditorXPanel.TabStop = false;
            this.m_GammaEditorXPanel.UserGammaName = "";
            // 
            // m_NetworkPanel
            // 
            this.m_NetworkPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            resources.ApplyResources(this.m_NetworkPanel, "m_NetworkPanel");
            this.m_NetworkPanel.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.NoBorder;
            this.m_NetworkPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.NONE;
            this.m_NetworkPanel.Name = "m_NetworkPanel";
            this.m_NetworkPanel.SpecialSize = new System.Drawing.Size(97, 33);
            this.m_NetworkPanel.TabStop = false;
            // 
            // m_PreviewForm
            // 
            this.m_PreviewForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(150)))), ((int)(((byte)(155)))));
            resources.ApplyResources(this.m_PreviewForm, "m_PreviewForm");
            this.m_PreviewForm.DrawManesFlag = false;
            this.m_PreviewForm.Name = "m_PreviewForm";
            this.m_PreviewForm.PrevTrackPos = 0;
            this.m_PreviewForm.RedrawCurveEventHandler = null;
            this.m_PreviewForm.TrackBarPosition = 0;
            this.m_PreviewForm.RedrawCurveEventHandler = new Sony.CamEditorX.GUI.Preview.PreviewPanel.RedrawCurveEventHandler(this.m_PreviewForm_DrawCurveWithCT);
            this.m_PreviewForm.ViewLocationChangedEvent += new Sony.CamEditorX.GUI.Preview.ZoomManager.ViewLocationChangedEventHandler(this.m_PreviewForm_ViewLocationChangedEvent);
            this.m_PreviewForm.ZoomManagerLocationMovedEvent += new Sony.CamEditorX.GUI.Preview.ZoomManager.ZoomManagerLocationMovedEventHandler(this.m_PreviewForm_ZoomManagerLocationMovedEvent);
            this.m_PreviewForm.ZoomStateChangedEvent += new Sony.CamEditorX.GUI.Preview.ZoomManager.ZoomStateChangedEventHandler(this.m_PreviewForm_ZoomStateChangedEvent);
            // 
            // UserGammaEditorPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.m_PreviewForm);
            this.Name = "UserGammaEditorPanel";
            this.Load += new System.EventHandler(this.UserGammaEditorPanel_Load);
            this.SizeChanged += new System.EventHandler(this.UserGammaEditorPanel_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
