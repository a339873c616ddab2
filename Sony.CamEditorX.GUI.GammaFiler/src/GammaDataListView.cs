/*
 * Shows gamma data entries in a six-column details list (name, version text, two comments, base,
 * update) and passes context-menu, key and click actions to a GammaDataListControl. Setting Cfe
 * hands the handle to that control and reloads: the control's GammaDataItem table, keyed by curve
 * name, becomes the local snapshot m_GammaDataItems, and one row is built per entry and colored
 * from the draw-zone status or the curve color. Later change notifications arrive through
 * GammaDataListUIControlCenter, which picks curve IDs, asks the control to refresh them, then
 * patches, adds or removes rows by comparing the old snapshot with the control's current table. A
 * press on a row starts a one-shot timer one double-click interval long, and when it fires on the
 * UI thread the held row's name goes to the control's Click or DoubleClick. Column widths are
 * stored through CfeWrapper as multiples of a measured string width.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// User control wrapping a CamEditorListView. The row the menu and click actions work on is
    /// kept in m_selectItem, not in the list's own selection, which is cleared as soon as it is
    /// set.
    /// </summary>
    public class GammaDataListView : UserControl
    {
        #region Private Member

        /// <summary>
        /// Snapshot of the control's table, curve name to CurvePropertyDataCollection, as the list
        /// last showed it. It is retaken on load and at the end of each notification pass, so
        /// UpdateGammaDataListViewItem can compare what the rows show with what the control now
        /// holds.
        /// </summary>
        private Hashtable m_GammaDataItems = new Hashtable();
        /// <summary>
        /// Curve ID to name table read from GetCurveNameOnGraph_Method at the end of the previous
        /// notification pass; it is merged with the current one so curves that have just left the
        /// graph are refreshed as well.
        /// </summary>
        private Hashtable m_CurvesOnDrawZone = new Hashtable();
        /// <summary>
        /// Handle passed to every CfeWrapper call; it stays zero until the Cfe setter receives a
        /// nonzero value.
        /// </summary>
        private IntPtr m_Cfe = IntPtr.Zero;
        /// <summary>
        /// Cleared while SetColumnWidth assigns widths, so the ColumnWidthChanged handler those
        /// assignments raise does not clamp and save back a half-applied set of widths.
        /// </summary>
        private bool m_ChangeWidthAccess = true;
        /// <summary>
        /// True when no click is waiting for the timer. MouseDown clears it; OnTimedEvent and the
        /// Edit menu set it back, so a timer that fires with nothing new pressed does nothing.
        /// </summary>
        private bool m_InitStatus = true;
        /// <summary>
        /// Index of the header last clicked for sorting; -1 until any header is clicked.
        /// </summary>
        private int m_CurrentColumn = -1;
        /// <summary>
        /// Flipped on every header click before sorting, whatever the column, so the first click
        /// passes false to the comparer and later clicks alternate.
        /// </summary>
        private bool m_ColumnSort = true;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised after the New menu item has tried to create a gamma data entry, whether or not a
        /// name came back.
        /// </summary>
        public event UpdateBtnStateEventHandler UpdateBtnStateEvent;
        /// <summary>
        /// A public delegate field rather than an event, so outside code can assign or call it
        /// directly; DeleteNowSelectItem invokes it when set.
        /// </summary>
        public RefreshBtnInGDList RefreshBtnInGDListEvent;

        /// <summary>
        /// Carries no arguments; handlers must read whatever state they need from this view or its
        /// control.
        /// </summary>
        public delegate void UpdateBtnStateEventHandler();

        #endregion

        #region Internal Member

        /// <summary>
        /// Whether the last MouseDown hit a row; MouseUp starts the click timer only when it is
        /// true.
        /// </summary>
        private bool m_NowListViewItemChange = false;
        private GammaDataListControl m_GammaDataListControl = null;
        /// <summary>
        /// Set when a second press arrives while the timer is still running; OnTimedEvent uses it
        /// to choose DoubleClick over Click and then clears it.
        /// </summary>
        private bool m_DoubleClick = false;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, which is why OnTimedEvent
        /// marshals back onto the UI thread.
        /// </summary>
        private System.Timers.Timer m_Timer;
        /// <summary>
        /// Set by MouseDown, the NowGammaData and NowDeleteItem setters and the New menu item;
        /// SetNowItem clears it once its text no longer names any row.
        /// </summary>
        private ListViewItem m_selectItem;
        /// <summary>
        /// Bold variant of the list font's size, used for the edited or focused curve and also as
        /// the font that column widths are measured in.
        /// </summary>
        private Font m_EditFont;
        private Font m_NormalFont;
        private bool m_FocuseEnteredFlag = false;

        #endregion

        #region Universal Property

        /// <summary>
        /// A zero assignment is ignored, so the handle can never be cleared through this setter;
        /// every nonzero assignment, even the same value again, reloads the whole list.
        /// </summary>
        public IntPtr Cfe
        {
            get { return m_Cfe; }
            set
            {
                if (IntPtr.Zero != value)
                {
                    m_Cfe = value;
                    m_GammaDataListControl.Cfe = value;
                    LoadGammaDataList();
                }
            }
        }

        #endregion

        #region Initial Control
        /// <summary>
        /// Order matters: the control loads its data first, the snapshot is taken from it, and only
        /// then are rows built from the snapshot.
        /// </summary>
        public void LoadGammaDataList()
        {
            m_GammaDataListControl.InitialGammaData();

            m_GammaDataItems = m_GammaDataListControl.GammaDataItem;

            InitialGammaDataListView();

            // Sorts once by column 0; removing the sorter afterwards makes the ordering a one-time
            // step, so rows added later are appended where Items.Add puts them.
            this.m_GammaDataListView.ListViewItemSorter = new ListViewStringItemComparer(0, true);
            this.m_GammaDataListView.Sort();

            this.m_GammaDataListView.ListViewItemSorter = null;
        }

        /// <summary>
        /// Rebuilds rows only when the snapshot has entries; with a null or empty table the
        /// existing rows stay as they are. Hashtable enumeration order is unspecified, which is why
        /// LoadGammaDataList sorts afterwards.
        /// </summary>
        public void InitialGammaDataListView()
        {
            Hashtable table = m_GammaDataItems;
            if (null != table && 0 < table.Count)
            {
                m_GammaDataListView.Items.Clear();
                foreach (string key in table.Keys)
                {
                    CurvePropertyDataCollection gammaData = (CurvePropertyDataCollection)table[key];
                    ListViewItem gammaDataItem = CreateGammaDataItem(gammaData);
                    m_GammaDataListView.Items.Add(gammaDataItem);
                }

            }

            // Widths are reapplied even when no rows were rebuilt.
            SetColumnWidth();
        }

        /// <summary>
        /// Sub-items are added in column order, so indexes 1 to 5 here match the SubItems indexes
        /// UpdateGammaDataInUI rewrites. The starting image index is replaced by
        /// SetGammaDataListItemIcon for the three known versions; an unknown version keeps it.
        /// </summary>
        private ListViewItem CreateGammaDataItem(CurvePropertyDataCollection gammaData)
        {
            ListViewItem temp = new ListViewItem(gammaData.CurveName, (int)CAM_CURVE_GAMMA_MARK_TYPE.THREE);
            GammaFileVersion versionEnm = (GammaFileVersion)gammaData.CurveVersion;
            string version = Utility.ConvertFileVersionToString(versionEnm);
            temp.SubItems.Add(version);
            temp.SubItems.Add(gammaData.CurveComment1);
            temp.SubItems.Add(gammaData.CurveComment2);
            // When the base is the literal "Library", the base column shows the library base name
            // instead; == on two strings compares their text.
            if ("Library" == gammaData.CurveBase)
            {
                temp.SubItems.Add(gammaData.CurveLibraryBase);
            }
            else
            {
                temp.SubItems.Add(gammaData.CurveBase);
            }
            temp.SubItems.Add(gammaData.CurveUpdate);

            SetGammaDataListItemIcon(versionEnm, temp);

            UISetItemColor(gammaData, temp);

            return temp;
        }
        #endregion

        #region Update UI InFo

        /// <summary>
        /// Finds the first row whose text equals oldNameInUI and rewrites it from the control's
        /// entry stored under newNameInData, assigning only texts that differ. If no row matches,
        /// nothing changes. newNameInData has to be a key of the control's table, otherwise
        /// propertyCol is null and the first property read throws.
        /// </summary>
        private void UpdateGammaDataInUI(string oldNameInUI, string newNameInData)
        {
            for (int i = 0; i < this.m_GammaDataListView.Items.Count; ++i)
            {
                if (0 == string.Compare(this.m_GammaDataListView.Items[i].Text, oldNameInUI))
                {
                    ListViewItem temp = this.m_GammaDataListView.Items[i];

                    CurvePropertyDataCollection propertyCol = (CurvePropertyDataCollection)this.m_GammaDataListControl.GammaDataItem[newNameInData];
                    // SubItems[0] is the row's own Text, so a rename changes the text that later
                    // lookups by name match against.
                    if (0 != string.Compare(temp.SubItems[0].Text, propertyCol.CurveName))
                    {
                        temp.SubItems[0].Text = propertyCol.CurveName;
                    }
                    GammaFileVersion versionEnm = (GammaFileVersion)propertyCol.CurveVersion;
                    string version = Utility.ConvertFileVersionToString(versionEnm);

                    if (0 != string.Compare(temp.SubItems[1].Text, version))
                    {
                        temp.SubItems[1].Text = version;
                    }
                    if (0 != string.Compare(temp.SubItems[2].Text, propertyCol.CurveComment1))
                    {
                        temp.SubItems[2].Text = propertyCol.CurveComment1;
                    }
                    if (0 != string.Compare(temp.SubItems[3].Text, propertyCol.CurveComment2))
                    {
                        temp.SubItems[3].Text = propertyCol.CurveComment2;
                    }
                    if ("Library" == propertyCol.CurveBase)
                    {
                        if (0 != string.Compare(temp.SubItems[4].Text, propertyCol.CurveLibraryBase))
                        {
                            temp.SubItems[4].Text = propertyCol.CurveLibraryBase;
                        }
                    }
                    else
                    {
                        if (0 != string.Compare(temp.SubItems[4].Text, propertyCol.CurveBase))
                        {
                            temp.SubItems[4].Text = propertyCol.CurveBase;
                        }
                        
                    }
                    if (0 != string.Compare(temp.SubItems[5].Text, propertyCol.CurveUpdate))
                    {
                        temp.SubItems[5].Text = propertyCol.CurveUpdate;
                    }

                    SetGammaDataListItemIcon(versionEnm, temp);

                    UISetItemColor(propertyCol, temp);

                    break;
                }
            }

        }

        /// <summary>
        /// Maps GammaFileV2 to THREE, GammaFileV3 to ALFA and PLANE to POSTPLANE as indexes into
        /// m_ImageList; UnkownGammaFileVersion and any other value leave the current index.
        /// </summary>
        private static void SetGammaDataListItemIcon(GammaFileVersion versionEnm, ListViewItem temp)
        {
            switch (versionEnm)
            {
                case GammaFileVersion.UnkownGammaFileVersion:
                    break;
                case GammaFileVersion.GammaFileV2:
                    if (temp.ImageIndex != (int)CAM_CURVE_GAMMA_MARK_TYPE.THREE)
                    {
                        temp.ImageIndex = (int)CAM_CURVE_GAMMA_MARK_TYPE.THREE;
                    }
                    break;
                case GammaFileVersion.GammaFileV3:
                    if (temp.ImageIndex != (int)CAM_CURVE_GAMMA_MARK_TYPE.ALFA)
                    {
                        temp.ImageIndex = (int)CAM_CURVE_GAMMA_MARK_TYPE.ALFA;
                    }
                    break;
                case GammaFileVersion.PLANE:
                    if (temp.ImageIndex != (int)CAM_CURVE_GAMMA_MARK_TYPE.POSTPLANE)
                    {
                        temp.ImageIndex = (int)CAM_CURVE_GAMMA_MARK_TYPE.POSTPLANE;
                    }
                    break;
            }
        }

        /// <summary>
        /// Two modes. With the draw zone in CVSMULTICUREVE status only the row named by the first
        /// value of the graph's name table gets the edit colors and bold font, and every other row
        /// gets the normal look. Otherwise item.CurveColor decides: EditedBlack gives the edit
        /// look, ColorNone the normal look, and any other value goes through ConvertBackColor and
        /// ConvertForeColor, which return Color.Empty for colors they do not map.
        /// </summary>
        private void UISetItemColor(CurvePropertyDataCollection item, ListViewItem temp)
        {
            CurvesVectorStyle vectorStyle = CfeWrapper.GetDrawZoneStatus_Method(m_Cfe);
            if (CurvesVectorStyle.CVSMULTICUREVE == vectorStyle)
            {
                Hashtable nameTable = CfeWrapper.GetCurveNameOnGraph_Method(m_Cfe);
                // Takes the first value in Hashtable enumeration order, which does not follow key
                // order; an empty name table leaves nothing at index 0 and the indexer throws.
                ArrayList nameCol = new ArrayList(nameTable.Values);
                if (0 == string.Compare(temp.Text, (string)nameCol[0]))
                {
                    temp.BackColor = Utility.EDIT_BACKCOLOR;
                    temp.ForeColor = Utility.EDIT_FORECOLOR;
                    if (null != m_EditFont)
                    {
                        temp.Font = m_EditFont;
                    }
                    return;
                }
                else
                {
                    if (temp.BackColor != Utility.NORMAL_BACKCOLOR)
                    {
                        temp.BackColor = Utility.NORMAL_BACKCOLOR;
                    }
                    if (temp.ForeColor != Utility.NORMAL_FORECOLOR)
                    {
                        temp.ForeColor = Utility.NORMAL_FORECOLOR;
                    }
                    if ((null != m_NormalFont) && (temp.Font != m_NormalFont))
                    {
                        temp.Font = m_NormalFont;
                    }
                    return;
                }
            }
            else
            {
                CurrentCurveStyleColor color = (CurrentCurveStyleColor)item.CurveColor;
                switch (color)
                {
                    case CurrentCurveStyleColor.EditedBlack:
                        if (temp.BackColor != Utility.EDIT_BACKCOLOR)
                        {
                            temp.BackColor = Utility.EDIT_BACKCOLOR;
                        }

                        if (temp.ForeColor != Utility.EDIT_FORECOLOR)
                        {
                            temp.ForeColor = Utility.EDIT_FORECOLOR;
                        }
                        if ((null != m_EditFont) && (temp.Font != m_EditFont))
                        {
                            temp.Font = m_EditFont;
                        }
                        return;
                    case CurrentCurveStyleColor.ColorNone:
                        if (temp.BackColor != Utility.NORMAL_BACKCOLOR)
                        {
                            temp.BackColor = Utility.NORMAL_BACKCOLOR;
                        }

                        if (temp.ForeColor != Utility.NORMAL_FORECOLOR)
                        {
                            temp.ForeColor = Utility.NORMAL_FORECOLOR;
                        }
                        if ((null != m_NormalFont) && (temp.Font != m_NormalFont))
                        {
                            temp.Font = m_NormalFont;
                        }
                        return;
                }

                // Reached only for colors other than EditedBlack and ColorNone, which both return
                // above.
                temp.BackColor = ConvertBackColor(color);
                temp.ForeColor = ConvertForeColor(color);
                if (null != m_NormalFont)
                {
                    temp.Font = m_NormalFont;
                }
            }
        }

        /// <summary>
        /// Stored widths are in units of the measured width of MEASURESTRING drawn in the edit
        /// font, so pixels = units × that width. Example: a stored nameWidth of 10 with a measured
        /// width of 7.5 px gives a 75 px name column.
        /// </summary>
        public void SetColumnWidth()
        {
            // Each Width assignment below raises ColumnWidthChanged; with the flag cleared that
            // handler neither clamps nor saves.
            this.m_ChangeWidthAccess = false;

            string measureWord = CfeWrapper.MEASURESTRING;

            Graphics graphics = this.m_GammaDataListView.CreateGraphics();
            SizeF measureLength = new SizeF();

            measureLength = graphics.MeasureString(measureWord, m_EditFont);
            ListViewColumnWidthTransfer columnWidth = CfeWrapper.GetGammaDataListColumnWidth_Method(m_Cfe);

            this.m_GammaDataListView.Columns[0].Width = (int)(columnWidth.nameWidth * measureLength.Width);
            this.m_GammaDataListView.Columns[1].Width = (int)(columnWidth.typeWidth * measureLength.Width);
            this.m_GammaDataListView.Columns[2].Width = (int)(columnWidth.comment1Width * measureLength.Width);
            this.m_GammaDataListView.Columns[3].Width = (int)(columnWidth.comment2Width * measureLength.Width);
            this.m_GammaDataListView.Columns[4].Width = (int)(columnWidth.baseWidth * measureLength.Width);
            this.m_GammaDataListView.Columns[5].Width = (int)(columnWidth.updateWidth * measureLength.Width);

            m_ChangeWidthAccess = true;
        }

        /// <summary>
        /// Runs on width changes not made by SetColumnWidth. Every column is first raised to at
        /// least twice the measured width, then all six widths are turned back into units by
        /// rounding and saved. Example: with a 7.5 px measure the minimum is 15 px, and a column
        /// dragged to 100 px is stored as round(13.33) = 13, which reloads as 97 px.
        /// </summary>
        private void m_GammaDataListView_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
        {
            if (this.m_ChangeWidthAccess)
            {
                string measureWord = CfeWrapper.MEASURESTRING;

                Graphics graphics = this.m_GammaDataListView.CreateGraphics();
                SizeF measureLength = new SizeF();

                measureLength = graphics.MeasureString(measureWord, m_EditFont);

                if ((int)(measureLength.Width * 2) > this.m_GammaDataListView.Columns[0].Width)
                {
                    this.m_GammaDataListView.Columns[0].Width = (int)(measureLength.Width * 2);
                }
                if ((int)(measureLength.Width * 2) > this.m_GammaDataListView.Columns[1].Width)
                {
                    this.m_GammaDataListView.Columns[1].Width = (int)(measureLength.Width * 2);
                }
                if ((int)(measureLength.Width * 2) > this.m_GammaDataListView.Columns[2].Width)
                {
                    this.m_GammaDataListView.Columns[2].Width = (int)(measureLength.Width * 2);
                }
                if ((int)(measureLength.Width * 2) > this.m_GammaDataListView.Columns[3].Width)
                {
                    this.m_GammaDataListView.Columns[3].Width = (int)(measureLength.Width * 2);
                }
                if ((int)(measureLength.Width * 2) > this.m_GammaDataListView.Columns[4].Width)
                {
                    this.m_GammaDataListView.Columns[4].Width = (int)(measureLength.Width * 2);
                }
                if ((int)(measureLength.Width * 2) > this.m_GammaDataListView.Columns[5].Width)
                {
                    this.m_GammaDataListView.Columns[5].Width = (int)(measureLength.Width * 2);
                }
                
                // All six widths are saved together, not only the column that changed, so the
                // stored set always matches the list.
                ListViewColumnWidthTransfer columnInfor = new ListViewColumnWidthTransfer();
                columnInfor.baseWidth = (int)Math.Round(this.m_GammaDataListView.Columns[4].Width / measureLength.Width);
                columnInfor.comment1Width = (int)Math.Round(this.m_GammaDataListView.Columns[2].Width / measureLength.Width);
                columnInfor.comment2Width = (int)Math.Round(this.m_GammaDataListView.Columns[3].Width / measureLength.Width);
                columnInfor.nameWidth = (int)Math.Round(this.m_GammaDataListView.Columns[0].Width / measureLength.Width);
                columnInfor.typeWidth = (int)Math.Round(this.m_GammaDataListView.Columns[1].Width / measureLength.Width);
                columnInfor.updateWidth = (int)Math.Round(this.m_GammaDataListView.Columns[5].Width / measureLength.Width);

                CfeWrapper.SetGammaDataListColumnWidth_Method(m_Cfe, columnInfor);
            }

        }

        /// <summary>
        /// A null table does nothing. Key checks run in order and later hits overwrite curveID: the
        /// three graph-panel keys supply a curve ID from their value, while focus-changed and
        /// list-count-changed force 0. Multi-curve status with more than one merged curve also
        /// forces 0. A positive ID refreshes that one curve, 0 refreshes every curve in the merged
        /// table, and -1 (no key matched) refreshes none, though the snapshot and selection are
        /// still updated.
        /// </summary>
        public void GammaDataListUIControlCenter(Hashtable changedItemsTable)
        {
            if (null != changedItemsTable)
            {
                int curveID = -1;
                 //初始化
                if (changedItemsTable.Contains(CfeCommandNotification.GRAPHPANELTRUESIZECURVEADDED))
                {
                    // The value stored under each of these keys must be a boxed int, or the cast
                    // throws.
                    curveID = (int)changedItemsTable[CfeCommandNotification.GRAPHPANELTRUESIZECURVEADDED];
                }

                //初始化或者载入Gamma数据
                if (changedItemsTable.Contains(CfeCommandNotification.GRAPHPANELUPDATEGAMMADATA))
                {
                    curveID = (int)changedItemsTable[CfeCommandNotification.GRAPHPANELUPDATEGAMMADATA];
                }

                //初始化或者载入Gamma数据
                if (changedItemsTable.Contains(CfeCommandNotification.GRAPHPANELUPDATEGAMMADATAPARA))
                {
                    curveID = (int)changedItemsTable[CfeCommandNotification.GRAPHPANELUPDATEGAMMADATAPARA];
                }

                //设置当前操作曲线
                if (changedItemsTable.Contains(CfeCommandNotification.GAMMAUIPANELFOCUSCURVECHANGED))
                {
                    curveID = 0;
                }

                //Gamma数据链表改变
                if (changedItemsTable.Contains(CfeCommandNotification.GAMMADATALISTNUMCHANGED))
                {
                    curveID = 0;
                }

                Hashtable curvesOnDrawZone = CfeWrapper.GetCurveNameOnGraph_Method(m_Cfe);
                // Cloned so the merge leaves the previous table untouched. Example: previous {1:A,
                // 2:B} and current {2:B, 3:C} give {1, 2, 3}, so curve 1, which left the graph, is
                // refreshed too.
                Hashtable calculatingTable = (Hashtable)m_CurvesOnDrawZone.Clone();
                foreach (int key in curvesOnDrawZone.Keys)
                {
                    if (!calculatingTable.ContainsKey(key))
                    {
                        calculatingTable.Add(key, curvesOnDrawZone[key]);
                    }
                }

                CurvesVectorStyle curStatusEnm = CfeWrapper.GetDrawZoneStatus_Method(m_Cfe);
                
                if ((CurvesVectorStyle.CVSMULTICUREVE == curStatusEnm) && (1 < calculatingTable.Count))
                {
                    curveID = 0;
                }

                // 重新装载UIStudio内的数据
                if (0 < curveID)
                {
                    m_GammaDataListControl.UpdateGammaData(curveID);
                    UpdateGammaDataListViewItem(curveID);
                }
                else if (0 == curveID)
                {
                    foreach (int key in calculatingTable.Keys)
                    {
                        m_GammaDataListControl.UpdateGammaData(key);
                        UpdateGammaDataListViewItem(key);
                    }
                }

                // Stores the raw current table, not the merged one, so a curve that left the graph
                // is refreshed only on the next pass.
                m_CurvesOnDrawZone = curvesOnDrawZone;

                // Retaken only after every row update, because UpdateGammaDataListViewItem finds
                // renames and removals by comparing the old snapshot with the control's table;
                // taking it earlier would make the two agree and hide those changes.
                m_GammaDataItems = m_GammaDataListControl.GammaDataItem;
                SetNowItem();
            }
        }

        /// <summary>
        /// Looks up curveID both in the snapshot (the name the row shows) and in the control's
        /// current table (the name it has now). Present in both: the row is rewritten from the old
        /// name to the new one. Only in the control: a row is appended and scrolled into view.
        /// Absent from the control: the row bearing the old name is removed. Absent from both:
        /// nothing happens.
        /// </summary>
        private void UpdateGammaDataListViewItem(int curveID)
        {
            bool listViewHasItem = false;
            bool gammaDataListHasItem = false;
            string uiName = string.Empty;
            string dataName = string.Empty;

            foreach (CurvePropertyDataCollection cpdc in m_GammaDataItems.Values)
            {
                if (cpdc.CurveID == curveID)
                {
                    listViewHasItem = true;
                    uiName = cpdc.CurveName;
                    break;
                }
            }

            foreach (CurvePropertyDataCollection cpdc in this.m_GammaDataListControl.GammaDataItem.Values)
            {
                if (cpdc.CurveID == curveID)
                {
                    gammaDataListHasItem = true;
                    dataName = cpdc.CurveName;
                    break;
                }
            }

            // curveName Need Change
            if (gammaDataListHasItem && !(listViewHasItem == false))
            {
                if (string.Empty != uiName && string.Empty != dataName)
                {
                    UpdateGammaDataInUI(uiName, dataName);
                }
            }
            else if (gammaDataListHasItem && !listViewHasItem)
            {
                // dataName holds the curve's current name, which is its key in the control's
                // table.
                CurvePropertyDataCollection gammaData = (CurvePropertyDataCollection)this.m_GammaDataListControl.GammaDataItem[dataName];
                ListViewItem temp = CreateGammaDataItem(gammaData);
                this.m_GammaDataListView.Items.Add(temp);
                temp.EnsureVisible();
            }
            else if (!gammaDataListHasItem)
            {
                if (listViewHasItem && string.Empty != uiName)
                {
                    for (int i = 0; i < this.m_GammaDataListView.Items.Count; ++i)
                    {
                        if (0 == string.Compare(this.m_GammaDataListView.Items[i].Text, uiName))
                        {
                            this.m_GammaDataListView.Items.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Full resync by curve ID: resets every row to the normal look, rewrites rows whose ID
        /// still exists and re-keys the snapshot under the new name, removes rows whose ID is gone,
        /// appends rows for IDs the snapshot lacks, and in multi-curve status highlights the row
        /// named first on the graph.
        /// </summary>
        private void UpdateAllGammaDataListViewItem()
        {
            foreach (ListViewItem temp in this.m_GammaDataListView.Items)
            {
                temp.BackColor = Utility.NORMAL_BACKCOLOR;
                temp.ForeColor = Utility.NORMAL_FORECOLOR;
                temp.Font = m_NormalFont;
            }

            ArrayList removeNameColl = new ArrayList();

            //删除已有GammaData列表
            for (int i = 0; i < this.m_GammaDataListView.Items.Count; ++i)
            {
                bool curveIDEquel = false;

                CurvePropertyDataCollection regionalCPDC = default(CurvePropertyDataCollection);
                // Each row's text is expected to be a snapshot key; a missing key yields null
                // here.
                CurvePropertyDataCollection curvePDC = (CurvePropertyDataCollection)this.m_GammaDataItems[this.m_GammaDataListView.Items[i].Text];
                foreach (CurvePropertyDataCollection cpdc in this.m_GammaDataListControl.GammaDataItem.Values)
                {
                    if (cpdc.CurveID == curvePDC.CurveID)
                    {
                        curveIDEquel = true;
                        regionalCPDC = cpdc;
                        break;
                    }
                }

                if (curveIDEquel)
                {
                    UpdateGammaDataInUI(curvePDC.CurveName, regionalCPDC.CurveName);

                    this.m_GammaDataItems.Remove(curvePDC.CurveName);
                    // Hashtable.Add throws ArgumentException if the new name is already a key of
                    // another entry.
                    this.m_GammaDataItems.Add(regionalCPDC.CurveName, regionalCPDC);
                }
                else
                {
                    removeNameColl.Add(curvePDC.CurveName);
                }
            }

            // Removals happen after the scan so the row indexes used in the loop above stay valid
            // while it runs.
            foreach (string tempName in removeNameColl)
            {
                for (int i = 0; i < this.m_GammaDataListView.Items.Count; ++i)
                {
                    if (0 == string.Compare(this.m_GammaDataListView.Items[i].Text, tempName))
                    {
                        this.m_GammaDataListView.Items.RemoveAt(i);
                        break;
                    }
                }
                this.m_GammaDataItems.Remove(tempName);
            }

            // 新增Item;
            ArrayList nameTable = new ArrayList(this.m_GammaDataItems.Values);
            foreach (CurvePropertyDataCollection cpdc in this.m_GammaDataListControl.GammaDataItem.Values)
            {
                bool curveIDEquel = false;
                for (int i = 0; i < this.m_GammaDataListView.Items.Count; ++i)
                {
                    CurvePropertyDataCollection tempCPDC = (CurvePropertyDataCollection)nameTable[i];
                    if (tempCPDC.CurveID == cpdc.CurveID)
                    {
                        curveIDEquel = true;
                        break;
                    }
                }

                if (curveIDEquel == false)
                {
                    ListViewItem temp = CreateGammaDataItem(cpdc);
                    this.m_GammaDataListView.Items.Add(temp);

                    this.m_GammaDataItems.Add(cpdc.CurveName, cpdc);
                }
            }

            CurvesVectorStyle curvesVector = CfeWrapper.GetDrawZoneStatus_Method(m_Cfe);
            if (CurvesVectorStyle.CVSMULTICUREVE == curvesVector)
            {
                Hashtable nameInGraph = CfeWrapper.GetCurveNameOnGraph_Method(m_Cfe);
                ArrayList nameCol = new ArrayList(nameInGraph.Values);
                foreach (ListViewItem temp in this.m_GammaDataListView.Items)
                {
                    if (0 == string.Compare(temp.Text, (string)nameCol[0]))
                    {
                        temp.BackColor = Utility.EDIT_BACKCOLOR;
                        temp.ForeColor = Utility.EDIT_FORECOLOR;
                        // Without an edit font the row keeps the edit colors but is neither
                        // re-fonted nor scrolled into view.
                        if (null == m_EditFont)
                        {
                            break;
                        }
                        temp.Font = m_EditFont;
                        temp.EnsureVisible();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Drops m_selectItem when its text no longer names any row, for example after a delete or
        /// rename. The check is by text, so a clone stored through NowDeleteItem still counts while
        /// its name is listed.
        /// </summary>
        private void SetNowItem()
        {
            ArrayList nameColl = new ArrayList();
            if (0 < this.m_GammaDataListView.Items.Count)
            {
                foreach (ListViewItem temp in this.m_GammaDataListView.Items)
                {
                    nameColl.Add(temp.Text);
                }
            }

            if ((null != this.m_selectItem) && (-1 == nameColl.IndexOf(this.m_selectItem.Text)))
            {
                this.m_selectItem = null;
            }
        }

        #endregion

        #region 上下文回应

        /// <summary>
        /// Both accessors clone, so callers never get or hand in the live row. A stored clone
        /// belongs to no list and has Index -1, so OnTimedEvent and the arrow-key handler ignore it
        /// until a real row is picked.
        /// </summary>
        public ListViewItem NowDeleteItem
        {
            get
            {
                if (null != m_selectItem)
                {
                    return (ListViewItem)this.m_selectItem.Clone();
                }
                return null;
            }
            set
            {
                if (null != value)
                {
                    this.m_selectItem = (ListViewItem)value.Clone();
                }
                else
                {
                    this.m_selectItem = null;
                }
            }

        }

        /// <summary>
        /// The getter returns the held row's text, or empty when none is held. The setter looks for
        /// a row with exactly this text (includeSubItems false, isPrefixSearch false); an empty
        /// value or no match keeps the previous row, and any exception is swallowed.
        /// </summary>
        public string NowGammaData
        {
            get
            {
                if ((null != m_selectItem) && (0 != m_selectItem.Text.Length))
                {
                    return m_selectItem.Text;
                }
                return string.Empty;
            }
            set
            {
                try
                {
                    if (string.Empty != value)
                    {
                        ListViewItem temp = this.m_GammaDataListView.FindItemWithText(value, false, 0, false);
                        if (null != temp)
                        {
                            m_selectItem = temp;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        #endregion

        public bool FocuseEnteredFlag
        {
            get { return m_FocuseEnteredFlag; }
            set { m_FocuseEnteredFlag = value; }
        }


        /// <summary>
        /// The timer's interval is the system double-click time and AutoReset is off, so each start
        /// gives exactly one Elapsed. m_Cfe is still zero here, so no data loads until Cfe is set.
        /// </summary>
        public GammaDataListView()
        {
            InitializeComponent();

            m_Timer = new System.Timers.Timer(SystemInformation.DoubleClickTime);
            this.m_Timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            this.m_Timer.AutoReset = false;

            FontFamily family = null;
            // Japanese UI language gets a Japanese UI font family; every other language uses
            // Arial.
            if (0 == string.Compare(UIStudioUtility.LanguageName, "ja-JP"))
            {
                family = new FontFamily("MS UI Gothic");
            }
            else
            {
                family = new FontFamily("Arial");
            }
            // Created after InitializeComponent because the size is read from the
            // designer-configured list font.
            this.m_EditFont = new Font(family, m_GammaDataListView.Font.Size, FontStyle.Bold);
            this.m_NormalFont = new Font(family, m_GammaDataListView.Font.Size, FontStyle.Regular);

            this.m_GammaDataListControl = new GammaDataListControl();
        }

        /// <summary>
        /// Returns the same instance this view uses; this view shows its changes once
        /// GammaDataListUIControlCenter is called or Cfe is set again.
        /// </summary>
        public GammaDataListControl Control
        {
            get
            {
                return m_GammaDataListControl;
            }
        }

        #region SupportFunction

        /// <summary>
        /// Maps five curve colors to foreground colors (LightGreen to the cyan and LightBlue to the
        /// azure constant); every other value, including EditedBlack and ColorNone, gives
        /// Color.Empty.
        /// </summary>
        public Color ConvertForeColor(CurrentCurveStyleColor color)
        {
            Color foreColor = Color.Empty;
            if (CurrentCurveStyleColor.Brown == color)
            {
                foreColor = Utility.COLOR_BROWN_FORECOLOR;
            }
            else if (CurrentCurveStyleColor.Yellow == color)
            {
                foreColor = Utility.COLOR_YELLOW_FORECOLOR;
            }
            else if (CurrentCurveStyleColor.Purple == color)
            {
                foreColor = Utility.COLOR_PURPLE_FORECOLOR;
            }
            else if (CurrentCurveStyleColor.LightGreen == color)
            {
                foreColor = Utility.COLOR_CYAN_FORECOLOR;
            }
            else if (CurrentCurveStyleColor.LightBlue == color)
            {
                foreColor = Utility.COLOR_AZURE_FORECOLOR;
            }

            return foreColor;
        }

        #endregion

        #region List Event


        /// <summary>
        /// Negative coordinates are clamped to 0 before GetItemAt; the arrow-key handler can
        /// synthesize a negative y when moving up from the top row. A press on a row makes it the
        /// held row and marks a click pending; a press with Clicks == 2 while the timer still runs
        /// marks a double-click. A press on empty space keeps the previous held row but stops
        /// MouseUp from starting the timer.
        /// </summary>
        private void m_GammaDataListView_MouseDown(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;

            if (x < 0)
            {
                x = 0;
            }

            if (y < 0)
            {
                y = 0;
            }

            ListViewItem temp = m_GammaDataListView.GetItemAt(x, y);
            if (null != temp)
            {
                m_NowListViewItemChange = true;

                this.m_selectItem = temp;
                if (this.m_Timer.Enabled && (2 == e.Clicks))
                {
                    this.m_DoubleClick = true;
                }
            }
            else
            {
                m_NowListViewItemChange = false;
            }

            // Cleared on every press, hit or not, so the timer may act on the next Elapsed.
            this.m_InitStatus = false;
        }

        /// <summary>
        /// Starts the timer only when it is not already running, a press has happened since the
        /// last dispatch, and that press hit a row. The second click of a double-click does not
        /// restart it, so the first click's interval decides.
        /// </summary>
        private void m_GammaDataListView_MouseUp(object sender, MouseEventArgs e)
        {
            if (false == this.m_Timer.Enabled && (false == m_InitStatus) && (m_NowListViewItemChange))
            {
                this.m_Timer.Enabled = true;
            }
        }
        #endregion

        #region Context Menu

        /// <summary>
        /// Recomputes every item's state each time the menu opens. Import is always enabled and
        /// Paste depends only on whether anything has been copied. With a held row, Comment needs
        /// preview or multi-curve status and the row being the focused curve, exports need the
        /// security-access lock bit cleared, and Edit depends on focus, the edit-lock bit and how
        /// full the graph is.
        /// </summary>
        private void m_GammaDataListViewContextMenu_Popup(object sender, System.EventArgs e)
        {
            // The XRGB CSV items are hidden every time the menu opens, even though their Enabled
            // state is still set below.
            menuInverseXRGBCSV.Visible = false;
            menuXRGBCsv.Visible = false;

            //右键菜单可用
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaListMenuItemImport.Enabled = true;
               

                m_GammaListMenuItemCopy.Enabled = true;
                ArrayList gammaDataCopied = new ArrayList(CfeWrapper.GetAllCopiedCurveName_Method().Values);
                if (0 != gammaDataCopied.Count)
                {
                    m_GammaListMenuItemPaste.Enabled = true;
                }
                else
                {
                    m_GammaListMenuItemPaste.Enabled = false;
                }
                m_GammaListMenuItemDelete.Enabled = true;

                CurvesVectorStyle factors = CfeWrapper.GetDrawZoneStatus_Method(m_Cfe);
                if ((CurvesVectorStyle.VectorPreview == factors) || (CurvesVectorStyle.CVSMULTICUREVE == factors))
                {
                    string name = CfeWrapper.GetCurrentFocusCurveNameInCfe_Method(m_Cfe);
                    if (0 == string.Compare(name, m_selectItem.Text))
                    {
                        this.m_GammaListMenuItemComment.Enabled = true;
                    }
                    else
                    {
                        this.m_GammaListMenuItemComment.Enabled = false;
                    }
                }
                else
                {
                    this.m_GammaListMenuItemComment.Enabled = false;
                }

                m_GammaListMenuItemRename.Enabled = true;

                //Export File
                CurvePropertyDataCollection gammaData = CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, m_selectItem.Text);
                int secureCode = gammaData.CurveSecureCode;
                int lockSecureAccess = (int)SecureTypeCode.Lock_Security_Access;

                // Tests that every bit of the flag is set in the secure code: if the flag were 4
                // and the code 6, then 6 & 4 = 4 and the export items are disabled.
                if (lockSecureAccess == (lockSecureAccess & secureCode))
                {
                    m_GammaListMenuItemFormatTo.Enabled = false;
                    m_GammaListMenuItemFTGDD.Enabled = false;
                    menuInverseGdd.Enabled = false;
                    m_GammaListMenuItemFTCSV.Enabled = false;
                    menuInverCsv.Enabled = false;
                    m_GammaListMenuItemFTLUT.Enabled = false;
                    menuInverseLut.Enabled = false;
                    menuXRGBCsv.Enabled = false;
                    menuInverseXRGBCSV.Enabled = false;
                }
                else
                {
                    m_GammaListMenuItemFormatTo.Enabled = true;
                    m_GammaListMenuItemFTGDD.Enabled = true;
                    menuInverseGdd.Enabled = true;
                    m_GammaListMenuItemFTCSV.Enabled = true;
                    menuInverCsv.Enabled = true;
                    m_GammaListMenuItemFTLUT.Enabled = true;
                    menuInverseLut.Enabled = true;
                    menuXRGBCsv.Enabled = true;
                    menuInverseXRGBCSV.Enabled = true;
                }

                //Edit
                string curveName = string.Empty;
                // Outside preview and multi-curve status curveName stays empty, so the comparison
                // below does not match a named row and the lock bit decides.
                if ((CurvesVectorStyle.VectorPreview == factors) 
                    || (CurvesVectorStyle.CVSMULTICUREVE == factors))
                {
                    curveName = CfeWrapper.GetCurrentFocusCurveNameInCfe_Method(m_Cfe);
                }

                int lockCanBeEdited = (int)SecureTypeCode.Lock_Can_Be_Edited;
                // The curve already in focus cannot be chosen for Edit again.
                if (0 == string.Compare(curveName, m_selectItem.Text))
                {
                    this.m_GammaListMenuItemEdit.Enabled = false;
                }
                else if (lockCanBeEdited == (lockCanBeEdited & secureCode))
                {
                    this.m_GammaListMenuItemEdit.Enabled = false;
                }
                else
                {
                    Hashtable table = CfeWrapper.GetCurveNameOnGraph_Method(m_Cfe);
                    ArrayList namePossess = new ArrayList(table.Values);
                    // Edit is refused when the graph already holds five names, this row is not one
                    // of them, and its base is not "Param".
                    if ((5 == namePossess.Count) 
                        && (!namePossess.Contains(m_selectItem.Text))
                        && (0 != string.Compare(gammaData.CurveBase, "Param")))
                    {
                        this.m_GammaListMenuItemEdit.Enabled = false;
                    }
                    else
                    {
                        this.m_GammaListMenuItemEdit.Enabled = true;
                    }
                }
            }
            else
            {
                m_GammaListMenuItemImport.Enabled = true;
                this.m_GammaListMenuItemComment.Enabled = false;

                m_GammaListMenuItemCopy.Enabled = false;
                m_GammaListMenuItemFormatTo.Enabled = false;
                ArrayList gammaDataCopied = new ArrayList(CfeWrapper.GetAllCopiedCurveName_Method().Values);
                if (0 != gammaDataCopied.Count)
                {
                    m_GammaListMenuItemPaste.Enabled = true;
                }
                else
                {
                    m_GammaListMenuItemPaste.Enabled = false;
                }
                m_GammaListMenuItemDelete.Enabled = false;

                m_GammaListMenuItemRename.Enabled = false;

                //Edit
                m_GammaListMenuItemEdit.Enabled = false;

                m_GammaListMenuItemFormatTo.Enabled = false;
                m_GammaListMenuItemFTGDD.Enabled = false;
                menuInverseGdd.Enabled = false;
                m_GammaListMenuItemFTCSV.Enabled = false;
                menuInverCsv.Enabled = false;
                m_GammaListMenuItemFTLUT.Enabled = false;
                menuInverseLut.Enabled = false;
                menuXRGBCsv.Enabled = false;
                menuInverseXRGBCSV.Enabled = false;
            }
        }

        private void m_importFileMenuItem_Click(object sender, EventArgs e)
        {
            m_GammaDataListControl.ImportFile();
        }

        private void m_importLibraryMenuItem_Click(object sender, EventArgs e)
        {
            m_GammaDataListControl.ImportLibrary();
        }

        /// <summary>
        /// Each export handler passes the held row's name and a format to the control; the held row
        /// is m_selectItem, not the list's native selection.
        /// </summary>
        private void m_GammaListMenuItemFTGDD_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.ExportFile(m_selectItem.Text, ExportFileType.Gdd);
            }
        }

        private void m_GammaListMenuItemFTCSV_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.ExportFile(m_selectItem.Text, ExportFileType.Csv);
            }
        }

        private void m_GammaListMenuItemFTLUT_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.ExportFile(m_selectItem.Text, ExportFileType.Lut);
            }
        }

     

        /// <summary>
        /// The one-argument FindItemWithText matches by prefix, so the first row whose text starts
        /// with the new name becomes the held row; when nothing is found the previous one stays.
        /// </summary>
        private void m_GammaListMenuItemNewGammaData_Click(object sender, System.EventArgs e)
        {
            string createName = CreateGammaData();
            if (string.Empty != createName)
            {
                ListViewItem temp = this.m_GammaDataListView.FindItemWithText(createName);
                if (null != temp)
                {
                    this.m_selectItem = temp;
                }
            }

            if (null != m_selectItem)
            {
                // Clears the focus rectangle on the held row, whether or not it is the new one.
                this.m_selectItem.Focused = false;
            }

            if (null != this.UpdateBtnStateEvent)
            {
                this.UpdateBtnStateEvent();
            }
        }

        /// <summary>
        /// Returns the control's new name, or empty when nothing was created; the list takes focus
        /// only on success.
        /// </summary>
        public string CreateGammaData()
        {
            string fileName = this.m_GammaDataListControl.NewFile();
            if (string.Empty != fileName)
            {
                this.m_GammaDataListView.Focus();
            }
            return fileName;
        }

        private void m_GammaListMenuItemCopy_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.Copy(m_selectItem.Text);
            }
        }

        /// <summary>
        /// Paste needs no held row; afterwards the control is redrawn and the parent form is
        /// brought back to the front.
        /// </summary>
        private void m_GammaListMenuItemPaste_Click(object sender, System.EventArgs e)
        {
            m_GammaDataListControl.Paste();
            this.Refresh();
            this.ParentForm.Activate();
        }


        /// <summary>
        /// Also reached from the Delete key with null arguments, which this handler does not read.
        /// </summary>
        private void m_GammaListMenuItemDelete_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.Delete(m_selectItem.Text);
            }
        }

        private void m_GammaListMenuItemRename_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.Rename(m_selectItem.Text);
            }
        }

        private void m_GammaListMenuItemComment_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.CommentEdit(m_selectItem.Text);
            }

            // The parent form is reactivated even when no row was held.
            this.ParentForm.Activate();
        }

        private void m_GammaListMenuItemEdit_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                // The single click that the right click started is dropped: under Mono its timer
                // event arrives only after the menu has closed and would undo the edit.
                m_Timer.Enabled = false;
                // Also marks no click as pending, so an Elapsed already queued finds nothing to
                // do.
                m_InitStatus = true;
                m_GammaDataListControl.Edit(m_selectItem.Text);
            }
        }

        #endregion

        #region 鼠标单击和双击事件
        /// <summary>
        /// Matches OnTimedEvent's signature so the handler can Invoke itself on the UI thread.
        /// </summary>
        private delegate void OnTimedEventCallBack(object source, ElapsedEventArgs e);
      
        /// <summary>
        /// Called on a pool thread, it re-enters itself synchronously on the UI thread and returns.
        /// It then dispatches only when a row is held, a click is pending and the row still belongs
        /// to a list (Index not -1). BeginInvoke posts the control call, so Click or DoubleClick
        /// runs after this handler has reset the flags for the next press.
        /// </summary>
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            // 开启回调
            if (m_GammaDataListView.InvokeRequired)
            {
                OnTimedEventCallBack call = new OnTimedEventCallBack(OnTimedEvent);
                this.Invoke(call, new object[] { source, e});
                return;
            }

            if ((null != m_selectItem) && (false == m_InitStatus))
            {
                if (-1 != m_selectItem.Index)
                {
                    m_Timer.Enabled = false;

                    if (this.m_DoubleClick)
                    {
                        CompareClick compare = new CompareClick(m_GammaDataListControl.DoubleClick);
                        this.BeginInvoke(compare, new object[] { m_selectItem.Text });
                    }
                    else
                    {
                        EditClick edit = new EditClick(m_GammaDataListControl.Click);
                        this.BeginInvoke(edit, new object[] { m_selectItem.Text });
                    }

                    this.m_DoubleClick = false;

                    m_InitStatus = true;
                }
            }
        }

        /// <summary>
        /// Signature of the control's DoubleClick as used here: the row name only.
        /// </summary>
        private delegate void CompareClick(string fileName);

        /// <summary>
        /// Signature of the control's Click as used here: the row name only.
        /// </summary>
        private delegate void EditClick(string fileName);

        #endregion

        #region Menu Click
     
        /// <summary>
        /// The inverse export handlers follow the same held-row check as the plain ones and differ
        /// only in the ExportFileType passed.
        /// </summary>
        private void menuInverseGdd_Click(object sender, System.EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.ExportFile(m_selectItem.Text, ExportFileType.InverseGdd);
            }
        }

        private void menuInverCsv_Click(object sender, EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.ExportFile(m_selectItem.Text, ExportFileType.InverseCsv);
            }
        }

        private void menuXRGBCsv_Click(object sender, EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.ExportFile(m_selectItem.Text, ExportFileType.CsvXRGB);
            }
        }

        private void menuInverseXRGBCSV_Click(object sender, EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.ExportFile(m_selectItem.Text, ExportFileType.InverseCsvXRGB);
            }
        }

        private void menuInverseLut_Click(object sender, EventArgs e)
        {
            if ((null != m_selectItem) && (null != m_selectItem.Text))
            {
                m_GammaDataListControl.ExportFile(m_selectItem.Text, ExportFileType.InverseLut);
            }
        }

        #endregion

        /// <summary>
        /// Same five-way mapping as ConvertForeColor but for background colors; other values give
        /// Color.Empty.
        /// </summary>
        private Color ConvertBackColor(CurrentCurveStyleColor color)
        {
            Color backColor = Color.Empty;
            if (CurrentCurveStyleColor.Brown == color)
            {
                backColor = Utility.COLOR_BROWN_BACKCOLOR;
            }
            else if (CurrentCurveStyleColor.Yellow == color)
            {
                backColor = Utility.COLOR_YELLOW_BACKCOLOR;
            }
            else if (CurrentCurveStyleColor.Purple == color)
            {
                backColor = Utility.COLOR_PURPLE_BACKCOLOR;
            }
            else if (CurrentCurveStyleColor.LightGreen == color)
            {
                backColor = Utility.COLOR_CYAN_BACKCOLOR;
            }
            else if (CurrentCurveStyleColor.LightBlue == color)
            {
                backColor = Utility.COLOR_AZURE_BACKCOLOR;
            }
            return backColor;
        }

        /// <summary>
        /// Column 5, the update column, is compared as date-time and every other column as text.
        /// The direction flag is shared, so switching columns keeps alternating rather than
        /// starting fresh. The sorter is cleared after sorting, so later inserts are not kept in
        /// order.
        /// </summary>
        private void m_GammaDataListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            m_ColumnSort = !m_ColumnSort;
            
            if ((5 != e.Column))
            {
                this.m_GammaDataListView.ListViewItemSorter = new ListViewStringItemComparer(e.Column, this.m_ColumnSort);
            }
            else
            {
                this.m_GammaDataListView.ListViewItemSorter = new ListViewDateTimeItemComparer(e.Column, this.m_ColumnSort);
            }

            this.m_GammaDataListView.Sort();

            m_CurrentColumn = e.Column;

            this.m_GammaDataListView.ListViewItemSorter = null;

        }

        /// <summary>
        /// Sends Click to the control for every row whose Focused is true.
        /// </summary>
        private void AccordingFocusSetDetailInfor()
        {
            if (null != this.m_GammaDataListView)
            {
                foreach (ListViewItem temp in this.m_GammaDataListView.Items)
                {
                    if (true == temp.Focused)
                    {
                        m_GammaDataListControl.Click(temp.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Redraws the list after the focus flag changes.
        /// </summary>
        private void m_GammaDataListView_Enter(object sender, EventArgs e)
        {
            m_FocuseEnteredFlag = true;
            m_GammaDataListView.Refresh();
        }

        private void m_GammaDataListView_Leave(object sender, EventArgs e)
        {
            m_FocuseEnteredFlag = false;
            m_GammaDataListView.Refresh();
        }

        /// <summary>
        /// Only Delete without modifiers deletes, because KeyData includes modifier keys. Every key
        /// is marked handled so the list's own key processing does not act on it; arrow navigation
        /// comes from PreviewKeyDown instead.
        /// </summary>
        private void m_GammaDataListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyData)
            {
                this.m_GammaListMenuItemDelete_Click(null, null);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Up and Down simulate a click one row above or below the held row. If the neighbor would
        /// fall outside the client area, the top item moves by one row first; bounds are then
        /// re-read after that scroll and a MouseDown and MouseUp are synthesized there, which
        /// selects the row and starts the click timer like a real click. Modified arrows do not
        /// match KeyData here.
        /// </summary>
        private void m_GammaDataListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((Keys.Down == e.KeyData) || (Keys.Up == e.KeyData))
            {
                if ((null != m_selectItem) && (-1 != m_selectItem.Index))
                {
                    int x = -1;
                    int y = -1;

                    Rectangle bound = m_selectItem.GetBounds(ItemBoundsPortion.Entire);

                    x = bound.Left;
                    y = bound.Top;

                    switch (e.KeyData)
                    {
                        case Keys.Up:
                            y -= bound.Height;
                            break;
                        case Keys.Down:
                            y += bound.Height;
                            break;
                    }

                    // Example: a row at top 40 and height 20 pressed Down gives y = 60, and with a
                    // client bottom of 70, 60 + 20 > 70, so the list scrolls down one row. Moving
                    // up scrolls one row earlier because y - height is tested.
                    if ((y + bound.Height) > m_GammaDataListView.ClientRectangle.Bottom)
                    {
                        // Scrolls only while a later row exists, so TopItem stays within the item
                        // range.
                        if ((m_GammaDataListView.TopItem.Index + 1) <= (m_GammaDataListView.Items.Count - 1))
                        {
                            this.m_GammaDataListView.TopItem = this.m_GammaDataListView.Items[m_GammaDataListView.TopItem.Index + 1];
                        }
                    }
                    else if ((y - bound.Height) < m_GammaDataListView.ClientRectangle.Top)
                    {
                        if ((m_GammaDataListView.TopItem.Index - 1) >= 0)
                        {
                            this.m_GammaDataListView.TopItem = this.m_GammaDataListView.Items[m_GammaDataListView.TopItem.Index - 1];
                        }
                    }

                    // Bounds are read again because scrolling moved the held row.
                    Rectangle bound2 = m_selectItem.GetBounds(ItemBoundsPortion.Entire);
                    x = bound2.Left;
                    y = bound2.Top;

                    switch (e.KeyData)
                    {
                        case Keys.Up:
                            y -= bound2.Height;
                            break;
                        case Keys.Down:
                            y += bound2.Height;
                            break;
                    }

                    // Clicks is 1, so synthesized presses never count as a double-click.
                    MouseEventArgs arg = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                    m_GammaDataListView_MouseDown(this, arg);
                    m_GammaDataListView_MouseUp(this, arg);
                }
            }
        }

        /// <summary>
        /// Unselects every item as soon as it becomes selected, so the list never shows a native
        /// selection; highlighting comes from row colors and the working row lives in m_selectItem.
        /// </summary>
        private void m_GammaDataListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (null != e.Item)
            {
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// Puts the focus rectangle back on the held row after any key is released.
        /// </summary>
        private void m_GammaDataListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (null != m_selectItem)
            {
                m_selectItem.Focused = true;
            }
        }

        private void DeleteNowSelectItem()
        {
            if (this.RefreshBtnInGDListEvent != null)
            {
                RefreshBtnInGDListEvent();
            }
        }

        /// <summary>
        /// The two fonts are disposed on every call, whatever disposing is, and set to null so a
        /// later call skips them.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (null != m_EditFont)
            {
                m_EditFont.Dispose();
                m_EditFont = null;
            }

            if (null != m_NormalFont)
            {
                m_NormalFont.Dispose();
                m_NormalFont = null;
            }

            if( disposing && (components != null) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );

            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            System.GC.Collect();
        }

#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GammaDataListView));
            this.m_GammaDataListViewContextMenu = new System.Windows.Forms.ContextMenu();
            this.m_GammaListMenuItemImport = new System.Windows.Forms.MenuItem();
            this.m_importFileMenuItem = new System.Windows.Forms.MenuItem();
            this.m_importLibraryMenuItem = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemFormatTo = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemFTGDD = new System.Windows.Forms.MenuItem();
            this.menuInverseGdd = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemFTCSV = new System.Windows.Forms.MenuItem();
            this.menuInverCsv = new System.Windows.Forms.MenuItem();
            this.menuXRGBCsv = new System.Windows.Forms.MenuItem();
            this.menuInverseXRGBCSV = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemFTLUT = new System.Windows.Forms.MenuItem();
            this.menuInverseLut = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemNewGammaData = new System.Windows.Forms.MenuItem();
            this.m_Seprator1MenuItemGT = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemCopy = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemPaste = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemDelete = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemRename = new System.Windows.Forms.MenuItem();
            this.m_Seprator2MenuItemGT = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemComment = new System.Windows.Forms.MenuItem();
            this.m_GammaListMenuItemEdit = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_GammaDataListView = new Sony.CamEditorX.GUI.GuiLib.CamEditorListView();
            this.m_GammaNameClnm = new System.Windows.Forms.ColumnHeader();
            this.m_GammaTypeClnm = new System.Windows.Forms.ColumnHeader();
            this.m_GammaComment1Clnm = new System.Windows.Forms.ColumnHeader();
            this.m_GammaComment2Clnm = new System.Windows.Forms.ColumnHeader();
            this.m_GammaBaseClnm = new System.Windows.Forms.ColumnHeader();
            this.m_GammaUpdateClnm = new System.Windows.Forms.ColumnHeader();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GammaDataListViewContextMenu
            // 
            this.m_GammaDataListViewContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_GammaListMenuItemImport,
            this.m_GammaListMenuItemFormatTo,
            this.m_GammaListMenuItemNewGammaData,
            this.m_Seprator1MenuItemGT,
            this.m_GammaListMenuItemCopy,
            this.m_GammaListMenuItemPaste,
            this.m_GammaListMenuItemDelete,
            this.m_GammaListMenuItemRename,
            this.m_Seprator2MenuItemGT,
            this.m_GammaListMenuItemComment,
            this.m_GammaListMenuItemEdit});
            resources.ApplyResources(this.m_GammaDataListViewContextMenu, "m_GammaDataListViewContextMenu");
            this.m_GammaDataListViewContextMenu.Popup += new System.EventHandler(this.m_GammaDataListViewContextMenu_Popup);
            // 
            // m_GammaListMenuItemImport
            // 
            resources.ApplyResources(this.m_GammaListMenuItemImport, "m_GammaListMenuItemImport");
            this.m_GammaListMenuItemImport.Index = 0;
            this.m_GammaListMenuItemImport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_importFileMenuItem,
            this.m_importLibraryMenuItem});
            // 
            // m_importFileMenuItem
            // 
            resources.ApplyResources(this.m_importFileMenuItem, "m_importFileMenuItem");
            this.m_importFileMenuItem.Index = 0;
            this.m_importFileMenuItem.Click += new System.EventHandler(this.m_importFileMenuItem_Click);
            // 
            // m_importLibraryMenuItem
            // 
            resources.ApplyResources(this.m_importLibraryMenuItem, "m_importLibraryMenuItem");
            this.m_importLibraryMenuItem.Index = 1;
            this.m_importLibraryMenuItem.Click += new System.EventHandler(this.m_importLibraryMenuItem_Click);
            // 
            // m_GammaListMenuItemFormatTo
            // 
            resources.ApplyResources(this.m_GammaListMenuItemFormatTo, "m_GammaListMenuItemFormatTo");
            this.m_GammaListMenuItemFormatTo.Index = 1;
            this.m_GammaListMenuItemFormatTo.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_GammaListMenuItemFTGDD,
            this.menuInverseGdd,
            this.m_GammaListMenuItemFTCSV,
            this.menuInverCsv,
            this.menuXRGBCsv,
            this.menuInverseXRGBCSV,
            this.m_GammaListMenuItemFTLUT,
            this.menuInverseLut});
            // 
            // m_GammaListMenuItemFTGDD
            // 
            resources.ApplyResources(this.m_GammaListMenuItemFTGDD, "m_GammaListMenuItemFTGDD");
            this.m_GammaListMenuItemFTGDD.Index = 0;
            this.m_GammaListMenuItemFTGDD.Click += new System.EventHandler(this.m_GammaListMenuItemFTGDD_Click);
            // 
            // menuInverseGdd
            // 
            resources.ApplyResources(this.menuInverseGdd, "menuInverseGdd");
            this.menuInverseGdd.Index = 1;
            this.menuInverseGdd.Click += new System.EventHandler(this.menuInverseGdd_Click);
            // 
            // m_GammaListMenuItemFTCSV
            // 
            resources.ApplyResources(this.m_GammaListMenuItemFTCSV, "m_GammaListMenuItemFTCSV");
            this.m_GammaListMenuItemFTCSV.Index = 2;
            this.m_GammaListMenuItemFTCSV.Click += new System.EventHandler(this.m_GammaListMenuItemFTCSV_Click);
            // 
            // menuInverCsv
            // 
            resources.ApplyResources(this.menuInverCsv, "menuInverCsv");
            this.menuInverCsv.Index = 3;
            this.menuInverCsv.Click += new System.EventHandler(this.menuInverCsv_Click);
            // 
            // menuXRGBCsv
            // 
            resources.ApplyResources(this.menuXRGBCsv, "menuXRGBCsv");
            this.menuXRGBCsv.Index = 4;
            this.menuXRGBCsv.Click += new System.EventHandler(this.menuXRGBCsv_Click);
            // 
            // menuInverseXRGBCSV
            // 
            resources.ApplyResources(this.menuInverseXRGBCSV, "menuInverseXRGBCSV");
            this.menuInverseXRGBCSV.Index = 5;
            this.menuInverseXRGBCSV.Click += new System.EventHandler(this.menuInverseXRGBCSV_Click);
            // 
            // m_GammaListMenuItemFTLUT
            // 
            resources.ApplyResources(this.m_GammaListMenuItemFTLUT, "m_GammaListMenuItemFTLUT");
            this.m_GammaListMenuItemFTLUT.Index = 6;
            this.m_GammaListMenuItemFTLUT.Click += new System.EventHandler(this.m_GammaListMenuItemFTLUT_Click);
            // 
            // menuInverseLut
            // 
            resources.ApplyResources(this.menuInverseLut, "menuInverseLut");
            this.menuInverseLut.Index = 7;
            this.menuInverseLut.Click += new System.EventHandler(this.menuInverseLut_Click);
            // 
            // m_GammaListMenuItemNewGammaData
            // 
            resources.ApplyResources(this.m_GammaListMenuItemNewGammaData, "m_GammaListMenuItemNewGammaData");
            this.m_GammaListMenuItemNewGammaData.Index = 2;
            this.m_GammaListMenuItemNewGammaData.Click += new System.EventHandler(this.m_GammaListMenuItemNewGammaData_Click);
            // 
            // m_Seprator1MenuItemGT
            // 
            resources.ApplyResources(this.m_Seprator1MenuItemGT, "m_Seprator1MenuItemGT");
            this.m_Seprator1MenuItemGT.Index = 3;
            // 
            // m_GammaListMenuItemCopy
            // 
            resources.ApplyResources(this.m_GammaListMenuItemCopy, "m_GammaListMenuItemCopy");
            this.m_GammaListMenuItemCopy.Index = 4;
            this.m_GammaListMenuItemCopy.Click += new System.EventHandler(this.m_GammaListMenuItemCopy_Click);
            // 
            // m_GammaListMenuItemPaste
            // 
            resources.ApplyResources(this.m_GammaListMenuItemPaste, "m_GammaListMenuItemPaste");
            this.m_GammaListMenuItemPaste.Index = 5;
            this.m_GammaListMenuItemPaste.Click += new System.EventHandler(this.m_GammaListMenuItemPaste_Click);
            // 
            // m_GammaListMenuItemDelete
            // 
            resources.ApplyResources(this.m_GammaListMenuItemDelete, "m_GammaListMenuItemDelete");
            this.m_GammaListMenuItemDelete.Index = 6;
            this.m_GammaListMenuItemDelete.Click += new System.EventHandler(this.m_GammaListMenuItemDelete_Click);
            // 
            // m_GammaListMenuItemRename
            // 
            resources.ApplyResources(this.m_GammaListMenuItemRename, "m_GammaListMenuItemRename");
            this.m_GammaListMenuItemRename.Index = 7;
            this.m_GammaListMenuItemRename.Click += new System.EventHandler(this.m_GammaListMenuItemRename_Click);
            // 
            // m_Seprator2MenuItemGT
            // 
            resources.ApplyResources(this.m_Seprator2MenuItemGT, "m_Seprator2MenuItemGT");
            this.m_Seprator2MenuItemGT.Index = 8;
            // 
            // m_GammaListMenuItemComment
            // 
            resources.ApplyResources(this.m_GammaListMenuItemComment, "m_GammaListMenuItemComment");
            this.m_GammaListMenuItemComment.Index = 9;
            this.m_GammaListMenuItemComment.Click += new System.EventHandler(this.m_GammaListMenuItemComment_Click);
            // 
            // m_GammaListMenuItemEdit
            // 
            resources.ApplyResources(this.m_GammaListMenuItemEdit, "m_GammaListMenuItemEdit");
            this.m_GammaListMenuItemEdit.Index = 10;
            this.m_GammaListMenuItemEdit.Click += new System.EventHandler(this.m_GammaListMenuItemEdit_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.m_GammaDataListView);
            this.panel1.Name = "panel1";
            // 
            // m_GammaDataListView
            // 
            this.m_GammaDataListView.AccessibleDescription = null;
            this.m_GammaDataListView.AccessibleName = null;
            resources.ApplyResources(this.m_GammaDataListView, "m_GammaDataListView");
            this.m_GammaDataListView.BackgroundImage = null;
            this.m_GammaDataListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_GammaNameClnm,
            this.m_GammaTypeClnm,
            this.m_GammaComment1Clnm,
            this.m_GammaComment2Clnm,
            this.m_GammaBaseClnm,
            this.m_GammaUpdateClnm});
            this.m_GammaDataListView.ContextMenu = this.m_GammaDataListViewContextMenu;
            this.m_GammaDataListView.FullRowSelect = true;
            this.m_GammaDataListView.LargeImageList = this.m_ImageList;
            this.m_GammaDataListView.MultiSelect = false;
            this.m_GammaDataListView.Name = "m_GammaDataListView";
            this.m_GammaDataListView.SmallImageList = this.m_ImageList;
            this.m_GammaDataListView.TabStop = false;
            this.m_GammaDataListView.UseCompatibleStateImageBehavior = false;
            this.m_GammaDataListView.View = System.Windows.Forms.View.Details;
            this.m_GammaDataListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_GammaDataListView_ColumnWidthChanged);
            this.m_GammaDataListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_GammaDataListView_MouseUp);
            this.m_GammaDataListView.Leave += new System.EventHandler(this.m_GammaDataListView_Leave);
            this.m_GammaDataListView.Enter += new System.EventHandler(this.m_GammaDataListView_Enter);
            this.m_GammaDataListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_GammaDataListView_ColumnClick);
            this.m_GammaDataListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_GammaDataListView_PreviewKeyDown);
            this.m_GammaDataListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_GammaDataListView_MouseDown);
            this.m_GammaDataListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_GammaDataListView_ItemSelectionChanged);
            this.m_GammaDataListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_GammaDataListView_KeyUp);
            this.m_GammaDataListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_GammaDataListView_KeyDown);
            // 
            // m_GammaNameClnm
            // 
            resources.ApplyResources(this.m_GammaNameClnm, "m_GammaNameClnm");
            // 
            // m_GammaTypeClnm
            // 
            resources.ApplyResources(this.m_GammaTypeClnm, "m_GammaTypeClnm");
            // 
            // m_GammaComment1Clnm
            // 
            resources.ApplyResources(this.m_GammaComment1Clnm, "m_GammaComment1Clnm");
            // 
            // m_GammaComment2Clnm
            // 
            resources.ApplyResources(this.m_GammaComment2Clnm, "m_GammaComment2Clnm");
            // 
            // m_GammaBaseClnm
            // 
            resources.ApplyResources(this.m_GammaBaseClnm, "m_GammaBaseClnm");
            // 
            // m_GammaUpdateClnm
            // 
            resources.ApplyResources(this.m_GammaUpdateClnm, "m_GammaUpdateClnm");
            // 
            // m_ImageList
            // 
            this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImageList.Images.SetKeyName(0, "mark gamma type 2.png");
            this.m_ImageList.Images.SetKeyName(1, "mark gamma type 3.png");
            this.m_ImageList.Images.SetKeyName(2, "mark gamma type plane.png");
            // 
            // GammaDataListView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Name = "GammaDataListView";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
#endregion

        #region 组件相关
        private IContainer components;
        /// <summary>
        /// Attached to the list in InitializeComponent; its Popup handler recomputes item states
        /// each time it opens.
        /// </summary>
        private ContextMenu m_GammaDataListViewContextMenu;
        private MenuItem m_GammaListMenuItemImport;
        private MenuItem m_importFileMenuItem;
        private MenuItem m_importLibraryMenuItem;
        private MenuItem m_GammaListMenuItemFormatTo;
        private MenuItem m_GammaListMenuItemFTGDD;
        private MenuItem menuInverseGdd;
        private MenuItem m_GammaListMenuItemFTCSV;
        private MenuItem menuInverCsv;
        private MenuItem menuXRGBCsv;
        private MenuItem menuInverseXRGBCSV;
        private MenuItem m_GammaListMenuItemFTLUT;
        private MenuItem menuInverseLut;
        private MenuItem m_GammaListMenuItemNewGammaData;
        private MenuItem m_GammaListMenuItemCopy;
        private MenuItem m_GammaListMenuItemPaste;
        private MenuItem m_GammaListMenuItemDelete;
        private MenuItem m_GammaListMenuItemRename;
        private MenuItem m_Seprator2MenuItemGT;
        private MenuItem m_GammaListMenuItemComment;
        private MenuItem m_GammaListMenuItemEdit;
        private MenuItem m_Seprator1MenuItemGT;
        private Panel panel1;
        /// <summary>
        /// The six columns are added in the order name, type, comment 1, comment 2, base, update,
        /// which the code indexes as 0 to 5.
        /// </summary>
        private CamEditorListView m_GammaDataListView;
        private ColumnHeader m_GammaNameClnm;
        private ColumnHeader m_GammaTypeClnm;
        private ColumnHeader m_GammaComment1Clnm;
        private ColumnHeader m_GammaComment2Clnm;
        private ColumnHeader m_GammaBaseClnm;
        private ColumnHeader m_GammaUpdateClnm;
        /// <summary>
        /// Holds the row icons; SetGammaDataListItemIcon picks among them by index.
        /// </summary>
        private ImageList m_ImageList;

#endregion
    }
}
