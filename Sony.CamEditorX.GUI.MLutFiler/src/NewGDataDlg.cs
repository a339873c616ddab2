/*
 * Modal dialog that asks for a new name and rejects blank names and names already in the list the
 * caller gives through GammaFileNameList. Each change to the text is filtered: one forbidden
 * character or a leading dot is removed, and the OK button and the Enter key target follow whether
 * the box is empty. Clicking OK and pressing Enter in the box run the same trim, empty and
 * duplicate checks. On success GammaFileName holds the name and DialogResult becomes OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using UIStudio = Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// NewGDataDlg Summary
    /// </summary>
    public class NewGDataDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label			m_labelName;
		private System.Windows.Forms.TextBox		m_txtBoxName;
		private System.Windows.Forms.Button			m_btnOK;
		private System.Windows.Forms.Button			m_btnCancel;
        /// <summary>
        /// Characters that the text-changed handler strips from the name as it is typed.
        /// </summary>
        private char[] m_LimitSign;		// 使用できない文字
		private System.ComponentModel.Container components = null;
		public string								GammaFileName
		{
			get
			{
				return m_GammaFileName;
			}
		}
		public ArrayList							GammaFileNameList
		{
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException("value is null");
				}
				// ArrayList.Clone is a shallow copy, so later changes to the caller's list do not
				// reach the dialog; the getter returns another copy for the same reason.
				m_GammaFileNameList = (ArrayList)value.Clone();
			}
			get
			{
				return (ArrayList)m_GammaFileNameList.Clone();
			}
		}
        private PointF[]                            Points                  = new PointF[3] { 
                                                                                    new PointF( 0,   0),
                                                                                    new PointF(18,  20),
                                                                                    new PointF(800, 109)
                                                                                };
        private string                              m_GammaFileName         = string.Empty;
        private ArrayList                           m_GammaFileNameList     = new ArrayList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NewGDataDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Starts false; NewGDataDlg_MouseDown reads it and clears it.
            m_SameFlag = false;
            m_LimitSign = new char[] { '?', '{', '}', '[', ']', '\'', '\"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', '*', '&', '^', '$', '#', '?', '@', ',', '!'};
            m_txtBoxName.Text = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Forces a full garbage collection each time the dialog is disposed.
			GC.Collect();
		}

		/// <summary>
		/// Initializes the InitializeComponent. Required method.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NewGDataDlg));
			this.m_labelName = new System.Windows.Forms.Label();
			this.m_txtBoxName = new System.Windows.Forms.TextBox();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_labelName
			// 
			this.m_labelName.ForeColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.m_labelName, "m_labelName");
			this.m_labelName.Name = "m_labelName";
			// 
			// m_txtBoxName
			// 
			resources.ApplyResources(this.m_txtBoxName, "m_txtBoxName");
			this.m_txtBoxName.Name = "m_txtBoxName";
			this.m_txtBoxName.TextChanged += new System.EventHandler(this.m_txtBoxName_TextChanged);
			this.m_txtBoxName.KeyDown += new KeyEventHandler(this.m_txtBoxName_KeyDown);
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            
			// 
			// NewGDataDlg
			// 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.AcceptButton = this.m_btnCancel;
			this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_txtBoxName);
			this.Controls.Add(this.m_labelName);
			this.ForeColor = System.Drawing.SystemColors.Control;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewGDataDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
            this.MouseDown += new MouseEventHandler(NewGDataDlg_MouseDown);
			this.ResumeLayout(false);
            this.PerformLayout();
		}

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			// The trimmed text is written back to the box, which raises TextChanged and runs the
			// filter again before the checks below.
			m_txtBoxName.Text			= m_txtBoxName.Text.Trim();
			string tempName				= m_txtBoxName.Text;
			if(tempName.Length > 0)
			{
                bool IsFile = CheckFileInCfeFileExist(tempName);
                if (IsFile == true)
                {
                    UIStudio.MessageBox.Show(Control.PropertyServicer.Warning.Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRenameForMLUT"), Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Selecting the whole name lets the user type over it; the return leaves the
                    // dialog open with DialogResult unchanged.
                    m_txtBoxName.Focus();
                    m_txtBoxName.SelectionStart = 0;
                    m_txtBoxName.SelectionLength = m_txtBoxName.Text.Length;
                    return;
                }
				m_GammaFileName		= tempName;
				// Setting DialogResult to OK closes a dialog shown with ShowDialog, and the caller
				// then reads GammaFileName.
				DialogResult		= DialogResult.OK;
			}
			else
			{
                UIStudio.MessageBox.Show(Control.PropertyServicer.Warning.Service.GetMessageString("PleaseInputNameForMLUT"), Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Clearing the box also raises TextChanged, which disables OK by the same
				// empty-text rule that the next lines apply directly.
				m_txtBoxName.Clear();
				m_txtBoxName.Focus();
				m_btnOK.Enabled		= false;
				this.AcceptButton	= m_btnCancel;
			}
		}

        /// <summary>
        /// 结果表的称呼check
        /// </summary>
        private bool CheckFileInCfeFileExist(string gammaFileName)
        {
            foreach (string tempGammaFileName in this.m_GammaFileNameList)
            {
                // With ignoreCase set to true the match ignores case, so "abc" counts as existing
                // when the list holds "ABC"; an empty list always yields false.
                if (string.Compare(tempGammaFileName, gammaFileName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// TestBoxの変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void m_txtBoxName_TextChanged(object sender, System.EventArgs e)
		{
            // The shared helper receives the box, a limit of 12 and two false flags before the
            // character filter runs.
            UIStudio.UIStudioUtility.handleTextBox_TextChanged(m_txtBoxName, 12, false, false);
            int index = m_txtBoxName.Text.IndexOfAny(m_LimitSign);
            if (m_txtBoxName.Text.StartsWith("."))
            {
                index = 0;
            }
            // Only one character is removed per call, but assigning Text raises TextChanged again.
            // For example, "a:b;" loses ':' and then ';' over two nested calls, and several
            // leading dots are removed one at a time. The caret moves to the end after each
            // removal.
            if (index != -1)
            {
                m_txtBoxName.Text = m_txtBoxName.Text.Remove(index, 1);
                m_txtBoxName.SelectionStart = m_txtBoxName.Text.Length;
            }
            // An empty box disables OK and points Enter at Cancel; any text enables OK and makes
            // Enter press it.
            if (m_txtBoxName.Text == null || m_txtBoxName.Text.Length == 0)
			{
				m_btnOK.Enabled		= false;
				this.AcceptButton	= m_btnCancel;
			}
			else
			{
				m_btnOK.Enabled		= true;
				this.AcceptButton	= m_btnOK;
			}
		}

        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		private void m_txtBoxName_KeyDown(object sender, KeyEventArgs e)
		{	
			// Passes the key to the form's own KeyDown handling before checking for Return.
			base.OnKeyDown(e);	
			if(e.KeyCode == Keys.Return)
			{
				string tempName			= m_txtBoxName.Text.Trim();
				if(tempName.Length <= 0)
				{
                    UIStudio.MessageBox.Show(Control.PropertyServicer.Warning.Service.GetMessageString("PleaseInputNameForMLUT"), Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);	
					return;
				}
				else if(tempName.Length > 12)
				{
					// A name longer than 12 characters is cut to 12 in the box; tempName is not
					// reassigned here.
					m_txtBoxName.Text = tempName.Substring(0, 12);
				}
                bool IsFile = CheckFileInCfeFileExist(tempName);
                if (IsFile == true)
                {
                    UIStudio.MessageBox.Show(Control.PropertyServicer.Warning.Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRenameForMLUT"), Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                m_GammaFileName = tempName;
                DialogResult    = DialogResult.OK;
			}
		}

        private bool m_SameFlag;
        /// <summary>
        /// マウス押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void NewGDataDlg_MouseDown(object sender, MouseEventArgs e)
        {
            // While m_SameFlag is set, the first mouse press on the form re-enables OK and makes
            // it the Enter target. It then clears the flag, so later presses change nothing.
            if (m_SameFlag == true)
            {
                m_btnOK.Enabled = true;
                this.AcceptButton = this.m_btnOK;
                m_SameFlag = false;
            }
        }

    }//## CLASS_END ##
}
