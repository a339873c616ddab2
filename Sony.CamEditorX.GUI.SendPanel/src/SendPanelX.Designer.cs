namespace Sony.CamEditorX.GUI.SendPanel
{
    partial class SendPanelX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SendGammaFileBtn.SendGammaFileBtn m_SendButton;
        private System.Windows.Forms.CheckBox checkBoxAutoSend;
        private Sony.CamEditorX.GUI.GuiLib.CameraTableCombo m_CameraTableComboBox;
        private System.Windows.Forms.Label m_GammaTableLabel;
        private System.Windows.Forms.Label m_AutoSendLabel;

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
            if (m_ToolTip != null)
            {
                m_ToolTip.Dispose();
                m_ToolTip = null;
            }
            System.GC.Collect();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendPanelX));
            this.checkBoxAutoSend = new System.Windows.Forms.CheckBox();
            this.m_GammaTableLabel = new System.Windows.Forms.Label();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_CameraTableComboBox = new Sony.CamEditorX.GUI.GuiLib.CameraTableCombo();
            this.m_SendButton = new SendGammaFileBtn.SendGammaFileBtn();
            this.m_AutoSendLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBoxAutoSend
            // 
            this.checkBoxAutoSend.BackgroundImage = global::Sony.CamEditorX.GUI.SendPanel.Properties.Resources.ToolBarBack;
            resources.ApplyResources(this.checkBoxAutoSend, "checkBoxAutoSend");
            this.checkBoxAutoSend.ForeColor = System.Drawing.Color.White;
            this.checkBoxAutoSend.Name = "checkBoxAutoSend";
            this.checkBoxAutoSend.TabStop = false;
            this.m_ToolTip.SetToolTip(this.checkBoxAutoSend, resources.GetString("checkBoxAutoSend.ToolTip"));
            this.checkBoxAutoSend.UseVisualStyleBackColor = true;
            this.checkBoxAutoSend.CheckedChanged += new System.EventHandler(this.checkBoxAutoSend_CheckedChanged);
            // 
            // m_GammaTableLabel
            // 
            resources.ApplyResources(this.m_GammaTableLabel, "m_GammaTableLabel");
            this.m_GammaTableLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_GammaTableLabel.ForeColor = System.Drawing.Color.White;
            this.m_GammaTableLabel.Name = "m_GammaTableLabel";
            // 
            // m_CameraTableComboBox
            // 
            resources.ApplyResources(this.m_CameraTableComboBox, "m_CameraTableComboBox");
            this.m_CameraTableComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_CameraTableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_CameraTableComboBox.FormattingEnabled = true;
            this.m_CameraTableComboBox.ItemDropDownFlag = false;
            this.m_CameraTableComboBox.Items.AddRange(new object[] {
            resources.GetString("m_CameraTableComboBox.Items"),
            resources.GetString("m_CameraTableComboBox.Items1"),
            resources.GetString("m_CameraTableComboBox.Items2"),
            resources.GetString("m_CameraTableComboBox.Items3"),
            resources.GetString("m_CameraTableComboBox.Items4")});
            this.m_CameraTableComboBox.Name = "m_CameraTableComboBox";
            this.m_ToolTip.SetToolTip(this.m_CameraTableComboBox, resources.GetString("m_CameraTableComboBox.ToolTip"));
            this.m_CameraTableComboBox.SelectedIndexChanged += new System.EventHandler(this.m_CameraTableComboBox_SelectedIndexChanged);
            // 
            // m_SendButton
            // 
            resources.ApplyResources(this.m_SendButton, "m_SendButton");
            this.m_SendButton.BtnEnabled = false;
            this.m_SendButton.ButtonEnable = false;
            this.m_SendButton.FlatAppearance.BorderSize = 0;
            this.m_SendButton.Name = "m_SendButton";
            this.m_SendButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_SendButton, resources.GetString("m_SendButton.ToolTip"));
            this.m_SendButton.UseVisualStyleBackColor = true;
            this.m_SendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // m_AutoSendLabel
            // 
            resources.ApplyResources(this.m_AutoSendLabel, "m_AutoSendLabel");
            this.m_AutoSendLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_AutoSendLabel.ForeColor = System.Drawing.Color.White;
            this.m_AutoSendLabel.Name = "m_AutoSendLabel";
            this.m_AutoSendLabel.Click += new System.EventHandler(this.m_AutoSendLabel_Click);
            // 
            // SendPanelX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.BackgroundImage = global::Sony.CamEditorX.GUI.SendPanel.Properties.Resources.ToolBarBack;
            this.Controls.Add(this.m_AutoSendLabel);
            this.Controls.Add(this.m_GammaTableLabel);
            this.Controls.Add(this.m_CameraTableComboBox);
            this.Controls.Add(this.checkBoxAutoSend);
            this.Controls.Add(this.m_SendButton);
            this.DoubleBuffered = true;
            this.Name = "SendPanelX";
            this.Load += new System.EventHandler(this.SendPanelX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
