/*
 * Shows a picker that lists library files and gamma curves fetched through a native handle, and
 * applies the chosen one as the display gamma of the current MLUT. Set Cfe before
 * DiplayGammaNameList, because the list setter fills the list view at once using m_Cfe. Library
 * rows are added first and gamma rows after them, so the row index alone tells which kind was
 * picked. Selection is shown by painting row colors by hand rather than by the control's own
 * selection, and the picked row is kept in m_selectItem until OK uses it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    public partial class DisplayGammaSelDlg : Form
    {
        #region Private Fields

        private System.Collections.ArrayList m_DisplyGammaNameList = new System.Collections.ArrayList();
        private Point m_MouseDownPos = Point.Empty;
        private int m_SelectItemIndex = -1;
        /// <summary>
        /// Native handle passed to every CfeWrapper call; it stays Zero until Cfe is set.
        /// </summary>
        private IntPtr m_Cfe = IntPtr.Zero;
        private const int COLUMN_MIN_WIDTH = 20;
        #endregion

        #region Property

        public IntPtr Cfe
        {
            get { return m_Cfe; }
            // A zero handle is ignored, so it cannot overwrite a handle that is already set.
            set { if (IntPtr.Zero != value) { m_Cfe = value; } }
        }
        #endregion

        #region constructor
        public DisplayGammaSelDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region Property
        public System.Collections.ArrayList DiplayGammaNameList
        {
            get
            {
                // Returns a copy in stored order, which is the reverse of what was set: setting
                // [A,B,C] reads back as [C,B,A].
                return (System.Collections.ArrayList)this.m_DisplyGammaNameList.Clone();
            }
            set
            {
                if (value != null)
                {
                    // The caller's list is copied before reversing, so it is left unchanged; rows
                    // appear in reverse of the given order.
                    this.m_DisplyGammaNameList = (System.Collections.ArrayList)value.Clone();
                    this.m_DisplyGammaNameList.Reverse();

                    Getm_DisplayGammaListView();
                }
            }
        }

        private void Getm_DisplayGammaListView()
        {
            this.GetLibraryFiles();
            foreach (string str in this.m_DisplyGammaNameList)
            {
                this.CreateDisplayGammaItem(str);
            }
        }

        /// <summary>
        /// Number of library rows at the top of the list; it stays 0 when no library files are
        /// found.
        /// </summary>
        private int LibraryFileNub;
        private void GetLibraryFiles()
        {
            try
            {
                // Any exception from the wrapper is swallowed, so the list then just has no
                // library rows.
                System.Collections.Hashtable hashtable = CfeWrapper.GetAllLibFileNames_Method(this.m_Cfe);
                if (0 != hashtable.Count)
                {
                    LibraryFileNub = hashtable.Count;
                    System.Collections.ArrayList keyes = new System.Collections.ArrayList(hashtable.Values);
                    // Walks the values from last to first: values v0,v1,v2 become rows v2,v1,v0 at
                    // indices 0..2.
                    for (int i = keyes.Count; i > 0; i--)
                    {
                        ListViewItem item = new ListViewItem((string)keyes[i - 1], 1);
                        item.SubItems.Add("Library");
                        this.m_DisplayGammaListView.Items.Add(item);
                    }
                }
            }
            catch
            {
            }
        }

        private void CreateDisplayGammaItem(string displayGammaName)
        {
            ListViewItem item = new ListViewItem(displayGammaName, 1);
            CurvePropertyDataCollection curvePropertyDataCollectionByName_Method = CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, displayGammaName);
            // Only curves whose CurveVersion is 1 are listed; any other curve is skipped without a
            // row.
            if (1 == curvePropertyDataCollectionByName_Method.CurveVersion)
            {
                item.SubItems.Add("Gamma Data");
                // Sub-items follow the column order Name, Type, Comment1, Updata set in the
                // designer.
                item.SubItems.Add(curvePropertyDataCollectionByName_Method.CurveComment1);
                item.SubItems.Add(curvePropertyDataCollectionByName_Method.CurveUpdate);
                this.m_DisplayGammaListView.Items.Add(item);

            }
        }

        private void m_DisplayGammaListView_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_DisplayGammaListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Keeps the first three columns at least 20 pixels wide after any width change.
            if (COLUMN_MIN_WIDTH > this.m_DisplayGammaListView.Columns[0].Width)
            {
                this.m_DisplayGammaListView.Columns[0].Width = COLUMN_MIN_WIDTH;
            }
            if (COLUMN_MIN_WIDTH > this.m_DisplayGammaListView.Columns[1].Width)
            {
                this.m_DisplayGammaListView.Columns[1].Width = COLUMN_MIN_WIDTH;
            }
            if (COLUMN_MIN_WIDTH > this.m_DisplayGammaListView.Columns[2].Width)
            {
                this.m_DisplayGammaListView.Columns[2].Width = COLUMN_MIN_WIDTH;
            }
        }

        /// <summary>
        /// True between mouse down and mouse up, so DrawItem skips recoloring and rows do not
        /// flicker while pressed.
        /// </summary>
        private bool m_MouseDownInDisplayFlag;
        ListViewItem m_selectItem;

        private void m_DisplayGammaListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            //鼠标在按下的时候不闪动
            if (!this.m_MouseDownInDisplayFlag)
            {
                // Recolors every row on each draw, using the same highlight color as
                // ItemSelectionChanged.
                for (int i = 0; i < m_DisplayGammaListView.Items.Count; i++)
                {
                    //判断是否需要填充 
                    ListViewItem item = m_DisplayGammaListView.Items[i];
                    if (this.m_DisplayGammaListView.SelectedIndices.Contains(i))
                    {
                        item.BackColor = Color.FromArgb(178, 204, 255);
                    }
                    else
                    {
                        item.BackColor = Color.White;
                    }
                }
            }
        }

        private void m_DisplayGammaListView_MouseDown(object sender, MouseEventArgs e)
        {
            m_MouseDownInDisplayFlag = true;
            m_MouseDownPos = e.Location;
        }

        private void m_DisplayGammaListView_MouseUp(object sender, MouseEventArgs e)
        {
            m_MouseDownInDisplayFlag = false;
        }

        private void m_DisplayGammaListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isLib = false;
            // An Index of -1 means the item is no longer in the list; with no valid pick, OK still
            // closes the dialog without calling the wrapper.
            if (null != m_selectItem && -1 != m_selectItem.Index)
            {
                // Library rows come first, so with 2 library files rows 0 and 1 are library and
                // row 2 is the first gamma item.
                if (m_SelectItemIndex < this.LibraryFileNub)
                {
                    isLib = true;
                }
                String strMLUTName = CfeWrapper.GetCurrentMLUTName_Method(m_Cfe);
                CfeWrapper.SetDisplayGamOfMLUTByName_Method(m_Cfe, strMLUTName, m_selectItem.Text, isLib);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void m_DisplayGammaListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item != null)
            {
                m_SelectItemIndex = e.ItemIndex;
                // The control's own selection is cleared, so the highlight comes only from the
                // BackColor set below.
                e.Item.Selected = false;
                ListViewItem item = e.Item;
                if (null != item && 0 != this.m_DisplayGammaListView.Items.Count)
                {
                    m_selectItem = item;
                    // Resets every row to white before highlighting the picked one, so only one
                    // row is ever highlighted.
                    for (int i = 0; i < this.m_DisplayGammaListView.Items.Count; i++)
                    {
                        ListViewItem test = this.m_DisplayGammaListView.Items[i];
                        test.BackColor = Color.White;
                        test.Focused = false;
                    }
                    m_selectItem.BackColor = Color.FromArgb(178, 204, 255);
                    m_selectItem.Focused = true;
                    this.btnOK.Enabled = true;
                    // After a pick, Enter confirms it; the designer sets Cancel as the accept
                    // button at first.
                    this.AcceptButton = this.btnOK;
                }
                else if (null == item && 0 != this.m_DisplayGammaListView.Items.Count)
                {
                    return;
                }
                else
                {
                    // Reached when the list is empty: OK is disabled and Enter falls back to
                    // Cancel.
                    this.btnOK.Enabled = false;
                    this.AcceptButton = this.btnCancel;
                }
            }
        }
        #endregion
    }
}
