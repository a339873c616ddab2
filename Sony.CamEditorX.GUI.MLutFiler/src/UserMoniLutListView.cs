/*
 * Shows the user monitor LUT entries held by a UserMLUTListControl in a three-column details list
 * (name, comment, update time). It sends the user's clicks, keys and context-menu commands back to
 * that control. Setting Cfe to a non-zero handle loads the data and builds the rows; later change
 * broadcasts go through UserGammaListControlCenter, which compares the previously read table with
 * the control's current one and adds, removes or rewrites rows to match. The current entry is kept
 * in m_SelectUserMLUTItem rather than in the ListView's own selection, and is shown through item
 * colours and focus. Column widths are saved through CfeWrapper in units of a measured reference
 * string, and two flags are switched off around programmatic changes so the events those changes
 * raise are not taken as user actions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib;
using ListViewDateTimeItemComparer = Sony.CamEditorX.GUI.GammaFiler.ListViewDateTimeItemComparer;

namespace Sony.CamEditorX.GUI.MLutFiler
{
	/// <summary>
	/// User control that wraps a CamEditorListView and its context menu. It keeps the displayed
	/// rows in step with the data held by a UserMLUTListControl that it creates and owns.
	/// </summary>
	public class UserMoniLutListView : System.Windows.Forms.UserControl
	{
        // column indexes of the list view
        private const int LUT_COL_NAME = 0;
        /// <summary>
        /// The column constants must match the order in which CreateUserMLUTListViewItem adds the
        /// text and subitems: name first, then the comment, then the update time.
        /// </summary>
        private const int LUT_COL_COMMENT = 1;
        /// <summary>
        /// This column holds date text, so clicking its header sorts with the date-time comparer
        /// instead of the string comparer.
        /// </summary>
        private const int LUT_COL_UPDATE = 2;
        // image index of a user MLUT item
        private const int IMAGE_USER_MLUT = 1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// The visible list. Its rows are rebuilt or patched from the data tables and are matched
        /// to data entries only by their name text.
        /// </summary>
        private CamEditorListView               m_UserMoniLutListView;
        private System.Windows.Forms.ColumnHeader m_UserLutNameClmn;
        private System.Windows.Forms.ColumnHeader m_UserLutUpdateClmn;
        private System.Windows.Forms.ContextMenu m_UserMLUTListViewContextMenu;
        private System.Windows.Forms.MenuItem m_NewMenuItem;
        private System.Windows.Forms.MenuItem m_RenameMenuItem;
        private System.Windows.Forms.MenuItem m_DeleteMenuItem;
        private System.Windows.Forms.MenuItem m_ExportMenuItem;
        private System.Windows.Forms.MenuItem m_CommentMenuItem;
        private System.Windows.Forms.ColumnHeader m_UserLutComment2Clmn;
        private System.Windows.Forms.MenuItem m_Separator1;
        private System.Windows.Forms.MenuItem m_Separator2;
        /// <summary>
        /// Supplies the small icons for the list; each row is created with image index
        /// IMAGE_USER_MLUT.
        /// </summary>
        private System.Windows.Forms.ImageList m_ImageList;

        // UserMLUT Control
        private UserMLUTListControl m_UserMLUTListControl;
        // UserMLUT
        private Hashtable m_UserMLUTItems = new System.Collections.Hashtable();
        /// <summary>
        /// Native handle passed to every CfeWrapper call and to the list control. It stays
        /// IntPtr.Zero until a non-zero value is assigned through the Cfe property.
        /// </summary>
        private IntPtr m_Cfe = IntPtr.Zero;
        /// <summary>
        /// The logical current entry. The ListView's own selection is cleared whenever it changes,
        /// so this field alone decides which row is highlighted, which name the menu commands act
        /// on and which name NowUserMLUT returns. It may be null.
        /// </summary>
        private System.Windows.Forms.ListViewItem m_SelectUserMLUTItem;

        // true when the column widths are changed via mouse
        private bool m_ChangeWidthViaMouse = true;
        // message process permission
        private bool m_ProcessMessage = true;
        // able to sort by column
        private bool m_ColumnSort = true;

        /// <summary>
        /// Bold font built from the list's font in the constructor.
        /// </summary>
        private System.Drawing.Font m_EditFont;
        /// <summary>
        /// Regular font used for every row by UISetItemColor and as the font for measuring the
        /// width reference string.
        /// </summary>
        private System.Drawing.Font m_NormalFont;

		public delegate void RefreshGammaDataList();
        public RefreshGammaDataList RefreshGammaDataListEvent;
        
		/// <summary>
		/// Builds the designer controls, derives the two fonts from the list's font and sorts the
		/// (still empty) list by name. It then creates the list control and subscribes to its
		/// event, so the control can clear the current entry here when it no longer has one.
		/// </summary>
		public UserMoniLutListView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            
            // Create the font that will show the editing item
            m_EditFont = new Font(m_UserMoniLutListView.Font.FontFamily,
                m_UserMoniLutListView.Font.Size,
                FontStyle.Bold);

            // Create the normal font that will show the editing item
            m_NormalFont = new Font(m_UserMoniLutListView.Font.FontFamily,
                m_UserMoniLutListView.Font.Size,
                FontStyle.Regular);

            // sort the List Items in ListView
            m_UserMoniLutListView.ListViewItemSorter = new ListViewStringItemComparer(LUT_COL_NAME, true);
            // The sorter stays attached after this sort.
            m_UserMoniLutListView.Sort();

            // Create the UserMLUT Control
            m_UserMLUTListControl = new UserMLUTListControl();
            // When the control raises this event, the current entry is set to null.
            m_UserMLUTListControl.SetNowUserMLUTNullEvent += new SetNowUserMLUTNullEventHandler(SetSelectUserMLUTItemNull);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the fields created in the constructor
            // are not released in this method.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMoniLutListView));
            this.m_UserMoniLutListView = new Sony.CamEditorX.GUI.GuiLib.CamEditorListView();
            this.m_UserLutNameClmn = new System.Windows.Forms.ColumnHeader();
            this.m_UserLutComment2Clmn = new System.Windows.Forms.ColumnHeader();
            this.m_UserLutUpdateClmn = new System.Windows.Forms.ColumnHeader();
            this.m_UserMLUTListViewContextMenu = new System.Windows.Forms.ContextMenu();
            this.m_ExportMenuItem = new System.Windows.Forms.MenuItem();
            this.m_NewMenuItem = new System.Windows.Forms.MenuItem();
            this.m_Separator1 = new System.Windows.Forms.MenuItem();
            this.m_DeleteMenuItem = new System.Windows.Forms.MenuItem();
            this.m_RenameMenuItem = new System.Windows.Forms.MenuItem();
            this.m_Separator2 = new System.Windows.Forms.MenuItem();
            this.m_CommentMenuItem = new System.Windows.Forms.MenuItem();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            this.m_UserMoniLutListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_UserLutNameClmn,
            this.m_UserLutComment2Clmn,
            this.m_UserLutUpdateClmn});
            this.m_UserMoniLutListView.ContextMenu = this.m_UserMLUTListViewContextMenu;
            resources.ApplyResources(this.m_UserMoniLutListView, "m_UserMoniLutListView");
            this.m_UserMoniLutListView.FullRowSelect = true;
            this.m_UserMoniLutListView.MultiSelect = false;
            this.m_UserMoniLutListView.Name = "m_UserMoniLutListView";
            this.m_UserMoniLutListView.SmallImageList = this.m_ImageList;
            this.m_UserMoniLutListView.TabStop = false;
            this.m_UserMoniLutListView.UseCompatibleStateImageBehavior = false;
            this.m_UserMoniLutListView.View = System.Windows.Forms.View.Details;
            this.m_UserMoniLutListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_UserMoniLutListView_ColumnWidthChanged);
            this.m_UserMoniLutListView.Leave += new System.EventHandler(this.m_UserMoniLutListView_Leave);
            this.m_UserMoniLutListView.Enter += new System.EventHandler(this.m_UserMoniLutListView_Enter);
            this.m_UserMoniLutListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_UserMoniLutListView_ColumnClick);
            this.m_UserMoniLutListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_UserMoniLutListView_PreviewKeyDown);
            this.m_UserMoniLutListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_UserMoniLutListView_MouseDown);
            this.m_UserMoniLutListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_UserMoniLutListView_ItemSelectionChanged);
            this.m_UserMoniLutListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_UserMoniLutListView_KeyDown);
            // 
            // m_UserLutNameClmn
            // 
            resources.ApplyResources(this.m_UserLutNameClmn, "m_UserLutNameClmn");
            // 
            // m_UserLutComment2Clmn
            // 
            resources.ApplyResources(this.m_UserLutComment2Clmn, "m_UserLutComment2Clmn");
            // 
            // m_UserLutUpdateClmn
            // 
            resources.ApplyResources(this.m_UserLutUpdateClmn, "m_UserLutUpdateClmn");
            // 
            // m_UserMLUTListViewContextMenu
            // 
            this.m_UserMLUTListViewContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_ExportMenuItem,
            this.m_NewMenuItem,
            this.m_Separator1,
            this.m_DeleteMenuItem,
            this.m_RenameMenuItem,
            this.m_Separator2,
            this.m_CommentMenuItem});
            this.m_UserMLUTListViewContextMenu.Popup += new System.EventHandler(this.m_UserMLUTListViewContextMenu_Popup);
            // 
            // m_ExportMenuItem
            // 
            this.m_ExportMenuItem.Index = 0;
            resources.ApplyResources(this.m_ExportMenuItem, "m_ExportMenuItem");
            this.m_ExportMenuItem.Click += new System.EventHandler(this.m_ExportMenuItem_Click);
            // 
            // m_NewMenuItem
            // 
            this.m_NewMenuItem.Index = 1;
            resources.ApplyResources(this.m_NewMenuItem, "m_NewMenuItem");
            this.m_NewMenuItem.Click += new System.EventHandler(this.m_NewMenuItem_Click);
            // 
            // m_Separator1
            // 
            this.m_Separator1.Index = 2;
            resources.ApplyResources(this.m_Separator1, "m_Separator1");
            // 
            // m_DeleteMenuItem
            // 
            this.m_DeleteMenuItem.Index = 3;
            resources.ApplyResources(this.m_DeleteMenuItem, "m_DeleteMenuItem");
            this.m_DeleteMenuItem.Click += new System.EventHandler(this.m_DeleteMenuItem_Click);
            // 
            // m_RenameMenuItem
            // 
            this.m_RenameMenuItem.Index = 4;
            resources.ApplyResources(this.m_RenameMenuItem, "m_RenameMenuItem");
            this.m_RenameMenuItem.Click += new System.EventHandler(this.m_RenameMenuItem_Click);
            // 
            // m_Separator2
            // 
            this.m_Separator2.Index = 5;
            resources.ApplyResources(this.m_Separator2, "m_Separator2");
            // 
            // m_CommentMenuItem
            // 
            this.m_CommentMenuItem.Index = 6;
            resources.ApplyResources(this.m_CommentMenuItem, "m_CommentMenuItem");
            this.m_CommentMenuItem.Click += new System.EventHandler(this.m_CommentMenuItem_Click);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.m_ImageList, "m_ImageList");
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UserMoniLutListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ContextMenu = this.m_UserMLUTListViewContextMenu;
            this.Controls.Add(this.m_UserMoniLutListView);
            resources.ApplyResources(this, "$this");
            this.Name = "UserMoniLutListView";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Handle to the native editor data. It must be set before the view shows anything, because
        /// the setter is what first loads the data.
        /// </summary>
        public System.IntPtr Cfe
        {
            get
            {
                return m_Cfe;
            }
            set
            {
                // A zero handle is ignored, so the old handle and the current rows stay in place.
                // A non-zero handle is stored, passed on to the list control and triggers a full
                // reload, even when it is the same handle as before.
                if (IntPtr.Zero != value)
                {
                    m_Cfe = value;
                    m_UserMLUTListControl.Cfe = value;
                    LoadUserGammaList();
                }
            }
        }

        /// <summary>
        /// True indicates that the component should process
        /// the editor messages.
        /// </summary>
        public bool ProcessMessage
        {
            // Read by other code to learn whether editor messages should be handled. It is false
            // only while UpdateUserMLUTListViewItem selects a newly added entry.
            get
            {
                return m_ProcessMessage;
            }
        }

        /// <summary>
        /// LoadUserGammaList
        /// </summary>
        public void LoadUserGammaList(){
            // The order matters: the control reloads its data first, then the table reference is
            // copied as the snapshot that later change broadcasts are compared with, and only then
            // are the rows rebuilt from it.
            m_UserMLUTListControl.InitialUserMLUTData();
            m_UserMLUTItems = m_UserMLUTListControl.UserMLUTItems;
            InitialUserMLUTDataListView();
            // sort the List Items in ListView every time after add new items in it
            m_UserMoniLutListView.ListViewItemSorter = new ListViewStringItemComparer(LUT_COL_NAME, true);
            m_UserMoniLutListView.Sort();
            // The sorter is detached after the one-off sort, so rows added later are appended in
            // place until the next explicit sort.
            m_UserMoniLutListView.ListViewItemSorter = null;
        }

        /// <summary>
        /// InitialUserMLUTDataListView
        /// </summary>
        public void InitialUserMLUTDataListView(){

            // Reads the table straight from the control, not from the m_UserMLUTItems snapshot.
            // The table's keys are strings, and each value is a UserMLUTPropertyDataCollection.
            Hashtable userMLUTTable = m_UserMLUTListControl.UserMLUTItems;
            // All rows are removed first. If the table is null or empty, the list stays empty,
            // m_SelectUserMLUTItem is left as it was and no colours are reset; only the column
            // widths are reapplied.
            m_UserMoniLutListView.Items.Clear();

            if (userMLUTTable != null && userMLUTTable.Count > 0){
                // add item in hashtable to listview
                foreach (string key in userMLUTTable.Keys){
                    UserMLUTPropertyDataCollection usermlut = (UserMLUTPropertyDataCollection)userMLUTTable[key];
                    ListViewItem actionitem;
                    actionitem = CreateUserMLUTListViewItem(usermlut);
                    m_UserMoniLutListView.Items.Add(actionitem);
                }

                // select the first item default
                if (m_UserMoniLutListView.Items.Count != 0){

                    // Picks the first name in ArrayList's default string order as the current
                    // entry, whatever order the rows were added in. For example, with the names
                    // "Night", "Day" and "Base", "Base" becomes current.
                    ArrayList items = new ArrayList();
                    foreach (ListViewItem item in m_UserMoniLutListView.Items){
                        items.Add(item.Text);
                    }
                    // sort the itemsIndex
                    items.Sort();
                    // save status of m_ChangeWidthViaMouse
                    bool cache = m_ChangeWidthViaMouse;
                    // avoid changing column width
                    m_ChangeWidthViaMouse = false;
                    // m_ChangeWidthViaMouse is saved, cleared and restored around this lookup so
                    // any column width change during it is not saved as a user resize.
                    m_SelectUserMLUTItem = m_UserMoniLutListView.FindItemWithText((string)items[0], false, 0);
                    // restore the status of m_ChangeWidthViaMouse
                    m_ChangeWidthViaMouse = cache;
                    
                }
                else{
                    // Only reached when the loop above added no rows while the table was
                    // non-empty.
                    m_SelectUserMLUTItem = null;
                }
            
                // set UserMLUT list control items' different font color according to selected status
                UISetItemColor();
            }

            // set Item column width
            SetColumnWidth();
        }
        
        /// <summary>
        /// Applies the column widths stored through CfeWrapper, converting them from units of the
        /// measured MEASURESTRING width into pixels. The flag is cleared first, so the
        /// ColumnWidthChanged events these assignments raise do not write the widths back. At the
        /// end the flag is set to true, not to its earlier value.
        /// </summary>
        public void SetColumnWidth(){
            // avoiding changing columnWidthChanged data
            m_ChangeWidthViaMouse = false;

            // measure for setting column width of Label, Category and Comment
            // for avoiding that the content of column displayed imcompletely
            string strMeasure = CfeWrapper.MEASURESTRING;
            // The Graphics object is created on the list so that the measurement uses the list's
            // own device context with the regular row font.
            System.Drawing.Graphics g = m_UserMoniLutListView.CreateGraphics();
            SizeF sf = new System.Drawing.SizeF();
            sf = g.MeasureString(strMeasure, m_NormalFont);

            // restore each column width
            UserMLUTListViewColumnWidthTransfer sw;
            // Reads the saved widths for the name, comment and update columns.
            sw = CfeWrapper.GetUserMLUTListColumnWidth_Method(m_Cfe);

            // Example: if the reference string measures 10.4 pixels and NameWidth is 12, the
            // column becomes (int)124.8 = 124 pixels. A stored width of 0 leaves the column as it
            // is, and a column already at the target width is not reassigned, so no change event
            // is raised for it.
            if (m_UserMoniLutListView.Columns[LUT_COL_NAME].Width != (int)(sw.NameWidth * sf.Width)
                && sw.NameWidth != 0)
            {
                m_UserMoniLutListView.Columns[LUT_COL_NAME].Width = (int)(sw.NameWidth * sf.Width);
            }
            if (m_UserMoniLutListView.Columns[LUT_COL_COMMENT].Width != (int)(sw.Comment2Width * sf.Width)
                && sw.Comment2Width != 0)
            {
                m_UserMoniLutListView.Columns[LUT_COL_COMMENT].Width = (int)(sw.Comment2Width * sf.Width);
            }
            if (m_UserMoniLutListView.Columns[LUT_COL_UPDATE].Width != (int)(sw.UpdateWidth * sf.Width)
                && sw.UpdateWidth != 0)
            {
                m_UserMoniLutListView.Columns[LUT_COL_UPDATE].Width = (int)(sw.UpdateWidth * sf.Width);
            }

            m_ChangeWidthViaMouse = true;
        }
         
        /// <summary>
        /// Saves the column widths after a user resize. First it enforces a minimum of twice the
        /// reference string's width on each of the three columns, then it stores every width
        /// rounded to whole reference-string units. Nothing happens while m_ChangeWidthViaMouse is
        /// false.
        /// </summary>
        private void m_UserMoniLutListView_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
        {
            // save column widths only when resizing columns via mouse
            if (m_ChangeWidthViaMouse)
            {
                // measure for setting column width of Label, Category and Comment
                // for avoiding that the content of column displayed imcompletely
                string strMeasure = CfeWrapper.MEASURESTRING;
                System.Drawing.Graphics g = m_UserMoniLutListView.CreateGraphics();
                SizeF sf = new System.Drawing.SizeF();
                sf = g.MeasureString(strMeasure, m_NormalFont);

                // Example: with a reference width of 10.4 pixels the minimum is (int)20.8 = 20
                // pixels, so a column dragged down to 15 pixels is set back to 20. All three
                // columns are checked, not only the one that changed.
                if ((int)(sf.Width * 2) > m_UserMoniLutListView.Columns[LUT_COL_NAME].Width)
                {
                    // to prevent width is too narrow
                    m_UserMoniLutListView.Columns[LUT_COL_NAME].Width = (int)(sf.Width * 2);
                }
                if ((int)(sf.Width * 2) > m_UserMoniLutListView.Columns[LUT_COL_COMMENT].Width)
                {
                    // to prevent width is too narrow
                    m_UserMoniLutListView.Columns[LUT_COL_COMMENT].Width = (int)(sf.Width * 2);
                }
                if ((int)(sf.Width * 2) > m_UserMoniLutListView.Columns[LUT_COL_UPDATE].Width)
                {
                    // to prevent width is too narrow
                    m_UserMoniLutListView.Columns[LUT_COL_UPDATE].Width = (int)(sf.Width * 2);
                }

                UserMLUTListViewColumnWidthTransfer sw;
                sw = new UserMLUTListViewColumnWidthTransfer();
                // The width is an int and sf.Width is a float, so the division is done in floating
                // point before rounding. Math.Round rounds halves to the even number: 125 / 10 =
                // 12.5 is stored as 12, and 135 / 10 = 13.5 is stored as 14.
                sw.NameWidth = (int)Math.Round((double)(m_UserMoniLutListView.Columns[LUT_COL_NAME].Width / sf.Width));
                // This view has no first comment column, so its stored width is always written as
                // 0.
                sw.Comment1Width = 0;
                sw.Comment2Width = (int)Math.Round((double)(m_UserMoniLutListView.Columns[LUT_COL_COMMENT].Width / sf.Width));
                sw.UpdateWidth = (int)Math.Round((double)(m_UserMoniLutListView.Columns[LUT_COL_UPDATE].Width / sf.Width));

                // Writes all the widths at once, after the minimums above have been applied.
                CfeWrapper.SetUserMLUTListColumnWidth_Method(m_Cfe, sw);
            }
        }
        
        /// <summary>
        /// Entry point for a change broadcast. A null table, or one without the MLUTGROUPPROPERTY
        /// key, is ignored. The value under that key must be an int, because it is unboxed
        /// directly.
        /// </summary>
        public void UserGammaListControlCenter(Hashtable changedItemsTable){
            if (changedItemsTable != null){
                // Only the entry under the MLUTGROUPPROPERTY key is read, as a curve ID. A table
                // without it leaves the view untouched.
                if (changedItemsTable.Contains((int)BroadCastChangedItemType.MLUTGROUPPROPERTY))
                {
                    // A non-zero ID names one changed entry; zero makes the control reload all of
                    // its data.
                    int curveID = (int)changedItemsTable[(int)BroadCastChangedItemType.MLUTGROUPPROPERTY];
                    if (curveID != 0)
                    {
                        // update userMLUT data with changed curveID
                        m_UserMLUTListControl.UpdateUserMLUTData(curveID);
                        // The comparison runs against m_UserMLUTItems while it still holds the
                        // table read before this change. The snapshot is replaced only afterwards,
                        // so moving this call below the next line would stop the comparison from
                        // finding any difference.
                        UpdateUserMLUTListViewItem(curveID);
                        m_UserMLUTItems = m_UserMLUTListControl.UserMLUTItems;
                    }
                    else{
                        // re-create UserMLUT
                        m_UserMLUTListControl.InitialUserMLUTData();
                        // With ID 0 the snapshot is not refreshed. The comparison then either
                        // matches an entry whose ID is 0 or falls through to rewriting the text of
                        // every row.
                        UpdateUserMLUTListViewItem(curveID);
                    }
                    // set UserMLUT list control items' different font color according to selected status
                    UISetItemColor();
                }
            }
        }
        
        /// <summary>
        /// Works out what a change to one entry means for the rows by looking up the ID in the old
        /// snapshot (isList_InteMid) and in the control's current table (isData_InteMid). Present
        /// in both: the row is rewritten, including a new name. Only in the current table: a row is
        /// added and made current. Only in the snapshot: its row is removed. In neither: every row
        /// whose name is still in the data has its text refreshed.
        /// </summary>
        private void UpdateUserMLUTListViewItem(int curveID){
            
            bool isList_InteMid = false;
            bool isData_InteMid = false;
            string userMLUTName_InteMid = string.Empty;
            string renameRecord = string.Empty;

            // find the identifying information of corresponding changed userMLUT
            foreach (UserMLUTPropertyDataCollection usermlut in m_UserMLUTItems.Values){
                // Each table is searched by ID because the tables are keyed by name, and the name
                // may be what changed.
                if (usermlut.UserMLutID == curveID){
                    isList_InteMid = true;
                    userMLUTName_InteMid = usermlut.UserMLutName;
                    break;
                }
            }

            // find the identifying information of corresponding changed curve
            foreach (UserMLUTPropertyDataCollection usermlut_inte in m_UserMLUTListControl.UserMLUTItems.Values){
                if (usermlut_inte.UserMLutID == curveID){
                    isData_InteMid = true;
                    renameRecord = usermlut_inte.UserMLutName;
                    break;
                }
            }

            if (isData_InteMid && isList_InteMid){
                // Example: ID 7 was "LUT_A" in the snapshot and is "LUT_B" now. The row found by
                // its old text "LUT_A" gets the name, comment and update time of the "LUT_B" data
                // entry.
                if (string.Empty != userMLUTName_InteMid && string.Empty != renameRecord){
                    // only need update item content in UI
                    UpdateMLUTDataInUI(userMLUTName_InteMid,renameRecord);
                }
            }
            else if (isData_InteMid && !isList_InteMid){
                // Adding a row is skipped while m_ProcessMessage is false, that is, while a
                // selection made by this method is still in progress.
                if (m_ProcessMessage){
                    // need add a new item in the view
                    UserMLUTPropertyDataCollection usermlut_inte = (UserMLUTPropertyDataCollection)(m_UserMLUTListControl.UserMLUTItems[renameRecord]);
                    ListViewItem newAdd = CreateUserMLUTListViewItem(usermlut_inte);
                    m_UserMoniLutListView.Items.Add(newAdd);
                    newAdd.EnsureVisible();
                    // The new row becomes the current entry, but no colours are reset here;
                    // UserGammaListControlCenter calls UISetItemColor after this method returns.
                    m_SelectUserMLUTItem = newAdd;

                    if (m_SelectUserMLUTItem != null && -1 != m_SelectUserMLUTItem.Index){
                        // select the new item without processing the resulting message
                        m_ProcessMessage = false;
                        m_UserMLUTListControl.Click(m_SelectUserMLUTItem.Text);
                        m_ProcessMessage = true;
                    }
                }
            }
            else if (!isData_InteMid && isList_InteMid){
                if (string.Empty != userMLUTName_InteMid){
                    // need remove a corresponding item from the ListView
                    for (int i = 0; i < m_UserMoniLutListView.Items.Count; i++){
                        if (string.Compare(m_UserMoniLutListView.Items[i].Text, userMLUTName_InteMid) == 0)
                        {

                            // If the removed row was the current entry, the current entry becomes
                            // null so it never points at a row that is no longer in the list.
                            if (m_SelectUserMLUTItem != null && string.Compare(m_SelectUserMLUTItem.Text, userMLUTName_InteMid) == 0)
                            {
                                m_SelectUserMLUTItem = null;
                            }
                            // Only the first row with that exact name is removed; the loop stops
                            // there.
                            m_UserMoniLutListView.Items.RemoveAt(i);
                            break;

                        }
                    }
                }
            }
            else{
                // refresh the content of every item in the view
                Hashtable userMLUTTable = m_UserMLUTListControl.UserMLUTItems;
                // Builds a fresh row for each data entry only to copy its texts. The texts go into
                // every existing row with the same name, subitem by subitem, so no rows are added
                // or removed in this case.
                if (userMLUTTable != null && userMLUTTable.Count > 0){
                    foreach (string key in userMLUTTable.Keys){
                        UserMLUTPropertyDataCollection mlutData = (UserMLUTPropertyDataCollection)userMLUTTable[key];
                        ListViewItem dataItem = CreateUserMLUTListViewItem(mlutData);
                        for (int i = 0; i < m_UserMoniLutListView.Items.Count; i++){
                            ListViewItem viewItem = m_UserMoniLutListView.Items[i];
                            if (string.Compare(viewItem.Text, dataItem.Text) == 0){
                                for (int j = 0; j < viewItem.SubItems.Count; j++){
                                    viewItem.SubItems[j].Text = dataItem.SubItems[j].Text;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the first row whose text equals oldNameInUI with the data stored under
        /// newNameInData. A subitem is written only when its text differs, and nothing changes if
        /// no row has the old name.
        /// </summary>
        private void UpdateMLUTDataInUI(string oldNameInUI, string newNameInData){
            for (int i = 0; i < m_UserMoniLutListView.Items.Count; i++)
            {
                if (string.Compare(m_UserMoniLutListView.Items[i].Text, oldNameInUI) == 0)
                {
                    ListViewItem myItem = m_UserMoniLutListView.Items[i];
                    UserMLUTPropertyDataCollection usermlut_inte = (UserMLUTPropertyDataCollection)(m_UserMLUTListControl.UserMLUTItems[newNameInData]);

                    if (string.Compare(myItem.SubItems[LUT_COL_NAME].Text, usermlut_inte.UserMLutName) != 0){
                        myItem.SubItems[LUT_COL_NAME].Text = usermlut_inte.UserMLutName;
                    }
                    if (string.Compare(myItem.SubItems[LUT_COL_COMMENT].Text, usermlut_inte.Comment2) != 0)
                    {
                        myItem.SubItems[LUT_COL_COMMENT].Text = usermlut_inte.Comment2;
                    }
                    if (string.Compare(myItem.SubItems[LUT_COL_UPDATE].Text, usermlut_inte.UserMLutUpdate) != 0)
                    {
                        myItem.SubItems[LUT_COL_UPDATE].Text = usermlut_inte.UserMLutUpdate;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Builds a row whose text is the entry name, with the user LUT icon, followed by the
        /// comment and update subitems in the order given by the LUT_COL constants.
        /// </summary>
        private ListViewItem CreateUserMLUTListViewItem(UserMLUTPropertyDataCollection usermlut){
            ListViewItem actionitem;
            actionitem = new ListViewItem(usermlut.UserMLutName, IMAGE_USER_MLUT);
            actionitem.SubItems.Add(usermlut.Comment2);
            actionitem.SubItems.Add(usermlut.UserMLutUpdate);
            return actionitem;
        }
        
        /// <summary>
        /// SetNowItem
        /// </summary>
        private void SetNowItem(){
            //Reset Data
            ArrayList nowIndex = new ArrayList();
            //Get Information from data
            if (0 < m_UserMoniLutListView.Items.Count){
                // Collects the row names so the current entry can be checked against what the list
                // still shows.
                foreach (ListViewItem item in m_UserMoniLutListView.Items){
                    nowIndex.Add(item.Text);
                }
            }
            if (m_SelectUserMLUTItem != null){
                int itemIndex = nowIndex.IndexOf(m_SelectUserMLUTItem.Text);
                // If the current entry's name is no longer among the rows, the current entry
                // becomes null.
                if (itemIndex == -1)
                {
                    m_SelectUserMLUTItem = null;
                }
            }
        }

        /// <summary>
        /// UISetItemColor
        /// </summary>
        private void UISetItemColor(){
            // Every row gets the regular font. The row whose text equals the current entry's text
            // gets the edit colours and focus, and every other row gets the normal colours without
            // focus. When there is no current entry, every row gets the normal look.
            foreach (ListViewItem item in m_UserMoniLutListView.Items){
                if (m_SelectUserMLUTItem != null && m_SelectUserMLUTItem.Text != null){
                    
                    // compare item's text with m_SelectUserMLUTItem's text to choose font color or back color
                    int compare = string.Compare(item.Text, m_SelectUserMLUTItem.Text);
                    // The match is made by name, not by object, so a rebuilt row with the same
                    // name as the current entry is still highlighted.
                    if (compare == 0){
                        item.BackColor = MLutUtility.EDIT_BACKCOLOR;
                        item.ForeColor = MLutUtility.EDIT_FORECOLOR;
                        item.Font = m_NormalFont;
                        item.Focused = true;
                    }
                    else{
                        item.BackColor = MLutUtility.NORMAL_BACKCOLOR;
                        item.ForeColor = MLutUtility.NORMAL_FORECOLOR;
                        item.Font = m_NormalFont;
                        item.Focused = false;
                    }
                }
                else{
                    item.BackColor = MLutUtility.NORMAL_BACKCOLOR;
                    item.ForeColor = MLutUtility.NORMAL_FORECOLOR;
                    item.Font = m_NormalFont;
                    item.Focused = false;
                }
            }
        }
        
        public UserMLUTListControl Control
        {
            get
            {
                return m_UserMLUTListControl;
            }
        }
        
        public Sony.CamEditorX.GUI.GuiLib.CamEditorListView View
        {
            get
            {
                return m_UserMoniLutListView;
            }
        }

        /// <summary>
        /// Name of the current entry, or an empty string when there is none.
        /// </summary>
        public string NowUserMLUT{
            get{
                if (m_SelectUserMLUTItem != null && m_SelectUserMLUTItem.Text.Length != 0)
                {
                    return m_SelectUserMLUTItem.Text;
                }
                else{
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Makes the row named usermlutName current, highlights it and scrolls it into view. When
        /// usermlutClick is true, it also passes the name to the control. If no row has that name,
        /// the previous current entry is kept.
        /// </summary>
        public void GroupNameChanged(string usermlutName, bool usermlutClick){
            ListViewItem newItem = null;
            // search the new group index in GroupListView
            
            foreach (ListViewItem item in m_UserMoniLutListView.Items)
            {
                if (string.Compare(item.Text, usermlutName) == 0)
                {
                    newItem = item;
                    break;
                }
            }

            if (newItem != null)
            {
                m_SelectUserMLUTItem = newItem;
            }
            
            if (m_SelectUserMLUTItem != null && m_SelectUserMLUTItem.Text != null){
                
                // sets item color
                UISetItemColor();
                // set this item visible in the listView
                m_SelectUserMLUTItem.EnsureVisible();

            }
            // Any exception from the click is caught and discarded. This includes the case where
            // there is no current entry at all, when reading its text throws.
            try
            {
                if (usermlutClick){
                    m_UserMLUTListControl.Click(m_SelectUserMLUTItem.Text);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// m_UserMLUTListViewContextMenu_Popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserMLUTListViewContextMenu_Popup(object sender, System.EventArgs e)
        {
            // New is always available. The other commands depend on whether there is a current
            // entry.
            m_NewMenuItem.Enabled = true;

            if (m_SelectUserMLUTItem != null && m_SelectUserMLUTItem.Text != null){
                m_DeleteMenuItem.Enabled = true;
                m_RenameMenuItem.Enabled = true;
                m_CommentMenuItem.Enabled = true;

                bool existMLUT = false;
                // Export is enabled only when CfeWrapper returns at least one non-empty name for
                // the current entry. A list of only null or empty names leaves Export disabled.
                ArrayList nameArray = CfeWrapper.GetSelectedMLUTNameInUserMLUT_Method(m_Cfe, m_SelectUserMLUTItem.Text);
                foreach (string mlutName in nameArray){
                    // if at least one name in array, enable Export Command
                    if (mlutName != null && mlutName.Length > 0){
                        existMLUT = true;
                        break;
                    }
                }
                m_ExportMenuItem.Enabled = existMLUT;
            }
            else{
                m_DeleteMenuItem.Enabled = false;
                m_RenameMenuItem.Enabled = false;
                m_CommentMenuItem.Enabled = false;
                m_ExportMenuItem.Enabled = false;
            }
        }
        
        /// <summary>
        /// Opens the comment editor for the current entry when it has a non-empty name, then
        /// reactivates the parent form.
        /// </summary>
        private void m_UserGammaListMenuItemComment_Click(object sender, System.EventArgs e){
            if (m_SelectUserMLUTItem != null){
                string userMLutName;
                userMLutName = m_SelectUserMLUTItem.Text;
                if (userMLutName != null && 0 < userMLutName.Length){
                    m_UserMLUTListControl.CommentEdit(userMLutName);
                    this.ParentForm.Activate();
                }
            }
        }

        /// <summary>
        /// m_UserMoniLutListView_ColumnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserMoniLutListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // reverse sort rule
            m_ColumnSort = !m_ColumnSort;

            // m_ColumnSort flips on every header click, whichever column is clicked. Clicking the
            // name column and then the comment column therefore passes opposite flags to the two
            // comparers.
            if (e.Column != LUT_COL_UPDATE)
            {
                // setting the comparer
                m_UserMoniLutListView.ListViewItemSorter = new ListViewStringItemComparer(e.Column, m_ColumnSort);
            }
            else
            {
                // setting the special comparer for datetime
                m_UserMoniLutListView.ListViewItemSorter = new ListViewDateTimeItemComparer(e.Column, m_ColumnSort);
            }

            // sorting
            m_UserMoniLutListView.Sort();
            // The sorter is detached after sorting, so rows added later are not placed in this
            // order.
            m_UserMoniLutListView.ListViewItemSorter = null;
        }

        /// <summary>
        /// AccordingFocusSetDetailInfor
        /// </summary>
        private void AccordingFocusSetDetailInfor(){
            // Passes the name of every focused row to the control. UISetItemColor gives focus to
            // at most the rows that match the current entry's name.
            if (null != m_UserMoniLutListView)
            {
                foreach (ListViewItem item in m_UserMoniLutListView.Items)
                {
                    // get the focused item in Hash Table
                    if (item.Focused)
                    {
                        m_UserMLUTListControl.Click(item.Text);
                    }
                }
            }
        }

        /// <summary>
        /// m_UserMoniLutListView_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserMoniLutListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // press "delete" key to delete a mlut
            if (Keys.Delete == e.KeyData)
            {
                // Delete takes the same path as the menu command, which also chooses the next
                // current entry. KeyData includes modifier keys, so Shift+Delete does not match.
                m_DeleteMenuItem_Click(null, null);
            }
            // Every key is marked as handled, so the ListView's default key handling does not run.
            // Up and Down are handled in PreviewKeyDown instead.
            e.Handled = true;
        }

        /// <summary>
        /// SetSelectUserMLUTItemNull
        /// </summary>
        private void SetSelectUserMLUTItemNull(){
            // Called through the list control's SetNowUserMLUTNullEvent.
            m_SelectUserMLUTItem = null;
        }

        /// <summary>
        /// NewMenuItem
        /// </summary>
        private void m_NewMenuItem_Click(object sender, System.EventArgs e){
            NewUserMLUT();
        }

        /// <summary>
        /// NewUserMLUT
        /// </summary>
        public void NewUserMLUT(){
            // The control reports whether the list should take focus after the new entry is
            // created.
            bool focus = m_UserMLUTListControl.NewFile();
            if (focus)
            {
                m_UserMoniLutListView.Focus();
            }
            // sort the List Items in ListView every time after add new items in it
            m_UserMoniLutListView.ListViewItemSorter = new ListViewStringItemComparer(LUT_COL_NAME, true);
            // Unlike in LoadUserGammaList, the sorter stays attached here, so rows added
            // afterwards are inserted in name order until another method detaches it.
            m_UserMoniLutListView.Sort();
        }

        /// <summary>
        /// m_RenameMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_RenameMenuItem_Click(object sender, System.EventArgs e)
        {
            // Renames the current entry through the control; the second argument is passed as
            // true. It does nothing when there is no current entry or its name is empty.
            if (m_SelectUserMLUTItem != null)
            {
                string userMLutName;
                userMLutName = m_SelectUserMLUTItem.Text;
                if (userMLutName != null && 0 < userMLutName.Length)
                {
                    m_UserMLUTListControl.Rename(userMLutName, true);
                }
            }
        }

        /// <summary>
        /// Moves the current entry to the row after it in display order, or to the row before it
        /// when it is the last row, and returns the new name. Example with the rows A, B, C: if B
        /// is current, C is returned; if C is current, B is returned. A single row returns an empty
        /// string and leaves the current entry unchanged.
        /// </summary>
        public string CalculateNextSelectUserMLUT()
        {
            string nextName = string.Empty;
            // if current item is not null
            if (m_SelectUserMLUTItem != null && m_SelectUserMLUTItem.Text != null)
            {
                // get the index of current item
                for (int i = 0; i < m_UserMoniLutListView.Items.Count; i++)
                {
                    if (string.Compare(m_UserMoniLutListView.Items[i].Text, m_SelectUserMLUTItem.Text) == 0)
                    {
                        // if there is item after current item
                        if (m_UserMoniLutListView.Items.Count - 1 > i)
                        {
                            nextName = m_UserMoniLutListView.Items[i + 1].Text;
                            m_SelectUserMLUTItem = m_UserMoniLutListView.Items[i + 1];
                        }
                        // else if there is item front of selected item
                        else
                        {
                            if (i >= 1)
                            {
                                nextName = m_UserMoniLutListView.Items[i - 1].Text;
                                m_SelectUserMLUTItem = m_UserMoniLutListView.Items[i - 1];
                            }
                        }
                        // Only the first row with the current entry's name is used.
                        break;
                    }
                }
            }
            return nextName;
        }
        
        /// <summary>
        /// m_DeleteMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_DeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            if (m_SelectUserMLUTItem != null)
            {
                string userMLutName;
                userMLutName = m_SelectUserMLUTItem.Text;
                if (userMLutName != null && 0 < userMLutName.Length)
                {
                    // The name to delete is read before this call, because the call moves
                    // m_SelectUserMLUTItem to the neighbouring row.
                    string nextSelect_userMLUT = CalculateNextSelectUserMLUT();
                    // The control receives both the name to delete and the name to select
                    // afterwards, which is empty when no other row exists.
                    m_UserMLUTListControl.Delete(userMLutName, nextSelect_userMLUT);
                }
            }
        }

        /// <summary>
        /// ExportMenuItem_Click
        /// </summary>
        private void m_ExportMenuItem_Click(object sender, System.EventArgs e){
            // Exports the current entry by name. The Popup handler enables this command only when
            // the entry has at least one MLUT name.
            if (m_SelectUserMLUTItem != null){
                string userMLutName = m_SelectUserMLUTItem.Text;
                m_UserMLUTListControl.ExportFile(userMLutName);
            }
        }

        /// <summary>
        /// m_CommentMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CommentMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same behaviour as m_UserGammaListMenuItemComment_Click: it edits the comment of the
            // current entry, then reactivates the parent form.
            if (m_SelectUserMLUTItem != null)
            {
                string userMLutName;
                userMLutName = m_SelectUserMLUTItem.Text;
                if (userMLutName != null && 0 < userMLutName.Length)
                {
                    m_UserMLUTListControl.CommentEdit(userMLutName);
                    this.ParentForm.Activate();
                }
            }
        }

        /// <summary>
        /// m_UserMoniLutListView_Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserMoniLutListView_Enter(object sender, System.EventArgs e)
        {
            // Forces a repaint when the list gains or loses focus.
            m_UserMoniLutListView.Refresh();
        }

        /// <summary>
        /// m_UserMoniLutListView_ItemSelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserMoniLutListView_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            // Set .Selected property back to false
            // As selection is set to no rows in OnLMouseDown
            // But shift key adds rows to selection in normal list views
            if (e.Item != null)
            {
                // Every row is deselected right after the ListView selects it, so the built-in
                // selection never shows. The highlight comes only from UISetItemColor and from
                // focus.
                e.Item.Selected = false;
            }

            // if now item is not null, reset its mark color mark
            if (m_SelectUserMLUTItem != null)
            {
                // Focus is given back to the current entry after the deselection above.
                m_SelectUserMLUTItem.Focused = true;
            }
        }

        /// <summary>
        /// m_UserMoniLutListView_Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserMoniLutListView_Leave(object sender, System.EventArgs e)
        {
            // Same repaint as in the Enter handler.
            m_UserMoniLutListView.Refresh();
        }

        /// <summary>
        /// m_UserMoniLutListView_PreviewKeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserMoniLutListView_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // Turns Up and Down into a simulated mouse press on the neighbouring row. The point is
            // one item height above or below the current entry. If that row would fall outside the
            // client area, the list first scrolls by one row, then the point is recomputed from
            // the entry's new bounds. Any exception, for example when TopItem is null, is caught
            // and discarded.
            try
            {
                // Only the plain arrow keys match, because KeyData includes modifier keys. Nothing
                // happens when there is no current entry or its row has been removed from the
                // list.
                if (Keys.Down == e.KeyData || Keys.Up == e.KeyData)
                {
                    ListViewItem item = null;
                    // if now item is not null
                    if (m_SelectUserMLUTItem != null && -1 != m_SelectUserMLUTItem.Index)
                    {
                        // restore the position of selected item
                        int posX = -1; int posY = -1;
                        // get the bounds
                        Rectangle ItemBound = m_SelectUserMLUTItem.GetBounds(ItemBoundsPortion.Entire);
                        posX = ItemBound.Left;
                        posY = ItemBound.Top;
                        // Example: with rows 17 pixels high and the current entry's top at 34, Up
                        // gives posY = 17 and Down gives posY = 51.
                        switch (e.KeyData)
                        {
                            case Keys.Up:
                                // move to the item on the top
                                posY -= ItemBound.Height;
                                break;
                            case Keys.Down:
                                // move to the item below
                                posY += ItemBound.Height;
                                break;
                        }

                        // scroll up when moving to out of range of the list
                        if (posY + ItemBound.Height > m_UserMoniLutListView.ClientRectangle.Bottom)
                        {
                            // set the top lists within range
                            if (m_UserMoniLutListView.TopItem.Index + 1 <= m_UserMoniLutListView.Items.Count - 1)
                            {
                                // Scrolls down one row by making the next row the top item. This
                                // is skipped when the top row is already the last one.
                                item = m_UserMoniLutListView.Items[m_UserMoniLutListView.TopItem.Index + 1];
                                if (item != null)
                                {
                                    m_UserMoniLutListView.TopItem = item;
                                    // The repaint is skipped when the current entry is the last
                                    // row.
                                    if (string.Compare(m_SelectUserMLUTItem.Text, m_UserMoniLutListView.Items[m_UserMoniLutListView.Items.Count - 1].Text) != 0)
                                    {
                                        m_UserMoniLutListView.Refresh();
                                    }
                                }
                            }
                        }
                        // scroll down when moving to out of range of the list
                        else if (posY - ItemBound.Height < m_UserMoniLutListView.ClientRectangle.Top)
                        {
                            // set the top lists within range
                            if ((m_UserMoniLutListView.TopItem.Index - 1) >= 0)
                            {
                                // Scrolls up one row by making the previous row the top item. This
                                // is skipped when the top row is already the first one.
                                item = m_UserMoniLutListView.Items[m_UserMoniLutListView.TopItem.Index - 1];
                                if (item != null)
                                {
                                    m_UserMoniLutListView.TopItem = item;
                                    m_UserMoniLutListView.Refresh();
                                }
                            }
                        }

                        // get the bounds of selected item
                        ItemBound = m_SelectUserMLUTItem.GetBounds(ItemBoundsPortion.Entire);
                        // The bounds are read again because scrolling moved the current entry's
                        // row. The first calculation only decided whether to scroll.
                        posX = ItemBound.Left;
                        posY = ItemBound.Top;
                        switch (e.KeyData)
                        {
                            case Keys.Up:
                                // move to the item on the top
                                posY -= ItemBound.Height;
                                break;
                            case Keys.Down:
                                // move to the item below
                                posY += ItemBound.Height;
                                break;
                        }

                        // make a mouse down event
                        MouseEventArgs mouseArgs = new MouseEventArgs(MouseButtons.Left, 1, posX, posY, 0);
                        // Calls the handler directly rather than raising a real mouse event, so
                        // the same hit test and click logic runs as for a real press.
                        m_UserMoniLutListView_MouseDown(this, mouseArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// m_UserMoniLutListView_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserMoniLutListView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // If the X coordinate is out of bounds of the control, set it to an arbitrary value that will get the item in the control
            int hitTestX = e.X;
            // Coordinates below zero are set to 0 before the hit test. A point above or to the
            // left of the rows, such as one produced by pressing Up on the first row, is tested at
            // the edge instead.
            int hitTestY = e.Y;

            if (hitTestX < 0)
            {
                hitTestX = 0;
            }
            if (hitTestY < 0)
            {
                hitTestY = 0;
            }

            // get the item selected
            ListViewItem hitOn = m_UserMoniLutListView.GetItemAt(hitTestX, hitTestY);

            if (hitOn != null){
                // set userMLUT is selected item
                m_SelectUserMLUTItem = hitOn;
                // The control is told about the click only when the row still belongs to the list.
                if (-1 != m_SelectUserMLUTItem.Index)
                {
                    m_SelectUserMLUTItem.EnsureVisible();
                    m_UserMLUTListControl.Click(m_SelectUserMLUTItem.Text);
                }
            }

            // If nothing was hit, the previous current entry is kept and gets focus again, so a
            // click on empty space does not clear it.
            if (m_SelectUserMLUTItem != null)
            {
                m_SelectUserMLUTItem.Focused = true;
            }
        }
	}
}
