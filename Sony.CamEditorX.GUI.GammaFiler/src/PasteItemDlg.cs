/*
 * Asks the user how to handle a pasted item. Each of its three buttons carries a DialogResult (Yes
 * for overwrite, No for rename, Cancel), so a caller using ShowDialog reads the choice from the
 * result. The caller fills the label through MessageText and can disable overwrite through
 * IsOverWriteAllowed. Enter maps to overwrite and Escape to cancel.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Sony.CamEditorX.GUI.GammaFiler
{
	/// <summary>
	/// Asks whether a pasted item overwrites an existing one or is renamed.
	/// </summary>
	public class PasteItemDlg : System.Windows.Forms.Form
	{
		#region members
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Defaults to true, so the overwrite button starts enabled until a caller sets
		/// IsOverWriteAllowed to false.
		/// </summary>
		bool m_IsOverWriteAllowed = true;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnRename;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnOverwrite;
		private System.Windows.Forms.Panel panelText;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.ImageList imageListIcon;
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.ComponentModel.IContainer components;
		#endregion

		#region properity
		public bool IsOverWriteAllowed
		{
			get {return this.m_IsOverWriteAllowed;	}
			// Stores the flag and enables or disables btnOverwrite at once, so the change takes
			// effect even after the form is built.
			set 
			{
				this.m_IsOverWriteAllowed = value;
				if(value) 
				{
					this.btnOverwrite.Enabled = true;
				}
				else
				{
					this.btnOverwrite.Enabled = false;
				}
				return; 
			}
		}
		#endregion

		#region constructor and destructor
		public PasteItemDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Must run after InitializeComponent, which creates btnOverwrite; it brings the button
			// in line with the field's default.
			if(m_IsOverWriteAllowed) 
			{
				btnOverwrite.Enabled = true;
			}
			else 
			{
				btnOverwrite.Enabled = false;
			}
			// Shows the image at index 2 of imageListIcon, which is loaded from the form's
			// resources.
			pictureBoxIcon.Image = imageListIcon.Images[2];
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			GC.Collect();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasteItemDlg));
			this.panelBottom = new System.Windows.Forms.Panel();
			this.btnOverwrite = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnRename = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelText = new System.Windows.Forms.Panel();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.labelText = new System.Windows.Forms.Label();
			this.imageListIcon = new System.Windows.Forms.ImageList(this.components);
			this.panelBottom.SuspendLayout();
			this.panelText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.AccessibleDescription = null;
			this.panelBottom.AccessibleName = null;
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.BackgroundImage = null;
			this.panelBottom.Controls.Add(this.btnOverwrite);
			this.panelBottom.Controls.Add(this.panel3);
			this.panelBottom.Controls.Add(this.btnRename);
			this.panelBottom.Controls.Add(this.panel2);
			this.panelBottom.Controls.Add(this.btnCancel);
			this.panelBottom.Controls.Add(this.panel1);
			this.panelBottom.Font = null;
			this.panelBottom.Name = "panelBottom";
			// 
			// btnOverwrite
			// 
			this.btnOverwrite.AccessibleDescription = null;
			this.btnOverwrite.AccessibleName = null;
			resources.ApplyResources(this.btnOverwrite, "btnOverwrite");
			this.btnOverwrite.BackgroundImage = null;
			this.btnOverwrite.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnOverwrite.Font = null;
			this.btnOverwrite.Name = "btnOverwrite";
			this.btnOverwrite.Click += new System.EventHandler(this.btnOverwrite_Click);
			// 
			// panel3
			// 
			this.panel3.AccessibleDescription = null;
			this.panel3.AccessibleName = null;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BackgroundImage = null;
			this.panel3.Font = null;
			this.panel3.Name = "panel3";
			// 
			// btnRename
			// 
			this.btnRename.AccessibleDescription = null;
			this.btnRename.AccessibleName = null;
			resources.ApplyResources(this.btnRename, "btnRename");
			this.btnRename.BackgroundImage = null;
			this.btnRename.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnRename.Font = null;
			this.btnRename.Name = "btnRename";
			this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// panelText
			// 
			this.panelText.AccessibleDescription = null;
			this.panelText.AccessibleName = null;
			resources.ApplyResources(this.panelText, "panelText");
			this.panelText.BackgroundImage = null;
			this.panelText.Controls.Add(this.pictureBoxIcon);
			this.panelText.Controls.Add(this.labelText);
			this.panelText.Font = null;
			this.panelText.Name = "panelText";
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.AccessibleDescription = null;
			this.pictureBoxIcon.AccessibleName = null;
			resources.ApplyResources(this.pictureBoxIcon, "pictureBoxIcon");
			this.pictureBoxIcon.BackgroundImage = null;
			this.pictureBoxIcon.Font = null;
			this.pictureBoxIcon.ImageLocation = null;
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.TabStop = false;
			// 
			// labelText
			// 
			this.labelText.AccessibleDescription = null;
			this.labelText.AccessibleName = null;
			resources.ApplyResources(this.labelText, "labelText");
			this.labelText.Font = null;
			this.labelText.Name = "labelText";
			// 
			// imageListIcon
			// 
			this.imageListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcon.ImageStream")));
			this.imageListIcon.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcon.Images.SetKeyName(0, "3.png");
			this.imageListIcon.Images.SetKeyName(1, "error.png");
			this.imageListIcon.Images.SetKeyName(2, "2.png");
			this.imageListIcon.Images.SetKeyName(3, "1.png");
			// 
			// PasteItemDlg
			// 
			this.AcceptButton = this.btnOverwrite;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.panelText);
			this.Controls.Add(this.panelBottom);
			this.Font = null;
			this.ForeColor = System.Drawing.SystemColors.Control;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasteItemDlg";
			this.ShowInTaskbar = false;
			this.panelBottom.ResumeLayout(false);
			this.panelText.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handler
		/// <summary>
		/// The caller gets the button's Yes result, set in InitializeComponent; this handler only
		/// closes the form.
		/// </summary>
		private void btnOverwrite_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnRename_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion

		internal string MessageText
		{
			get{return this.labelText.Text;}
			set{this.labelText.Text = value;}
		}
}
}
