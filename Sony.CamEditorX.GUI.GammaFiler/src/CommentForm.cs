/*
 * Shows a modal dialog for editing the two comment strings of one gamma entry, reading the current
 * values from the native library through CfeWrapper when the form is built and writing them back
 * when OK is pressed. The caller passes the entry name, a type string and the native handle to the
 * constructor; the type "UserGamma" routes reads and writes to the user-gamma calls, and any other
 * type routes them to the curve and gamma-data calls. After ShowDialog returns OK, Comment1 and
 * Comment2 hold the text that was written.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Summary description for CommentForm.
    /// </summary>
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
        /// Native handle passed unchanged to every CfeWrapper call; the caller owns it and nothing
        /// in this form releases it.
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;

        /// <summary>
        /// Assigned only in OKBtn_Click, so these stay null after Cancel unless a caller sets them
        /// through the properties.
        /// </summary>
        private string m_Comment1 ;
        private string m_Comment2 ;
        private string m_CfeName;
        private string m_Type;
        private string m_SelectName;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Only GROUP_TYPE changes behaviour; the four file constants below label switch cases that
        /// fall through to the same default branch.
        /// </summary>
        private const string GROUP_TYPE = "UserGamma";
        private const string FILE_GDD_TYPE = "gdd";
        private const string FILE_GAM_TYPE = "gam";
        private const string FILE_CSV_TYPE = "csv";
        private const string File_LIBRARY_TYPE = "Library";

        public string Comment1
        {
            get
            {
                return m_Comment1;
            }
            set
            {
                m_Comment1 = value;
            }
        }

        public string Comment2
        {
            get
            {
                return m_Comment2;
            }
            set
            {
                m_Comment2 = value;
            }
        }

        public string CfeName
        {
            get
            {
                return m_CfeName;
            }
            set
            {
                m_CfeName = value;
            }
        }

        public string SelectType
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public string SelectName
        {
            get
            {
                return m_SelectName;
            }
            set
            {
                m_SelectName = value;
            }
        }
		
		public CommentForm( string fileName, string type ,IntPtr dllCfePtr)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Only the first comment box disables the input method editor; the second box keeps
            // its designer setting.
            m_Comment1TextBox.ImeMode = ImeMode.Disable;

            SelectName = fileName;
            SelectType = type;

			m_DllCfePtr = dllCfePtr;
            m_NameContenLabel.Text = m_SelectName;
            // Any type other than "UserGamma", including null or an unknown string, reads the
            // entry as curve data by name.
            if ( GROUP_TYPE != type)
            {
                // Each comment is fetched with its own lookup call, so the native data is queried
                // twice per branch.
                string comment1 = CfeWrapper.GetCurvePropertyDataByName_Method(m_DllCfePtr, m_SelectName).CurveComment1;
                m_Comment1TextBox.Text = comment1;
                string comment2 = CfeWrapper.GetCurvePropertyDataByName_Method(m_DllCfePtr, m_SelectName).CurveComment2;
                m_Comment2TextBox.Text = comment2;
            }
            else
            {
                string comment1 = CfeWrapper.GetUserGammaPropertyDataByName_Method(m_DllCfePtr, m_SelectName).UserGammaComment1;
                m_Comment1TextBox.Text = comment1;
                string comment2 = CfeWrapper.GetUserGammaPropertyDataByName_Method(m_DllCfePtr, m_SelectName).UserGammaComment2;
                m_Comment2TextBox.Text = comment2;
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			GC.Collect();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			this.m_NameContenLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(169)), ((System.Byte)(169)));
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
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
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

		private void OKBtn_Click(object sender, System.EventArgs e)
		{

            // Only space characters are trimmed, and only from the first comment; tabs and the
            // second comment are written unchanged. For example, " abc " becomes "abc" after both
            // steps.
            if (m_Comment1TextBox.Text.StartsWith(" "))
            {
                m_Comment1TextBox.Text = m_Comment1TextBox.Text.TrimStart(new char[] { ' ' });
                m_Comment1TextBox.SelectionStart = m_Comment1TextBox.Text.Length;
            }
            if (m_Comment1TextBox.Text.EndsWith(" "))
            {
                m_Comment1TextBox.Text = m_Comment1TextBox.Text.TrimEnd(new char[] { ' ' });
                m_Comment1TextBox.SelectionStart = m_Comment1TextBox.Text.Length;
            }

			// The file-type labels and default share one branch, so every type except "UserGamma"
			// is saved by name through SetGammaFileComment.
			switch (m_Type)
			{
				case GROUP_TYPE:
					SetGroupComment();
					break;				
				case FILE_GDD_TYPE:
				case FILE_GAM_TYPE:
				case FILE_CSV_TYPE:
                case File_LIBRARY_TYPE:
				default:
					SetGammaFileComment();
					break;
			}
			
			// The values are captured after the native write so that Comment1 matches the trimmed
			// text that was stored.
			m_Comment1 = m_Comment1TextBox.Text;
			m_Comment2 = m_Comment2TextBox.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
		private void SetGammaFileComment()
		{
			CfeWrapper.EditGammaDataComment1_Method(m_DllCfePtr, m_SelectName, m_Comment1TextBox.Text );
			CfeWrapper.EditGammaDataComment2_Method(m_DllCfePtr, m_SelectName, m_Comment2TextBox.Text );
		}

		private void SetGroupComment()
		{
			// User gamma comments are edited by ID, so the ID is looked up again by name before
			// each of the two edits.
			CfeWrapper.EditUserGammaComment1_Method( m_DllCfePtr, CfeWrapper.GetUserGammaPropertyDataByName_Method( m_DllCfePtr, m_SelectName).UserGammaID, m_Comment1TextBox.Text );
			CfeWrapper.EditUserGammaComment2_Method( m_DllCfePtr, CfeWrapper.GetUserGammaPropertyDataByName_Method( m_DllCfePtr, m_SelectName).UserGammaID, m_Comment2TextBox.Text );
		}

		/// <summary>
		/// The button's DialogResult is set to Cancel in the designer, so closing here returns
		/// Cancel to ShowDialog; Escape reaches it through CancelButton.
		/// </summary>
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CommentForm_Closed(object sender, System.EventArgs e)
		{
		
		}

		private void Comment1TextBox_TextChanged(object sender, System.EventArgs e)
		{
            if (m_Comment1TextBox.Text.Length > 0)
            {
                char[] c = m_Comment1TextBox.Text.ToCharArray();
                for (int i = 0; i < c.Length; i++)
                {
                    if (c[i] >= 128)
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
