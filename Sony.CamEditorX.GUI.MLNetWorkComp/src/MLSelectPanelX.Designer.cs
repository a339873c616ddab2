namespace Sony.CamEditorX.GUI.MLNetWorkComp
{
    using Sony.CamEditorX.GUI.GuiLib;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Sony.CamEditor.CppWrapper;
    using Sony.CamEditor.GUI.UIStudio;
    using Sony.CamEditorX.Control.PropertyServicer.Warning;

    public partial class MLSelectPanelX
    {
        private SelectRadioBtn m_PresetChannel1;
        private SelectRadioBtn m_PresetChannel2;
        private SelectRadioBtn m_PresetChannel3;
        private SelectRadioBtn m_PresetChannel4;

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
        #region Component Designer generated code

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (new System.ComponentModel.Container());
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MLSelectPanelX));
            this.m_UserMLUTLabel = new Label();
            this.m_PresetMLUTLabel = new Label();
            this.m_PresetMLUT1 = new Label();
            this.m_PresetMLUT2 = new Label();
            this.m_PresetMLUT3 = new Label();
            this.m_PresetMLUT4 = new Label();
            this.m_PresetChannel4 = new SelectRadioBtn();
            this.m_PresetChannel3 = new SelectRadioBtn();
            this.m_PresetChannel2 = new SelectRadioBtn();
            this.m_PresetChannel1 = new SelectRadioBtn();
            this.linePanel5 = new LinePanel.LinePanel();
            this.m_MLSelectChannelName1 = new TextBox_NoMenu();
            this.label2 = new System.Windows.Forms.Label();
            this.sonyMLSelectChannel1 = new SelectRadioBtn();
            this.linePanel4 = new LinePanel.LinePanel();
            this.m_MLSelectChannelName5 = new TextBox_NoMenu();
            this.label6 = new System.Windows.Forms.Label();
            this.sonyMLSelectChannel5 = new SelectRadioBtn();
            this.linePanel3 = new LinePanel.LinePanel();
            this.m_MLSelectChannelName4 = new TextBox_NoMenu();
            this.label5 = new System.Windows.Forms.Label();
            this.sonyMLSelectChannel4 = new SelectRadioBtn();
            this.linePanel2 = new LinePanel.LinePanel();
            this.m_MLSelectChannelName3 = new TextBox_NoMenu();
            this.label4 = new System.Windows.Forms.Label();
            this.sonyMLSelectChannel3 = new SelectRadioBtn();
            this.linePanel1 = new LinePanel.LinePanel();
            this.m_MLSelectChannelName2 = new TextBox_NoMenu();
            this.label3 = new System.Windows.Forms.Label();
            this.sonyMLSelectChannel2 = new SelectRadioBtn();
            this.linePanel5.SuspendLayout();
            this.linePanel4.SuspendLayout();
            this.linePanel3.SuspendLayout();
            this.linePanel2.SuspendLayout();
            this.linePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_UserMLUTLabel
            resources.ApplyResources(this.m_UserMLUTLabel, "m_UserMLUTLabel");
            this.m_UserMLUTLabel.ForeColor = Color.White;
            this.m_UserMLUTLabel.Name = "m_UserMLUTLabel";
            // 
            // m_PresetMLUTLabel
            resources.ApplyResources(this.m_PresetMLUTLabel, "m_PresetMLUTLabel");
            this.m_PresetMLUTLabel.ForeColor = Color.White;
            this.m_PresetMLUTLabel.Name = "m_PresetMLUTLabel";
            // 
            // m_PresetMLUT1
            // 
            resources.ApplyResources(this.m_PresetMLUT1, "m_PresetMLUT1");
            this.m_PresetMLUT1.ForeColor = Color.White;
            this.m_PresetMLUT1.Name = "m_PresetMLUT1";
            // 
            // m_PresetMLUT2
            // 
            resources.ApplyResources(this.m_PresetMLUT2, "m_PresetMLUT2");
            this.m_PresetMLUT2.ForeColor = Color.White;
            this.m_PresetMLUT2.Name = "m_PresetMLUT2";
            // 

            // m_PresetMLUT3
            // 
            resources.ApplyResources(this.m_PresetMLUT3, "m_PresetMLUT3");
            this.m_PresetMLUT3.ForeColor = Color.White;
            this.m_PresetMLUT3.Name = "m_PresetMLUT3";
            // 
            // m_PresetMLUT4
            // 
            resources.ApplyResources(this.m_PresetMLUT4, "m_PresetMLUT4");
            this.m_PresetMLUT4.ForeColor = Color.White;
            this.m_PresetMLUT4.Name = "m_PresetMLUT4";
            // 
            // m_PresetChannel4
            // 
            resources.ApplyResources(this.m_PresetChannel4, "m_PresetChannel4");
            this.m_PresetChannel4.BtnEnabled = false;
            this.m_PresetChannel4.ButtonEnable = false;
            this.m_PresetChannel4.Checked = CheckStyle.False;
            this.m_PresetChannel4.FlatAppearance.BorderSize = 0;
            this.m_PresetChannel4.Name = "m_PresetChannel4";
            this.m_PresetChannel4.TabStop = false;
            this.m_PresetChannel4.UseVisualStyleBackColor = true;
            this.m_PresetChannel4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_PresetChannel4_MouseClick);
            // 
            // m_PresetChannel3
            // 
            resources.ApplyResources(this.m_PresetChannel3, "m_PresetChannel3");
            this.m_PresetChannel3.BtnEnabled = false;
            this.m_PresetChannel3.ButtonEnable = false;
            this.m_PresetChannel3.Checked = CheckStyle.False;
            this.m_PresetChannel3.FlatAppearance.BorderSize = 0;
            this.m_PresetChannel3.Name = "m_PresetChannel3";
            this.m_PresetChannel3.TabStop = false;
            this.m_PresetChannel3.UseVisualStyleBackColor = true;
            this.m_PresetChannel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_PresetChannel3_MouseClick);
            // 
            // m_PresetChannel2
            // 
            resources.ApplyResources(this.m_PresetChannel2, "m_PresetChannel2");
            this.m_PresetChannel2.BtnEnabled = false;
            this.m_PresetChannel2.ButtonEnable = false;
            this.m_PresetChannel2.Checked = CheckStyle.False;
            this.m_PresetChannel2.FlatAppearance.BorderSize = 0;
            this.m_PresetChannel2.Name = "m_PresetChannel2";
            this.m_PresetChannel2.TabStop = false;
            this.m_PresetChannel2.UseVisualStyleBackColor = true;
            this.m_PresetChannel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_PresetChannel2_MouseClick);
            // 
            // m_PresetChannel1
            // 
            resources.ApplyResources(this.m_PresetChannel1, "m_PresetChannel1");
            this.m_PresetChannel1.BtnEnabled = false;
            this.m_PresetChannel1.ButtonEnable = false;
            this.m_PresetChannel1.Checked = CheckStyle.False;
            this.m_PresetChannel1.FlatAppearance.BorderSize = 0;
            this.m_PresetChannel1.Name = "m_PresetChannel1";
            this.m_PresetChannel1.TabStop = false;
            this.m_PresetChannel1.UseVisualStyleBackColor = true;
            this.m_PresetChannel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_PresetChannel1_MouseClick);
            // 
            // linePanel5
            // 
            resources.ApplyResources(this.linePanel5, "linePanel5");
            this.linePanel5.Controls.Add(this.m_MLSelectChannelName1);
            this.linePanel5.Controls.Add(this.label2);
            this.linePanel5.Controls.Add(this.sonyMLSelectChannel1);
            this.linePanel5.Name = "linePanel5";
            // 
            // m_MLSelectChannelName1
            // 
            resources.ApplyResources(this.m_MLSelectChannelName1, "m_MLSelectChannelName1");
            this.m_MLSelectChannelName1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_MLSelectChannelName1.Name = "m_MLSelectChannelName1";
            this.m_MLSelectChannelName1.ReadOnly = true;
            this.m_MLSelectChannelName1.BackColor = Color.FromArgb(192, 192, 192);
            this.m_MLSelectChannelName1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.White;
            this.label2.Name = "label2";
            // 
            // sonyMLSelectChannel1
            // 
            resources.ApplyResources(this.sonyMLSelectChannel1, "sonyMLSelectChannel1");
            this.sonyMLSelectChannel1.BtnEnabled = false;
            this.sonyMLSelectChannel1.ButtonEnable = false;
            this.sonyMLSelectChannel1.Checked = CheckStyle.False;
            this.sonyMLSelectChannel1.FlatAppearance.BorderSize = 0;
            this.sonyMLSelectChannel1.Name = "sonyMLSelectChannel1";
            this.sonyMLSelectChannel1.TabStop = false;
            this.sonyMLSelectChannel1.UseVisualStyleBackColor = true;
            this.sonyMLSelectChannel1.MouseClick += new MouseEventHandler(this.sonyMLSelectChannel1_Click);
            // 
            // linePanel4
            //
            resources.ApplyResources(this.linePanel4, "linePanel4");
            this.linePanel4.Controls.Add(this.m_MLSelectChannelName5);
            this.linePanel4.Controls.Add(this.label6);
            this.linePanel4.Controls.Add(this.sonyMLSelectChannel5);
            this.linePanel4.Name = "linePanel4";
            // 
            // m_MLSelectChannelName5
            // 
            resources.ApplyResources(this.m_MLSelectChannelName5, "m_MLSelectChannelName5");
            this.m_MLSelectChannelName5.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_MLSelectChannelName5.Name = "m_MLSelectChannelName5";
            this.m_MLSelectChannelName5.ReadOnly = true;
            this.m_MLSelectChannelName5.BackColor = Color.FromArgb(192, 192, 192);
            this.m_MLSelectChannelName5.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = Color.White;
            this.label6.Name = "label6";
            // 
            // sonyMLSelectChannel5
            // 
            resources.ApplyResources(this.sonyMLSelectChannel5, "sonyMLSelectChannel5");
            this.sonyMLSelectChannel5.BtnEnabled = false;
            this.sonyMLSelectChannel5.ButtonEnable = false;
            this.sonyMLSelectChannel5.Checked = CheckStyle.False;
            this.sonyMLSelectChannel5.FlatAppearance.BorderSize = 0;
            this.sonyMLSelectChannel5.Name = "sonyMLSelectChannel5";
            this.sonyMLSelectChannel5.TabStop = false;
            this.sonyMLSelectChannel5.UseVisualStyleBackColor = true;
            this.sonyMLSelectChannel5.MouseClick += new MouseEventHandler(this.sonyMLSelectChannel5_Click);
            // 
            // linePanel3
            
            resources.ApplyResources(this.linePanel3, "linePanel3");
            this.linePanel3.Controls.Add(this.m_MLSelectChannelName4);
            this.linePanel3.Controls.Add(this.label5);
            this.linePanel3.Controls.Add(this.sonyMLSelectChannel4);
            this.linePanel3.Name = "linePanel3";
            // 
            // m_MLSelectChannelName4
            // 
            resources.ApplyResources(this.m_MLSelectChannelName4, "m_MLSelectChannelName4");
            this.m_MLSelectChannelName4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_MLSelectChannelName4.Name = "m_MLSelectChannelName4";
            this.m_MLSelectChannelName4.ReadOnly = true;
            this.m_MLSelectChannelName4.BackColor = Color.FromArgb(192, 192, 192);
            this.m_MLSelectChannelName4.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = Color.White;
            this.label5.Name = "label5";
            // 
            // sonyMLSelectChannel4
            // 
            resources.ApplyResources(this.sonyMLSelectChannel4, "sonyMLSelectChannel4");
            this.sonyMLSelectChannel4.BtnEnabled = false;
            this.sonyMLSelectChannel4.ButtonEnable = false;
            this.sonyMLSelectChannel4.Checked = CheckStyle.False;
            this.sonyMLSelectChannel4.FlatAppearance.BorderSize = 0;
            this.sonyMLSelectChannel4.Name = "sonyMLSelectChannel4";
            this.sonyMLSelectChannel4.TabStop = false;
            this.sonyMLSelectChannel4.UseVisualStyleBackColor = true;
            this.sonyMLSelectChannel4.MouseClick += new MouseEventHandler(this.sonyMLSelectChannel4_Click);
            // 
            // linePanel2
            // 
            resources.ApplyResources(this.linePanel2, "linePanel2");
            this.linePanel2.Controls.Add(this.m_MLSelectChannelName3);
            this.linePanel2.Controls.Add(this.label4);
            this.linePanel2.Controls.Add(this.sonyMLSelectChannel3);
            this.linePanel2.Name = "linePanel2";
            // 
            // m_MLSelectChannelName3
            // 
            resources.ApplyResources(this.m_MLSelectChannelName3, "m_MLSelectChannelName3");
            this.m_MLSelectChannelName3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_MLSelectChannelName3.Name = "m_MLSelectChannelName3";
            this.m_MLSelectChannelName3.ReadOnly = true;
            this.m_MLSelectChannelName3.BackColor = Color.FromArgb(192, 192, 192);
            this.m_MLSelectChannelName3.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = Color.White;
            this.label4.Name = "label4";
            // 
            // sonyMLSelectChannel3
            // 
            resources.ApplyResources(this.sonyMLSelectChannel3, "sonyMLSelectChannel3");
            this.sonyMLSelectChannel3.BtnEnabled = false;
            this.sonyMLSelectChannel3.ButtonEnable = false;
            this.sonyMLSelectChannel3.Checked = CheckStyle.False;
            this.sonyMLSelectChannel3.FlatAppearance.BorderSize = 0;
            this.sonyMLSelectChannel3.Name = "sonyMLSelectChannel3";
            this.sonyMLSelectChannel3.TabStop = false;
            this.sonyMLSelectChannel3.UseVisualStyleBackColor = true;
            this.sonyMLSelectChannel3.MouseClick += new MouseEventHandler(this.sonyMLSelectChannel3_Click);
            // 
            // linePanel1
            // 
            resources.ApplyResources(this.linePanel1, "linePanel1");
            this.linePanel1.Controls.Add(this.m_MLSelectChannelName2);
            this.linePanel1.Controls.Add(this.label3);
            this.linePanel1.Controls.Add(this.sonyMLSelectChannel2);
            this.linePanel1.Name = "linePanel1";
            // 
            // m_MLSelectChannelName2
            // 
            resources.ApplyResources(this.m_MLSelectChannelName2, "m_MLSelectChannelName2");
            this.m_MLSelectChannelName2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_MLSelectChannelName2.Name = "m_MLSelectChannelName2";
            this.m_MLSelectChannelName2.ReadOnly = true;
            this.m_MLSelectChannelName2.BackColor = Color.FromArgb(192, 192, 192);
            this.m_MLSelectChannelName2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.White;
            this.label3.Name = "label3";
            // 
            // sonyMLSelectChannel2
            // 
            resources.ApplyResources(this.sonyMLSelectChannel2, "sonyMLSelectChannel2");
            this.sonyMLSelectChannel2.BtnEnabled = false;
            this.sonyMLSelectChannel2.ButtonEnable = false;
            this.sonyMLSelectChannel2.Checked = CheckStyle.False;
            this.sonyMLSelectChannel2.FlatAppearance.BorderSize = 0;
            this.sonyMLSelectChannel2.Name = "sonyMLSelectChannel2";
            this.sonyMLSelectChannel2.TabStop = false;
            this.sonyMLSelectChannel2.UseVisualStyleBackColor = true;
            this.sonyMLSelectChannel2.MouseClick += new MouseEventHandler(this.sonyMLSelectChannel2_Click);
            // 
            // MLSelectPanelX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(65, 67, 69);
            this.Controls.Add(this.m_PresetMLUT4);
            this.Controls.Add(this.m_PresetMLUT3);
            this.Controls.Add(this.m_PresetMLUT2);
            this.Controls.Add(this.m_PresetMLUT1);
            this.Controls.Add(this.m_PresetMLUTLabel);
            this.Controls.Add(this.m_UserMLUTLabel);
            this.Controls.Add(this.m_PresetChannel4);
            this.Controls.Add(this.m_PresetChannel3);
            this.Controls.Add(this.m_PresetChannel2);
            this.Controls.Add(this.m_PresetChannel1);
            this.Controls.Add(this.linePanel5);
            this.Controls.Add(this.linePanel4);
            this.Controls.Add(this.linePanel3);
            this.Controls.Add(this.linePanel2);
            this.Controls.Add(this.linePanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "MLSelectPanelX";
            this.linePanel5.ResumeLayout(false);
            this.linePanel5.PerformLayout();
            this.linePanel4.ResumeLayout(false);
            this.linePanel4.PerformLayout();
            this.linePanel3.ResumeLayout(false);
            this.linePanel3.PerformLayout();
            this.linePanel2.ResumeLayout(false);
            this.linePanel2.PerformLayout();
            this.linePanel1.ResumeLayout(false);
            this.linePanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
