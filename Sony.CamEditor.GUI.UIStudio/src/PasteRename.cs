/*
 * Modal rename dialog used when pasting: the caller constructs it with a proposed name, sets
 * IsGroup to arm character filtering and optionally NameList for duplicate checks, then reads the
 * trimmed ItemName after OK. Each text change strips forbidden characters and a leading dot, then
 * enables OK only for a non-blank name that matches no NameList entry ignoring case. Until IsGroup
 * is set, the filter field stays null and the text handler does nothing, so OK keeps its initial
 * disabled state.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PasteRename : Form
    {
        private System.Windows.Forms.Button m_CancelBtn;
        private System.Windows.Forms.Button m_OKBtn;
        private System.Windows.Forms.Label m_NameLabel;
        private System.Windows.Forms.TextBox m_RenameTextBox;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Characters rejected in the name; null until IsGroup is assigned, which keeps the
        /// TextChanged handler inactive.
        /// </summary>
        private char[] m_LimitSign;
        private bool _isGroup;
        private ArrayList _nameList;

        public bool IsGroup
        {
            get
            {
                return this._isGroup;
            }
            set
            {
                this._isGroup = value;

                // Either value installs the same character set; assigning IsGroup at all is what
                // enables the checks in m_RenameTextBox_TextChanged.
                if (value == true)
                {
                    m_LimitSign = new char[] { '?', '{', '}', '[', ']',
                                               '\'', '"', ':', ';', '~', '`',
                                               '>', '<', '|', '\\',
                                               '/', ')', '(', '*', '&',
                                               '^', '$', '#', '%', '?',
                                               '@', ',', '!'};
                }
                else
                {
                     m_LimitSign = new char[] { '?', '{', '}', '[', ']',
                                               '\'', '"', ':', ';', '~', '`',
                                               '>', '<', '|', '\\',
                                               '/', ')', '(', '*', '&',
                                               '^', '$', '#', '%', '?',
                                               '@', ',', '!'};
                }
            }
        }

        public ArrayList NameList
        {
            get
            {
                return this._nameList;
            }
            set
            {
                this._nameList = value;
            }
        }

        public string ItemName
        {
            get
            {
                // Only space characters are trimmed; tabs or other whitespace remain.
                return m_RenameTextBox.Text.TrimStart(' ').TrimEnd(' ');
            }
        }

        public PasteRename(string name)
        {
            InitializeComponent();
            // Runs before IsGroup can be set, so the TextChanged this raises returns early and OK
            // stays disabled as InitializeComponent left it.
            m_RenameTextBox.Text = name;
        }
        
        protected override void Dispose(bool disposing) 
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            System.GC.Collect();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasteRename));
            m_CancelBtn = new System.Windows.Forms.Button();
            m_OKBtn = new System.Windows.Forms.Button();
            m_NameLabel = new System.Windows.Forms.Label();
            m_RenameTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            
                // 
                // CanclBtn
                // 
            m_CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_CancelBtn.ForeColor = System.Drawing.SystemColors.Control;
            m_CancelBtn.Location = new System.Drawing.Point(165, 54);
            m_CancelBtn.Name = "m_CancelBtn";
            m_CancelBtn.Size = new System.Drawing.Size(51, 26);
            m_CancelBtn.TabIndex = 2;
            m_CancelBtn.Text = "&Cancel";
            // 
            // OKBtn
            // 
            m_OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_OKBtn.Enabled = false;
            m_OKBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_OKBtn.ForeColor = System.Drawing.SystemColors.Control;
            m_OKBtn.Location = new System.Drawing.Point(104, 54);
            m_OKBtn.Name = "m_OKBtn";
            m_OKBtn.Size = new System.Drawing.Size(51, 26);
            m_OKBtn.TabIndex = 1;
            m_OKBtn.Text = "&OK";
            // 
            // m_NameLabel
            // 
            m_NameLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                m_NameLabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold);
            }
            else
            {
                m_NameLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            }
            
            m_NameLabel.ForeColor = System.Drawing.SystemColors.Control;
            m_NameLabel.Location = new System.Drawing.Point(16, 9);
            m_NameLabel.Name = "m_NameLabel";
            m_NameLabel.Size = new System.Drawing.Size(74, 15);
            m_NameLabel.TabIndex = 332;
            m_NameLabel.Text = "Name";
            // 
            // RenameTextBox
            // 
            m_RenameTextBox.Location = new System.Drawing.Point(16, 25);
            m_RenameTextBox.MaxLength = 12;
            m_RenameTextBox.Name = "m_RenameTextBox";
            m_RenameTextBox.Size = new System.Drawing.Size(200, 20);
            m_RenameTextBox.TabIndex = 0;
            m_RenameTextBox.TextChanged += new System.EventHandler(this.m_RenameTextBox_TextChanged);
            // 
            // PasteRename
            // 
            this.AcceptButton = this.m_OKBtn;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = Color.FromArgb(65, 67, 69);
            this.CancelButton = this.m_CancelBtn;
            this.ClientSize = new System.Drawing.Size(232, 86);
            this.Controls.Add(this.m_CancelBtn);
            this.Controls.Add(this.m_OKBtn);
            this.Controls.Add(this.m_NameLabel);
            this.Controls.Add(this.m_RenameTextBox);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(240, 120);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(240, 120);
            this.Name = "PasteRename";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rename";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void m_RenameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (m_LimitSign == null)
            {
                return;
            }

            // The 12 here matches the text box MaxLength.
            UIStudioUtility.handleTextBox_TextChanged(this.m_RenameTextBox, 12, false, false);

            int index;
            // Only the first forbidden character is removed per pass; assigning Text raises
            // TextChanged again, so the handler repeats until none remain. For "a:b" the index is
            // 1 and the text becomes "ab".
            index = m_RenameTextBox.Text.IndexOfAny(m_LimitSign);
            if (m_RenameTextBox.Text.StartsWith("."))
            {
                index = 0;
            }
            if (index != -1)
            {
                m_RenameTextBox.Text = m_RenameTextBox.Text.Remove(index, 1);

                // Replacing Text resets the caret, so it is moved back to the end for continued
                // typing.
                m_RenameTextBox.SelectionStart = m_RenameTextBox.Text.Length;
            }
            string name = null;
            if ((NameList != null))
            {
                this.m_OKBtn.Enabled = true;
                foreach (string nametmp in NameList)
                {
                    name = m_RenameTextBox.Text.TrimStart(' ').TrimEnd(' ');
                    // Comparison ignores case and surrounding spaces: with "Clip" in NameList,
                    // typing " clip " disables OK.
                    if (string.Compare(nametmp, name, true) == 0)
                    {
                        this.m_OKBtn.Enabled = false;
                        break;
                    }
                }
            }
            else
            {
                this.m_OKBtn.Enabled = true;
            }
            name = m_RenameTextBox.Text.TrimStart(' ').TrimEnd(' ');
            // Checked after the duplicate test so a blank name disables OK even when NameList is
            // null.
            if (name.Length == 0)
            {
                this.m_OKBtn.Enabled = false;
            }


        }

    }
}
