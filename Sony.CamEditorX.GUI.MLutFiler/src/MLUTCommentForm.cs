/*
 * Shows a modal dialog that edits the single comment of one monitor LUT, found by the name passed
 * in, through the library behind a native handle. The constructor fills the name label and the
 * text box from the entry's stored comment. OK writes the box text back against the entry's ID,
 * copies it into Comment, and closes with DialogResult.OK. Cancel and Escape close without saving.
 * Unlike the two-comment form, the text is neither trimmed nor filtered, and its TextChanged
 * handler does nothing.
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
	public class MLUTCommentForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_NameLabel;
		private System.Windows.Forms.Label m_NameContenLabel;
		private System.Windows.Forms.Label m_MLUTCommentLabel;
		private System.Windows.Forms.TextBox m_MLUTCommentTextBox;
		private System.Windows.Forms.Button m_OKBtn;
		private System.Windows.Forms.Button m_CancelBtn;

		/// <summary>
		/// Filled only when OK is pressed. The constructor loads the box, not this field, so after
		/// Cancel it keeps its initial empty string.
		/// </summary>
		private string m_Comment = "";
        /// <summary>
        /// Monitor LUT Comment.
        /// </summary>
        public string Comment
        {
            get { return m_Comment; }
            set { m_Comment = value; }
        }

		private string m_CfeName = "";
        /// <summary>
        /// Cfe Name.
        /// </summary>
        public string CfeName
        {
            get { return m_CfeName; }
            set { m_CfeName = value; }
        }

		private string m_SelectName = "";
        /// <summary>
        /// Selected Name in ListView.
        /// </summary>
        public string SelectName
        {
            get { return m_SelectName; }
            set { m_SelectName = value; }
        }

		private System.ComponentModel.Container components = null;
		private System.IntPtr m_DllCfePtr = IntPtr.Zero;

		#region Windows Form Designer generated code

		public MLUTCommentForm(string fileName, System.IntPtr dllCfePtr)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            SelectName = fileName;
            // The handle is only passed on to library calls; this form does not free it.
            m_DllCfePtr = dllCfePtr;

            m_NameContenLabel.Text = m_SelectName;// is already unicode
            string comment = CfeWrapper.GetMLUTPropertyDataByName_Method(m_DllCfePtr,m_SelectName).MonitorLutComment;
            m_MLUTCommentTextBox.Text = comment;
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
            System.GC.Collect();
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLUTCommentForm));
            this.m_NameLabel = new System.Windows.Forms.Label();
            this.m_NameContenLabel = new System.Windows.Forms.Label();
            this.m_MLUTCommentLabel = new System.Windows.Forms.Label();
            this.m_MLUTCommentTextBox = new System.Windows.Forms.TextBox();
            this.m_OKBtn = new System.Windows.Forms.Button();
            this.m_CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_NameLabel
            // 
            resources.ApplyResources(this.m_NameLabel, "m_NameLabel");
            this.m_NameLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.m_NameLabel.Name = "m_NameLabel";
            // 
            // m_NameContenLabel
            // 
            this.m_NameContenLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.m_NameContenLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_NameContenLabel, "m_NameContenLabel");
            this.m_NameContenLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_NameContenLabel.Name = "m_NameContenLabel";
            // 
            // m_MLUTCommentLabel
            // 
            resources.ApplyResources(this.m_MLUTCommentLabel, "m_MLUTCommentLabel");
            this.m_MLUTCommentLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.m_MLUTCommentLabel.Name = "m_MLUTCommentLabel";
            // 
            // m_MLUTCommentTextBox
            // 
            resources.ApplyResources(this.m_MLUTCommentTextBox, "m_MLUTCommentTextBox");
            this.m_MLUTCommentTextBox.Name = "m_MLUTCommentTextBox";
            this.m_MLUTCommentTextBox.TextChanged += new System.EventHandler(this.Comment2TextBox_TextChanged);
            // 
            // m_OKBtn
            // 
            resources.ApplyResources(this.m_OKBtn, "m_OKBtn");
            this.m_OKBtn.ForeColor = System.Drawing.SystemColors.Control;
            this.m_OKBtn.Name = "m_OKBtn";
            this.m_OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // m_CancelBtn
            // 
            this.m_CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_CancelBtn, "m_CancelBtn");
            this.m_CancelBtn.ForeColor = System.Drawing.SystemColors.Control;
            this.m_CancelBtn.Name = "m_CancelBtn";
            this.m_CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // MLUTCommentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.CancelButton = this.m_CancelBtn;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_CancelBtn);
            this.Controls.Add(this.m_OKBtn);
            this.Controls.Add(this.m_MLUTCommentTextBox);
            this.Controls.Add(this.m_MLUTCommentLabel);
            this.Controls.Add(this.m_NameContenLabel);
            this.Controls.Add(this.m_NameLabel);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MLUTCommentForm";
            this.ShowInTaskbar = false;
            this.Closed += new System.EventHandler(this.CommentForm_Closed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		#region Methods

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// The text is saved to the library exactly as typed, including any leading or trailing
			// spaces, before it is copied into Comment.
			SetMonitorLUTComment();
			m_Comment = m_MLUTCommentTextBox.Text;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void SetMonitorLUTComment()
		{
			// The ID is looked up fresh by name on each save, so m_SelectName must still name an
			// existing monitor LUT.
			int nSelIdx = CfeWrapper.GetMLUTPropertyDataByName_Method(m_DllCfePtr,m_SelectName).MonitorLutID;

			CfeWrapper.EditMLUTComment_Method(m_DllCfePtr, nSelIdx,m_MLUTCommentTextBox.Text);
		}

		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CommentForm_Closed(object sender, System.EventArgs e)
		{

		}

		#endregion

		private void Comment2TextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
	}
}
