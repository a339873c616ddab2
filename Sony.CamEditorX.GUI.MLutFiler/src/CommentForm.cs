/*
 * Shows a modal dialog that edits the two comments of one user monitor LUT, found by the name
 * passed in, through the library behind a native handle. The constructor fills the read-only name
 * label and both text boxes by looking the entry up by name. OK trims spaces from the first
 * comment, saves both comments against the entry's ID, copies them into Comment1 and Comment2, and
 * closes with DialogResult.OK. Typing in the first box is limited to characters below code 128,
 * while the second box takes any text. Cancel and Escape close the dialog without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;
using System.Threading;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLutFiler
{
	public class CommentForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_NameLabel;
		private System.Windows.Forms.Label m_NameContenLabel;
		private System.Windows.Forms.TextBox m_Comment1TextBox;
		private System.Windows.Forms.Label m_Comment1Label;
		private System.Windows.Forms.Label m_Comment2Label;
		private System.Windows.Forms.TextBox m_Comment2TextBox;
		private System.Windows.Forms.Button m_OKBtn;
		private System.Windows.Forms.Button m_CancelBtn;

        /// <summary>
        /// User Monitor LUT Comment1.
        /// </summary>
		private string m_Comment1 = "";
        /// <summary>
        /// Set from the text box only when OK is pressed. The constructor fills the boxes but not
        /// this field, so after Cancel it still holds its initial empty string unless the caller
        /// set it.
        /// </summary>
        public string Comment1
        {
            get { return m_Comment1; }
            set { m_Comment1 = value; }
        }

        /// <summary>
        /// User Monitor LUT Comment2.
        /// </summary>
		private string m_Comment2 = "";
        /// <summary>
        /// Same rule as Comment1: it reflects the second box only after OK.
        /// </summary>
        public string Comment2
        {
            get { return m_Comment2; }
            set { m_Comment2 = value; }
        }

        /// <summary>
        /// Cfe Name.
        /// </summary>
		private string m_CfeName = "";
        public string CfeName
        {
            get { return m_CfeName; }
            set { m_CfeName = value; }
        }

        /// <summary>
        /// Selected Name in ListView.
        /// </summary>
		private string m_SelectName = "";
        public string SelectName
        {
            get { return m_SelectName; }
            set { m_SelectName = value; }
        }

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Native handle handed in by the caller and passed to every library call; the form never
		/// frees it.
		/// </summary>
		private System.IntPtr m_DllCfePtr = IntPtr.Zero;

		#region Windows Form Designer generated code

		public CommentForm(string fileName, System.IntPtr dllCfePtr)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // IME input is turned off for the first box, which matches the TextChanged handler
            // that strips any character of code 128 or above.
            m_Comment1TextBox.ImeMode = ImeMode.Disable;
            SelectName = fileName;
            m_DllCfePtr = dllCfePtr;

            m_NameContenLabel.Text = m_SelectName;// is already Unicode
            // Assigning the loaded text raises TextChanged, so a stored first comment with
            // characters of code 128 or above loses them as soon as it is shown.
            string comment1 = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_DllCfePtr, m_SelectName).Comment1;
            m_Comment1TextBox.Text = comment1;

            // The second box has no character filter, so the stored second comment is shown
            // unchanged.
            string comment2 = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_DllCfePtr, m_SelectName).Comment2;
            m_Comment2TextBox.Text = comment2;
		}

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
            // A full garbage collection is forced after every dispose, whether or not disposing is
            // true.
            System.GC.Collect();
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentForm));
            this.m_NameLabel = new System.Windows.Forms.Label();
            this.m_NameContenLabel = new System.Windows.Forms.Label();
            this.m_Comment1TextBox = new System.Windows.Forms.TextBox();
            this.m_Comment1Label = new System.Windows.Forms.Label();
            this.m_Comment2Label = new System.Windows.Forms.Label();
            this.m_Comment2TextBox = new System.Windows.Forms.TextBox();
            this.m_OKBtn = new System.Windows.Forms.Button();
            this.m_CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_NameLabel
            // 
            this.m_NameLabel.AccessibleDescription = null;
            this.m_NameLabel.AccessibleName = null;
            resources.ApplyResources(this.m_NameLabel, "m_NameLabel");
            this.m_NameLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.m_NameLabel.Name = "m_NameLabel";
            // 
            // m_NameContenLabel
            // 
            this.m_NameContenLabel.AccessibleDescription = null;
            this.m_NameContenLabel.AccessibleName = null;
            resources.ApplyResources(this.m_NameContenLabel, "m_NameContenLabel");
            this.m_NameContenLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.m_NameContenLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_NameContenLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_NameContenLabel.Name = "m_NameContenLabel";
            // 
            // m_Comment1TextBox
            // 
            this.m_Comment1TextBox.AccessibleDescription = null;
            this.m_Comment1TextBox.AccessibleName = null;
            resources.ApplyResources(this.m_Comment1TextBox, "m_Comment1TextBox");
            this.m_Comment1TextBox.BackgroundImage = null;
            this.m_Comment1TextBox.Name = "m_Comment1TextBox";
            this.m_Comment1TextBox.TextChanged += new System.EventHandler(this.Comment1TextBox_TextChanged);
            // 
            // m_Comment1Label
            // 
            this.m_Comment1Label.AccessibleDescription = null;
            this.m_Comment1Label.AccessibleName = null;
            resources.ApplyResources(this.m_Comment1Label, "m_Comment1Label");
            this.m_Comment1Label.ForeColor = System.Drawing.SystemColors.Control;
            this.m_Comment1Label.Name = "m_Comment1Label";
            // 
            // m_Comment2Label
            // 
            this.m_Comment2Label.AccessibleDescription = null;
            this.m_Comment2Label.AccessibleName = null;
            resources.ApplyResources(this.m_Comment2Label, "m_Comment2Label");
            this.m_Comment2Label.ForeColor = System.Drawing.SystemColors.Control;
            this.m_Comment2Label.Name = "m_Comment2Label";
            // 
            // m_Comment2TextBox
            // 
            this.m_Comment2TextBox.AccessibleDescription = null;
            this.m_Comment2TextBox.AccessibleName = null;
            resources.ApplyResources(this.m_Comment2TextBox, "m_Comment2TextBox");
            this.m_Comment2TextBox.BackgroundImage = null;
            this.m_Comment2TextBox.Name = "m_Comment2TextBox";
            this.m_Comment2TextBox.TextChanged += new System.EventHandler(this.Comment2TextBox_TextChanged);
            // 
            // m_OKBtn
            // 
            this.m_OKBtn.AccessibleDescription = null;
            this.m_OKBtn.AccessibleName = null;
            resources.ApplyResources(this.m_OKBtn, "m_OKBtn");
            this.m_OKBtn.BackgroundImage = null;
            this.m_OKBtn.ForeColor = System.Drawing.SystemColors.Control;
            this.m_OKBtn.Name = "m_OKBtn";
            this.m_OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // m_CancelBtn
            // 
            this.m_CancelBtn.AccessibleDescription = null;
            this.m_CancelBtn.AccessibleName = null;
            resources.ApplyResources(this.m_CancelBtn, "m_CancelBtn");
            this.m_CancelBtn.BackgroundImage = null;
            this.m_CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelBtn.ForeColor = System.Drawing.SystemColors.Control;
            this.m_CancelBtn.Name = "m_CancelBtn";
            this.m_CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // CommentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.BackgroundImage = null;
            this.CancelButton = this.m_CancelBtn;
            this.Controls.Add(this.m_CancelBtn);
            this.Controls.Add(this.m_OKBtn);
            this.Controls.Add(this.m_Comment2TextBox);
            this.Controls.Add(this.m_Comment1TextBox);
            this.Controls.Add(this.m_Comment2Label);
            this.Controls.Add(this.m_Comment1Label);
            this.Controls.Add(this.m_NameContenLabel);
            this.Controls.Add(this.m_NameLabel);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommentForm";
            this.ShowInTaskbar = false;
            this.Closed += new System.EventHandler(this.CommentForm_Closed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Methods

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// Only space characters are removed, not tabs, and only from the first comment. For
			// example "  note " becomes "note", with the caret moved to the end.
			if(m_Comment1TextBox.Text.StartsWith(" ")) 
			{
				m_Comment1TextBox.Text = m_Comment1TextBox.Text.TrimStart(new char[]{' '});
				m_Comment1TextBox.SelectionStart = m_Comment1TextBox.Text.Length;
			}

			if(m_Comment1TextBox.Text.EndsWith(" ")) 
			{
				m_Comment1TextBox.Text = m_Comment1TextBox.Text.TrimEnd(new char[]{' '});
				m_Comment1TextBox.SelectionStart = m_Comment1TextBox.Text.Length;
			}

			// Saving comes after trimming so the library receives the trimmed text. It also comes
			// before the properties are copied, so the library and the properties hold the same
			// values.
			SetUserMonitorLUTComment();
            m_Comment1 = m_Comment1TextBox.Text;
            m_Comment2 = m_Comment2TextBox.Text;
			// Setting DialogResult before Close is what makes the caller's ShowDialog return OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void SetUserMonitorLUTComment()
		{
			// The ID is looked up fresh by name on each save, so m_SelectName must still match an
			// entry in the library when OK is pressed.
			int nSelIdx = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_DllCfePtr,m_SelectName).UserMLutID;

			CfeWrapper.EditUserMLUTComment1_Method(m_DllCfePtr, nSelIdx,m_Comment1TextBox.Text);
			CfeWrapper.EditUserMLUTComment2_Method(m_DllCfePtr, nSelIdx,m_Comment2TextBox.Text);
		}

		/// <summary>
		/// The button's DialogResult is Cancel and it is the form's CancelButton, so both a click
		/// and Escape leave the library unchanged.
		/// </summary>
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CommentForm_Closed(object sender, System.EventArgs e)
		{
		}

		#endregion

		private void Comment1TextBox_TextChanged(object sender, System.EventArgs e)
		{
            // Removes only the first character of code 128 or above that it finds. Assigning Text
            // raises TextChanged again, so the handler repeats until no such character remains.
            // For example, pasting "aéb" yields "ab" with the caret at index 1, where the removed
            // character was.
            if (m_Comment1TextBox.Text.Length > 0)
            {
                char[] chArray = m_Comment1TextBox.Text.ToCharArray();
                for (int i = 0; i < chArray.Length; i++)
                {
                    if (chArray[i] >= 128)
                    {
                        m_Comment1TextBox.Text = m_Comment1TextBox.Text.Remove(i, 1);
                        m_Comment1TextBox.SelectionStart = i;
                        return;
                    }
                }
            }
		}

		private void Comment2TextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
	}
}
