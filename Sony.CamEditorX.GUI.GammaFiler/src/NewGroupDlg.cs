/*
 * Runs a fixed-size modal dialog that asks for a group name, either starting empty or prefilled
 * with an existing name for editing. Every keystroke strips forbidden characters and a leading
 * dot, then enables OK only while the box is non-empty. On OK, the space-trimmed name is checked
 * without regard to case against the list the caller set through UserGammaNameList, before
 * NewGroupName is accepted. Entering the UIStudioUtility admin-mode string switches admin mode on,
 * from either button. m_SameFlag links the duplicate warning to the next mouse-down in the text
 * box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer;
using Sony.CamEditorX.Control.PropertyServicer.Warning;


namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Summary description for NewGroupDlg.
    /// </summary>
    public class NewGroupDlg : System.Windows.Forms.Form
    {
        #region 変数
        //Label
        private System.Windows.Forms.Label m_NameLabel;

        //TextBox
        private System.Windows.Forms.TextBox m_NewGroupTextBox;

        //Button
        private System.Windows.Forms.Button m_OKBtn;
        private System.Windows.Forms.Button m_CancelBtn;

        //Container
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Characters that NewGroupTextBox_TextChanged deletes from the name as they appear.
        /// </summary>
        private char[] m_LimitSign;

        //file name
        private string m_NewGroupName;
        private string m_CfeName;

        /// <summary>
        /// Set after a duplicate-name warning and cleared by the next mouse-down in the text box.
        /// </summary>
        private bool m_SameFlag;
        #endregion

        #region 関数
        #region プロパティー
        /// <summary>
        /// Written on a successful OK and also by Cancel, so callers should check DialogResult
        /// before using it.
        /// </summary>
        public string NewGroupName
        {
            get { return m_NewGroupName; }
        }

        public string CfeName
        {
            set { m_CfeName = value; }
            get { return m_CfeName; }
        }

        /// <summary>
        /// Both accessors copy the list, so the caller and the dialog never share one instance;
        /// assigning null throws.
        /// </summary>
        public ArrayList UserGammaNameList
        {
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value is null");
                }
                m_UserGammaNameList = (ArrayList)value.Clone();
            }
            get { return (ArrayList)m_UserGammaNameList.Clone(); }
        }

        /// <summary>
        /// ユーザーがインポートしたＬＵＴのＬＩＳＴ
        /// </summary>
        private ArrayList m_UserGammaNameList = new ArrayList();
        #endregion

        /// <summary>
        /// Dialog for creating a group; the text box starts empty, so Load leaves OK disabled.
        /// </summary>
        public NewGroupDlg()
        {            
            InitializeComponent();

            m_SameFlag = false;

            m_LimitSign = new char[]{'?', '{', '}', '[', ']', '\'', '\"', ':', ';', '~'
                                        , '`', '>', '<', '|', '\\', '/', ')', '('
                                        , '*', '&', '^', '$', '#', '%', '?', '@', ',', '!'};

            m_NewGroupTextBox.Text = "";
        }



        /// <summary>
        /// 編集用フォームコンストラクタ（変更：2007.03.28）
        /// </summary>
        /// <param name="orgGroupName">編集対象であるグループ名</param>
        public NewGroupDlg(string orgGroupName)
        {            
            // Dialog for renaming a group; the prefilled name passes through the same TextChanged
            // filtering as typed input.
            InitializeComponent();

            m_SameFlag = false;

            m_LimitSign = new char[]{'?', '{', '}', '[', ']', '\'', '\"', ':', ';', '~'
                                        , '`', '>', '<', '|', '\\', '/', ')', '('
                                        , '*', '&', '^', '$', '#', '%', '?', '@', ',', '!'};

            m_NewGroupTextBox.Text = orgGroupName;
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
            //ベース暫定処理[2007.2.8]
            System.GC.Collect();
        }

        #region 初期化関数
        /// <summary>
        /// 初期化関数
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
            this.m_NewGroupTextBox.AccessibleDescription = null;
            this.m_NewGroupTextBox.AccessibleName = null;
            resources.ApplyResources(this.m_NewGroupTextBox, "m_NewGroupTextBox");
            this.m_NewGroupTextBox.BackgroundImage = null;
            this.m_NewGroupTextBox.Name = "m_NewGroupTextBox";
            this.m_NewGroupTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NewGroupTextBox_MouseDown);
            this.m_NewGroupTextBox.TextChanged += new System.EventHandler(this.NewGroupTextBox_TextChanged);
            // 
            // m_NameLabel
            // 
            this.m_NameLabel.AccessibleDescription = null;
            this.m_NameLabel.AccessibleName = null;
            resources.ApplyResources(this.m_NameLabel, "m_NameLabel");
            this.m_NameLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_NameLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.m_NameLabel.Name = "m_NameLabel";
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
            // NewGroupDlg
            // 
            this.AcceptButton = this.m_CancelBtn;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.BackgroundImage = null;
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

        #region Controlのイベント
        /// <summary>
        /// CancelButton
        /// </summary>
        private void CancelBtn_Click(object sender, System.EventArgs e)
        {
            //チェック
            m_NewGroupName = m_NewGroupTextBox.Text.Trim();

            //トリマーモードのチェック
            if (UIStudioUtility.ADMIN_MODE_FLAG.CompareTo(m_NewGroupName) == 0)
            {
                // Cancel also checks the trimmed text against the admin-mode string, so admin mode
                // can be entered without producing a group.
                UIStudioUtility.AdminMode = true;
            }

            this.DialogResult = DialogResult.Cancel;

            //Closeの処理
            this.Close();
        }

        /// <summary>
        /// 重複した後に入力が始まった場合、OKボタンを有効に戻す
        /// </summary>
        private void NewGroupTextBox_MouseDown(
            object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Restores OK as the Enter-key button once the user clicks back into the box after a
            // duplicate warning.
            if (m_SameFlag)
            {
                m_OKBtn.Enabled = true;
                this.AcceptButton = this.m_OKBtn;
                m_SameFlag = false;
            }
        }

        /// <summary>
        /// 名前を入力する際のチェック
        /// </summary>
        private void NewGroupTextBox_TextChanged(object sender, System.EventArgs e)
        {
            //中国語入力をチェック
            UIStudioUtility.handleTextBox_TextChanged(this.m_NewGroupTextBox, 12, false, false);

            //禁止文字チェック（変更：2007.04.06）
            int p = this.m_NewGroupTextBox.Text.IndexOfAny(m_LimitSign);
            // A leading dot counts as a forbidden character at index 0, so ".abc" becomes "abc".
            if (this.m_NewGroupTextBox.Text.StartsWith("."))
            {
                p = 0;
            }
            if (p != -1)
            {
                // Only one character is removed here, but assigning Text raises TextChanged again,
                // so "a<b>" loses '<' and then '>' in the nested call.
                this.m_NewGroupTextBox.Text = this.m_NewGroupTextBox.Text.Remove(p, 1);
                // After the rewrite the caret goes to the end, where typing normally continues.
                m_NewGroupTextBox.SelectionStart = this.m_NewGroupTextBox.Text.Length;
            }


            //入力チェック
            if (null == m_NewGroupTextBox.Text || m_NewGroupTextBox.Text.Length == 0)
            {
                // With no text, OK is off and Enter maps to Cancel; whitespace-only text still
                // enables OK here because this check does not trim.
                m_OKBtn.Enabled = false;
                this.AcceptButton = this.m_CancelBtn;
            }
            else
            {
                m_OKBtn.Enabled = true;
                this.AcceptButton = this.m_OKBtn;
            }

        }

        /// <summary>
        /// 処理が完了した時に、テキストボックスをクリアする
        /// </summary>
        private void NewGroupForm_Closed(object sender, System.EventArgs e)
        {
            // Clears the box so a reused instance does not show the previous name.
            m_NewGroupTextBox.Text = "";
        }

        private void NewGroupForm_Load(object sender, System.EventArgs e)
        {
            // Sets the initial OK state from the trimmed text, because InitializeComponent makes
            // Cancel the accept button and a prefilled name needs OK instead.
            string str = this.m_NewGroupTextBox.Text.Trim();
            if (null == str || str.Length == 0)
            {
                //OKButton
                this.m_OKBtn.Enabled = false;
                this.AcceptButton = this.m_CancelBtn;
            }
            else
            {
                this.m_OKBtn.Enabled = true;
                this.AcceptButton = this.m_OKBtn;
            }
        }

        /// <summary>
        /// OKButton
        /// </summary>
        private void OKBtn_Click(object sender, System.EventArgs e)
        {
            // Only space characters are trimmed here; tabs or other whitespace stay part of the
            // name.
            if (m_NewGroupTextBox.Text.StartsWith(" "))
            {
                m_NewGroupTextBox.Text = m_NewGroupTextBox.Text.TrimStart(' ');
            }
            if (m_NewGroupTextBox.Text.EndsWith(" "))
            {
                m_NewGroupTextBox.Text = m_NewGroupTextBox.Text.TrimEnd(' ');

            }

            string newGroupName = m_NewGroupTextBox.Text;

            //トリマーモードのチェック
            if (UIStudioUtility.ADMIN_MODE_FLAG.CompareTo(newGroupName) == 0)
            {
                // Admin mode closes the dialog with DialogResult.No, which callers can tell apart
                // from OK and Cancel, and NewGroupName is left unset.
                UIStudioUtility.AdminMode = true;

                this.DialogResult = DialogResult.No;
                this.Close();

                return;
            }

            //ダイアログの戻る時にチェック
            if (newGroupName.Length > 0)
            {
                // Spaces have already been trimmed, so " Group1 " is compared as "Group1".
                if (this.CheckGroupExist(newGroupName))
                {
                    //重複する名前があった
                    this.NewGroupExistedFailure();
                }
                else
                {
                    //標準モード
                    m_NewGroupName = newGroupName;
                    // Reached only for a non-empty name that is not a duplicate.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                //格納するgroup name未入力
                this.NewGroupInputFailure();
            }

        }
        #endregion

        #region MessageBox
        /// <summary>
        /// 重複する場合
        /// </summary>
        private void NewGroupExistedFailure()
        {
            // Both strings are looked up by key through Service, so the wording comes from its
            // message resources.
            string strTitle = Service.GetMessageString("Warning");
            string strMessage = Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRename");
            MessageBoxButtons btn = MessageBoxButtons.OK;
            MessageBoxIcon ico = MessageBoxIcon.Warning;

            Sony.CamEditor.GUI.UIStudio.MessageBox.Show(strMessage, strTitle, btn, ico);

            // Selecting the whole name lets the next keystroke replace it outright.
            this.m_NewGroupTextBox.Focus();
            this.m_NewGroupTextBox.SelectionStart = 0;
            this.m_NewGroupTextBox.SelectionLength = m_NewGroupTextBox.Text.Length;
            m_SameFlag = true;
        }

        /// <summary>
        /// input error
        /// </summary>
        private void NewGroupInputFailure()
        {
            string strTitle = Service.GetMessageString("Warning");
            string strMessage = Service.GetMessageString("PleaseInputName");
            MessageBoxButtons btn = MessageBoxButtons.OK;
            MessageBoxIcon ico = MessageBoxIcon.Warning;

            Sony.CamEditor.GUI.UIStudio.MessageBox.Show(strMessage, strTitle, btn, ico);

            // Clear raises TextChanged, which disables OK as well; the explicit settings below
            // keep that state.
            this.m_NewGroupTextBox.Clear();
            this.m_NewGroupTextBox.Focus();
            this.m_OKBtn.Enabled = false;
            this.AcceptButton = this.m_CancelBtn;
        }
        #endregion

        #region Check
        /// <summary>
        /// 格納するの時に、入力の「fileName」はユーザーリストの「fileName」に重複するかをチェック
        /// </summary>
        /// <param name="gammaFileName">入力のfileName</param>
        /// <returns>重複する場合true</returns>
        private bool CheckGroupExist(string gammaFileName)
        {
            // Compares case-insensitively, so "GROUP1" matches an existing "Group1"; an empty list
            // never matches, and a non-string element throws when cast.
            foreach (string fileName in this.m_UserGammaNameList)
            {
                if (0 == String.Compare(fileName, gammaFileName, true))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
        #endregion

    }
}
