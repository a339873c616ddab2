/*
 * Collects a serial number and key code in a fixed-size dialog and checks them with the native
 * ValidateSerial routine from Validate.dll after every edit. Each TextChanged handler calls
 * ValidateKeyCode_SerialNo. That method copies both texts into the ANSI-marshalled fields. On a
 * positive result it enables Next and shows image 1; otherwise it disables Next and shows image 0.
 * Next and Cancel set m_validated and close the form, and callers read IsValidated afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Sony.CamEditor.GUI.UIStudio;

namespace ConfigInstall
{
	/// <summary>
	/// Asks for the serial number and key code and validates them
	/// </summary>
	public class ValidateForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label m_labelKeyCode;
		private System.Windows.Forms.TextBox m_txtKeyCode;
		private System.Windows.Forms.Label m_labelSerialNo;

		private System.Windows.Forms.Button m_btCancel;
		private System.Windows.Forms.Button m_btNext;
		private System.Windows.Forms.TextBox m_txtSerialP1;

		private System.Windows.Forms.Label m_labelTitle;
		private System.Windows.Forms.ImageList imageList1;
		[MarshalAs(UnmanagedType.LPStr)] 
		private string m_SzSerialNum;
		private System.Windows.Forms.PictureBox m_MessPicBox;
		[MarshalAs(UnmanagedType.LPStr)] 
		private string m_SzInstallKey;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set true only by Next, which can only be clicked after the latest check returned a value
		/// above zero; Cancel and a failed check set it false.
		/// </summary>
		private bool m_validated;
		public bool IsValidated
		{
			get{return m_validated;}
		}

		/// <summary>
		/// Only a result greater than zero counts as a pass; zero or any negative value fails.
		/// </summary>
		[DllImport("Validate.dll",CharSet=CharSet.Ansi)] 
		private static extern int ValidateSerial(string szSerialNum,string szInstallKey);
		public ValidateForm()
		{
			InitializeComponent();
			// Next stays disabled and image 0 shows until an edit produces a passing check.
			m_btNext.Enabled = false;
			m_MessPicBox.Image= this.imageList1.Images[0];
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );

			// Force collection to run immediately.
			GC.Collect();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateForm));
			this.label1 = new System.Windows.Forms.Label();
			this.m_labelKeyCode = new System.Windows.Forms.Label();
			this.m_txtKeyCode = new System.Windows.Forms.TextBox();
			this.m_labelSerialNo = new System.Windows.Forms.Label();
			this.m_txtSerialP1 = new System.Windows.Forms.TextBox();
			this.m_btCancel = new System.Windows.Forms.Button();
			this.m_btNext = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_labelTitle = new System.Windows.Forms.Label();
			this.m_MessPicBox = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_MessPicBox)).BeginInit();
			this.SuspendLayout();
			if(System.String.Compare(UIStudioUtility.LanguageName, "ja-JP")==0)
			{
				this.label1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			}
			else
			{
				this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			}
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(19, 95);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(663, 25);
			this.label1.TabIndex = 5;
			this.label1.Text = "Enter your serial number and key code.The installer will use these infomation for subsequent installations.";
			// 
			// m_labelKeyCode
			// 
			this.m_labelKeyCode.Location = new System.Drawing.Point(38, 229);
			this.m_labelKeyCode.Name = "m_labelKeyCode";
			this.m_labelKeyCode.Size = new System.Drawing.Size(120, 18);
			this.m_labelKeyCode.TabIndex = 1;
			this.m_labelKeyCode.Text = "Key  Code";
			// 
			// m_txtKeyCode
			// 
			this.m_txtKeyCode.BackColor = System.Drawing.Color.White;
			this.m_txtKeyCode.Location = new System.Drawing.Point(38, 190);
			this.m_txtKeyCode.MaxLength = 12;
			this.m_txtKeyCode.Name = "m_txtKeyCode";
			this.m_txtKeyCode.Size = new System.Drawing.Size(183, 21);
			this.m_txtKeyCode.TabIndex = 0;
			this.m_txtKeyCode.TextChanged += new System.EventHandler(this.m_txtKeyCode_TextChanged);
			// 
			// m_labelSerialNo
			// 
			this.m_labelSerialNo.Location = new System.Drawing.Point(38, 169);
			this.m_labelSerialNo.Name = "m_labelSerialNo";
			this.m_labelSerialNo.Size = new System.Drawing.Size(120, 17);
			this.m_labelSerialNo.TabIndex = 3;
			this.m_labelSerialNo.Text = "Serial  Number";
			// 
			// m_txtSerialP1
			// 
			this.m_txtSerialP1.BackColor = System.Drawing.Color.White;
			this.m_txtSerialP1.Location = new System.Drawing.Point(38, 250);
			this.m_txtSerialP1.MaxLength = 19;
			this.m_txtSerialP1.Name = "m_txtSerialP1";
			this.m_txtSerialP1.Size = new System.Drawing.Size(183, 21);
			this.m_txtSerialP1.TabIndex = 1;
			this.m_txtSerialP1.TextChanged += new System.EventHandler(this.m_txtSerialP1_TextChanged);
			// 
			// m_btCancel
			// 
			this.m_btCancel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.m_btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_btCancel.Location = new System.Drawing.Point(445, 324);
			this.m_btCancel.Name = "m_btCancel";
			this.m_btCancel.Size = new System.Drawing.Size(90, 25);
			this.m_btCancel.TabIndex = 2;
			this.m_btCancel.Text = "Cancel";
			this.m_btCancel.UseVisualStyleBackColor = false;
			this.m_btCancel.Click += new System.EventHandler(this.m_btCancel_Click);
			// 
			// m_btNext
			// 
			this.m_btNext.BackColor = System.Drawing.SystemColors.ControlLight;
			this.m_btNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_btNext.Location = new System.Drawing.Point(547, 324);
			this.m_btNext.Name = "m_btNext";
			this.m_btNext.Size = new System.Drawing.Size(90, 25);
			this.m_btNext.TabIndex = 3;
			this.m_btNext.Text = "&Next>";
			this.m_btNext.UseVisualStyleBackColor = false;
			this.m_btNext.Click += new System.EventHandler(this.m_btNext_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.m_labelTitle});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(676, 86);
			this.panel1.TabIndex = 15;
			// 
			// m_labelTitle
			// 
			if(System.String.Compare(UIStudioUtility.LanguageName, "ja-JP")==0)
			{
				this.m_labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			}
			else
			{
				this.m_labelTitle.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			}
			this.m_labelTitle.Location = new System.Drawing.Point(29, 17);
			this.m_labelTitle.Name = "m_labelTitle";
			this.m_labelTitle.Size = new System.Drawing.Size(221, 25);
			this.m_labelTitle.TabIndex = 9;
			this.m_labelTitle.Text = "Install   Validating";
			// 
			// m_MessPicBox
			// 
			this.m_MessPicBox.Location = new System.Drawing.Point(239, 252);
			this.m_MessPicBox.MaximumSize = new System.Drawing.Size(17, 17);
			this.m_MessPicBox.MinimumSize = new System.Drawing.Size(17, 17);
			this.m_MessPicBox.Name = "m_MessPicBox";
			this.m_MessPicBox.Size = new System.Drawing.Size(17, 17);
			this.m_MessPicBox.TabIndex = 17;
			this.m_MessPicBox.TabStop = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "incorrect_keycode.png");
			this.imageList1.Images.SetKeyName(1, "correct_keycode.png");
			// 
			// ValidateForm
			// 
			this.AcceptButton = this.m_btNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.m_btCancel;
			this.ClientSize = new System.Drawing.Size(676, 371);
			this.ControlBox = false;
			this.Controls.Add(this.m_MessPicBox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.m_btNext);
			this.Controls.Add(this.m_btCancel);
			this.Controls.Add(this.m_txtSerialP1);
			this.Controls.Add(this.m_txtKeyCode);
			this.Controls.Add(this.m_labelSerialNo);
			this.Controls.Add(this.m_labelKeyCode);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(682, 396);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(682, 396);
			this.Name = "ValidateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CvpFileEditor V4.2";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_MessPicBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void m_btCancel_Click(object sender, System.EventArgs e)
		{
			this.m_validated = false;
			this.Close();
		}

		private void m_btNext_Click(object sender, System.EventArgs e)
		{
			this.m_validated = true;
			this.Close();
		
		}

		private void m_txtSerialP1_TextChanged(object sender, System.EventArgs e)
		{
			ValidateKeyCode_SerialNo();
		}

		private void m_txtKeyCode_TextChanged(object sender, System.EventArgs e)
		{
			ValidateKeyCode_SerialNo();
		}
		private void ValidateKeyCode_SerialNo()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendFormat("{0}", this.m_txtSerialP1.Text);
			this.m_SzSerialNum = stringBuilder.ToString();
			
			this.m_SzInstallKey = this.m_txtKeyCode.Text;

			// This runs on every keystroke in either box, so empty or partial entries are also
			// passed to the native check.
			int ValidateResult = ValidateSerial(m_SzInstallKey, m_SzSerialNum);
			if (ValidateResult > 0)
			{
				m_MessPicBox.Image= this.imageList1.Images[1];
				m_btNext.Enabled = true;
			}
			else
			{
				// A failed check clears any earlier pass and disables Next.
				this.m_validated = false;
				this.m_btNext.Enabled = false;
				m_MessPicBox.Image= this.imageList1.Images[0];
			}
		}
	}
}
