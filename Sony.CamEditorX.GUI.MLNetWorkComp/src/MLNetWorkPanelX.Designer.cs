using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

namespace Sony.CamEditorX.GUI.MLNetWorkComp
{
    partial class MLNetWorkPanelX
    {

        #region Member Field

        System.ComponentModel.IContainer components;

        private CamEditorToolBar m_NetworkToolBar;
        private Label NetworkLabel;
        private MLSelectPanelX m_SelectPanelX;
      
        private CamEditorPanel m_ButtonPanel;
        
        private ToolTip m_ToolTip;
        private CheckBox m_MLUTONOFFCkBx;

        #endregion


        #region Public Function

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
            GC.Collect();
        }

        #endregion


        #region Internal Function

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLNetWorkPanelX));

            this.m_NetworkToolBar = new CamEditorToolBar();
            this.NetworkLabel = new System.Windows.Forms.Label();

            this.m_ButtonPanel = new GuiLib.CamEditorPanel();

            this.m_MLUTONOFFCkBx = new System.Windows.Forms.CheckBox();
            this.m_ToolTip = new ToolTip(this.components);
            this.m_SelectPanelX = new MLSelectPanelX();
            this.m_NetworkToolBar.SuspendLayout();
            this.SuspendLayout();

            // 
            // m_NetworkToolBar
            // 
            this.m_NetworkToolBar.BackgroundImage = global::Sony.CamEditorX.GUI.MLNetWorkComp.Properties.Resources.ToolBarBack;
            resources.ApplyResources(this.m_NetworkToolBar, "m_NetworkToolBar");
            this.m_NetworkToolBar.Controls.Add(this.NetworkLabel);
            this.m_NetworkToolBar.FormStyle = GuiLib.ControlStyle.PanelCaptionStyle;
            this.m_NetworkToolBar.Name = "m_NetworkToolBar";
            // 
            // NetworkLabel
            // 
            resources.ApplyResources(this.NetworkLabel, "NetworkLabel");
            this.NetworkLabel.BackColor = System.Drawing.Color.Transparent;
            this.NetworkLabel.ForeColor = System.Drawing.Color.White;
            this.NetworkLabel.Name = "NetworkLabel";
            // 
            // m_ButtonPanel
            // 
            this.m_ButtonPanel.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            resources.ApplyResources(this.m_ButtonPanel, "m_ButtonPanel");
            this.m_ButtonPanel.FormBorder = GuiLib.ControlBorder.NoBorder;
            this.m_ButtonPanel.FormStyle = GuiLib.ControlStyle.NormalStyle;
            this.m_ButtonPanel.Name = "m_ButtonPanel";
            this.m_ButtonPanel.SpecialSize = new System.Drawing.Size(97, 33);
         
            // 
            // m_MLUTONOFFCkBx
            // 
            this.m_MLUTONOFFCkBx.AutoCheck = false;
            resources.ApplyResources(this.m_MLUTONOFFCkBx, "m_MLUTONOFFCkBx");
            this.m_MLUTONOFFCkBx.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_MLUTONOFFCkBx.ForeColor = System.Drawing.Color.White;
            this.m_MLUTONOFFCkBx.Name = "m_MLUTONOFFCkBx";
            this.m_ToolTip.SetToolTip(this.m_MLUTONOFFCkBx, resources.GetString("m_MLUTONOFFCkBx.ToolTip"));
            this.m_MLUTONOFFCkBx.UseVisualStyleBackColor = false;
            this.m_MLUTONOFFCkBx.Click += new System.EventHandler(this.m_MLUTONOFFCkBx_Click);
      
            // 
            // m_SelectPanelX
            // 
            this.m_SelectPanelX.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_SelectPanelX.Channel = MLSelectChannel.NONE;
            resources.ApplyResources(this.m_SelectPanelX, "m_SelectPanelX");
            this.m_SelectPanelX.Name = "m_SelectPanelX";
            // 
            // MLNetWorkPanelX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(57, 58, 59);
            this.Controls.Add(this.m_MLUTONOFFCkBx);
            this.Controls.Add(this.m_SelectPanelX);
            this.Controls.Add(this.m_ButtonPanel);
            this.Controls.Add(this.m_NetworkToolBar);
            this.FormBorder = GuiLib.ControlBorder.NoBorder;
            this.FormStyle = GuiLib.ControlStyle.PanelCaptionStyle;
            resources.ApplyResources(this, "$this");
            this.Name = "MLNetWorkPanelX";
            this.m_NetworkToolBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
