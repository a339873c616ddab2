/*
 * A user control that lists monitor LUT entries in a six-column details list and hands each user
 * action on the current entry to a MonitorLutListControl that holds the data and does the file
 * work. Setting Cfe to a non-zero handle gives the handle to that control, loads its table, builds
 * one row per entry and sorts the rows once by name. After that, MonitorLutListUIControlCenter
 * takes change notifications, reads the draw-zone status and the names to highlight through the
 * wrapper, and adds, updates, recolors or removes rows. The current entry lives in m_selectItem,
 * which is set by a mouse-down on a row or by arrow keys that simulate one; the list view's own
 * selection is cleared on every change. Column widths are loaded from and saved to the wrapper as
 * multiples of the measured width of a fixed string.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditorX.GUI.GammaFiler;
using ListViewStringItemComparer = Sony.CamEditorX.GUI.GuiLib.ListViewStringItemComparer;

namespace Sony.CamEditorX.GUI.MLutFiler
{
	/// <summary>
	/// Summary description for MLutListView.
	/// </summary>
	public class MonitorLutListView : System.Windows.Forms.UserControl		
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Inner list whose columns are added in this order: name, main gamma, CDL, display gamma,
		/// comment, update. Code below indexes Columns and SubItems 0 to 5 by that order, not by
		/// the order of the fields that follow.
		/// </summary>
		private Sony.CamEditorX.GUI.GuiLib.CamEditorListView	m_MonitorLutListView;
		private System.Windows.Forms.ColumnHeader				m_MoniLutNameClmn;
		private System.Windows.Forms.ColumnHeader				m_MoniLutMainGamClmn;
		private System.Windows.Forms.ColumnHeader				m_MoniLutDispGamClmn;
		private System.Windows.Forms.ColumnHeader				m_MoniLutCDLClmn;
		private System.Windows.Forms.ColumnHeader				m_MoniLutCmtClmn;
		private System.Windows.Forms.ColumnHeader				m_MoniLutUpdateClmn;
		private System.Windows.Forms.ContextMenu				m_MonitorLutListMenu;
		private System.Windows.Forms.MenuItem					m_NewMLUTMenuItem;
		private System.Windows.Forms.MenuItem					m_RenameMLUTMenuItem;
		private System.Windows.Forms.MenuItem					m_DeleteMLUTMenuItem;
		private System.Windows.Forms.MenuItem					m_ImportFilesMenuItem;
		private System.Windows.Forms.MenuItem					m_ExportFileMenuItem;
		private System.Windows.Forms.MenuItem					m_CommentEditMenuItem;
		private System.Windows.Forms.MenuItem					menuItem1;
		private System.Windows.Forms.MenuItem					menuItem2;
		private System.Windows.Forms.ImageList					m_ImageList;
		private System.Windows.Forms.MenuItem m_ExportASCCDLMenuItem;

		/// <summary>
		/// Invoked after a mouse-down hits a row and after NewMLUT, so the host can refresh its
		/// buttons.
		/// </summary>
		public delegate void UpdateBtnStateEventHandler();
		private UpdateBtnStateEventHandler BtnStateEventHandler;
		public  RefreshBtnInMLList		RefreshBtnInMLListEvent;

		/// <summary>
		/// LUT name mapped to MonitorLutPropertyDataCollection. It is read from the control after
		/// loading and at the end of each change notification, so during a notification it still
		/// matches the rows on screen.
		/// </summary>
		private Hashtable		m_MonitorLutItems			= new Hashtable();
		/// <summary>
		/// Filled from the wrapper with integer LUT IDs as keys and names as values. UISetItemColor
		/// tests a row's name against the values.
		/// </summary>
		private Hashtable		m_MonitorLutColored			= new Hashtable();
		/// <summary>
		/// True when the last mouse-down landed on a row. ItemSelectionChanged gives focus to a row
		/// only then.
		/// </summary>
		private bool			m_NowListViewItemChange;
		/// <summary>
		/// Column index mapped to the direction last passed to a sorter. Every column starts at
		/// true, so the first click on a column sorts with false.
		/// </summary>
		private Hashtable		m_ColumnSort;
		/// <summary>
		/// Last draw-zone status read from the wrapper; it decides which color branch
		/// UISetItemColor takes.
		/// </summary>
		private MLUTVectorStyle m_MLViewModifyStatus		= ( MLUTVectorStyle )MLUTVectorStyle.VECTOREMPTY;
		/// <summary>
		/// Bold and regular copies of the inner list's font, used for highlighted and plain rows;
		/// both are disposed in Dispose.
		/// </summary>
		private  Font			m_EditFont;
		private  Font			m_NormalFont;
		/// <summary>
		/// Stays IntPtr.Zero until the Cfe setter receives a non-zero handle; the wrapper calls
		/// below all pass it.
		/// </summary>
		private  IntPtr			m_Cfe						= IntPtr.Zero;
		/// <summary>
		/// Cleared while SetColumnWidth assigns widths, so ColumnWidthChanged does not round those
		/// widths and write them back.
		/// </summary>
		private  bool			m_ChangeWidthAccess			= true;
		private MonitorLutListControl m_MonitorLutListControl;
		/// <summary>
		/// Current entry. It is usually a row inside the list, but the NowDeleteItem setter stores
		/// a detached clone instead.
		/// </summary>
		private ListViewItem	m_selectItem;
		private bool			m_FocuseEnteredFlag			= false;
		/// <summary>
		/// Set to true after NewMLUT and after arrow-key movement; this file never sets it back to
		/// false.
		/// </summary>
		public  bool			m_KeyDownorUpPress			= false;
		private bool			m_MLUTDeleteFlag			= true;

		public MonitorLutListView()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			// Must follow InitializeComponent, because both fonts copy the family and size of the
			// inner list's font.
			m_EditFont = new Font(m_MonitorLutListView.Font.FontFamily, m_MonitorLutListView.Font.Size, FontStyle.Bold);
			m_NormalFont = new Font(m_MonitorLutListView.Font.FontFamily, m_MonitorLutListView.Font.Size, FontStyle.Regular);
   
			// Created without a handle; the Cfe setter supplies one and triggers the first load.
			m_MonitorLutListControl = new MonitorLutListControl();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The fonts are disposed whatever the disposing flag is, then nulled so the null
            // checks in UISetItemColor skip them.
            if( m_EditFont != null )
            {
                m_EditFont.Dispose();
                m_EditFont = null;
            }
            if( m_NormalFont != null )
            {
                m_NormalFont.Dispose();
                m_NormalFont = null;
            }
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );

            // Forces a full collection every time a view is disposed.
            GC.Collect();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorLutListView));
            this.m_MonitorLutListView = new Sony.CamEditorX.GUI.GuiLib.CamEditorListView();
            this.m_MoniLutNameClmn = new System.Windows.Forms.ColumnHeader();
            this.m_MoniLutMainGamClmn = new System.Windows.Forms.ColumnHeader();
            this.m_MoniLutCDLClmn = new System.Windows.Forms.ColumnHeader();
            this.m_MoniLutDispGamClmn = new System.Windows.Forms.ColumnHeader();
            this.m_MoniLutCmtClmn = new System.Windows.Forms.ColumnHeader();
            this.m_MoniLutUpdateClmn = new System.Windows.Forms.ColumnHeader();
            this.m_MonitorLutListMenu = new System.Windows.Forms.ContextMenu();
            this.m_ImportFilesMenuItem = new System.Windows.Forms.MenuItem();
            this.m_ExportFileMenuItem = new System.Windows.Forms.MenuItem();
            this.m_NewMLUTMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.m_DeleteMLUTMenuItem = new System.Windows.Forms.MenuItem();
            this.m_RenameMLUTMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.m_CommentEditMenuItem = new System.Windows.Forms.MenuItem();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_ExportASCCDLMenuItem = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // m_MonitorLutListView
            // 
            this.m_MonitorLutListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_MoniLutNameClmn,
            this.m_MoniLutMainGamClmn,
            this.m_MoniLutCDLClmn,
            this.m_MoniLutDispGamClmn,
            this.m_MoniLutCmtClmn,
            this.m_MoniLutUpdateClmn});
            this.m_MonitorLutListView.ContextMenu = this.m_MonitorLutListMenu;
            resources.ApplyResources(this.m_MonitorLutListView, "m_MonitorLutListView");
            this.m_MonitorLutListView.FullRowSelect = true;
            this.m_MonitorLutListView.MultiSelect = false;
            this.m_MonitorLutListView.Name = "m_MonitorLutListView";
            this.m_MonitorLutListView.SmallImageList = this.m_ImageList;
            this.m_MonitorLutListView.TabStop = false;
            this.m_MonitorLutListView.UseCompatibleStateImageBehavior = false;
            this.m_MonitorLutListView.View = System.Windows.Forms.View.Details;
            this.m_MonitorLutListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_MonitorLutListView_ColumnWidthChanged);
            this.m_MonitorLutListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_MonitorLutListView_PreviewKeyDown);
            this.m_MonitorLutListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_MonitorLutListView_MouseClick);
			this.m_MonitorLutListView.Enter += new System.EventHandler(this.m_MonitorLutListView_Enter);
            this.m_MonitorLutListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_MonitorLutListView_MouseUp);
            this.m_MonitorLutListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_MonitorLutListView_KeyDown);
            this.m_MonitorLutListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_MonitorLutListView_ColumnClick);
            this.m_MonitorLutListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_MonitorLutListView_ItemSelectionChanged);
            this.m_MonitorLutListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_MonitorLutListView_KeyUp);
            this.m_MonitorLutListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_MonitorLutListView_MouseDown);
			this.m_MonitorLutListView.Leave += new EventHandler(m_MonitorLutListView_Leave);
            // 
            // m_MoniLutNameClmn
            // 
            resources.ApplyResources(this.m_MoniLutNameClmn, "m_MoniLutNameClmn");
            // 
            // m_MoniLutMainGamClmn
            // 
            resources.ApplyResources(this.m_MoniLutMainGamClmn, "m_MoniLutMainGamClmn");
            // 
            // m_MoniLutCDLClmn
            // 
            resources.ApplyResources(this.m_MoniLutCDLClmn, "m_MoniLutCDLClmn");
            // 
            // m_MoniLutDispGamClmn
            // 
            resources.ApplyResources(this.m_MoniLutDispGamClmn, "m_MoniLutDispGamClmn");
            // 
            // m_MoniLutCmtClmn
            // 
            resources.ApplyResources(this.m_MoniLutCmtClmn, "m_MoniLutCmtClmn");
            // 
            // m_MoniLutUpdateClmn
            // 
            resources.ApplyResources(this.m_MoniLutUpdateClmn, "m_MoniLutUpdateClmn");
            // 
            // m_MonitorLutListMenu
            // 
            this.m_MonitorLutListMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_ImportFilesMenuItem,
            this.m_ExportFileMenuItem,
            this.m_ExportASCCDLMenuItem,
            this.m_NewMLUTMenuItem,
            this.menuItem1,
            this.m_DeleteMLUTMenuItem,
            this.m_RenameMLUTMenuItem,
            this.menuItem2,
            this.m_CommentEditMenuItem});
            this.m_MonitorLutListMenu.Popup += new System.EventHandler(this.m_MonitorLutListMenu_Popup);
            // 
            // m_ImportFilesMenuItem
            // 
            this.m_ImportFilesMenuItem.Index = 0;
            resources.ApplyResources(this.m_ImportFilesMenuItem, "m_ImportFilesMenuItem");
            this.m_ImportFilesMenuItem.Click += new System.EventHandler(this.m_ImportFilesMenuItem_Click);
            // 
            // m_ExportFileMenuItem
            // 
            this.m_ExportFileMenuItem.Index = 1;
            resources.ApplyResources(this.m_ExportFileMenuItem, "m_ExportFileMenuItem");
            this.m_ExportFileMenuItem.Click += new System.EventHandler(this.m_ExMLUTMenuItem_Click);
            // 
            // m_NewMLUTMenuItem
            // 
            this.m_NewMLUTMenuItem.Index = 3;
            resources.ApplyResources(this.m_NewMLUTMenuItem, "m_NewMLUTMenuItem");
            this.m_NewMLUTMenuItem.Click += new System.EventHandler(this.m_NewMLUTMenuItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 4;
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // m_DeleteMLUTMenuItem
            // 
            this.m_DeleteMLUTMenuItem.Index = 5;
            resources.ApplyResources(this.m_DeleteMLUTMenuItem, "m_DeleteMLUTMenuItem");
            this.m_DeleteMLUTMenuItem.Click += new System.EventHandler(this.m_DeleteMLUTMenuItem_Click);
            // 
            // m_RenameMLUTMenuItem
            // 
            this.m_RenameMLUTMenuItem.Index = 6;
            resources.ApplyResources(this.m_RenameMLUTMenuItem, "m_RenameMLUTMenuItem");
            this.m_RenameMLUTMenuItem.Click += new System.EventHandler(this.m_RenameMLUTMenuItem_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 7;
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // m_CommentEditMenuItem
            // 
            this.m_CommentEditMenuItem.Index = 8;
            resources.ApplyResources(this.m_CommentEditMenuItem, "m_CommentEditMenuItem");
            this.m_CommentEditMenuItem.Click += new System.EventHandler(this.m_CommentEditMenuItem_Click);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.m_ImageList, "m_ImageList");
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_ExportASCCDLMenuItem
            // 
            this.m_ExportASCCDLMenuItem.Index = 2;
            resources.ApplyResources(this.m_ExportASCCDLMenuItem, "m_ExportASCCDLMenuItem");
            this.m_ExportASCCDLMenuItem.Click += new System.EventHandler(this.m_ExCDLMenuItem_Click);
            // 
            // MonitorLutListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_MonitorLutListView);
            resources.ApplyResources(this, "$this");
            this.Name = "MonitorLutListView";
            this.ResumeLayout(false);

        }

		#region Property
		/// <summary>
		/// Wraps the private delegate so outside code can only subscribe and unsubscribe.
		/// </summary>
		public event UpdateBtnStateEventHandler UpdateBtnStateEvent
		{
			add     { BtnStateEventHandler += value; }
			remove  { BtnStateEventHandler -= value; }
		}

		public IntPtr Cfe
		{
			get{ return m_Cfe; }
			set 
			{ 
				// A zero handle is ignored, so the handle cannot be cleared, and every non-zero
				// assignment reloads the whole list.
				if( IntPtr.Zero != value )
				{
					m_Cfe = value;
					m_MonitorLutListControl.Cfe = value;
				  	LoadMonitorLutList();
				}
			}
		}

		/// <summary>
		/// The steps run in this order: the control loads its data, its table is copied, the rows
		/// are rebuilt and then sorted once by name. The sorter is then removed so rows added later
		/// are appended at the end instead of being sorted on insert.
		/// </summary>
		public void LoadMonitorLutList()
		{
			m_MonitorLutListControl.InitialMonitorLut();
			m_MonitorLutItems = m_MonitorLutListControl.MonitorLutItem;
			InitialMonitorLutListView();
			m_MonitorLutListView.ListViewItemSorter = new ListViewStringItemComparer(0, true);
			m_MonitorLutListView.Sort();
			m_MonitorLutListView.ListViewItemSorter = null;
		}

		public void InitialMonitorLutListView()
		{
			// With a null or empty table the existing rows are left in place. Hashtable key order
			// is unspecified, which is why LoadMonitorLutList sorts afterwards.
			if( m_MonitorLutItems != null && 
				m_MonitorLutItems.Count > 0 )
			{
				m_MonitorLutListView.Items.Clear();
				foreach( string MoniLutName in m_MonitorLutItems.Keys )
				{
					MonitorLutPropertyDataCollection MoniLut = ( MonitorLutPropertyDataCollection )m_MonitorLutItems[MoniLutName];
					ListViewItem temp = CreateMonitorLutItem( MoniLut );	
					m_MonitorLutListView.Items.Add( temp );
				}
			}

			// InitialSetting
			m_ColumnSort = new Hashtable();
			// Resets every column's sort direction on each rebuild.
			for( int i=0; i < m_MonitorLutListView.Columns.Count; i++ )
			{
				m_ColumnSort.Add( i, true );
			}
			
			SetColumnWidth();
		}

		/// <summary>
		/// CreateListViewItem
		/// </summary>
		/// <param name="monitorLut"></param>
		/// <returns></returns>
		private ListViewItem CreateMonitorLutItem( MonitorLutPropertyDataCollection monitorLut )
		{
			// Every row uses image 1 of m_ImageList.
			ListViewItem item = new ListViewItem( monitorLut.MonitorLutName,1 );
			// A main gamma of "OFF" is shown as "S-Log"; UpdateMonitorLutInUI applies the same
			// mapping.
			if( String.Compare( "OFF", monitorLut.MainGammaName ) == 0 )
			{
				item.SubItems.Add( "S-Log" );
			}
			else
			{
				item.SubItems.Add( monitorLut.MainGammaName );
			}
			// Entries of file type MLUTFile always show "OFF" for CDL. For other types, only
			// CDLState.ON shows "ON".
			if( monitorLut.FileType == UserMLUTFileType.MLUTFile )
			{
				item.SubItems.Add( "OFF" );
			}
			else
			{
				if( (CDLState)CDLState.NONE == monitorLut.CDLState )
				{
					item.SubItems.Add( "OFF" );
				}
				else if( (CDLState)CDLState.ON == monitorLut.CDLState )
				{
					item.SubItems.Add( "ON" );
				}
				else
				{
					item.SubItems.Add( "OFF" );
				}
			}
			// Sub-items after the CDL cell must follow column order, because UpdateMonitorLutInUI
			// rewrites SubItems 1 to 5 by index.
			item.SubItems.Add( monitorLut.DiaplayGammaName );
			item.SubItems.Add( monitorLut.MonitorLutComment );
			item.SubItems.Add( monitorLut.MonitorLutUpdate );

			UISetItemColor( monitorLut,item );
			return item;
		}

		#region MenuEvent
		/// <summary>
		/// Each stored width is a count of units, where a unit is the width of MEASURESTRING in the
		/// bold font. For example, a unit measuring 10.5 with a stored nameWidth of 12 gives column
		/// 0 a width of (int)126.0, which is 126.
		/// </summary>
		public void SetColumnWidth()
		{
			m_ChangeWidthAccess = false;
		
			string measureString = CfeWrapper.MEASURESTRING;
			Graphics gra = m_MonitorLutListView.CreateGraphics();
			SizeF stringSize = new SizeF();
			stringSize = gra.MeasureString( measureString,m_EditFont );
		
			// Widths loaded here are not raised to the two-unit minimum that ColumnWidthChanged
			// enforces, because that handler is switched off while they are set.
			MLUTListViewColumnWidthTransfer columnWidth = CfeWrapper.GetMLUTListColumnWidth_Method( m_Cfe );
			
			m_MonitorLutListView.Columns[0].Width = (int)( columnWidth.nameWidth * stringSize.Width );
			m_MonitorLutListView.Columns[1].Width = (int)( columnWidth.mainGammaWidth * stringSize.Width );
			m_MonitorLutListView.Columns[2].Width = (int)( columnWidth.CDLWidth * stringSize.Width );
			m_MonitorLutListView.Columns[3].Width = (int)( columnWidth.displayGammaWidth * stringSize.Width );
			m_MonitorLutListView.Columns[4].Width = (int)( columnWidth.commentWidth * stringSize.Width );
			m_MonitorLutListView.Columns[5].Width = (int)( columnWidth.updateWidth * stringSize.Width );

			m_ChangeWidthAccess = true;
		}
		#endregion
		#endregion

		/// <summary>
		/// Picks colors for a row from m_MLViewModifyStatus and from whether the row's name is
		/// among the highlighted names. In group-selected status, highlighted rows get the brown
		/// colors with the regular font and lose focus. In the four statuses listed in the second
		/// branch, highlighted rows get the edit colors, the bold font and focus. Every other row,
		/// in any status, gets the normal colors, the regular font and no focus.
		/// </summary>
		private void UISetItemColor(  MonitorLutPropertyDataCollection item,  ListViewItem temp )
		{
			if( (int)MLUTVectorStyle.VECTORMLUTGROUPSELECTED == (int)m_MLViewModifyStatus )
			{
				if( m_MonitorLutColored.ContainsValue( item.MonitorLutName ) )
				{
					temp.BackColor = MLutUtility.COLOR_BROWN_BACKCOLOR;
					temp.ForeColor = MLutUtility.COLOR_BROWN_FORECOLOR;
					if( m_NormalFont != null )
					{
						temp.Font = m_NormalFont;
					}
				}
				else
				{
					if( temp.BackColor != MLutUtility.NORMAL_BACKCOLOR ) 
					{
						temp.BackColor = MLutUtility.NORMAL_BACKCOLOR; 
					}
					if( temp.ForeColor != MLutUtility.NORMAL_FORECOLOR )
					{
						temp.ForeColor = MLutUtility.NORMAL_FORECOLOR;
					}
					if( m_NormalFont != null )
					{
						temp.Font = m_NormalFont;
					}
				}
				temp.Focused = false;
				return;
			}
			else if( (int)MLUTVectorStyle.VECTORMLUTCDLON           == (int)m_MLViewModifyStatus ||
				     (int)MLUTVectorStyle.VECTORMLUTSUBCDLEDIT   == (int)m_MLViewModifyStatus ||
				     (int)MLUTVectorStyle.VECTORMLUTCDLOFF == (int)m_MLViewModifyStatus ||
					 (int)MLUTVectorStyle.VECTORMLUTQUANTELSELECTED   == (int)m_MLViewModifyStatus )
			{
				if( m_MonitorLutColored.ContainsValue( item.MonitorLutName ) )
				{
					temp.BackColor = MLutUtility.EDIT_BACKCOLOR;
					temp.ForeColor = MLutUtility.EDIT_FORECOLOR;
					if( m_EditFont != null )
					{
					temp.Font = m_EditFont;
					}
					temp.Focused = true;
				}
				else 
				{
					if( temp.BackColor != MLutUtility.NORMAL_BACKCOLOR ) 
					{
						temp.BackColor = MLutUtility.NORMAL_BACKCOLOR; 
					}
					if( temp.ForeColor != MLutUtility.NORMAL_FORECOLOR )
					{
						temp.ForeColor = MLutUtility.NORMAL_FORECOLOR;
					}
					if( m_NormalFont != null )
					{
						temp.Font = m_NormalFont;
					}
					temp.Focused = false;
				}
				return;
			}
			else
			{
				if( temp.BackColor != MLutUtility.NORMAL_BACKCOLOR ) 
				{
					temp.BackColor = MLutUtility.NORMAL_BACKCOLOR; 
				}
				if( temp.ForeColor != MLutUtility.NORMAL_FORECOLOR )
				{
					temp.ForeColor = MLutUtility.NORMAL_FORECOLOR;
				}
				if( m_NormalFont != null )
				{
					temp.Font = m_NormalFont;
				}
				temp.Focused = false;
			}
		}

		#region MonitorLutListUIControlCenter
		/// <summary>
		/// The table's keys are ChangedState values and its values are LUT IDs. The checks run in
		/// order, so a later match overwrites an earlier one: DELETE beats CONTENTSMODIFY, which
		/// beats NEW. For example, NEW with 7 and CONTENTSMODIFY with 9 update ID 9. With none of
		/// the three keys the ID stays -1 and no row is touched.
		/// </summary>
		public void MonitorLutListUIControlCenter( Hashtable changedItemsTable )
		{
			if( changedItemsTable != null )
			{
				int monitorLutID = -1;
							
				if( changedItemsTable.Contains( (int)ChangedState.NEW ) )              { monitorLutID = (int)changedItemsTable[(int)ChangedState.NEW];}
				if( changedItemsTable.Contains( (int)ChangedState.CONTENTSMODIFY ) )   { monitorLutID = (int)changedItemsTable[(int)ChangedState.CONTENTSMODIFY];}
				if( changedItemsTable.Contains( (int)ChangedState.DELETE ) )		      { monitorLutID = 0;}

				try
				{
					// The status and the highlight set are refreshed before any row is rebuilt, so
					// rebuilt rows take the new colors.
					m_MLViewModifyStatus = CfeWrapper.GetMLUTModelDrawZoneStatus_Method( m_Cfe );
					Hashtable nameColored = CfeWrapper.GetMLUTNameNeedColorInMLUTList( m_Cfe );
					// newNameColorData ends up holding both the old and the new highlighted IDs.
					// For example, old {3,5} and new {5,8} give {3,5,8}, so on delete the rows
					// that lost their highlight are recolored as well.
					Hashtable newNameColorData = (Hashtable)m_MonitorLutColored.Clone();
					m_MonitorLutColored = nameColored;
					foreach ( int keyValue in m_MonitorLutColored.Keys )
					{
						if(!newNameColorData.ContainsKey(keyValue))
						{
							newNameColorData.Add( keyValue, m_MonitorLutColored[keyValue] );
						}
					}


					// A positive ID refreshes only that entry. Zero is the delete case, which
					// refreshes every ID in the merged set.
					if( monitorLutID > 0 )
					{
						// Updata data										
						m_MonitorLutListControl.UpdateMonitorLut( monitorLutID );
						// UpdataUI
						UpdateMonitorLutListViewItem( monitorLutID );
					}
					else if( monitorLutID == 0 )
					{
						foreach ( int nowKeyValue in newNameColorData.Keys )
						{
							m_MonitorLutListControl.UpdateMonitorLut( nowKeyValue );
							UpdateMonitorLutListViewItem( nowKeyValue );
						}
					}
				}
				catch
				{
				}

				// This runs even when the calls above throw, because the catch block discards the
				// exception; it brings the snapshot in line with the rows now shown.
				m_MonitorLutItems = m_MonitorLutListControl.MonitorLutItem;
				SetNowItem();
			}
		}

		/// <summary>
		/// Moves focus to the entry the wrapper reports as current when its name differs from the
		/// current row, then drops m_selectItem if no row still carries its text. For example,
		/// after the selected "A" is deleted and the wrapper returns an empty name, m_selectItem
		/// becomes null.
		/// </summary>
		private void SetNowItem()
		{
			string MLUTName = CfeWrapper.GetCurrentMLUTName_Method( m_Cfe );
			if( string.Empty != MLUTName )
			{
				if( m_selectItem == null || string.Compare( m_selectItem.Text,MLUTName ) != 0 )
				{
					NowMonitorLut = MLUTName;
				}
			}
			ArrayList itemArray = new ArrayList();
			if( 0 < m_MonitorLutListView.Items.Count )
			{
				foreach( ListViewItem itemTemp in m_MonitorLutListView.Items )
				{
					itemArray.Add( itemTemp.Text );
				}
			}
			if( null != m_selectItem )
			{
				if( -1 == itemArray.IndexOf( m_selectItem.Text ) )
				{
					m_selectItem = null;
				}
				else
				{
					m_selectItem.Focused = true;
				}
			}
		}

		/// <summary>
		/// Looks up the ID both in the snapshot, which matches the rows on screen, and in the
		/// control's current table. If it is in both, the row is found by its old name and
		/// rewritten, which also covers a rename. If it is only in the data, a row is added. If it
		/// is only in the snapshot, the row is removed. If it is in neither, nothing happens.
		/// </summary>
		private void UpdateMonitorLutListViewItem( int monitorLutID )
		{
			bool controlExist = false;
			bool dataExist = false;

			string MLUTNameInUI   = string.Empty;
			string MLUTNameInData = string.Empty;

			foreach( MonitorLutPropertyDataCollection tempMLUTPropData in m_MonitorLutItems.Values )
			{
				if( tempMLUTPropData.MonitorLutID == monitorLutID )
				{
					controlExist  = true;
					MLUTNameInUI  = tempMLUTPropData.MonitorLutName;
					break;
				}
			}
			foreach( MonitorLutPropertyDataCollection tempMLUTPropData in m_MonitorLutListControl.MonitorLutItem.Values )
			{
				if( tempMLUTPropData.MonitorLutID == monitorLutID )
				{
					dataExist = true;
					MLUTNameInData = tempMLUTPropData.MonitorLutName;
					break;
				}
			}

			if( true == dataExist && false != controlExist )//update item in ui
			{
				if( string.Empty != MLUTNameInUI && string.Empty != MLUTNameInData )
				{
					UpdateMonitorLutInUI( MLUTNameInUI,MLUTNameInData );
				}
			}
			else if( true == dataExist && false == controlExist )//add item in ui
			{
				// The new entry is looked up by its name in the current data.
				MonitorLutPropertyDataCollection newMLUT = ( MonitorLutPropertyDataCollection )m_MonitorLutListControl.MonitorLutItem[MLUTNameInData];
				ListViewItem temp = CreateMonitorLutItem( newMLUT );	
				m_MonitorLutListView.Items.Add( temp );
				// No sorter is set at this point, so the new row sits at the end of the list;
				// EnsureVisible scrolls to it.
				temp.EnsureVisible();
			}
			else if( false == dataExist )//delete item from ui,for deleted file don't exsit in the data
			{
				if( controlExist && string.Empty != MLUTNameInUI )
				{
					for( int i= 0;i < m_MonitorLutListView.Items.Count; i++ )
					{
						if( String.Compare( m_MonitorLutListView.Items[i].Text, MLUTNameInUI ) == 0 )
						{
							m_MonitorLutListView.Items.RemoveAt( i );
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds the row by its old name and overwrites only the cells whose text differs. For CDL,
		/// INVALID, OFF and NONE give "OFF" and ON gives "ON", while any other state leaves the
		/// cell as it is. Unlike CreateMonitorLutItem, this path does not check FileType.
		/// </summary>
		private void UpdateMonitorLutInUI( string oldNameInUI,string newNameInData )
		{
			for( int i= 0;i < m_MonitorLutListView.Items.Count; i++ )
			{
				if( String.Compare( m_MonitorLutListView.Items[i].Text, oldNameInUI ) == 0 )
				{
					ListViewItem temp = m_MonitorLutListView.Items[i];
					MonitorLutPropertyDataCollection newMLUT = ( MonitorLutPropertyDataCollection )m_MonitorLutListControl.MonitorLutItem[newNameInData];
					if( String.Compare( temp.SubItems[0].Text, newMLUT.MonitorLutName ) != 0 ) { temp.SubItems[0].Text = newMLUT.MonitorLutName; }
					if( String.Compare( temp.SubItems[1].Text, newMLUT.MainGammaName ) != 0 ) 
					{
						if( String.Compare( "OFF", newMLUT.MainGammaName ) == 0 )
						{
							temp.SubItems[1].Text = "S-Log" ;
						}
						else
						{
							temp.SubItems[1].Text = newMLUT.MainGammaName;
						}
					}
					if( (CDLState)CDLState.INVALID == newMLUT.CDLState ||
						(CDLState)CDLState.OFF == newMLUT.CDLState ||
						(CDLState)CDLState.NONE == newMLUT.CDLState)
					{ 
						if( String.Compare( temp.SubItems[2].Text, "OFF" ) != 0 ) { temp.SubItems[2].Text = "OFF";}
					}
					else if( (CDLState)CDLState.ON == newMLUT.CDLState &&
							 String.Compare( temp.SubItems[2].Text, "ON" ) != 0 )
					{ 
						temp.SubItems[2].Text = "ON";
					}
					if( String.Compare( temp.SubItems[3].Text, newMLUT.DiaplayGammaName ) != 0 ) { temp.SubItems[3].Text = newMLUT.DiaplayGammaName;}
					if( String.Compare( temp.SubItems[4].Text, newMLUT.MonitorLutComment ) != 0 ) { temp.SubItems[4].Text = newMLUT.MonitorLutComment;}
					if( String.Compare( temp.SubItems[5].Text, newMLUT.MonitorLutUpdate ) != 0 ) { temp.SubItems[5].Text = newMLUT.MonitorLutUpdate;}

					UISetItemColor( newMLUT,temp );
					break;
				}
			}
		}
		#endregion

		/// <summary>
		/// The getter returns a clone, so callers cannot change the row itself. The setter stores a
		/// detached clone, whose Index is -1, so PreviewKeyDown ignores arrow keys until a
		/// mouse-down stores a real row again.
		/// </summary>
		public ListViewItem NowDeleteItem
		{
			get
			{
				if( m_selectItem != null )
				{
					return (ListViewItem)m_selectItem.Clone();
				}
				else
				{
					return null;
				}
			}
			set
			{
				if( value != null )
				{
					m_selectItem = (ListViewItem)value.Clone();
				}
				else
				{
					m_selectItem = null;
				}
			}
		}

		public bool FocuseEnteredFlag
		{
			get{ return m_FocuseEnteredFlag; }
			set{ m_FocuseEnteredFlag = value; }
		}

		public Sony.CamEditorX.GUI.GuiLib.CamEditorListView View
		{
			get{ return m_MonitorLutListView; }
		}

		public MonitorLutListControl Control
		{
			get{ return m_MonitorLutListControl; }
		}

		public bool MLUTDeleteFlag
		{
			get{ return m_MLUTDeleteFlag; }
			set{ m_MLUTDeleteFlag = value; }
		}

		/// <summary>
		/// Also called by PreviewKeyDown with a computed position. Negative coordinates are clamped
		/// to zero, so a position above the list still probes its top edge.
		/// </summary>
		private void m_MonitorLutListView_MouseDown( object sender, MouseEventArgs e )
		{
			int x = e.X;
			int y = e.Y;
			if( x < 0 )
			{
				x = 0;
			}
			if( y < 0 )
			{
				y = 0;
			}
			ListViewItem temp = m_MonitorLutListView.GetItemAt( x,y );

			// A hit makes that row current, tells the control about the click and raises the
			// button-state event. A miss keeps the previous current row.
			if( temp != null )
			{
				m_NowListViewItemChange = true;
				m_selectItem = temp;
				m_MonitorLutListControl.Click( m_selectItem.Text );
				if( BtnStateEventHandler != null)
				{
					BtnStateEventHandler();
				}
			}
			else
			{
				m_NowListViewItemChange = false;
			}
		}

		/// <summary>
		/// The getter returns an empty string when no row is current. The setter matches rows by
		/// exact text and leaves the current row unchanged when no row matches.
		/// </summary>
		public string NowMonitorLut
		{
			get 
			{ 
				if( m_selectItem != null && m_selectItem.Text.Length != 0 )
				{
					return m_selectItem.Text;
				}
				else
				{
					return string.Empty;
				}
			}
			set 
			{ 
				ListViewItem selectItem = null;
				for( int i=0; i < m_MonitorLutListView.Items.Count; i++ )
				{
					if( String.Compare( m_MonitorLutListView.Items[i].Text, value ) == 0 )
					{
						selectItem = m_MonitorLutListView.Items[i];
						break;
					}
				}
				if( selectItem != null )
				{
					m_selectItem		 = selectItem;
					m_selectItem.Focused = true;
				}
			}
		}

		/// <summary>
		/// Tracks whether the list holds focus and repaints it whenever focus arrives or leaves.
		/// </summary>
		private void m_MonitorLutListView_Enter( object sender, EventArgs e )
		{
            m_FocuseEnteredFlag = true;
			m_MonitorLutListView.Refresh();
		}

		private void m_MonitorLutListView_Leave(object sender, EventArgs e)
		{		
			m_FocuseEnteredFlag = false;
			m_MonitorLutListView.Refresh();
		}

		private void m_MonitorLutListView_MouseClick( object sender, MouseEventArgs e )
		{
		}


		/// <summary>
		/// Native selection is always cleared, so rows never stay selected; the current row is
		/// shown through focus and colors. Focus moves to the row only when the change came from a
		/// mouse-down hit.
		/// </summary>
		private void m_MonitorLutListView_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e )
		{
			if( e.Item != null )
			{
				if( m_NowListViewItemChange )
				{
					e.Item.Focused = true;
				}
				e.Item.Selected = false;
			}
		}
		
		private void m_NewMLUTMenuItem_Click(object sender, System.EventArgs e)
		{
			NewMLUT();
		}

		/// <summary>
		/// NewFile returns an empty string when nothing was created; only a non-empty result moves
		/// focus to the list, but the button-state event fires in either case.
		/// </summary>
		public void NewMLUT()
		{
			string res = m_MonitorLutListControl.NewFile();
			if( string.Empty != res )
			{
				m_MonitorLutListView.Focus();
			}
			if( BtnStateEventHandler != null)
			{
				BtnStateEventHandler();
			}
            m_KeyDownorUpPress = true;
        }
		
		private void m_RenameMLUTMenuItem_Click(object sender, System.EventArgs e)
		{
			if( m_selectItem != null && m_selectItem.Text != null )
			{
				m_MonitorLutListControl.Rename( m_selectItem.Text );
			}
		}


		/// <summary>
		/// The status is read again before deleting, and deletion is refused with a warning while
		/// the status is VECTORMLUTSUBCDLEDIT. The next entry is worked out first, while the row is
		/// still in the list.
		/// </summary>
		private void m_DeleteMLUTMenuItem_Click(object sender, System.EventArgs e)
		{
			m_MLViewModifyStatus = CfeWrapper.GetMLUTModelDrawZoneStatus_Method( m_Cfe );
			if( (int)MLUTVectorStyle.VECTORMLUTSUBCDLEDIT != (int)m_MLViewModifyStatus )
			{
				if( m_selectItem != null && m_selectItem.Text != null )
				{
					string nextSelectMLUT = CalculateNextSelectMLUT();
					m_MonitorLutListControl.Delete( m_selectItem.Text,nextSelectMLUT );
				}
			}
			else
			{
				Sony.CamEditor.GUI.UIStudio.MessageBox.Show( Service.GetMessageString( "YouCanNotDeleteThisFileTheFileIsBeingEdited" ),
					Service.GetMessageString( "Warning" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// Returns the row after the current one, or the row before it when the current row is
		/// last. For example, in [A,B,C], B gives C and C gives B. A single row, or a current entry
		/// not found in the list, gives an empty string.
		/// </summary>
		public string CalculateNextSelectMLUT()
		{
			string nextSelect = string.Empty;
			if( m_selectItem != null && m_selectItem.Text != null )
			{
				for( int i=0; i < m_MonitorLutListView.Items.Count; i++ )
				{
					if( String.Compare( m_MonitorLutListView.Items[i].Text, m_selectItem.Text ) == 0 )
					{
						if( m_MonitorLutListView.Items.Count - 1 > i )
						{
							nextSelect = m_MonitorLutListView.Items[i+1].Text;
						}
						else if( 1 <= i  )
						{
							nextSelect = m_MonitorLutListView.Items[i-1].Text;
						}
						break;
					}
				}
			}
			return nextSelect;
		}
		
		private void m_ExMLUTMenuItem_Click(object sender, System.EventArgs e)
		{
			if( m_selectItem != null && m_selectItem.Text != null )
			{
				m_MonitorLutListControl.ExportFile(  m_selectItem.Text,ExportFileType.MLut );
			}
		}
		
		private void m_ExCDLMenuItem_Click(object sender, System.EventArgs e)
		{
			if( m_selectItem != null && m_selectItem.Text != null )
			{
				m_MonitorLutListControl.ExportFile(  m_selectItem.Text,ExportFileType.CDL  );
			}
		}
		
		/// <summary>
		/// Activates the parent form after the comment edit returns.
		/// </summary>
		private void m_CommentEditMenuItem_Click(object sender, System.EventArgs e)
		{
			if( m_selectItem != null && m_selectItem.Text != null )
			{
				m_MonitorLutListControl.CommentEdit(  m_selectItem.Text  );				
			}
			this.ParentForm.Activate();
		}

		/// <summary>
		/// With a current row, every operation is enabled, and CDL export then follows the
		/// wrapper's data for that name: ON enables it, INVALID, OFF and NONE disable it, and any
		/// other state leaves it enabled. Without a current row, only New and Import stay enabled.
		/// </summary>
		private void m_MonitorLutListMenu_Popup( object sender, EventArgs e )
		{
			if( m_selectItem != null && m_selectItem.Text != null )
			{
				m_NewMLUTMenuItem.Enabled		= true;
				m_ImportFilesMenuItem.Enabled	= true;
				m_ExportFileMenuItem.Enabled	= true;
				m_ExportASCCDLMenuItem.Enabled	= true;
				m_DeleteMLUTMenuItem.Enabled	= true;
				m_RenameMLUTMenuItem.Enabled	= true;

				MonitorLutPropertyDataCollection MLUTPropertyData = CfeWrapper.GetMLUTPropertyDataByName_Method( m_Cfe,m_selectItem.Text );
				if( (int)CDLState.INVALID == (int)MLUTPropertyData.CDLState ||
					(int)CDLState.OFF == (int)MLUTPropertyData.CDLState ||
					MLUTPropertyData.CDLState == CDLState.NONE )
				{
					m_ExportASCCDLMenuItem.Enabled = false;
				}
				else if( (int)CDLState.ON == (int)MLUTPropertyData.CDLState )
				{
					m_ExportASCCDLMenuItem.Enabled = true;
				}
			}
			else
			{
				m_NewMLUTMenuItem.Enabled		= true;
				m_ImportFilesMenuItem.Enabled	= true;
				m_ExportFileMenuItem.Enabled	= false;
				m_ExportASCCDLMenuItem.Enabled	= false;
				m_DeleteMLUTMenuItem.Enabled	= false;
				m_RenameMLUTMenuItem.Enabled	= false;
			}

			if( m_selectItem != null && m_selectItem.Text != null )
			{
				m_CommentEditMenuItem.Enabled = true;
			}
			else
			{
				m_CommentEditMenuItem.Enabled = false;
			}
		}

		private void m_ImportFilesMenuItem_Click( object sender, EventArgs e )
		{
			if( m_MonitorLutListControl != null )
			{
				m_MonitorLutListControl.ImportFile();
			}
		}

		/// <summary>
		/// Delete reuses the menu handler, so it is subject to the same status check. Every key is
		/// marked handled, which skips the list's own key handling; arrow movement comes from
		/// PreviewKeyDown instead.
		/// </summary>
		private void m_MonitorLutListView_KeyDown( object sender, KeyEventArgs e )
		{
			if( Keys.Delete == e.KeyData )
			{
				m_DeleteMLUTMenuItem_Click( null,null );
			}
			e.Handled = true;
		}

		/// <summary>
		/// Gives focus back to the current row after each key release.
		/// </summary>
		private void m_MonitorLutListView_KeyUp( object sender, KeyEventArgs e )
		{
			if( m_selectItem != null )
			{
				m_selectItem.Focused = true;
			}
		}

		/// <summary>
		/// Only runs for user-driven width changes. Each column is first raised to at least two
		/// units. The widths are then stored as rounded unit counts, for example 63 / 10.5 = 6.0,
		/// stored as 6. A column narrowed to 15 with a 10.5 unit is raised to 21 and stored as 2.
		/// Assigning widths here raises this event again, but then no column is below the minimum,
		/// so the same values are stored.
		/// </summary>
		private void m_MonitorLutListView_ColumnWidthChanged( object sender, ColumnWidthChangedEventArgs e )
		{
			if( m_ChangeWidthAccess )
			{
				string measureString = CfeWrapper.MEASURESTRING;
				Graphics gra = m_MonitorLutListView.CreateGraphics();
				SizeF stringSize = new SizeF();
				stringSize = gra.MeasureString( measureString,m_EditFont );
				
				if( (int)(stringSize.Width* 2) > m_MonitorLutListView.Columns[0].Width )
				{
					m_MonitorLutListView.Columns[0].Width = (int)( stringSize.Width* 2 );
				}
				if( (int)(stringSize.Width* 2) > m_MonitorLutListView.Columns[1].Width )
				{
					m_MonitorLutListView.Columns[1].Width = (int)( stringSize.Width* 2 );
				}
				if( (int)(stringSize.Width* 2) > m_MonitorLutListView.Columns[2].Width )
				{
					m_MonitorLutListView.Columns[2].Width = (int)( stringSize.Width* 2 );
				}
				if( (int)(stringSize.Width* 2) > m_MonitorLutListView.Columns[3].Width )
				{
					m_MonitorLutListView.Columns[3].Width = (int)( stringSize.Width* 2 );
				}
				if( (int)(stringSize.Width* 2) > m_MonitorLutListView.Columns[4].Width )
				{
					m_MonitorLutListView.Columns[4].Width = (int)( stringSize.Width* 2 );
				}
				if( (int)(stringSize.Width* 2) > m_MonitorLutListView.Columns[5].Width )
				{
					m_MonitorLutListView.Columns[5].Width = (int)( stringSize.Width* 2 );
				}

				MLUTListViewColumnWidthTransfer columnWidth = new MLUTListViewColumnWidthTransfer();
				columnWidth.nameWidth = (int)System.Math.Round( (double)(m_MonitorLutListView.Columns[0].Width /stringSize.Width) );
				columnWidth.mainGammaWidth = (int)System.Math.Round( (double)(m_MonitorLutListView.Columns[1].Width /stringSize.Width) );
				columnWidth.CDLWidth = (int)System.Math.Round( (double)(m_MonitorLutListView.Columns[2].Width /stringSize.Width) );
				columnWidth.displayGammaWidth = (int)System.Math.Round( (double)(m_MonitorLutListView.Columns[3].Width /stringSize.Width) );
				columnWidth.commentWidth = (int)System.Math.Round( (double)(m_MonitorLutListView.Columns[4].Width /stringSize.Width) );
				columnWidth.updateWidth = (int)System.Math.Round( (double)(m_MonitorLutListView.Columns[5].Width /stringSize.Width) );
				columnWidth.typeWidth = 0;

				CfeWrapper.SetMLUTListColumnWidth_Method( m_Cfe,columnWidth );
			}
		}

		
		/// <summary>
		/// m_ColumnSort is created in InitialMonitorLutListView, so this handler relies on the list
		/// having been loaded. Column 5, the update column, is compared as date-time and all other
		/// columns as strings. The sorter is removed afterwards so rows added later are appended at
		/// the end.
		/// </summary>
		private void m_MonitorLutListView_ColumnClick( object sender, ColumnClickEventArgs e )
		{
			bool ascending = (bool)m_ColumnSort[e.Column];
			ascending = !ascending;
			if( e.Column != 5 )
			{
				m_MonitorLutListView.ListViewItemSorter = new ListViewStringItemComparer( e.Column,ascending );
			}
			else
			{
				m_MonitorLutListView.ListViewItemSorter = new ListViewDateTimeItemComparer( e.Column,ascending );
			}
			m_MonitorLutListView.Sort();
			m_ColumnSort[e.Column] = ascending;
			m_MonitorLutListView.ListViewItemSorter = null;
		}

		private void m_MonitorLutListView_MouseUp( object sender, MouseEventArgs e )
		{
		}

		/// <summary>
		/// Moves the current row with Up and Down by probing one row height above or below it. When
		/// the target position falls past the bottom, or one row height inside it, the list scrolls
		/// by one row.
		/// </summary>
		private void m_MonitorLutListView_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			try
			{			
				if( Keys.Down == e.KeyData || Keys.Up == e.KeyData ) 
				{
					ListViewItem item = null;
					if( m_selectItem != null && -1 != m_selectItem.Index )
					{
						int x = -1;
						int y = -1;
						// For example, with a row height of 17, a client bottom of 170 and the
						// current row's top at 153, Down gives y = 170; 170 + 17 exceeds 170, so
						// TopItem moves one row down.
						Rectangle itemRect = m_selectItem.GetBounds( ItemBoundsPortion.Entire );
						x = itemRect.Left;
						y = itemRect.Top;
						switch( e.KeyData )
						{
							case Keys.Up   : y -= itemRect.Height; break;
							case Keys.Down : y += itemRect.Height; break;
						}
				
						if( y + itemRect.Height > m_MonitorLutListView.ClientRectangle.Bottom )//向下走界面跟随
						{
							if( m_MonitorLutListView.TopItem.Index + 1 <= m_MonitorLutListView.Items.Count - 1 )
							{		
								item = m_MonitorLutListView.Items[m_MonitorLutListView.TopItem.Index + 1];//如果是,先移动滚动条到最上面一个Item,
								if( item != null )
								{
									m_MonitorLutListView.TopItem = item;
								}
							}
						}
						else  if( y - itemRect.Height < m_MonitorLutListView.ClientRectangle.Top )//向上走界面跟随
						{
							if( m_MonitorLutListView.TopItem.Index - 1 >= 0 )
							{
								item = m_MonitorLutListView.Items[m_MonitorLutListView.TopItem.Index - 1];//如果是,先移动滚动条到最上面一个Item,
								if( item != null )
								{
									m_MonitorLutListView.TopItem = item;
									m_MonitorLutListView.Refresh();
								}
							}
						}

						// Recalculate the target position of the selected item.
						itemRect = m_selectItem.GetBounds( ItemBoundsPortion.Entire );
						x = itemRect.Left;
						y = itemRect.Top;
						switch( e.KeyData )
						{
							case Keys.Up   : y -= itemRect.Height; break;
							case Keys.Down : y += itemRect.Height; break;
						}

						// Simulate MouseDown
						MouseEventArgs mea = new MouseEventArgs( MouseButtons.Left,1,x,y,0);
						// Going through MouseDown runs the same path as a click: the current row
						// is set, the control is told and the button-state event fires. Beyond the
						// first or last row, nothing is hit and the current row stays.
						m_MonitorLutListView_MouseDown( this,mea );
						m_MonitorLutListView_MouseUp( null,null );
						m_KeyDownorUpPress = true;
                    }
				}
			}
			catch( Exception ex )
			{
				// Any exception from the steps above is caught and ignored here.
				ex.ToString();
			}
		}
	}
}
