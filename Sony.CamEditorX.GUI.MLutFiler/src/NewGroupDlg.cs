/*
 * Modal dialog for entering a name, either blank or prefilled by the second constructor. It takes
 * the list of names already in use through UserMLUTNameList. Typed characters are filtered as in
 * NewGDataDlg, except that parentheses and '%' are also rejected, and OK is enabled only while the
 * box has text. On OK, a non-empty unused name is stored in NewGroupName and the dialog closes
 * with DialogResult OK. A duplicate shows a warning and sets m_SameFlag, so the next mouse press
 * in the box re-enables OK.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using UIStudio = Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLutFiler
{
	/// <summary>
	/// NewGroupDlg クラスの概要説明。
	/// </summary>
	public class NewGroupDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox m_NewGroupTextBox;
		private System.Windows.Forms.Label m_NameLabel;
		private System.Windows.Forms.Button m_OKBtn;
		private System.Windows.Forms.Button m_CancelBtn;
        private char[] m_LimitSign;		// 使用できない文字
		/// <summary>
		/// Set on OK and also on Cancel, so callers must check DialogResult before trusting
		/// NewGroupName.
		/// </summary>
		private string		m_NewGroupName;
        private string m_CfeName;
        /// <summary>
        /// Set by NewGroupExistedFailure and cleared by the text box's mouse-down handler.
        /// </summary>
        private bool m_SameFlag;
		public string NewGroupName
		{
			get
			{
				return m_NewGroupName;
			}
		}

        /// <summary>
        /// CB値
        /// </summary>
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

        /// <summary>
        /// 結果表一覧
        /// </summary>
		public ArrayList UserMLUTNameList
		{
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException("value is null");
				}
				// Both accessors copy the list shallowly, so the dialog and its caller never hold
				// the same ArrayList.
				m_UserMLUTNameList = (ArrayList)value.Clone();
			}
			get
			{
				return (ArrayList)m_UserMLUTNameList.Clone();
			}
		}
        private ArrayList m_UserMLUTNameList = new ArrayList();

		public NewGroupDlg()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            m_SameFlag = false;
            m_LimitSign = new char[] { '?', '{', '}', '[', ']', '\'', '\"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', ')', '(', '*', '&', '^', '$', '#', '%', '?', '@', ',', '!' };
            m_NewGroupTextBox.Text = "";
		}

		public NewGroupDlg(string orgGroupName)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            m_SameFlag = false;
            m_LimitSign = new char[] { '?', '{', '}', '[', ']', '\'', '\"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', ')', '(', '*', '&', '^', '$', '#', '%', '?', '@', ',', '!' };
			// The Load handler later sets OK's enabled state and the Enter target from this
			// prefilled text.
			m_NewGroupTextBox.Text = orgGroupName;

		}

		/// <summary>
		/// 使用されているすべてのリソースを破棄します。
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
			GC.Collect();
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGroupDlg));
			this.m_NewGroupTextBox = new System.Windows.Forms.TextBox();
			this.m_NameLabel = new System.Windows.Forms.Label();
			this.m_OKBtn = new System.Windows.Forms.Button();
			this.m_CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_NewGroupTextBox
			// 
			resources.ApplyResources(this.m_NewGroupTextBox, "m_NewGroupTextBox");
			this.m_NewGroupTextBox.Name = "m_NewGroupTextBox";
			this.m_NewGroupTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NewGroupTextBox_MouseDown);
			this.m_NewGroupTextBox.TextChanged += new System.EventHandler(this.NewGroupTextBox_TextChanged);
			// 
			// m_NameLabel
			// 
			this.m_NameLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_NameLabel.ForeColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.m_NameLabel, "m_NameLabel");
			this.m_NameLabel.Name = "m_NameLabel";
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
			// NewGroupDlg
			// 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.AcceptButton = this.m_CancelBtn;
			this.CancelButton = this.m_CancelBtn;
            this.Controls.Add(this.m_CancelBtn);
			this.Controls.Add(this.m_OKBtn);
			this.Controls.Add(this.m_NameLabel);
			this.Controls.Add(this.m_NewGroupTextBox);
			this.ForeColor = System.Drawing.SystemColors.Control;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewGroupDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Closed += new System.EventHandler(this.NewGroupForm_Closed);
			this.Load += new System.EventHandler(this.NewGroupForm_Load);
			this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			// Records the trimmed text even when cancelling. Close then raises Closed, which
			// empties the box but leaves this field as set.
			m_NewGroupName					= m_NewGroupTextBox.Text.Trim();
			DialogResult					= DialogResult.Cancel;
			Close();
		}

		private void NewGroupTextBox_MouseDown(object sender, MouseEventArgs e)
		{
            // After a duplicate name is rejected, the first mouse press in the box turns OK back
            // on and makes it the Enter target, then clears the flag.
            if (m_SameFlag == true)
            {
                m_OKBtn.Enabled = true;
                this.AcceptButton = this.m_OKBtn;
                m_SameFlag = false;
            }
		}

		private void NewGroupTextBox_TextChanged(object sender, System.EventArgs e)
		{
            UIStudio.UIStudioUtility.handleTextBox_TextChanged(m_NewGroupTextBox, 12, false, false);
            int index = m_NewGroupTextBox.Text.IndexOfAny(m_LimitSign);
            if (m_NewGroupTextBox.Text.StartsWith("."))
            {
                index = 0;
            }
            // One forbidden character or a leading dot is removed per call. The assignment raises
            // TextChanged again, so the remaining ones are removed in nested calls, and the caret
            // goes to the end.
            if (index != -1)
			{
				m_NewGroupTextBox.Text = m_NewGroupTextBox.Text.Remove(index, 1);
                m_NewGroupTextBox.SelectionStart = m_NewGroupTextBox.Text.Length;
			}
            // An empty box disables OK and makes Enter press Cancel; any text enables OK and makes
            // Enter press it.
            if (m_NewGroupTextBox.Text != null && this.m_NewGroupTextBox.Text.Length == 0)
			{
				m_OKBtn.Enabled			= false;
				this.AcceptButton		= m_CancelBtn;
			}
			else
			{
				m_OKBtn.Enabled			= true;
				this.AcceptButton		= m_OKBtn;
			}
		}

		private void NewGroupForm_Closed(object sender, System.EventArgs e)
		{
			// Clearing on close leaves the box empty if the same instance is shown again.
			m_NewGroupTextBox.Text		= "";
		}

		private void NewGroupForm_Load(object sender, System.EventArgs e)
		{
			// Runs when the form loads, so a prefilled name enables OK and a blank one leaves
			// Enter on Cancel.
			string temptext				= this.m_NewGroupTextBox.Text.Trim();
			if (temptext == null || temptext.Length == 0)
			{
				m_OKBtn.Enabled			= false;
				this.AcceptButton		= m_CancelBtn;
			}
			else
			{
				m_OKBtn.Enabled			= true;
				this.AcceptButton		= m_OKBtn;
			}
		}

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// Only space characters are trimmed here, unlike Trim(), so tabs or other whitespace
			// at either end stay in the name.
			if(m_NewGroupTextBox.Text.StartsWith(" "))
			{
				m_NewGroupTextBox.Text	= m_NewGroupTextBox.Text.TrimStart(' ');
			}
			if(m_NewGroupTextBox.Text.EndsWith(" "))
			{
				m_NewGroupTextBox.Text	= m_NewGroupTextBox.Text.TrimEnd(' ');
			}
			string tempGroupNewName		= m_NewGroupTextBox.Text;
			if(tempGroupNewName.Length > 0)
			{
				bool isEq = CheckGroupExist(tempGroupNewName);
				if(isEq == true)
				{
					NewGroupExistedFailure();
					return;
				}
				else
				{
					m_NewGroupName			= tempGroupNewName;
					DialogResult			= DialogResult.OK;
					this.Close();
				}
			}
			else
			{
				NewGroupInputFailure();
			}
		}

		// 新しい名前が存在した
		private void NewGroupExistedFailure()
		{
			UIStudio.MessageBox.Show(Control.PropertyServicer.Warning.Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRenameForMLUT"), Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			this.m_NewGroupTextBox.Focus();
			// Selecting the whole text lets the user type over the rejected name; OK stays
			// enabled.
			this.m_NewGroupTextBox.SelectionStart = 0;
			this.m_NewGroupTextBox.SelectionLength = this.m_NewGroupTextBox.Text.Length;
            m_SameFlag = true;
		}

		// 新しい名前を入力しないとき
		private void NewGroupInputFailure()
		{
			UIStudio.MessageBox.Show(Control.PropertyServicer.Warning.Service.GetMessageString("PleaseInputNameForMLUT"), Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			this.m_NewGroupTextBox.Clear();
			this.m_NewGroupTextBox.Focus();
			// Clearing the box already raises TextChanged, which disables OK; these lines set the
			// same state directly.
			this.m_OKBtn.Enabled		= false;
			this.AcceptButton			= m_CancelBtn;
		}

        /// <summary>
        /// 結果表の存在チェック
        /// </summary>
        /// <param name="usermlutName">結果表</param>
        /// <returns>チェック結果</returns>
        private bool CheckGroupExist(string usermlutName)
        {
            foreach (string groupExistName in this.m_UserMLUTNameList)
            {
                // The comparison ignores case, so "abc" counts as taken when "ABC" is in the list;
                // an empty list accepts any name.
                if (string.Compare(groupExistName, usermlutName, true) == 0) return true;
            }
            return false;
        }
	}
}
