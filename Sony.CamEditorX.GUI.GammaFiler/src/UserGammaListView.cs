/*
 * Shows the user gamma entries held by a UserGammaListControl as a five-column details list, and
 * turns mouse, keyboard and context-menu input into calls on that control. The control builds a
 * Hashtable of UserGammaPropertyDataCollection keyed by gamma name. This view copies it into
 * ListViewItem rows, either wholesale through LoadUserGammaList or per curve through
 * UserGammaListControlCenter, which compares a kept snapshot with the control's fresh table. The
 * native ListView selection is undone as soon as it changes, so the chosen row lives only in
 * m_SelectUserGammaItem and is painted by UISetItemColor. A click or arrow key goes MouseDown,
 * then MouseUp, then a one-shot timer whose handler forwards Click or DoubleClick to the control
 * on the UI thread. Column widths are stored through CfeWrapper in units of a measured reference
 * string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;
using System.Runtime;
using System.Collections;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// User Gamma列表控件
    /// </summary>
    public class UserGammaListView : UserControl
    {
        #region Field

        /// <summary>
        /// Interval in milliseconds for m_Timer. AutoReset is turned off in the constructor, so
        /// each MouseUp that enables the timer produces exactly one Elapsed call. Click handling
        /// therefore runs just after the mouse events have finished, not inside them.
        /// </summary>
        private const int setTime = 1;
        /// <summary>
        /// Snapshot of the control's UserGammaItem table, keyed by gamma name.
        /// UpdateUserGammaListViewItem reads it as the state before a change and compares it with
        /// the control's current table. For that reason it must be replaced only after the
        /// comparison has run.
        /// </summary>
        private Hashtable m_UserGammaItems = new Hashtable();

        /// <summary>
        /// Handle passed to every CfeWrapper call in this class. It stays zero until the Cfe setter
        /// receives a non-zero value.
        /// </summary>
        private IntPtr m_Cfe = IntPtr.Zero;
        private System.ComponentModel.IContainer components;
        private UserGammaListControl m_UserGammaListControl;
        private System.Timers.Timer m_Timer;
        private ContextMenu m_UserGammaListViewContextMenu;
        private MenuItem m_UserGammaListMenuItemExport;
        private MenuItem m_UserGammaListMenuItemNewUserGamma;
        private MenuItem m_Seprator1MenuItemGT;
        private MenuItem m_UserGammaListMenuItemCopy;
        private MenuItem m_UserGammaListMenuItemPaste;
        private MenuItem m_UserGammaListMenuItemDelete;
        private MenuItem m_UserGammaListMenuItemRename;
        private MenuItem m_Seprator2MenuItemGT;
        private MenuItem m_UserGammaListMenuItemComment;
        private Panel panel1;
        private CamEditorListView m_UserGammaListView;
        private ColumnHeader m_UserGammaNameClnm;
        private ColumnHeader m_UserGammaTypeClmn;
        private ColumnHeader m_UserGammaComment1Clnm;
        private ColumnHeader m_UserGammaComment2Clnm;
        private ColumnHeader m_UserGammaUpdateClmn;
        /// <summary>
        /// The logical selection. ItemSelectionChanged cancels the native selection, so this field
        /// alone decides which row is highlighted, which name the menu items act on and what the
        /// timer forwards. It can still point to a row that has since been removed from the list,
        /// which is why callers compare its Index with -1.
        /// </summary>
        private ListViewItem m_SelectUserGammaItem;
        private string m_GroupName;
        /// <summary>
        /// When true, ColumnWidthChanged treats a width change as one made by the user and saves
        /// all widths through CfeWrapper. Code that sets widths itself clears the flag first and
        /// restores it afterwards, so its own changes are not written back.
        /// </summary>
        private bool m_ChangeWidthViaMouse = true;
        /// <summary>
        /// Re-entry guard for the add branch of UpdateUserGammaListViewItem. It is held false while
        /// that branch calls the control's Click, so if the method is reached again during that
        /// call, the add branch does nothing.
        /// </summary>
        private bool m_ClickUserGamma = true;
        /// <summary>
        /// Set in MouseDown when a press with a click count of 2 arrives while the timer is still
        /// running. OnTimedEvent reads it to choose DoubleClick over Click and then clears it.
        /// </summary>
        private bool m_DoubleClick;
        /// <summary>
        /// 鼠标按下在有效项目上时为true，否则为false
        /// </summary>
        private bool m_NowListViewItemChange;
        /// <summary>
        /// 初始化为true，鼠标按下后设置为false，计时器处理完成后设置为true，
        /// 鼠标弹开时判断它的值，确定是否重新触发setTime毫秒的信息更新
        /// </summary>
        private bool m_InitStatus = true;
        /// <summary>
        /// Last column header clicked, or -1 before any header click.
        /// </summary>
        private int m_CurrentColumn = -1;
        /// <summary>
        /// Direction argument passed to the column comparers. ColumnClick flips it before every
        /// sort.
        /// </summary>
        private bool m_ColumnSort = true;
        /// <summary>
        /// Bold and regular fonts in the list's own point size. The constructor builds them from a
        /// family chosen by UI language, and Dispose releases them.
        /// </summary>
        private Font m_EditFont;
        private Font m_NormalFont;
        private ImageList m_ImageList;
        /// <summary>
        /// 比较操作的委托
        /// </summary>
        private delegate void CompareClick();
        /// <summary>
        /// 创建委托对象，该委托对象用于调用UserGammaListControl的Click方法
        /// </summary>
        /// <param name="groupName"></param>
        private delegate void EditClick(string groupName);

        /// <summary>
        /// Raised after a paste so that subscribers can reload their gamma data. It is null while
        /// nobody has subscribed.
        /// </summary>
        public RefreshGammaDataList RefreshGammaDataListEvent;
        public delegate void RefreshGammaDataList();

        public IntPtr Cfe
        {
            get
            {
                return m_Cfe;
            }
            set
            {
                // A zero handle is ignored and leaves the previous handle and rows untouched. A
                // non-zero handle is shared with the control, and the list is rebuilt at once.
                if (System.IntPtr.Zero != value)
                {
                    m_Cfe = value;
                    m_UserGammaListControl.Cfe = value;
                    LoadUserGammaList();
                }
            }
        }

        /// <summary>
        /// Lets OnTimedEvent re-invoke itself on the UI thread with the same arguments.
        /// </summary>
        private delegate void OnTimedEventCallBack(object source, System.Timers.ElapsedEventArgs e);
        /// <summary>
        /// Matches the control's DoubleClick signature so that the call can be queued with
        /// BeginInvoke.
        /// </summary>
        private delegate void OneGroupCompareClick(string groupName);

        #endregion

        #region Ctor

        public UserGammaListView()
        {
            //控件数据更新的初始值设置为true
            m_InitStatus = true;

            this.InitializeComponent();
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so OnTimedEvent marshals
            // itself back to the UI thread before it touches the list.
            this.m_Timer = new System.Timers.Timer(setTime);

            //挂接OnTimedEvent
            this.m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimedEvent);

            //让Timer自动重复执行否
            this.m_Timer.AutoReset = false;

            //加入所使用的Font到value中
            FontFamily ff = null;
            // MS UI Gothic is used only when LanguageName equals ja-JP, and Arial is used
            // otherwise. Both fonts take their size from the list's designer font, so changing
            // that resource also resizes the highlight fonts.
            if (0 == string.Compare(UIStudioUtility.LanguageName, "ja-JP"))
            {
                ff = new FontFamily("MS UI Gothic");
            }
            else
            {
                ff = new FontFamily("Arial");
            }
            m_EditFont = new System.Drawing.Font(ff, this.m_UserGammaListView.Font.Size, FontStyle.Bold);
            m_NormalFont = new System.Drawing.Font(ff, this.m_UserGammaListView.Font.Size, FontStyle.Regular);

            //列表控件的初始值设置
            this.m_UserGammaListView.ListViewItemSorter = new ListViewStringItemComparer(0, true);
            // This sort runs on the still empty list. The comparer stays attached until
            // LoadUserGammaList replaces it and then clears it.
            this.m_UserGammaListView.Sort();

            //生成internal对象
            m_UserGammaListControl = new UserGammaListControl();
            //为nowUserGamma设置为null挂接SetNowUserGammaNull事件
            m_UserGammaListControl.SetNowUserGammaNullEvent +=new SetNowUserGammaNull(this.SetSelectUserGammaItemNull);
        }

        protected override void Dispose(bool disposing)
        {
            // The control's event is unhooked on every Dispose call, whatever the value of
            // disposing, so the control can no longer clear this view's selection. Fonts are
            // released only when disposing is true and components exist.
            if (null != this.m_UserGammaListControl)
            {
                this.m_UserGammaListControl.SetNowUserGammaNullEvent -= new SetNowUserGammaNull(this.SetSelectUserGammaItemNull);
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                if (null != this.m_EditFont)
                {
                    this.m_EditFont.Dispose();
                    this.m_EditFont = null;
                }
                if (null != this.m_NormalFont)
                {
                    this.m_NormalFont.Dispose();
                    this.m_NormalFont = null;
                }
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGammaListView));
            this.m_UserGammaListViewContextMenu = new System.Windows.Forms.ContextMenu();
            this.m_UserGammaListMenuItemExport = new System.Windows.Forms.MenuItem();
            this.m_UserGammaListMenuItemNewUserGamma = new System.Windows.Forms.MenuItem();
            this.m_Seprator1MenuItemGT = new System.Windows.Forms.MenuItem();
            this.m_UserGammaListMenuItemCopy = new System.Windows.Forms.MenuItem();
            this.m_UserGammaListMenuItemPaste = new System.Windows.Forms.MenuItem();
            this.m_UserGammaListMenuItemDelete = new System.Windows.Forms.MenuItem();
            this.m_UserGammaListMenuItemRename = new System.Windows.Forms.MenuItem();
            this.m_Seprator2MenuItemGT = new System.Windows.Forms.MenuItem();
            this.m_UserGammaListMenuItemComment = new System.Windows.Forms.MenuItem();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_UserGammaListView = new Sony.CamEditorX.GUI.GuiLib.CamEditorListView();
            this.m_UserGammaNameClnm = new System.Windows.Forms.ColumnHeader();
            this.m_UserGammaTypeClmn = new System.Windows.Forms.ColumnHeader();
            this.m_UserGammaComment1Clnm = new System.Windows.Forms.ColumnHeader();
            this.m_UserGammaComment2Clnm = new System.Windows.Forms.ColumnHeader();
            this.m_UserGammaUpdateClmn = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_UserGammaListViewContextMenu
            // 
            this.m_UserGammaListViewContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_UserGammaListMenuItemExport,
            this.m_UserGammaListMenuItemNewUserGamma,
            this.m_Seprator1MenuItemGT,
            this.m_UserGammaListMenuItemCopy,
            this.m_UserGammaListMenuItemPaste,
            this.m_UserGammaListMenuItemDelete,
            this.m_UserGammaListMenuItemRename,
            this.m_Seprator2MenuItemGT,
            this.m_UserGammaListMenuItemComment});
            resources.ApplyResources(this.m_UserGammaListViewContextMenu, "m_UserGammaListViewContextMenu");
            this.m_UserGammaListViewContextMenu.Popup += new System.EventHandler(this.m_UserGammaListViewContextMenu_Popup);
            // 
            // m_UserGammaListMenuItemExport
            // 
            resources.ApplyResources(this.m_UserGammaListMenuItemExport, "m_UserGammaListMenuItemExport");
            this.m_UserGammaListMenuItemExport.Index = 0;
            this.m_UserGammaListMenuItemExport.Click += new System.EventHandler(this.m_UserGammaListMenuItemExport_Click);
            // 
            // m_UserGammaListMenuItemNewUserGamma
            // 
            resources.ApplyResources(this.m_UserGammaListMenuItemNewUserGamma, "m_UserGammaListMenuItemNewUserGamma");
            this.m_UserGammaListMenuItemNewUserGamma.Index = 1;
            this.m_UserGammaListMenuItemNewUserGamma.Click += new System.EventHandler(this.m_UserGammaListMenuItemNewUserGamma_Click);
            // 
            // m_Seprator1MenuItemGT
            // 
            resources.ApplyResources(this.m_Seprator1MenuItemGT, "m_Seprator1MenuItemGT");
            this.m_Seprator1MenuItemGT.Index = 2;
            // 
            // m_UserGammaListMenuItemCopy
            // 
            resources.ApplyResources(this.m_UserGammaListMenuItemCopy, "m_UserGammaListMenuItemCopy");
            this.m_UserGammaListMenuItemCopy.Index = 3;
            this.m_UserGammaListMenuItemCopy.Click += new System.EventHandler(this.m_UserGammaListMenuItemCopy_Click);
            // 
            // m_UserGammaListMenuItemPaste
            // 
            resources.ApplyResources(this.m_UserGammaListMenuItemPaste, "m_UserGammaListMenuItemPaste");
            this.m_UserGammaListMenuItemPaste.Index = 4;
            this.m_UserGammaListMenuItemPaste.Click += new System.EventHandler(this.m_UserGammaListMenuItemPaste_Click);
            // 
            // m_UserGammaListMenuItemDelete
            // 
            resources.ApplyResources(this.m_UserGammaListMenuItemDelete, "m_UserGammaListMenuItemDelete");
            this.m_UserGammaListMenuItemDelete.Index = 5;
            this.m_UserGammaListMenuItemDelete.Click += new System.EventHandler(this.m_UserGammaListMenuItemDelete_Click);
            // 
            // m_UserGammaListMenuItemRename
            // 
            resources.ApplyResources(this.m_UserGammaListMenuItemRename, "m_UserGammaListMenuItemRename");
            this.m_UserGammaListMenuItemRename.Index = 6;
            this.m_UserGammaListMenuItemRename.Click += new System.EventHandler(this.m_UserGammaListMenuItemRename_Click);
            // 
            // m_Seprator2MenuItemGT
            // 
            resources.ApplyResources(this.m_Seprator2MenuItemGT, "m_Seprator2MenuItemGT");
            this.m_Seprator2MenuItemGT.Index = 7;
            // 
            // m_UserGammaListMenuItemComment
            // 
            resources.ApplyResources(this.m_UserGammaListMenuItemComment, "m_UserGammaListMenuItemComment");
            this.m_UserGammaListMenuItemComment.Index = 8;
            this.m_UserGammaListMenuItemComment.Click += new System.EventHandler(this.m_UserGammaListMenuItemComment_Click);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImageList.Images.SetKeyName(0, "User gamma type2.png");
            this.m_ImageList.Images.SetKeyName(1, "User gamma type3.png");
            this.m_ImageList.Images.SetKeyName(2, "User gamma type plane.png");
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.m_UserGammaListView);
            this.panel1.Name = "panel1";
            // 
            // m_UserGammaListView
            // 
            this.m_UserGammaListView.AccessibleDescription = null;
            this.m_UserGammaListView.AccessibleName = null;
            resources.ApplyResources(this.m_UserGammaListView, "m_UserGammaListView");
            this.m_UserGammaListView.BackgroundImage = null;
            this.m_UserGammaListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_UserGammaNameClnm,
            this.m_UserGammaTypeClmn,
            this.m_UserGammaComment1Clnm,
            this.m_UserGammaComment2Clnm,
            this.m_UserGammaUpdateClmn});
            this.m_UserGammaListView.ContextMenu = this.m_UserGammaListViewContextMenu;
            this.m_UserGammaListView.FullRowSelect = true;
            this.m_UserGammaListView.LargeImageList = this.m_ImageList;
            this.m_UserGammaListView.MultiSelect = false;
            this.m_UserGammaListView.Name = "m_UserGammaListView";
            this.m_UserGammaListView.SmallImageList = this.m_ImageList;
            this.m_UserGammaListView.TabStop = false;
            this.m_UserGammaListView.UseCompatibleStateImageBehavior = false;
            this.m_UserGammaListView.View = System.Windows.Forms.View.Details;
            this.m_UserGammaListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_UserGammaListView_ColumnWidthChanged);
            this.m_UserGammaListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_UserGammaListView_PreviewKeyDown);
            this.m_UserGammaListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_UserGammaListView_MouseDown);
            this.m_UserGammaListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_UserGammaListView_MouseUp);
            this.m_UserGammaListView.Leave += new System.EventHandler(this.m_UserGammaListView_Leave);
            this.m_UserGammaListView.Enter += new System.EventHandler(this.m_UserGammaListView_Enter);
            this.m_UserGammaListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_UserGammaListView_ColumnClick);
            this.m_UserGammaListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_UserGammaListView_ItemSelectionChanged);
            this.m_UserGammaListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_UserGammaListView_KeyDown);
            // 
            // m_UserGammaNameClnm
            // 
            resources.ApplyResources(this.m_UserGammaNameClnm, "m_UserGammaNameClnm");
            // 
            // m_UserGammaTypeClmn
            // 
            resources.ApplyResources(this.m_UserGammaTypeClmn, "m_UserGammaTypeClmn");
            // 
            // m_UserGammaComment1Clnm
            // 
            resources.ApplyResources(this.m_UserGammaComment1Clnm, "m_UserGammaComment1Clnm");
            // 
            // m_UserGammaComment2Clnm
            // 
            resources.ApplyResources(this.m_UserGammaComment2Clnm, "m_UserGammaComment2Clnm");
            // 
            // m_UserGammaUpdateClmn
            // 
            resources.ApplyResources(this.m_UserGammaUpdateClmn, "m_UserGammaUpdateClmn");
            // 
            // UserGammaListView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Name = "UserGammaListView";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        /// <summary>
        /// 装载最新的UserGamma数据
        /// </summary>
        public void LoadUserGammaList()
        {
            // The control rebuilds its table first, then the snapshot is taken, then the rows are
            // rebuilt from that table. Setting the name comparer, sorting and detaching the
            // comparer again makes the name order a one-off that later additions do not keep.
            m_UserGammaListControl.InitialUserGammaData();
            m_UserGammaItems = m_UserGammaListControl.UserGammaItem;
            InitialUserGammaDataListView();
            m_UserGammaListView.ListViewItemSorter = new ListViewStringItemComparer(0, true);
            m_UserGammaListView.Sort();
            m_UserGammaListView.ListViewItemSorter = null;

        }

        /// <summary>
        /// 初始化UserGammaDataList列表控件对象，并为数据绑定列表控件。
        /// </summary>
        public void InitialUserGammaDataListView()
        {
            //获取最近的UserGamma数据集
            Hashtable alsUserGammaItem = m_UserGammaListControl.UserGammaItem;
            //清除控件原有的列表对象
            this.m_UserGammaListView.Items.Clear();
            // A null or empty table leaves the list cleared. In that case the selection and
            // highlight are not touched, but column widths are still applied below.
            if (null != alsUserGammaItem && 0 < alsUserGammaItem.Count)
            {
                UserGammaPropertyDataCollection ticUserGammaItem;
                ListViewItem tempItem;
                GammaFileVersion version;
                string strVersion;
                //遍历数据集，生成最新的列表数据对象
                foreach (string strUserGammaItem in alsUserGammaItem.Keys)
                {
                    ticUserGammaItem = (UserGammaPropertyDataCollection)alsUserGammaItem[strUserGammaItem];
                    // Rows follow the Hashtable's enumeration order, which is unspecified, so the
                    // caller sorts afterwards. Each row gets five cells in header order: name,
                    // version text, comment 1, comment 2 and update. Image index 1 is a default
                    // that SetUserGammaListItemIcon replaces for V2, V3 and PLANE.
                    tempItem = new ListViewItem(ticUserGammaItem.UserGammaName, 1);

                    version = (GammaFileVersion)ticUserGammaItem.UserGammaVersion;
                    strVersion = Utility.ConvertFileVersionToString(version);

                    tempItem.SubItems.Add(strVersion);
                    tempItem.SubItems.Add(ticUserGammaItem.UserGammaComment1);
                    tempItem.SubItems.Add(ticUserGammaItem.UserGammaComment2);
                    tempItem.SubItems.Add(ticUserGammaItem.UserGammaUpdate);
                    SetUserGammaListItemIcon(version, tempItem);
                    m_UserGammaListView.Items.Add(tempItem);
                }
                //调整UI上的检索范围
                //（在从其他的选项卡切入过来的场合，应该把位置还到原来的位置）
                if (0 != m_UserGammaListView.Items.Count)
                {
                    // After a reload the alphabetically first name becomes the selection.
                    // ArrayList.Sort uses the default culture-aware string comparer, so names b2,
                    // A1 and a0 sort as a0, A1, b2. FindItemWithText then returns the first row
                    // whose text begins with a0.
                    ArrayList alsListViewItems = new ArrayList();
                    foreach (ListViewItem item in m_UserGammaListView.Items)
                    {
                        alsListViewItems.Add(item.Text);
                    }
                    alsListViewItems.Sort();
                    // While the flag is false, any ColumnWidthChanged raised is not saved. The
                    // earlier value is put back afterwards rather than forced to true.
                    bool tmpIsChanged = m_ChangeWidthViaMouse;
                    m_ChangeWidthViaMouse = false;
                    m_SelectUserGammaItem = m_UserGammaListView.FindItemWithText(((string)alsListViewItems[0]), false, 0);
                    m_ChangeWidthViaMouse = tmpIsChanged;
                }

                else
                {
                    // Reached only if the table had entries but no row ended up in the list.
                    m_SelectUserGammaItem = null;
                }
                //设置选中的UserGamma所在的项目的背景为蓝色，前景为白色
                this.UISetItemColor();
            }
            //设置列显示宽度
            this.SetColumnWidth();
        }

        /// <summary>
        /// 在Row上面追加图像数据
        /// </summary>
        private void SetUserGammaListItemIcon(GammaFileVersion versionEnm, ListViewItem temp)
        {
            // GammaFileV2 maps to image 0, GammaFileV3 to image 1 and PLANE to image 2, matching
            // the key names set on m_ImageList. VER1, None and any other value keep whatever index
            // the caller set. The inequality tests skip assigning an index the row already has.
            switch (versionEnm)
            {
                case GammaFileVersion.VER1:
                    break;
                case GammaFileVersion.None:
                    break;
                case GammaFileVersion.GammaFileV3:
                    //type3
                    if (1 != temp.ImageIndex)
                    {
                        temp.ImageIndex = 1;
                    }
                    break;
                case GammaFileVersion.GammaFileV2:
                    //type2
                    if (0 != temp.ImageIndex)
                    {
                        temp.ImageIndex = 0;
                    }
                    break;
                case GammaFileVersion.PLANE:
                    //Coul
                    if (2 != temp.ImageIndex)
                    {
                        temp.ImageIndex = 2;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置列表控件各混合栏的宽度。
        /// </summary>
        public void SetColumnWidth()
        {
            // Saving is suspended here because every Width assignment below raises
            // ColumnWidthChanged.
            m_ChangeWidthViaMouse = false;
            //字符基准长度
            string strMeasureString = CfeWrapper.MEASURESTRING;
            //在当前控件上描画
            Graphics g = this.m_UserGammaListView.CreateGraphics();
            SizeF strWidth = new SizeF();
            // The pixel width of CfeWrapper.MEASURESTRING in the regular font is the unit for
            // stored widths. For example, a unit of 7.5 px and a nameWidth of 24 give (int)(24 ×
            // 7.5) = 180 px for column 0.
            strWidth = g.MeasureString(strMeasureString, m_NormalFont);

            //最近的栏宽度
            ListViewColumnWidthTransfer temp = CfeWrapper.GetUserGammaListColumnWidth_Method(m_Cfe);

            //如果计算值与控件宽度不一致，则重新设置列宽
            if (this.m_UserGammaListView.Columns[0].Width != (int)(temp.nameWidth * strWidth.Width))
            {
                // A column is written only when its computed width differs, so columns that
                // already match raise no width event.
                this.m_UserGammaListView.Columns[0].Width = (int)(temp.nameWidth * strWidth.Width);
            }
            if (this.m_UserGammaListView.Columns[1].Width != (int)(temp.typeWidth * strWidth.Width))
            {
                this.m_UserGammaListView.Columns[1].Width = (int)(temp.typeWidth * strWidth.Width);
            }
            if (this.m_UserGammaListView.Columns[2].Width != (int)(temp.comment1Width * strWidth.Width))
            {
                this.m_UserGammaListView.Columns[2].Width = (int)(temp.comment1Width * strWidth.Width);
            }
            if (this.m_UserGammaListView.Columns[3].Width != (int)(temp.comment2Width * strWidth.Width))
            {
                this.m_UserGammaListView.Columns[3].Width = (int)(temp.comment2Width * strWidth.Width);
            }
            if (this.m_UserGammaListView.Columns[4].Width != (int)(temp.updateWidth * strWidth.Width))
            {
                this.m_UserGammaListView.Columns[4].Width = (int)(temp.updateWidth * strWidth.Width);
            }
            m_ChangeWidthViaMouse = true;
        }

        /// <summary>
        /// 列宽度变更后，calldotnet做保存动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            //设置列的最低限度有保证
            if (m_ChangeWidthViaMouse == true)
            {
                //1.设置列为最小宽度　
                String strMeasureString = CfeWrapper.MEASURESTRING;
                //在当前控件上描画
                Graphics g = this.m_UserGammaListView.CreateGraphics();
                // The same unit is measured again here. No column may be narrower than two units:
                // with a 7.5 px unit, a column dragged to 10 px is set back to 15 px.
                SizeF strWidth = new SizeF();
                strWidth = g.MeasureString(strMeasureString, m_NormalFont);

                //2.设置最小宽度
                if ((int)(strWidth.Width * 2) > this.m_UserGammaListView.Columns[0].Width)
                {
                    this.m_UserGammaListView.Columns[0].Width = (int)(strWidth.Width * 2);
                }
                if ((int)(strWidth.Width * 2) > this.m_UserGammaListView.Columns[1].Width)
                {
                    this.m_UserGammaListView.Columns[1].Width = (int)(strWidth.Width * 2);
                }
                if ((int)(strWidth.Width * 2) > this.m_UserGammaListView.Columns[2].Width)
                {
                    this.m_UserGammaListView.Columns[2].Width = (int)(strWidth.Width * 2);
                }
                if ((int)(strWidth.Width * 2) > this.m_UserGammaListView.Columns[3].Width)
                {
                    this.m_UserGammaListView.Columns[3].Width = (int)(strWidth.Width * 2);
                }
                if ((int)(strWidth.Width * 2) > this.m_UserGammaListView.Columns[4].Width)
                {
                    this.m_UserGammaListView.Columns[4].Width = (int)(strWidth.Width * 2);
                }

                //基准长度×列数据名的比
                ListViewColumnWidthTransfer tic;
                // Each pixel width is turned back into whole units with Math.Round. For example,
                // 100 px / 7.5 = 13.33 rounds to 13, which reloads as 97 px, so a restored width
                // can differ by a few pixels. All five columns are saved together, not only the
                // one that changed.
                tic = new ListViewColumnWidthTransfer();
                tic.comment1Width = (int)(Math.Round((this.m_UserGammaListView.Columns[2].Width / strWidth.Width)));
                tic.comment2Width = (int)(Math.Round((this.m_UserGammaListView.Columns[3].Width / strWidth.Width)));
                tic.nameWidth = (int)(Math.Round((this.m_UserGammaListView.Columns[0].Width / strWidth.Width)));
                tic.typeWidth = (int)(Math.Round((this.m_UserGammaListView.Columns[1].Width / strWidth.Width)));
                tic.updateWidth = (int)(Math.Round((this.m_UserGammaListView.Columns[4].Width / strWidth.Width)));
                //不使用这个属性
                tic.baseWidth = CfeWrapper.ERROR_COLUMN_WIDTH;
                // baseWidth is filled with CfeWrapper.ERROR_COLUMN_WIDTH before the whole
                // structure is handed over with the current handle.
                CfeWrapper.SetUserGammaListColumnWidth_Method(m_Cfe, tic);
            }
        }

        /// <summary>
        /// 处理UserGammaListControl的枢纽，生成的数据集合对象，
        /// 根据state调用对应的方法可以实现生成UserGamma列表数据，
        /// 然后通知用户加载这些列表数据。
        /// </summary>
        public void UserGammaListControlCenter(Hashtable changedItemsTable)
        {
            // The UserGammaProperty key in the change table carries the changed curve ID. 0 means
            // the whole list was rebuilt, and any other value names the single curve to refresh.
            if (null != changedItemsTable && changedItemsTable.Contains((int)BroadCastChangedItemType.UserGammaProperty))
            {
                int stateInt = (int)(changedItemsTable[(int)BroadCastChangedItemType.UserGammaProperty]);
                // For 0, the control rebuilds its whole table and UpdateUserGammaListViewItem runs
                // with ID 0. Unless a curve carries ID 0, this reaches its last branch, which
                // rewrites existing rows by name. m_UserGammaItems is not replaced on this path.
                if (0 != stateInt)
                {
                    // The order matters here. The control updates this curve first, then the view
                    // compares the old snapshot with the new table, and only then is the snapshot
                    // replaced. Replacing it earlier would make old and new identical and hide
                    // additions and removals.
                    m_UserGammaListControl.UpdateUserGammaData(stateInt);
                    UpdateUserGammaListViewItem(stateInt);
                    this.m_UserGammaItems = m_UserGammaListControl.UserGammaItem;
                }
                else
                {
                    //如果计算后得到全新的UserGamma列表数据对象，
                    //则重新计算数据对象：UserGammaDataList。
                    m_UserGammaListControl.InitialUserGammaData();
                    //根据得到的数据对象，重新设置UI的列表对象。
					UpdateUserGammaListViewItem(stateInt);
                }

                //设置选中的UserGamma所在的项目的背景为蓝色，前景为白色
                this.UISetItemColor();
            }
        }

        /// <summary>
        /// 根据UserGamma列表数据对象，更新UI上的列表对象。
        /// </summary>
        private void UpdateUserGammaListViewItem(int curveID)
        {
            // Chooses one of four cases from whether curveID is in the old snapshot and in the
            // control's current table. Both: update the row and any rename. New only: add and
            // select the row. Old only: remove the row. Neither: refresh every row by name.
            bool isExistOld = false, isExistNew = false;
            string nameOld = string.Empty, nameNew = string.Empty;
            //该方法更新了列表数据，但是未能维持着更新后的数据。
            foreach (UserGammaPropertyDataCollection data in m_UserGammaItems.Values)
            {
                // Only the first entry with this ID counts. Its name is kept because list rows are
                // found by their text, not by ID.
                if (data.UserGammaID == curveID)
                {
                    isExistOld = true;
                    //记录UserGammaItem中有这条数据，记录Click操作前的UserGammaName
                    nameOld = data.UserGammaName;
                    break;
                }
            }
            foreach (UserGammaPropertyDataCollection data in m_UserGammaListControl.UserGammaItem.Values)
            {
                if (data.UserGammaID == curveID)
                {
                    isExistNew = true;
                    //记录最新的UserGammaDate中有这条数据，记录Click操作后的UserGammaName
                    nameNew = data.UserGammaName;
                    break;
                }
            }
            //当前UserGamma列表中的数据属性相同
            if (isExistNew == true && isExistOld == true)
            {
                //如果Click前Name和Click后Name不相等就更新列表数据
                if (string.Empty != nameOld && string.Empty != nameNew)
                {
                    UpdateGammaDataInUI(nameOld, nameNew);
                }
            }
            //当前UserGamma列表中相对于最新的列表数据，多出了条数据
            else if (isExistNew == true && isExistOld == false)
            {
                if(m_ClickUserGamma)//添加Group成功时
                {
                    // The control's table is keyed by name, so the new entry is fetched with
                    // nameNew.
                    UserGammaPropertyDataCollection temp = (UserGammaPropertyDataCollection)m_UserGammaListControl.UserGammaItem[nameNew];
                    ListViewItem item = CreateUserGammaListViewItem(temp);
                    //添加这条数据到列表里去
                    m_UserGammaListView.Items.Add(item);
                    item.EnsureVisible();
                    // The added row is scrolled into view, becomes the selection and is passed to
                    // the control's Click, exactly as if the user had clicked it.
                    m_SelectUserGammaItem = item;
                    if (null != m_SelectUserGammaItem && -1 != m_SelectUserGammaItem.Index)
                    {
                        m_ClickUserGamma = false;
                        m_UserGammaListControl.Click(this.m_SelectUserGammaItem.Text);
                        m_ClickUserGamma = true;
                    }
                }
            }
            //当前UserGamma列表数据集中比最新列表数据集中多一条，但是isExistOld
            else if (isExistNew == false && isExistOld == true)
            {
                //如果Click前Name和Click后Name不相等就更新列表数据
                if (string.Empty != nameOld )
                {
                    //当前UserGamma列表数据集中比最新列表数据集中多一条，在UserGamma列表中删除这条数据
                    for (int i = 0; i < this.m_UserGammaListView.Items.Count; i++)
                    {
                        // Only the first row with the old name is removed. If the selection names
                        // that row, it is cleared first, so the menu items and the timer stop
                        // acting on it.
                        if (0 == string.Compare(this.m_UserGammaListView.Items[i].Text, nameOld))
                        {
                            //设置删除项目的前景色和背景色为白色。
                            if (null != m_SelectUserGammaItem
                                && 0 == string.Compare(m_SelectUserGammaItem.Text, nameOld))
                            {
                                m_SelectUserGammaItem = null;
                            }
                            m_UserGammaListView.Items.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            else
            {
                //遍历当前UserGamma列表数据集中的条目
                Hashtable list = m_UserGammaListControl.UserGammaItem;
                // Rows whose names are no longer in the table stay in the list, and names without
                // a row are not added. Only the cell text and icon of rows with a matching name
                // change.
                if (null != list && 0 < list.Count)
                {
                    UserGammaPropertyDataCollection ticUserGammaItem;
                    ListViewItem tempItem;
                    GammaFileVersion version;
                    string strVersion;
                    //遍历当前UserGamma列表数据集
                    foreach (string strUserGammaItem in list.Keys)
                    {
                        ticUserGammaItem = (UserGammaPropertyDataCollection)list[strUserGammaItem];
                        tempItem = new ListViewItem(ticUserGammaItem.UserGammaName, 1);

                        version = (GammaFileVersion)ticUserGammaItem.UserGammaVersion;
                        strVersion = Utility.ConvertFileVersionToString(version);

                        tempItem.SubItems.Add(strVersion);
                        tempItem.SubItems.Add(ticUserGammaItem.UserGammaComment1);
                        tempItem.SubItems.Add(ticUserGammaItem.UserGammaComment2);
                        tempItem.SubItems.Add(ticUserGammaItem.UserGammaUpdate);
                        SetUserGammaListItemIcon(version, tempItem);
                        //遍历UserGammaDataList控件中的条目
                        ListViewItem item = null;
                        for (int i = 0; i < this.m_UserGammaListView.Items.Count; i++)
                        {
                            item = m_UserGammaListView.Items[i];
                            //遍历UserGammaDataList控件中的条目
                            //如果当前的控件项目与计算后的所得项目中的数据条目同名(Name)
                            if (0 == string.Compare(item.Text, tempItem.Text))
                            {
                                //同名的情况下（不会重复） 

                                //修改控件列表条目数据
                                for (int j = 0; j < item.SubItems.Count; j++)
                                {
                                    // Cells are copied by position. Both rows were built with the
                                    // same five-cell layout.
                                    item.SubItems[j].Text = tempItem.SubItems[j].Text;
                                }

                                item.ImageIndex = tempItem.ImageIndex;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新界面列表中的数据
        /// </summary>
        /// <param name="oldNameInUI">列表中的名字</param>
        /// <param name="newNameInData">数据中的名字</param>
        private void UpdateGammaDataInUI(string oldNameInUI, string newNameInData)
        {
            // Finds the first row whose text equals the old name and fills it from the table entry
            // stored under the new name. For example, a rename of Curve1 to Curve2 finds row
            // Curve1 and sets cell 0, which is the row text, to Curve2. Each cell is assigned only
            // when its text differs.
            for (int i = 0; i < this.m_UserGammaListView.Items.Count; i++)
            {
                if (0 == string.Compare(this.m_UserGammaListView.Items[i].Text, oldNameInUI))
                {
                    ListViewItem item = this.m_UserGammaListView.Items[i];
                    UserGammaPropertyDataCollection ticUserGammaItem = (UserGammaPropertyDataCollection)m_UserGammaListControl.UserGammaItem[newNameInData];
                    if (0 != string.Compare(item.SubItems[0].Text, ticUserGammaItem.UserGammaName))
                    {
                        item.SubItems[0].Text = ticUserGammaItem.UserGammaName;
                    }

                    GammaFileVersion version = (GammaFileVersion)ticUserGammaItem.UserGammaVersion;
                    string strVersion = Utility.ConvertFileVersionToString(version);
                    if (0 != string.Compare(item.SubItems[1].Text, strVersion))
                    {
                        item.SubItems[1].Text = strVersion;
                    }
                    if (0 != string.Compare(item.SubItems[2].Text, ticUserGammaItem.UserGammaComment1))
                    {
                        item.SubItems[2].Text = ticUserGammaItem.UserGammaComment1;
                    }
                    if (0 != string.Compare(item.SubItems[3].Text, ticUserGammaItem.UserGammaComment2))
                    {
                        item.SubItems[3].Text = ticUserGammaItem.UserGammaComment2;
                    }
                    if (0 != string.Compare(item.SubItems[4].Text, ticUserGammaItem.UserGammaUpdate))
                    {
                        item.SubItems[4].Text = ticUserGammaItem.UserGammaUpdate;
                    }
                    SetUserGammaListItemIcon(version, item);
                    break;
                }
            }
        }

        /// <summary>
        /// 创建一个列表条目ItemInfo
        /// </summary>
        /// <param name="usergamma">UserGamma条目属性的参照值</param>
        /// <returns></returns>
        private ListViewItem CreateUserGammaListViewItem(UserGammaPropertyDataCollection usergamma)
        {
            // Uses the same five-cell layout and icon rules as InitialUserGammaDataListView, so
            // the update code can compare cells by position.
            ListViewItem item = new ListViewItem(usergamma.UserGammaName, 1);

            GammaFileVersion version = (GammaFileVersion)usergamma.UserGammaVersion;
            string strVersion = Utility.ConvertFileVersionToString(version);
            item.SubItems.Add(strVersion);
            item.SubItems.Add(usergamma.UserGammaComment1);
            item.SubItems.Add(usergamma.UserGammaComment2);
            item.SubItems.Add(usergamma.UserGammaUpdate);

            SetUserGammaListItemIcon(version, item);

            return item;
        }

        /// <summary>
        /// 设置选中项
        /// </summary>
        private void SetNowItem()
        {
            // Clears m_SelectUserGammaItem when its name no longer appears among the rows. Names
            // are compared with ArrayList.IndexOf, which uses exact, case-sensitive string
            // equality, so a selection survives if a row with the same name still exists.
            ArrayList alsListViewItems = new ArrayList();

            //当前列表中的项目数大于0
            if (0 < this.m_UserGammaListView.Items.Count)
            {
                foreach (ListViewItem item in this.m_UserGammaListView.Items)
                {
                    //将所有选中的行名，提出到数组中
                    alsListViewItems.Add(item.Text);
                }
            }
            //同类控件不再同一个GammaFile中时，视为此Group不再存在
            if (null != this.m_SelectUserGammaItem)
            {
                if (-1 == alsListViewItems.IndexOf(this.m_SelectUserGammaItem.Text))
                {
                    m_SelectUserGammaItem = null;
                }
            }

        }

        /// <summary>
        /// 将选择项目的背景及前景设置为蓝色和白色。
        /// </summary>
        private void UISetItemColor()
        {
            // The highlighted row is chosen by name, not by reference, so the highlight follows a
            // rebuilt row of the same name. Every row gets the regular font; only the colours and
            // Focused differ. With no selection, every row gets the normal colours.
            foreach (ListViewItem item in this.m_UserGammaListView.Items)
            {
                if (null != m_SelectUserGammaItem
                    && null != m_SelectUserGammaItem.Text
                    && 0 == string.Compare(item.Text, m_SelectUserGammaItem.Text))
                {
                    item.BackColor = Utility.EDIT_BACKCOLOR;
                    item.ForeColor = Utility.EDIT_FORECOLOR;
                    item.Font = m_NormalFont;
                    item.Focused = true;
                }
                else
                {
                    item.BackColor = Utility.NORMAL_BACKCOLOR;
                    item.ForeColor = Utility.NORMAL_FORECOLOR;
                    item.Font = m_NormalFont;
                    item.Focused = false;
                }
            }
        }

        /// <summary>
        /// 获取当前选中的UserGamma名
        /// </summary>
        public string NowUserGamma
        {
            get
            {
                // Returns an empty string both when nothing is selected and when the selected row
                // has empty text.
                if (null != m_SelectUserGammaItem && 0 != m_SelectUserGammaItem.Text.Length)
                {
                    return m_SelectUserGammaItem.Text;
                }
                return String.Empty;
            }
        }
		
		/// <summary>
		/// Gives owners direct access to the control that holds the data and performs file
		/// operations.
		/// </summary>
		public UserGammaListControl Control
        {
            get
            {
                return this.m_UserGammaListControl;
            }
        }

        /// <summary>
        /// 保存选中行的信息，通知fileeditor把选中的UserGamma以UserGamma格式输出到文件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListMenuItemExport_Click(object sender, System.EventArgs e)
        {
            // The Popup handler enables this menu item only while a row is selected and the handle
            // reports a matching gamma name. The selection is read here without a null check.
            string strUserGammaName = this.m_SelectUserGammaItem.Text;

            if (null != strUserGammaName && 0 < strUserGammaName.Length)
            {
                m_UserGammaListControl.ExportFile(strUserGammaName);
            }
        }

        /// <summary>
        /// 选中菜单【New UserGamma】后创建完成一个新的usergamma。
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">时间</param>
        private void m_UserGammaListMenuItemNewUserGamma_Click(object sender, System.EventArgs e)
        {
            this.NewUserGamma();
        }

        /// <summary>
        /// Public entry point, also used by the menu item. It focuses the list, asks the control to
        /// create a file and sorts by name. Unlike LoadUserGammaList, it leaves the comparer
        /// attached.
        /// </summary>
        public void NewUserGamma()
        {
            this.m_UserGammaListView.Focus();
            this.m_UserGammaListControl.NewFile();
            this.m_UserGammaListView.ListViewItemSorter = new ListViewStringItemComparer(0, true);
            this.m_UserGammaListView.Sort();

        }

        /// <summary>
        /// m_UserGammaListView鼠标左击时发生。刷新右侧得选中文件的状态，更新无效标签,数据更新使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">时间</param>
        private void m_UserGammaListView_MouseDown(object sender, MouseEventArgs e)
        {
            // Negative coordinates are clamped to 0 so GetItemAt gets a point inside the client
            // area. PreviewKeyDown passes synthetic coordinates that can be negative when moving
            // up from the top row.
            int nX = e.X;
            int nY = e.Y;
            //无效的坐标（小于0）时，改正为0
            if (nX < 0)
            {
                nX = 0;
            }
            if (nY < 0)
            {
                nY = 0;
            }
            ListViewItem lvi = this.m_UserGammaListView.GetItemAt(nX, nY);
            if (lvi != null)
            {
                m_NowListViewItemChange = true;
                m_SelectUserGammaItem = lvi;
                if (null != m_SelectUserGammaItem && -1 != m_SelectUserGammaItem.Index)
                {
                    m_SelectUserGammaItem.EnsureVisible();
                }
                // A press counts as a double click only while the timer is still running from the
                // previous click. When the timer is idle, m_DoubleClick keeps its value.
                if (m_Timer.Enabled == true)
                {
                    if(e.Clicks == 2)
                    {
                        m_DoubleClick = true;
                    }
                    else
                    {
                        m_DoubleClick = false;
                    }
                }
            }
            else
            {
                m_NowListViewItemChange = false;
            }

            // Marks a press that is waiting to be processed: MouseUp starts the timer only while
            // this is false, and OnTimedEvent sets it back to true. It is set even when the press
            // misses every row, but then m_NowListViewItemChange stops MouseUp from starting the
            // timer.
            m_InitStatus = false;
        }

        /// <summary>
        /// 当列表控件双击首行时，选定被选中的行；
        /// 列表控件单机非首行时，选更改选中行。
        /// </summary>
        /// <param name="userGammaName"></param>
        /// <param name="userGammaClick"></param>
        public void GroupNameChanged(string userGammaName, bool userGammaClick)
        {
            // Looks for an exact name match with string.Compare. If no row matches, the previous
            // selection is kept and highlighted again.
            ListViewItem tarItem = null;
            foreach (ListViewItem item in this.m_UserGammaListView.Items)
            {
                if (0 == String.Compare(item.Text, userGammaName))
                {
                    tarItem = item;
                    break;
                }
            }
            if (null != tarItem)
            {
                m_SelectUserGammaItem = tarItem;
            }
            
            if (null != m_SelectUserGammaItem && null != m_SelectUserGammaItem.Text)
            {
                //设置选中的UserGamma所在的项目的背景为蓝色，前景为白色
                this.UISetItemColor();
                //让选择项可视
                m_SelectUserGammaItem.EnsureVisible();
                
            }
            try
            {
                // Setting m_InitStatus to false lets the next MouseUp on a row start the timer.
                // Any exception from the Click call, including when no row is selected, is caught
                // and ignored.
                m_InitStatus = false;
				if(userGammaClick)
				{
					m_UserGammaListControl.Click(this.m_SelectUserGammaItem.Text);
				}
            }
            catch
            { }
        }

        /// <summary>
        /// 鼠标左按键弹开后，检查时间处理的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListView_MouseUp(object sender, MouseEventArgs e)
        {
            //当计时器未启动、鼠标按下后尚未处理、且按在有效项目上时，启动计时器
            if (this.m_Timer.Enabled == false)
            {
                // All three conditions must hold: the timer is not running, a press is waiting,
                // and that press landed on a row. A release after pressing empty space, or a
                // release while the timer is running, starts nothing.
                if (this.m_InitStatus == false)
                {
                    if (m_NowListViewItemChange == true)
                    {
                        this.m_Timer.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 计时器到时后，处理选中项目的单击或双击
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed arrives on a pool thread. Invoke blocks until the UI thread has re-run this
            // handler with the same arguments, and then the pool-thread call returns.
            if (this.m_UserGammaListView.InvokeRequired)
            {
                OnTimedEventCallBack tic = new OnTimedEventCallBack(OnTimedEvent);
                object[] param = new object[] { source, e };
                this.Invoke(tic, param);
                return;
            }

            // If nothing is selected, or the selected row has been removed (Index is -1), nothing
            // is forwarded and m_InitStatus stays false.
            if (null != m_SelectUserGammaItem && -1 != m_SelectUserGammaItem.Index)
            {
                this.m_Timer.Enabled = false;

                //如果双击调用UserGammaListControl的DoubleClick方法。
                if (true == m_DoubleClick)
                {
                    // BeginInvoke queues the control call, so this handler finishes before
                    // DoubleClick or Click runs. The name is captured now, at queue time.
                    OneGroupCompareClick tic = new OneGroupCompareClick(m_UserGammaListControl.DoubleClick);
                    object[] param = new object[] { m_SelectUserGammaItem.Text };
                    this.BeginInvoke(tic, param);
                }
                else
                {
                    EditClick tic = new EditClick(m_UserGammaListControl.Click);
                    object[] param = new object[] { m_SelectUserGammaItem.Text };
                    this.BeginInvoke(tic, param);
                }
                m_DoubleClick = false;
                //关闭列表更新允许
                this.m_InitStatus = true;
            }
        }

        /// <summary>
        /// 根据当前文件数据的状态更新菜单操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListViewContextMenu_Popup(object sender, EventArgs e)
        {
            //选了有效的行
            if (null != m_SelectUserGammaItem && null != m_SelectUserGammaItem.Text)
            {
                // 可做新操作	
                this.m_UserGammaListMenuItemNewUserGamma.Enabled = true;
                //可做复制
                this.m_UserGammaListMenuItemCopy.Enabled = true;
                //判断是否可以粘贴
                //有Copy数值的场合下，改正粘贴按钮为可用状态。
                if (0 != CfeWrapper.GetAllCopiedUserGammaName_Method().Count)
                {
                    // Paste is enabled whenever CfeWrapper reports any copied name. The same test
                    // appears in both branches, so pasting also works with no row selected.
                    this.m_UserGammaListMenuItemPaste.Enabled = true;
                }
                else
                {
                    this.m_UserGammaListMenuItemPaste.Enabled = false;
                }
                // 可做删除
                this.m_UserGammaListMenuItemDelete.Enabled = true;
                // 可以做Comment编辑
                this.m_UserGammaListMenuItemComment.Enabled = true;
                //可做Rename
                this.m_UserGammaListMenuItemRename.Enabled = true;
                // 可以做Comment编辑
                this.m_UserGammaListMenuItemComment.Enabled = true;
                //可做Rename
                this.m_UserGammaListMenuItemRename.Enabled = true;


                //初始化为禁止状态
                this.m_UserGammaListMenuItemExport.Enabled = false;
                // 检查用户的gamma是否相当于和gamma中的一项
                ArrayList alsUserGammaIDLise = CfeWrapper.GetSelectedGammaNameInUserGamma_Method(
                    m_Cfe, m_SelectUserGammaItem.Text);
                // Export is enabled only if the wrapper returns at least one non-null, non-empty
                // string for the selected name. An empty list, or a list of blank entries, keeps
                // it disabled.
                bool existUserGamma = false;
                foreach (string strUserGammaStrID in alsUserGammaIDLise)
                {
                    if (strUserGammaStrID != null && strUserGammaStrID.Length > 0)
                    {
                        existUserGamma = true;
                    }
                }
                m_UserGammaListMenuItemExport.Enabled = existUserGamma;
                // Records the name selected at the moment the menu opened.
                m_GroupName = m_SelectUserGammaItem.Text;
            }
            //没有选中一行
            else
            {
                // 可做新操作	
                this.m_UserGammaListMenuItemNewUserGamma.Enabled = true;
                // 禁止做Comment编辑
                this.m_UserGammaListMenuItemComment.Enabled = false;
                //禁止做复制
                this.m_UserGammaListMenuItemCopy.Enabled = false;
                //禁止做export
                this.m_UserGammaListMenuItemExport.Enabled = false;
                //判断是否可以粘贴
                //有Copy数值的场合下，改正粘贴按钮为可用状态。
                if (0 != CfeWrapper.GetAllCopiedUserGammaName_Method().Count)
                {
                    this.m_UserGammaListMenuItemPaste.Enabled = true;
                }
                else
                {
                    this.m_UserGammaListMenuItemPaste.Enabled = false;
                }
                // 禁止做删除
                this.m_UserGammaListMenuItemDelete.Enabled = false;
                //禁止做rename
                this.m_UserGammaListMenuItemRename.Enabled = false;
            }
        }

        /// <summary>
        /// 复制选中的UserGamm。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListMenuItemCopy_Click(object sender, EventArgs e)
        {
            if (null != m_SelectUserGammaItem)
            {
                // The type tag UserGamma is passed to the control with Copy, Rename and
                // CommentEdit.
                string strType = "UserGamma";
                string strUserGammaName = m_SelectUserGammaItem.Text;
                if (null != strUserGammaName && 0 < strUserGammaName.Length)
                {
                    m_UserGammaListControl.Copy(strType, strUserGammaName);
                }
            }
        }

        /// <summary>
        /// 无条件粘贴复制的Group。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListMenuItemPaste_Click(object sender, EventArgs e)
        {
            // Paste does not depend on the selection. After pasting, subscribers of
            // RefreshGammaDataListEvent are notified before this control repaints.
            m_UserGammaListControl.Paste();
            if (null != RefreshGammaDataListEvent)
            {
                RefreshGammaDataListEvent();
            }
            this.Refresh();
        }

        /// <summary>
        /// 删除选中的UserGamma。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListMenuItemDelete_Click(object sender, EventArgs e)
        {
            if (null != m_SelectUserGammaItem)
            {
                string strUserGammaName = m_SelectUserGammaItem.Text;
                if (null != strUserGammaName && 0 < strUserGammaName.Length)
                {
                    // 在删除之前计算删除后要选中的项目名
                    string strNextUserGammaName = CalculateNextSelectUserGamma();
                        // The next name is computed before Delete because it needs the row that is
                        // about to go. CalculateNextSelectUserGamma has already moved
                        // m_SelectUserGammaItem to that next row.
                        m_UserGammaListControl.Delete(strUserGammaName, strNextUserGammaName);
                }
            }
        }


        public string CalculateNextSelectUserGamma()
        {
            // Returns the name of the row after the selected one, or the row before it when the
            // selected row is last. For rows A, B, C: selecting B gives C, and selecting C gives
            // B. A single row, no selection or no matching row gives an empty string and leaves
            // the selection unchanged. The result depends on the current display order, and
            // therefore on the last sort.
            string strNextUserGammaName = string.Empty;
            //当前组的定义非空
            if (null != m_SelectUserGammaItem && null != m_SelectUserGammaItem.Text)
            {
                for (int i = 0; i < this.m_UserGammaListView.Items.Count; i++)
                {
                    //当Text值是当前选中的时
                    if (0 == string.Compare(this.m_UserGammaListView.Items[i].Text, m_SelectUserGammaItem.Text))
                    {
                        //当选择项不是最后一项的时候，改变选择项为下一项
                        if (this.m_UserGammaListView.Items.Count - 1 > i)
                        {
                            strNextUserGammaName = this.m_UserGammaListView.Items[i + 1].Text;
                            m_SelectUserGammaItem = this.m_UserGammaListView.Items[i + 1];
                        }
                        //当选择项不是第一项的时候，改变选择项为前一项
                        else if (1 <= i)
                        {
                            strNextUserGammaName = this.m_UserGammaListView.Items[i - 1].Text;
                            m_SelectUserGammaItem = this.m_UserGammaListView.Items[i - 1];
                        }
                        break;
                    }
                }
            }
            return strNextUserGammaName;
        }

        /// <summary>
        /// 重新命名选中的Group。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListMenuItemRename_Click(object sender, EventArgs e)
        {
            if (null != m_SelectUserGammaItem)
            {
                string strUserGammaName = m_SelectUserGammaItem.Text;
                string strType = "UserGamma";
                if (null != strUserGammaName && 0 < strUserGammaName.Length)
                {
                    // Rename goes through the control with the current selection's name.
                    m_UserGammaListControl.Rename(strUserGammaName, strType);
                }
            }
        }

        /// <summary>
        /// 重新编辑选中的Group用户注释。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListMenuItemComment_Click(object sender, EventArgs e)
        {
            if (null != m_SelectUserGammaItem)
            {
                string strUserGammaName = m_SelectUserGammaItem.Text;
                string strType = "UserGamma";
                if (null != strUserGammaName && 0 < strUserGammaName.Length)
                {
                    m_UserGammaListControl.CommentEdit(strUserGammaName, strType);
                    // Brings the owning form back to the front after the comment edit returns.
                    this.ParentForm.Activate();
                }
            }
        }

        /// <summary>
        /// 按点击的列对列表排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //如果降序排
            if (m_ColumnSort == false)
            {
                // The direction flips on every header click, even when a different column is
                // clicked than last time.
                m_ColumnSort = true;
            }
            //如果升序排
            else if (m_ColumnSort == true)
            {
                m_ColumnSort = false;
            }
            //如果点击的不是更新日那一列
            if (e.Column != 4)
            {
                // Column 4 holds the update time and gets a date comparer, so it orders by time
                // rather than by text. Every other column is compared as a string.
                this.m_UserGammaListView.ListViewItemSorter = new ListViewStringItemComparer(e.Column, m_ColumnSort);
            }
            //如果点击的是更新日那一列
            else
            {
                this.m_UserGammaListView.ListViewItemSorter = new ListViewDateTimeItemComparer(e.Column, m_ColumnSort);
            }

            this.m_UserGammaListView.Sort();
            // The comparer is detached right after sorting, so the order is a one-off and is not
            // kept as rows are added.
            this.m_UserGammaListView.ListViewItemSorter = null;
            m_CurrentColumn = e.Column;
        }

        /// <summary>
        /// 让列表控件当前操作的Focus位置处的数据项目显示所有细节。
        /// </summary>
        private void AccordingFocusSetDetailInfor()
        {
            // Forwards Click for every row whose Focused is set. UISetItemColor sets Focused only
            // on the highlighted row.
            if (null != this.m_UserGammaListView)
            {
                foreach (ListViewItem item in this.m_UserGammaListView.Items)
                {
                    if (item.Focused)
                    {
                        m_UserGammaListControl.Click(item.Text);
                    }
                }
            }
        }

        private void m_UserGammaListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (null != e.Item)
            {
                // The native selection is undone immediately, so the system highlight never
                // competes with the colours set by UISetItemColor.
                e.Item.Focused = false;
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// 屏蔽delete键删除信号传给列表控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyData)
            {
                // The Delete key goes through the same path as the Delete menu item, including the
                // choice of the next selection.
                m_UserGammaListMenuItemDelete_Click(null, null);
            }
            // Every key is marked handled, so the list's own key processing does not act on it.
            // Arrow movement comes from PreviewKeyDown instead.
            e.Handled = true;
        }

        /// <summary>
        /// 上下箭头键时列表滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UserGammaListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //如果按键是上下箭头键
            if (Keys.Down == e.KeyData || Keys.Up == e.KeyData)
            {
                // Moves the selection one row by simulating a click. For example, a row at Top 40
                // with Height 17 gives a Down target of 57. If 57 + 17 passes
                // ClientRectangle.Bottom, TopItem moves down one row first.
                if (null != m_SelectUserGammaItem && -1 != m_SelectUserGammaItem.Index)
                {
                    //获取表示坐标X和Y的临时变量
                    int nX = -1;
                    int nY = -1;
                    Rectangle tic = m_SelectUserGammaItem.GetBounds(ItemBoundsPortion.Entire);
                    nX = tic.Left;
                    nY = tic.Top;
                    switch (e.KeyData)
                    {
                        case Keys.Up:
                            nY -= tic.Height;
                            break;
                        case Keys.Down:
                            nY += tic.Height;
                            break;
                        default:
                            break;
                    }
                    if (nY + tic.Height > this.m_UserGammaListView.ClientRectangle.Bottom)
                    {
                        //如果所有条数减一大于于最上面位置，则最上面位置加一
                        if (this.m_UserGammaListView.TopItem.Index + 1 <= this.m_UserGammaListView.Items.Count - 1)
                        {
                            // Scrolling moves TopItem by one row and keeps its index within 0 to
                            // Count - 1. A row must be selected to get here, so the list is not
                            // empty.
                            this.m_UserGammaListView.TopItem = this.m_UserGammaListView.Items[this.m_UserGammaListView.TopItem.Index + 1];
                        }
                    }
                    else if (nY - tic.Height < this.m_UserGammaListView.ClientRectangle.Top)
                    {
                        //如果最上面位置减一大于等于0
                        if (this.m_UserGammaListView.TopItem.Index - 1 >= 0)
                        {
                            this.m_UserGammaListView.TopItem = this.m_UserGammaListView.Items[this.m_UserGammaListView.TopItem.Index - 1];
                        }
                    }
                    //获取新的Rectangle
                    Rectangle rect = m_SelectUserGammaItem.GetBounds(ItemBoundsPortion.Entire);
                    nX = rect.Left;
                    nY = rect.Top;
                    switch (e.KeyData)
                    {
                        case Keys.Up:
                            nY -= rect.Height;
                            break;
                        case Keys.Down:
                            nY += rect.Height;
                            break;
                        default:
                            break;
                    }
                    // The click count is 1, so a keyboard move never counts as a double click. The
                    // synthetic press and release start the same timer path a real click does.
                    MouseEventArgs temp = new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0);
                    m_UserGammaListView_MouseDown(this, temp);
                    m_UserGammaListView_MouseUp(this, temp);
                }
            }
        }

        private void m_UserGammaListView_Enter(object sender, EventArgs e)
        {
            // Repaints when focus enters, so the custom row colours are drawn again.
            this.m_UserGammaListView.Refresh();
        }

        private void m_UserGammaListView_Leave(object sender, EventArgs e)
        {
            // Repaints when focus leaves, for the same reason as on enter.
            this.m_UserGammaListView.Refresh();
        }

        private void SetSelectUserGammaItemNull()
        {
            // Handler for the control's SetNowUserGammaNullEvent. It clears the selection without
            // repainting, so the old highlight stays visible until UISetItemColor runs again.
            this.m_SelectUserGammaItem = null;
        }
    }
}
