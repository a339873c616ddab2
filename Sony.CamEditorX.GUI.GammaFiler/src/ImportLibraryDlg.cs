/*
 * Lists the library folder's files as checkable rows, lets the user type two comments for the
 * selected row, and on OK copies the checked rows into a path-to-name table and a name-to-comment
 * table for the caller to read. The rows are built once in the constructor, so the caller sets
 * GammaFileNameList afterwards to grey out names already present. Until OK, the comments live only
 * in each row's second and third sub-items.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Lets the user pick gamma files of the built-in library (the Library folder beside the
    /// program) and give each picked curve its two comments.
    /// </summary>
    public class ImportLibraryDlg : Form
    {
        #region Field

        private ArrayList m_GammaFileNameList = new ArrayList();
        private SortedList m_ImportFileName = new SortedList();
        private Hashtable m_LibCommentCollection = new Hashtable();

        private ListView m_LibraryListView;
        private TextBox m_Comment1TextBox;
        private TextBox m_Comment2TextBox;
        private Button m_OKBtn;
        private Button m_CancelBtn;

        #endregion

        #region Constructor

        public ImportLibraryDlg()
        {
            // The controls must exist first, because LoadLibraryFiles fills m_LibraryListView.
            InitializeComponent();
            LoadLibraryFiles();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Names of the curves already in the document; such rows are shown grey (they are
        /// imported under an adjusted name).
        /// </summary>
        public ArrayList GammaFileNameList
        {
            // This only recolours rows that already exist, so the list is matched once, on exact
            // row text; rows added later are not checked.
            set
            {
                m_GammaFileNameList = value;
                foreach (ListViewItem item in m_LibraryListView.Items)
                {
                    item.ForeColor = m_GammaFileNameList.Contains(item.Text) ? Color.Gray : m_LibraryListView.ForeColor;
                }
            }
        }

        /// <summary>
        /// Picked library files after OK: key = full path, value = curve name.
        /// </summary>
        public SortedList ImportFileName
        {
            get { return m_ImportFileName; }
        }

        /// <summary>
        /// Comments of the picked curves after OK: key = curve name, value = LibComment.
        /// </summary>
        public Hashtable LibCommentCollection
        {
            get { return m_LibCommentCollection; }
        }

        /// <summary>
        /// The library folder: Library below the program folder.
        /// </summary>
        public static string LibraryDirectory
        {
            // Trimming the backslashes keeps Path.Combine from treating a separator-led second
            // part as rooted and dropping the startup path.
            get { return Path.Combine(UIStudioUtility.ApplicationStartupPath, UIStudioUtility.LIBRARY_DIR.Trim('\\')); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// One row per file of the library folder (name = file name without extension, then the
        /// two comments); none when the folder does not exist.
        /// </summary>
        private void LoadLibraryFiles()
        {
            m_LibraryListView.Items.Clear();
            if (!Directory.Exists(LibraryDirectory))
            {
                return;
            }
            string[] files = Directory.GetFiles(LibraryDirectory);
            // The rows are sorted by full path; since all the files share one folder, this orders
            // them by file name.
            Array.Sort(files);
            foreach (string file in files)
            {
                ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(file));
                // The two empty sub-items make sure SubItems[1] and [2] exist for the comment
                // handlers and the OK handler.
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                // The full path is kept in Tag because the row text drops the extension and cannot
                // locate the file.
                item.Tag = file;
                m_LibraryListView.Items.Add(item);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The comment boxes show and edit the comments of the focused row.
        /// </summary>
        private void m_LibraryListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool selected = (1 == m_LibraryListView.SelectedItems.Count);
            m_Comment1TextBox.Enabled = selected;
            m_Comment2TextBox.Enabled = selected;
            // Setting Text raises m_CommentTextBox_TextChanged, which writes the same text back
            // into the newly selected row, so nothing changes.
            m_Comment1TextBox.Text = selected ? m_LibraryListView.SelectedItems[0].SubItems[1].Text : string.Empty;
            m_Comment2TextBox.Text = selected ? m_LibraryListView.SelectedItems[0].SubItems[2].Text : string.Empty;
        }

        private void m_CommentTextBox_TextChanged(object sender, EventArgs e)
        {
            if (1 == m_LibraryListView.SelectedItems.Count)
            {
                // Both boxes share this handler, and the sender decides whether comment column 1
                // or 2 is updated.
                int column = (sender == m_Comment1TextBox) ? 1 : 2;
                m_LibraryListView.SelectedItems[0].SubItems[column].Text = ((TextBox)sender).Text;
            }
        }

        /// <summary>
        /// OK is possible only with at least one file checked.
        /// </summary>
        private void m_LibraryListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            m_OKBtn.Enabled = (0 < m_LibraryListView.CheckedItems.Count);
        }

        /// <summary>
        /// Collects the checked files and their comments.
        /// </summary>
        private void m_OKBtn_Click(object sender, EventArgs e)
        {
            // Clearing first means a repeated OK holds only the rows checked now.
            m_ImportFileName.Clear();
            m_LibCommentCollection.Clear();
            foreach (ListViewItem item in m_LibraryListView.CheckedItems)
            {
                m_ImportFileName[(string)item.Tag] = item.Text;
                // Comments are keyed by row text, so two checked files whose names differ only in
                // extension share one entry, and the later row wins.
                m_LibCommentCollection[item.Text] = new LibComment(item.SubItems[1].Text, item.SubItems[2].Text);
            }
            // Setting DialogResult closes the modal dialog. Cancel leaves both tables as they
            // were.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.m_LibraryListView = new ListView();
            this.m_LibraryListView.CheckBoxes = true;
            this.m_LibraryListView.FullRowSelect = true;
            this.m_LibraryListView.HideSelection = false;
            this.m_LibraryListView.MultiSelect = false;
            this.m_LibraryListView.View = View.Details;
            this.m_LibraryListView.Columns.Add("Name", 140);
            this.m_LibraryListView.Columns.Add("Comment1", 130);
            this.m_LibraryListView.Columns.Add("Comment2", 130);
            this.m_LibraryListView.Location = new Point(12, 12);
            this.m_LibraryListView.Size = new Size(420, 220);
            this.m_LibraryListView.SelectedIndexChanged += new EventHandler(this.m_LibraryListView_SelectedIndexChanged);
            this.m_LibraryListView.ItemChecked += new ItemCheckedEventHandler(this.m_LibraryListView_ItemChecked);
            this.Controls.Add(this.m_LibraryListView);

            Label comment1 = new Label();
            comment1.Text = "Comment1:";
            comment1.Location = new Point(12, 245);
            comment1.Size = new Size(72, 18);
            this.Controls.Add(comment1);
            this.m_Comment1TextBox = new TextBox();
            this.m_Comment1TextBox.Enabled = false;
            this.m_Comment1TextBox.Location = new Point(88, 242);
            this.m_Comment1TextBox.Size = new Size(344, 20);
            this.m_Comment1TextBox.TextChanged += new EventHandler(this.m_CommentTextBox_TextChanged);
            this.Controls.Add(this.m_Comment1TextBox);
            Label comment2 = new Label();
            comment2.Text = "Comment2:";
            comment2.Location = new Point(12, 273);
            comment2.Size = new Size(72, 18);
            this.Controls.Add(comment2);
            this.m_Comment2TextBox = new TextBox();
            this.m_Comment2TextBox.Enabled = false;
            this.m_Comment2TextBox.Location = new Point(88, 270);
            this.m_Comment2TextBox.Size = new Size(344, 20);
            this.m_Comment2TextBox.TextChanged += new EventHandler(this.m_CommentTextBox_TextChanged);
            this.Controls.Add(this.m_Comment2TextBox);

            this.m_OKBtn = new Button();
            this.m_OKBtn.Text = "OK";
            this.m_OKBtn.Enabled = false;
            this.m_OKBtn.Location = new Point(276, 306);
            this.m_OKBtn.Size = new Size(75, 25);
            this.m_OKBtn.Click += new EventHandler(this.m_OKBtn_Click);
            this.m_CancelBtn = new Button();
            this.m_CancelBtn.Text = "Cancel";
            this.m_CancelBtn.DialogResult = DialogResult.Cancel;
            this.m_CancelBtn.Location = new Point(357, 306);
            this.m_CancelBtn.Size = new Size(75, 25);
            this.Controls.Add(this.m_OKBtn);
            this.Controls.Add(this.m_CancelBtn);

            this.AcceptButton = this.m_OKBtn;
            this.CancelButton = this.m_CancelBtn;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(444, 343);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Library";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
