/*
 * Shows a modal dialog that asks for a new name for a gamma file or group and returns it through
 * RenamedName when the result is OK; it does not rename anything itself. The caller sets
 * SelectName, GammaFileNameList and optionally IsGroup before showing it. Each text change strips
 * forbidden characters and enables OK only when the text is non-empty and differs from the old
 * name, ignoring case. On OK the trimmed name is checked against the supplied list, and a
 * duplicate shows a warning and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using Sony.CamEditorX.Control;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditor.GUI.UIStudio;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Summary description for RenameDlg.
    /// </summary>
    public class RenameDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox m_RenameTextBox;
        private System.Windows.Forms.Label m_NameLabel;
        private System.Windows.Forms.Button m_OKBtn;
        private System.Windows.Forms.Button m_CancelBtn;

        private string m_Type;
        private string m_OldName;
        private string m_CfeName;
        /// <summary>
        /// Set after a duplicate-name warning; the next mouse press in the text box clears it and
        /// makes OK the accept button again.
        /// </summary>
        private bool m_SameFlag;
        /// <summary>
        /// Characters rejected as they are typed; replaced whenever IsGroup is assigned.
        /// </summary>
        private char[] m_LimitSign; //禁則文字
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        private ArrayList m_GammaFileNameList = new ArrayList();
        private string m_RenamedName;
        private const string GroupType = "UserGamma";
        private const string FileGddType = "gdd";
        private const string FileLutType = "lut";
        private const string FileGamType = "gam";
        private const string FileCsvType = "csv";
        private const string FileLibraryType = "Library";
        private const string FILEGM2TYPE = "gm2";
        private const string FILEPARAMTYPE = "Param";
        private const string FILECUSTOMTYPE = "Custom";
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
                return m_OldName;
            }
            set
            {
                m_OldName = value;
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

        public string RenamedName
        {
            get
            {
                return m_RenamedName;
            }
        }
        private bool _isGroup;
        /// <summary>
        /// Both accessors copy the list with ArrayList.Clone, a shallow copy, so later changes to
        /// the caller's list or the returned one do not affect the duplicate check. A null value
        /// throws.
        /// </summary>
        public ArrayList GammaFileNameList
        {
            get
            {
                return (ArrayList)m_GammaFileNameList.Clone();
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value is null");
                }
                m_GammaFileNameList = (ArrayList)value.Clone();
            }
        }

        /// <summary>
        /// Either value installs the same list, which lacks the space that the constructor's
        /// default list contains, so setting IsGroup allows spaces in the name.
        /// </summary>
        public bool IsGroup
        {
            get
            {
                return _isGroup;
            }
            set
            {
                _isGroup = value;
                if (value == true)
                {
                    //グループ名の場合の禁則文字
                    m_LimitSign = new char[] { '?', '{', '}', '[', ']', '\'', '\"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', ')', '(', '*', '&', '^', '$', '#', '%', '?', '@', ',', '!' };
                }
                else
                {
                    //ファイル名の場合の禁則文字
                    m_LimitSign = new char[] { '?', '{', '}', '[', ']', '\'', '\"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', ')', '(', '*', '&', '^', '$', '#', '%', '?', '@', ',', '!' };
                }
            }
        }

        public RenameDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_SameFlag = false;
            // This default list includes a space and is used only while IsGroup has not been
            // assigned.
            m_LimitSign = new char[] { '?', '{', '}', '[', ']', '\'', ' ', '\"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', ')', '(', '*', '&', '^', '$', '#', '%', '?', '@', ',', '!' };
            m_RenameTextBox.Text = "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameDlg));
            this.m_RenameTextBox = new System.Windows.Forms.TextBox();
            this.m_NameLabel = new System.Windows.Forms.Label();
            this.m_OKBtn = new System.Windows.Forms.Button();
            this.m_CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_RenameTextBox
            // 
            this.m_RenameTextBox.AccessibleDescription = null;
            this.m_RenameTextBox.AccessibleName = null;
            resources.ApplyResources(this.m_RenameTextBox, "m_RenameTextBox");
            this.m_RenameTextBox.BackgroundImage = null;
            this.m_RenameTextBox.Name = "m_RenameTextBox";
            this.m_RenameTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RenameTextBox_MouseDown);
            this.m_RenameTextBox.TextChanged += new System.EventHandler(this.RenameTextBox_TextChanged);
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
            // RenameDlg
            // 
            this.AcceptButton = this.m_CancelBtn;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
            this.BackgroundImage = null;
            this.CancelButton = this.m_CancelBtn;
            this.Controls.Add(this.m_CancelBtn);
            this.Controls.Add(this.m_OKBtn);
            this.Controls.Add(this.m_NameLabel);
            this.Controls.Add(this.m_RenameTextBox);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Closed += new System.EventHandler(this.RenameForm_Closed);
            this.Load += new System.EventHandler(this.RenameForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void RenameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            UIStudioUtility.handleTextBox_TextChanged(m_RenameTextBox, 12, false, false);
            // IndexOfAny finds only the first forbidden character, and a leading dot counts as
            // forbidden at index 0. Removing it assigns Text, which raises this handler again, so
            // later forbidden characters are removed one per call. For example, "..x" becomes ".x"
            // and then "x".
            int ixLimit = m_RenameTextBox.Text.IndexOfAny(m_LimitSign);
            // .で始まる場合、禁則文字扱いにする
            if (m_RenameTextBox.Text.StartsWith("."))
            {
                ixLimit = 0;
            }
            if (ixLimit != -1)
            {
                m_RenameTextBox.Text = m_RenameTextBox.Text.Remove(ixLimit, 1);
                m_RenameTextBox.SelectionStart = m_RenameTextBox.Text.Length;
            }
            // This comparison ignores case, so "Abc" for old name "abc" keeps OK disabled, and
            // Enter then triggers Cancel through AcceptButton.
            if (String.Compare(m_RenameTextBox.Text, SelectName, true) == 0 || String.Empty == m_RenameTextBox.Text)
            {
                m_OKBtn.Enabled = false;
                AcceptButton = m_CancelBtn;
            }
            else
            {
                m_OKBtn.Enabled = true;
                AcceptButton = m_OKBtn;
            }

        }

        private void OKBtn_Click(object sender, System.EventArgs e)
        {
            // The trimmed text is written back, which raises TextChanged and applies the filter
            // and button rules to the trimmed name.
            m_RenameTextBox.Text = m_RenameTextBox.Text.Trim();
            if (m_RenameTextBox.Text.Length == 0)
            {
                MessageBox.Show(Service.GetMessageString("PleaseInputName"), Service.GetMessageString("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_RenameTextBox.Clear();
                m_RenameTextBox.Focus();
            }
            else
            {
                if (m_RenameTextBox.Text.Length != 0)
                {
                    // This equality check is case-sensitive, unlike the check in TextChanged, and
                    // it reports the unchanged name as already existing.
                    if (m_RenameTextBox.Text.Equals(m_OldName))
                    {
                        RenameExistedsFailure();
                        return;
                    }
                    // Both branches run the same duplicate check and differ only in which method
                    // they call.
                    if (_isGroup)
                    {
                        RenameGroup(m_RenameTextBox.Text);
                    }
                    else
                    {
                        RenameGammaFile(m_RenameTextBox.Text);
                    }
                }
                else
                {
                    RenameFailure();
                }

            }
        }
        /// <summary>
        /// グループ名の重合チェック
        /// </summary>
        private void RenameGroup(string groupName)
        {
            bool result = CheckFileInCfeFileExist(groupName);
            if (result == true)
            {
                RenameExistedsFailure();
                return;
            }
            m_RenamedName = groupName;
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// ファイル名の重合チェック
        /// </summary>
        private void RenameGammaFile(string fileName)
        {
            bool result = CheckFileInCfeFileExist(fileName);
            if (result == true)
            {
                RenameExistedsFailure();
                return;
            }
            m_RenamedName = fileName;
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Returns true when any listed name matches ignoring case, so "ABC" collides with "abc";
        /// an empty list never matches.
        /// </summary>
        private bool CheckFileInCfeFileExist(string gammaFileName)
        {

            foreach (string listName in m_GammaFileNameList)
            {
                if (String.Compare(listName, gammaFileName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 名前変更の失敗メソッド
        /// </summary>
        private void RenameFailure()
        {
            MessageBox.Show(Service.GetMessageString("PleaseInputTheName"),
                Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            m_RenameTextBox.Clear();
            m_RenameTextBox.Focus();
            m_SameFlag = true;
        }

        /// <summary>
        /// 重合エラーメソッド
        /// </summary>
        private void RenameExistedsFailure()
        {
            // The whole text is selected so the user can retype the name at once; the dialog stays
            // open with its result unset.
            MessageBox.Show(Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRename"),
                Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            m_RenameTextBox.Focus();
            m_RenameTextBox.SelectionStart = 0;
            m_RenameTextBox.SelectionLength = m_RenameTextBox.Text.Length;
            m_SameFlag = true;
        }

        private void CancelBtn_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void RenameTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Re-enables OK after a duplicate warning even when the text is unchanged, so pressing
            // OK again repeats the same check.
            if (m_SameFlag == true)
            {
                m_OKBtn.Enabled = true;
                AcceptButton = m_OKBtn;
                m_SameFlag = false;
            }
        }

        private void RenameForm_Closed(object sender, System.EventArgs e)
        {
            // Clears the box on close; this raises TextChanged, which disables OK for the empty
            // text.
            m_RenameTextBox.Text = "";
        }

        private void RenameForm_Load(object sender, System.EventArgs e)
        {
            // Prefills the old name; the resulting TextChanged disables OK until the text differs
            // from it, ignoring case.
            if (m_OldName != null)
            {
                m_RenameTextBox.Text = m_OldName;
            }
        }
    }
}
