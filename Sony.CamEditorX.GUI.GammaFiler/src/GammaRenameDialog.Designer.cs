namespace Sony.CamEditorX.GUI.GammaFiler
{
    partial class GammaRenameDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_GammaRenameLabel;
        private System.Windows.Forms.TextBox m_GammaRenameTextBox;
        private System.Windows.Forms.Button m_GammaRenameBtnOk;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GammaRenameLabel = new System.Windows.Forms.Label();
            this.m_GammaRenameTextBox = new System.Windows.Forms.TextBox();
            this.m_GammaRenameBtnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_GammaRenameLabel
            // 
            this.m_GammaRenameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GammaRenameLabel.Location = new System.Drawing.Point(24, 24);
            this.m_GammaRenameLabel.Name = "m_GammaRenameLabel";
            this.m_GammaRenameLabel.Size = new System.Drawing.Size(630, 48);
            this.m_GammaRenameLabel.TabIndex = 0;
            this.m_GammaRenameLabel.Text = "Please input the name.";
            // 
            // m_GammaRenameTextBox
            // 
            this.m_GammaRenameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GammaRenameTextBox.Location = new System.Drawing.Point(24, 88);
            this.m_GammaRenameTextBox.Name = "m_GammaRenameTextBox";
            this.m_GammaRenameTextBox.Size = new System.Drawing.Size(630, 20);
            this.m_GammaRenameTextBox.TabIndex = 1;
            this.m_GammaRenameTextBox.TextChanged += new System.EventHandler(this.m_GammaRenameTextBox_TextChanged);
            // 
            // m_GammaRenameBtnOk
            // 
            this.m_GammaRenameBtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GammaRenameBtnOk.Enabled = false;
            this.m_GammaRenameBtnOk.Location = new System.Drawing.Point(574, 190);
            this.m_GammaRenameBtnOk.Name = "m_GammaRenameBtnOk";
            this.m_GammaRenameBtnOk.Size = new System.Drawing.Size(80, 26);
            this.m_GammaRenameBtnOk.TabIndex = 2;
            this.m_GammaRenameBtnOk.Text = "OK";
            this.m_GammaRenameBtnOk.Click += new System.EventHandler(this.ft_GammaRenameBtnOk_Click);
            // 
            // GammaRenameDialog
            // 
            this.AcceptButton = this.m_GammaRenameBtnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(678, 233);
            this.Controls.Add(this.m_GammaRenameBtnOk);
            this.Controls.Add(this.m_GammaRenameTextBox);
            this.Controls.Add(this.m_GammaRenameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GammaRenameDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Rename";
            this.Activated += new System.EventHandler(this.GammaRenameDialog_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
