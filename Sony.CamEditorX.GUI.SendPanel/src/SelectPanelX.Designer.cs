using System; 
using System.Drawing; 
using System.Windows.Forms; 

namespace Sony.CamEditorX.GUI.SendPanel
{
	partial class SelectPanelX
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );

			System.GC.Collect();
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPanelX));
            this.linePanel1 = new LinePanel.LinePanel();
            this.selectChannelName2 = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.label3 = new System.Windows.Forms.Label();
            this.sonySelectChannel2 = new Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn();
            this.linePanel2 = new LinePanel.LinePanel();
            this.selectChannelName3 = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.label4 = new System.Windows.Forms.Label();
            this.sonySelectChannel3 = new Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn();
            this.linePanel3 = new LinePanel.LinePanel();
            this.selectChannelName4 = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.label5 = new System.Windows.Forms.Label();
            this.sonySelectChannel4 = new Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn();
            this.linePanel4 = new LinePanel.LinePanel();
            this.selectChannelName5 = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.label6 = new System.Windows.Forms.Label();
            this.sonySelectChannel5 = new Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn();
            this.linePanel5 = new LinePanel.LinePanel();
            this.selectChannelName1 = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.label2 = new System.Windows.Forms.Label();
            this.sonySelectChannel1 = new Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn();
            this.linePanel1.SuspendLayout();
            this.linePanel2.SuspendLayout();
            this.linePanel3.SuspendLayout();
            this.linePanel4.SuspendLayout();
            this.linePanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // linePanel1
            // 
            this.linePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel1.Controls.Add(this.selectChannelName2);
            this.linePanel1.Controls.Add(this.label3);
            this.linePanel1.Controls.Add(this.sonySelectChannel2);
            this.linePanel1.Location = new System.Drawing.Point(11, 27);
            this.linePanel1.Name = "linePanel1";
            this.linePanel1.Size = new System.Drawing.Size(224, 22);
            this.linePanel1.TabIndex = 859;
            // 
            // selectChannelName2
            // 
            this.selectChannelName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectChannelName2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.selectChannelName2.Location = new System.Drawing.Point(39, 2);
            this.selectChannelName2.Name = "selectChannelName2";
            this.selectChannelName2.ReadOnly = true;
            this.selectChannelName2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.selectChannelName2.Size = new System.Drawing.Size(170, 21);
            this.selectChannelName2.TabIndex = 858;
            this.selectChannelName2.TabStop = false;
            this.selectChannelName2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.selectChannelName2_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(22, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.TabIndex = 857;
            this.label3.Text = "2";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sonySelectChannel2
            // 
            this.sonySelectChannel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sonySelectChannel2.BackgroundImage")));
            this.sonySelectChannel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sonySelectChannel2.BtnEnabled = false;
            this.sonySelectChannel2.ButtonEnable = false;
            this.sonySelectChannel2.Checked = Sony.CamEditorX.GUI.GuiLib.CheckStyle.False;
            this.sonySelectChannel2.FlatAppearance.BorderSize = 0;
            this.sonySelectChannel2.Location = new System.Drawing.Point(-2, -2);
            this.sonySelectChannel2.Name = "sonySelectChannel2";
            this.sonySelectChannel2.Size = new System.Drawing.Size(26, 26);
            this.sonySelectChannel2.TabIndex = 856;
            this.sonySelectChannel2.TabStop = false;
            this.sonySelectChannel2.UseVisualStyleBackColor = true;
            this.sonySelectChannel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sonySelectChannel2_Click);
            // 
            // linePanel2
            // 
            this.linePanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel2.Controls.Add(this.selectChannelName3);
            this.linePanel2.Controls.Add(this.label4);
            this.linePanel2.Controls.Add(this.sonySelectChannel3);
            this.linePanel2.Location = new System.Drawing.Point(11, 53);
            this.linePanel2.Name = "linePanel2";
            this.linePanel2.Size = new System.Drawing.Size(224, 22);
            this.linePanel2.TabIndex = 855;
            // 
            // selectChannelName3
            // 
            this.selectChannelName3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectChannelName3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.selectChannelName3.Location = new System.Drawing.Point(39, 2);
            this.selectChannelName3.Name = "selectChannelName3";
            this.selectChannelName3.ReadOnly = true;
            this.selectChannelName3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.selectChannelName3.Size = new System.Drawing.Size(170, 21);
            this.selectChannelName3.TabIndex = 854;
            this.selectChannelName3.TabStop = false;
            this.selectChannelName3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.selectChannelName3_MouseDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(22, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 853;
            this.label4.Text = "3";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sonySelectChannel3
            // 
            this.sonySelectChannel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sonySelectChannel3.BackgroundImage")));
            this.sonySelectChannel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sonySelectChannel3.BtnEnabled = false;
            this.sonySelectChannel3.ButtonEnable = false;
            this.sonySelectChannel3.Checked = Sony.CamEditorX.GUI.GuiLib.CheckStyle.False;
            this.sonySelectChannel3.FlatAppearance.BorderSize = 0;
            this.sonySelectChannel3.Location = new System.Drawing.Point(-2, -1);
            this.sonySelectChannel3.Name = "sonySelectChannel3";
            this.sonySelectChannel3.Size = new System.Drawing.Size(26, 26);
            this.sonySelectChannel3.TabIndex = 852;
            this.sonySelectChannel3.TabStop = false;
            this.sonySelectChannel3.UseVisualStyleBackColor = true;
            this.sonySelectChannel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sonySelectChannel3_Click);
            // 
            // linePanel3
            // 
            this.linePanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel3.Controls.Add(this.selectChannelName4);
            this.linePanel3.Controls.Add(this.label5);
            this.linePanel3.Controls.Add(this.sonySelectChannel4);
            this.linePanel3.Location = new System.Drawing.Point(11, 79);
            this.linePanel3.Name = "linePanel3";
            this.linePanel3.Size = new System.Drawing.Size(224, 22);
            this.linePanel3.TabIndex = 850;
            // 
            // selectChannelName4
            // 
            this.selectChannelName4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectChannelName4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.selectChannelName4.Location = new System.Drawing.Point(39, 2);
            this.selectChannelName4.Name = "selectChannelName4";
            this.selectChannelName4.ReadOnly = true;
            this.selectChannelName4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.selectChannelName4.Size = new System.Drawing.Size(170, 21);
            this.selectChannelName4.TabIndex = 549;
            this.selectChannelName4.TabStop = false;
            this.selectChannelName4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.selectChannelName4_MouseDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(22, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 848;
            this.label5.Text = "4";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sonySelectChannel4
            // 
            this.sonySelectChannel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sonySelectChannel4.BackgroundImage")));
            this.sonySelectChannel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sonySelectChannel4.BtnEnabled = false;
            this.sonySelectChannel4.ButtonEnable = false;
            this.sonySelectChannel4.Checked = Sony.CamEditorX.GUI.GuiLib.CheckStyle.False;
            this.sonySelectChannel4.FlatAppearance.BorderSize = 0;
            this.sonySelectChannel4.Location = new System.Drawing.Point(-2, -2);
            this.sonySelectChannel4.Name = "sonySelectChannel4";
            this.sonySelectChannel4.Size = new System.Drawing.Size(26, 26);
            this.sonySelectChannel4.TabIndex = 847;
            this.sonySelectChannel4.TabStop = false;
            this.sonySelectChannel4.UseVisualStyleBackColor = true;
            this.sonySelectChannel4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sonySelectChannel4_Click);
            // 
            // linePanel4
            // 
            this.linePanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel4.Controls.Add(this.selectChannelName5);
            this.linePanel4.Controls.Add(this.label6);
            this.linePanel4.Controls.Add(this.sonySelectChannel5);
            this.linePanel4.Location = new System.Drawing.Point(11, 105);
            this.linePanel4.Name = "linePanel4";
            this.linePanel4.Size = new System.Drawing.Size(224, 22);
            this.linePanel4.TabIndex = 846;
            // 
            // selectChannelName5
            // 
            this.selectChannelName5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectChannelName5.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.selectChannelName5.Location = new System.Drawing.Point(39, 2);
            this.selectChannelName5.Name = "selectChannelName5";
            this.selectChannelName5.ReadOnly = true;
            this.selectChannelName5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.selectChannelName5.Size = new System.Drawing.Size(170, 21);
            this.selectChannelName5.TabIndex = 845;
            this.selectChannelName5.TabStop = false;
            this.selectChannelName5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.selectChannelName5_MouseDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(22, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 13);
            this.label6.TabIndex = 844;
            this.label6.Text = "5";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sonySelectChannel5
            // 
            this.sonySelectChannel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sonySelectChannel5.BackgroundImage")));
            this.sonySelectChannel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sonySelectChannel5.BtnEnabled = false;
            this.sonySelectChannel5.ButtonEnable = false;
            this.sonySelectChannel5.Checked = Sony.CamEditorX.GUI.GuiLib.CheckStyle.False;
            this.sonySelectChannel5.FlatAppearance.BorderSize = 0;
            this.sonySelectChannel5.Location = new System.Drawing.Point(-2, -2);
            this.sonySelectChannel5.Name = "sonySelectChannel5";
            this.sonySelectChannel5.Size = new System.Drawing.Size(26, 26);
            this.sonySelectChannel5.TabIndex = 843;
            this.sonySelectChannel5.TabStop = false;
            this.sonySelectChannel5.UseVisualStyleBackColor = true;
            this.sonySelectChannel5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sonySelectChannel5_Click);
            // 
            // linePanel5
            // 
            this.linePanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel5.Controls.Add(this.selectChannelName1);
            this.linePanel5.Controls.Add(this.label2);
            this.linePanel5.Controls.Add(this.sonySelectChannel1);
            this.linePanel5.Location = new System.Drawing.Point(11, 1);
            this.linePanel5.Name = "linePanel5";
            this.linePanel5.Size = new System.Drawing.Size(224, 22);
            this.linePanel5.TabIndex = 842;
            // 
            // selectChannelName1
            // 
            this.selectChannelName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectChannelName1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.selectChannelName1.Location = new System.Drawing.Point(39, 2);
            this.selectChannelName1.Name = "selectChannelName1";
            this.selectChannelName1.ReadOnly = true;
            this.selectChannelName1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.selectChannelName1.Size = new System.Drawing.Size(170, 21);
            this.selectChannelName1.TabIndex = 841;
            this.selectChannelName1.TabStop = false;
            this.selectChannelName1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.selectChannelName1_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(22, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 840;
            this.label2.Text = "1";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sonySelectChannel1
            // 
            this.sonySelectChannel1.AutoSize = true;
            this.sonySelectChannel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sonySelectChannel1.BackgroundImage")));
            this.sonySelectChannel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sonySelectChannel1.BtnEnabled = false;
            this.sonySelectChannel1.ButtonEnable = false;
            this.sonySelectChannel1.Checked = Sony.CamEditorX.GUI.GuiLib.CheckStyle.False;
            this.sonySelectChannel1.FlatAppearance.BorderSize = 0;
            this.sonySelectChannel1.Location = new System.Drawing.Point(-2, -2);
            this.sonySelectChannel1.Name = "sonySelectChannel1";
            this.sonySelectChannel1.Size = new System.Drawing.Size(26, 26);
            this.sonySelectChannel1.TabIndex = 839;
            this.sonySelectChannel1.TabStop = false;
            this.sonySelectChannel1.UseVisualStyleBackColor = true;
            this.sonySelectChannel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sonySelectChannel1_Click);
            // 
            // SelectPanelX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.Controls.Add(this.linePanel5);
            this.Controls.Add(this.linePanel4);
            this.Controls.Add(this.linePanel3);
            this.Controls.Add(this.linePanel2);
            this.Controls.Add(this.linePanel1);
            this.Name = "SelectPanelX";
            this.Size = new System.Drawing.Size(243, 153);
            this.linePanel1.ResumeLayout(false);
            this.linePanel1.PerformLayout();
            this.linePanel2.ResumeLayout(false);
            this.linePanel2.PerformLayout();
            this.linePanel3.ResumeLayout(false);
            this.linePanel3.PerformLayout();
            this.linePanel4.ResumeLayout(false);
            this.linePanel4.PerformLayout();
            this.linePanel5.ResumeLayout(false);
            this.linePanel5.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region 共用

		// チャンネル
		private LinePanel.LinePanel linePanel1;
		private LinePanel.LinePanel linePanel2;
		private LinePanel.LinePanel linePanel3;
		private LinePanel.LinePanel linePanel4;
		private LinePanel.LinePanel linePanel5;
		private Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn sonySelectChannel1;
		private Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn sonySelectChannel2;
		private Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn sonySelectChannel3;
		private Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn sonySelectChannel4;
		private Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn sonySelectChannel5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu selectChannelName1;
		private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu selectChannelName2;
        private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu selectChannelName3;
		private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu selectChannelName4;
		private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu selectChannelName5;

		#endregion
	}
}
