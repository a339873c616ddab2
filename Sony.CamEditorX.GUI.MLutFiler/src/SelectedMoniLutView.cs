/*
 * A user control that shows the five monitor LUT slots of one user MLUT group as five rows, with a
 * group combo box and move-up, move-down and delete buttons. Setting Cfe hands the native handle
 * to a SelectedMLUTControl, which loads the group table and the slot names.
 * InitialSelectedGammaView then brings the combo items in line with that table and picks the
 * current group. ShowSelectedMLUTFileInMLUTGroup fills each row from property data looked up by
 * slot name through CfeWrapper. A row is selected only after a left mouse-down or a LeftClickEvent
 * has set its m_LeftN flag, and every selection is reported to SelectedMLUTControl.Click before
 * the buttons are refreshed from SelectIndex. m_CurrentUserMLUT and m_MLUTGroupDelete are shared
 * between InitialSelectedGammaView and the combo's SelectedIndexChanged handler, and together they
 * decide which of the two redraws the rows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.MLutFiler {
    /// <summary>
    /// Signature of ClickUserGammaEvent. The combo handler raises it with the newly chosen group
    /// name and true.
    /// </summary>
    public delegate void ClickUserGammaEventHandler(string userMlut, bool click);
	/// <summary>
	/// SelectedMoniLutView カード上の SelectedMLUTView UserControl の概要の説明です。
	/// </summary>
	public class SelectedMoniLutView : System.Windows.Forms.UserControl {
        #region Class Members
        /// <summary>
        /// A plain public delegate field, not an event, so any holder can overwrite or invoke it.
        /// It is raised only from m_GroupName_SelectedIndexChanged, when the previous group name
        /// was non-empty and differs from the new one.
        /// </summary>
        public ClickUserGammaEventHandler ClickUserGammaEvent;
        /// <summary>
        /// Native handle passed to every CfeWrapper call and to SelectedMLUTControl. It stays
        /// IntPtr.Zero until the Cfe setter receives a non-zero value.
        /// </summary>
        private nint m_Cfe = IntPtr.Zero;
        /// <summary>
        /// True while InitialSelectedGammaView has removed stale groups from the combo. While it is
        /// set, SelectedIndexChanged neither reloads nor redraws, and InitialSelectedGammaView does
        /// the redraw itself and then clears the flag.
        /// </summary>
        private bool m_MLUTGroupDelete = false;
        /// <summary>
        /// Name of the group whose slots are shown. It is empty when no group exists, and it is
        /// also the name passed to LoadSelectedMLUTSList on each reload.
        /// </summary>
        private string m_CurrentUserMLUT = string.Empty;
        private SelectedMLUTControl m_SelectedMLUTControl;
        /// <summary>
        /// The five rows in display order. Index x here must match index x of SelectedMLUTItems,
        /// because both the fill loop and SelectIndex rely on that pairing.
        /// </summary>
        private ArrayList m_textSet = new ArrayList();
        /// <summary>
        /// Per-row left-button flags, one for each of the five rows. The Click handlers act only
        /// while the row's flag is true, so a right-button click does not select the row.
        /// </summary>
        private bool m_Left1 = false;
        private bool m_Left2 = false;
        private bool m_Left3 = false;
        private bool m_Left4 = false;
        private bool m_Left5 = false;
        /// <summary>
        /// Starts true and is cleared by every SelectedIndexChanged call.
        /// </summary>
        private bool m_Initial = true;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel noBoundPanel2;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel noBoundPanel5;
        private SelectGammaDataButton.SelGammaDataBtn m_Delete;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private Sony.CamEditorX.GUI.GuiLib.CamEditorCombox m_GroupName;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel noBoundPanel1;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel noBoundPanel4;
        private MoveDownBtn.MoveDownBtn m_MoveDown;
        private MoveUpBtn.MoveUpBtn m_MoveUp;
        private Sony.CamEditorX.GUI.GuiLib.NoBoundPanel noBoundPanel3;
        private SpecialBox.SpecialTextBox m_SpecialTextBox5;
        private SpecialBox.SpecialTextBox m_SpecialTextBox4;
        private SpecialBox.SpecialTextBox m_SpecialTextBox3;
        private SpecialBox.SpecialTextBox m_SpecialTextBox2;
        private SpecialBox.SpecialTextBox m_SpecialTextBox1;
        #endregion

        #region Constructor
        /// <summary>
        /// Wires the rows' custom click, double-click and left-click events here.
        /// InitializeComponent has just reset those events to null, so any earlier subscriptions
        /// are gone. The delete button starts disabled because no row is selected yet.
        /// </summary>
        public SelectedMoniLutView() {
            InitializeComponent();
            // The tooltip delay is in milliseconds.
            m_ToolTip.AutomaticDelay = 200;
            this.m_Delete.SetBtnEnableStatus(false);
            m_SpecialTextBox1.SpecialClickEvent += new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox1_Click);
            m_SpecialTextBox2.SpecialClickEvent += new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox2_Click);
            m_SpecialTextBox3.SpecialClickEvent += new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox3_Click);
            m_SpecialTextBox4.SpecialClickEvent += new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox4_Click);
            m_SpecialTextBox5.SpecialClickEvent += new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox5_Click);
            m_SpecialTextBox1.SpecialDbClickEvent += new SpecialBox.SpecialDbClickEventHandler(m_SpecialTextBox1_DoubleClick);
            m_SpecialTextBox2.SpecialDbClickEvent += new SpecialBox.SpecialDbClickEventHandler(m_SpecialTextBox2_DoubleClick);
            m_SpecialTextBox3.SpecialDbClickEvent += new SpecialBox.SpecialDbClickEventHandler(m_SpecialTextBox3_DoubleClick);
            m_SpecialTextBox4.SpecialDbClickEvent += new SpecialBox.SpecialDbClickEventHandler(m_SpecialTextBox4_DoubleClick);
            m_SpecialTextBox5.SpecialDbClickEvent += new SpecialBox.SpecialDbClickEventHandler(m_SpecialTextBox5_DoubleClick);

            m_SpecialTextBox1.LeftClickEvent += new SpecialBox.SpecialTextLeftClickEventHandler(LeftClick1);
            m_SpecialTextBox2.LeftClickEvent += new SpecialBox.SpecialTextLeftClickEventHandler(LeftClick2);
            m_SpecialTextBox3.LeftClickEvent += new SpecialBox.SpecialTextLeftClickEventHandler(LeftClick3);
            m_SpecialTextBox4.LeftClickEvent += new SpecialBox.SpecialTextLeftClickEventHandler(LeftClick4);
            m_SpecialTextBox5.LeftClickEvent += new SpecialBox.SpecialTextLeftClickEventHandler(LeftClick5);

            // Order matters: m_textSet[0] is row 1, which pairs with slot 0 of SelectedMLUTItems.
            m_textSet.Add(m_SpecialTextBox1);
            m_textSet.Add(m_SpecialTextBox2);
            m_textSet.Add(m_SpecialTextBox3);
            m_textSet.Add(m_SpecialTextBox4);
            m_textSet.Add(m_SpecialTextBox5);
            // The controller is created after the designer runs and before Cfe can be set. No data
            // is loaded until the Cfe setter is called.
            m_SelectedMLUTControl = new SelectedMLUTControl();
        }
        #endregion

        #region Members
        /// <summary>
        /// A zero value is ignored and keeps the previous handle. Any non-zero value, including the
        /// same one again, stores it and triggers a full reload through LoadSelectedGamma.
        /// </summary>
        public nint Cfe {
            get { return m_Cfe; }
            set {
                if (IntPtr.Zero != value) {
                    m_Cfe = value;
                    // The controller must receive the handle before LoadSelectedGamma runs,
                    // because loading reads through it.
                    m_SelectedMLUTControl.Cfe = value;
                    LoadSelectedGamma();
                }
            }
        }

        /// <summary>
        /// Order matters here. The controller's data is reset first, then its slot list is loaded
        /// for the current group (an empty name on the first load), and finally the combo and rows
        /// are brought in line with the result.
        /// </summary>
        public void LoadSelectedGamma() {
            m_SelectedMLUTControl.InitialSelectedGammaData();
            m_SelectedMLUTControl.LoadSelectedMLUTSList (m_CurrentUserMLUT);
            this.InitialSelectedGammaView ();
        }


        /// <summary>
        /// Adds group names from the controller's table that the combo lacks and removes combo
        /// names the table no longer has. It then sorts the list, chooses the current group and
        /// fills or clears the five rows.
        /// </summary>
        public void InitialSelectedGammaView () {
            m_MLUTGroupDelete = false;

            // The table's values are cast to string in the loops below, so every value must be a
            // string or the foreach throws InvalidCastException.
            Hashtable gammaGroupTable = this.m_SelectedMLUTControl.MLUTGroups;
            if (null != gammaGroupTable && 0 <= gammaGroupTable.Count) {
                ArrayList currentGammaGroupArray = new ArrayList();
                ArrayList ComboBoxGammaGroupArray = new ArrayList();
                ArrayList differentGammaGroupArray = new ArrayList();
                // The combo's items are copied before any new names are added, so the removal pass
                // checks only entries that already existed. Example: combo {A, B} and table values
                // {B, C}: C is added, the snapshot {A, B} is scanned, and A is removed with the
                // flag set.
                for (int index = 0; index < this.m_GroupName.Items.Count; index++) {
                    ComboBoxGammaGroupArray.Add(this.m_GroupName.Items[index].ToString());
                }
                foreach (string itemName in gammaGroupTable.Values) {
                    currentGammaGroupArray.Add(itemName);
                    if (!this.m_GroupName.Items.Contains(itemName)) {
                        this.m_GroupName.Items.Add(itemName);
                    }
                }
                foreach (string itemName in ComboBoxGammaGroupArray) {
                    if (!currentGammaGroupArray.Contains(itemName)) {
                        differentGammaGroupArray.Add(itemName);
                    }
                }
                // Setting m_MLUTGroupDelete on each removal forces the redraw further down and
                // makes SelectedIndexChanged skip its own reload while the flag holds.
                foreach (string itemName in differentGammaGroupArray) {
                    this.m_GroupName.Items.Remove(itemName);
                    this.m_MLUTGroupDelete = true;
                }
                // With Sorted set, Items[0] is the alphabetically first group, which becomes the
                // default choice below.
                this.m_GroupName.Sorted = true;
                if (0 < currentGammaGroupArray.Count) {
                    bool indexChangedFlag = false;
                    // Falls back to the first group when no current group is recorded or the
                    // recorded one is gone. The slot list is loaded for the default name before
                    // the index change fires SelectedIndexChanged.
                    if(null == m_CurrentUserMLUT || string.Empty == m_CurrentUserMLUT || !this.m_GroupName.Items.Contains(m_CurrentUserMLUT)) {
                        if (0 != this.m_GroupName.SelectedIndex) {
                            indexChangedFlag = true;
                            string defaultMLUTName = this.m_GroupName.Items[0].ToString();
                            this.Control.LoadSelectedMLUTSList(defaultMLUTName);
                            this.m_GroupName.SelectedIndex = 0;
                        }
                        // Read after the selection is made, so the stored name matches the combo,
                        // including the case where index 0 was already selected and nothing
                        // changed.
                        m_CurrentUserMLUT = this.m_GroupName.SelectedItem.ToString();
                    } else {
                        // The group still exists but its position may have moved after items were
                        // added, removed or sorted, so its index is looked up again.
                        int index = this.m_GroupName.Items.IndexOf(m_CurrentUserMLUT);
                        if (index != this.m_GroupName.SelectedIndex) {
                            indexChangedFlag = true;
                            this.m_GroupName.SelectedIndex = index;
                        }
                    }
                    // When the selection changed, the SelectedIndexChanged handler has already
                    // redrawn the rows (unless m_MLUTGroupDelete is set). Otherwise the rows are
                    // drawn here, and the flag is cleared so later choices redraw again.
                    if (!indexChangedFlag || m_MLUTGroupDelete) {
                        this.ShowSelectedMLUTFileInMLUTGroup(m_CurrentUserMLUT);
                    }
                    // Cleared here whether or not groups were removed, so later combo changes
                    // redraw normally.
                    m_MLUTGroupDelete = false;
                } else {
                    // No groups exist, so the current name is dropped and the rows are emptied.
                    m_CurrentUserMLUT = string.Empty;
                    // Only rows that show something are cleared, so rows that are already empty
                    // are left alone.
                    for (int x = 0; x < 5; x++) {
                        SpecialBox.SpecialTextBox textBox = this.m_textSet[x] as SpecialBox.SpecialTextBox;
                        if (string.Empty != textBox.ColumnOne) {
                            textBox.ClearContent();
                        }
                    }
                }
            } else {
                // A null table clears the rows but leaves m_CurrentUserMLUT unchanged.
                for (int x = 0; x < 5; x++) {
                    SpecialBox.SpecialTextBox textBox = this.m_textSet[x] as SpecialBox.SpecialTextBox;
                    if (string.Empty != textBox.ColumnOne) {
                        textBox.ClearContent();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the five rows from SelectedMLUTItems and does nothing unless the list has exactly
        /// five entries. A non-empty slot name is looked up through CfeWrapper; a null
        /// MonitorLutName clears that row, and an empty slot clears its row only if the row shows
        /// something. Each column is written only when its text differs.
        /// </summary>
        private void ShowSelectedMLUTFileInMLUTGroup(string userMLUTName) {
            ArrayList SelectedMLUTArray = this.m_SelectedMLUTControl.SelectedMLUTItems;
            if (5 == SelectedMLUTArray.Count) {
                for (int index = 0; index < 5; index++) {
                    String selectedMLUTName = (string)SelectedMLUTArray[index];
                    SpecialBox.SpecialTextBox textBox = this.m_textSet[index] as SpecialBox.SpecialTextBox;
                    if (null != selectedMLUTName && 0 < selectedMLUTName.Length) {
                        // Fetches fresh property data on every redraw, so edits made elsewhere
                        // appear the next time the rows are drawn.
                        Sony.CamEditor.GUI.UIStudio.MonitorLutPropertyDataCollection propDataCollection = Sony.CamEditor.CppWrapper.CfeWrapper.GetMLUTPropertyDataByName_Method(this.m_Cfe, selectedMLUTName);
                        if (null != propDataCollection.MonitorLutName) {
                            // string.Compare returns 0 for equal strings and treats two nulls as
                            // equal. Assigning only on a difference avoids rewriting a row whose
                            // text is unchanged.
                            if (0 != string.Compare(textBox.ColumnOne, propDataCollection.MonitorLutName)) {
                                textBox.ColumnOne = propDataCollection.MonitorLutName;
                            }
                            if (0 != string.Compare(textBox.ColumnTwo, propDataCollection.MainGammaName)) {
                                textBox.ColumnTwo = propDataCollection.MainGammaName;
                            }
                            // Only CDL_STATE_ON shows "ON". NONE (the CDL box unchecked from ON), OFF,
                            // DISABLE and BUSY all show "OFF". Any other state leaves the previous text.
                            if (Sony.CamEditor.GUI.UIStudio.CDLState.ON == propDataCollection.CDLState) {
                                if (0 != string.Compare(textBox.ColumnThree, "ON")) {
                                    textBox.ColumnThree = "ON";
                                }
                            } else if (Sony.CamEditor.GUI.UIStudio.CDLState.NONE == propDataCollection.CDLState ||
                                        Sony.CamEditor.GUI.UIStudio.CDLState.OFF == propDataCollection.CDLState ||
                                        Sony.CamEditor.GUI.UIStudio.CDLState.DISABLE == propDataCollection.CDLState ||
                                        Sony.CamEditor.GUI.UIStudio.CDLState.CDL_STATE_BUSY == propDataCollection.CDLState) {
                                if (0 != string.Compare(textBox.ColumnThree, "OFF")) {
                                    textBox.ColumnThree = "OFF";
                                }
                            }
                            // Column four holds the display gamma name and column five holds the
                            // update text, both copied as the lookup returns them.
                            if (0 != string.Compare(textBox.ColumnFour, propDataCollection.DiaplayGammaName)) {
                                textBox.ColumnFour = propDataCollection.DiaplayGammaName;
                            }
                            if (0 != string.Compare(textBox.ColumnFive, propDataCollection.MonitorLutUpdate)) {
                                textBox.ColumnFive= propDataCollection.MonitorLutUpdate;
                            }
                        } else {
                            // The slot has a name but no LUT name came back, so the whole row is
                            // cleared.
                            textBox.ClearContent();
                        }
                    } else {
                        if (string.Empty != textBox.ColumnOne) {
                            textBox.ClearContent();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to a table of broadcast changes. A non-zero id under the MLUTGROUPPROPERTY key is
        /// resolved to a group name that becomes current. For any non-null table the view then
        /// reloads and updates its buttons. Example: {MLUTGROUPPROPERTY: 3} makes the name for id 3
        /// current, while an id of 0 keeps the current group.
        /// </summary>
        public void SelectGammaUIControlCenter(Hashtable changedItemsTable) {
            if (null != changedItemsTable) {
                if (changedItemsTable.Contains((int)Sony.CamEditor.GUI.UIStudio.BroadCastChangedItemType.MLUTGROUPPROPERTY)) {
                    // The stored value must be a boxed int. Unboxing any other type throws
                    // InvalidCastException.
                    int id = (int)changedItemsTable[(int)Sony.CamEditor.GUI.UIStudio.BroadCastChangedItemType.MLUTGROUPPROPERTY];
                    if (0 != id) {
                        m_CurrentUserMLUT = Sony.CamEditor.CppWrapper.CfeWrapper.GetUserMLUTNameByID_Method(m_Cfe, id);
                    }
                }
                this.LoadSelectedGamma();
                // Buttons are set after the reload because SelectIndex reads the freshly loaded
                // slot list.
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Enables the buttons for the row that SelectIndex reports. Row 0 cannot move up, row 4
        /// cannot move down, rows 1 to 3 enable all three, and -1 (no row, or a clicked row whose
        /// slot is empty) disables all three.
        /// </summary>
        private void SetButtonStatus() {
            if (0 == this.SelectIndex) {
                m_MoveUp.SetBtnEnableStatus(false);
                m_MoveDown.SetBtnEnableStatus(true);
                m_Delete.SetBtnEnableStatus(true);
            } else if (1 == this.SelectIndex) {
                m_MoveUp.SetBtnEnableStatus(true);
                m_MoveDown.SetBtnEnableStatus(true);
                m_Delete.SetBtnEnableStatus(true);
            } else if (2 == this.SelectIndex) {
                m_MoveUp.SetBtnEnableStatus(true);
                m_MoveDown.SetBtnEnableStatus(true);
                m_Delete.SetBtnEnableStatus(true);
            } else if (3 == this.SelectIndex) {
                m_MoveUp.SetBtnEnableStatus(true);
                m_MoveDown.SetBtnEnableStatus(true);
                m_Delete.SetBtnEnableStatus(true);
            } else if (4 == this.SelectIndex) {
                m_MoveUp.SetBtnEnableStatus(true);
                m_MoveDown.SetBtnEnableStatus(false);
                m_Delete.SetBtnEnableStatus(true);
            } else {
                m_MoveUp.SetBtnEnableStatus(false);
                m_MoveDown.SetBtnEnableStatus(false);
                m_Delete.SetBtnEnableStatus(false);
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing) {
            this.m_SpecialTextBox1.SpecialClickEvent -= new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox1_Click);
            this.m_SpecialTextBox2.SpecialClickEvent -= new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox2_Click);
            this.m_SpecialTextBox3.SpecialClickEvent -= new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox3_Click);
            this.m_SpecialTextBox4.SpecialClickEvent -= new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox4_Click);
            this.m_SpecialTextBox5.SpecialClickEvent -= new SpecialBox.SpecialClickEventHandler(m_SpecialTextBox5_Click);
            this.m_SpecialTextBox1.SpecialDbClickEvent -= new SpecialBox.SpecialDbClickEventHandler(this.m_SpecialTextBox1_Click);
            this.m_SpecialTextBox2.SpecialDbClickEvent -= new SpecialBox.SpecialDbClickEventHandler(this.m_SpecialTextBox2_Click);
            this.m_SpecialTextBox3.SpecialDbClickEvent -= new SpecialBox.SpecialDbClickEventHandler(this.m_SpecialTextBox3_Click);
            this.m_SpecialTextBox4.SpecialDbClickEvent -= new SpecialBox.SpecialDbClickEventHandler(this.m_SpecialTextBox4_Click);
            this.m_SpecialTextBox5.SpecialDbClickEvent -= new SpecialBox.SpecialDbClickEventHandler(this.m_SpecialTextBox5_Click);

            this.m_SpecialTextBox1.LeftClickEvent -= new SpecialBox.SpecialTextLeftClickEventHandler(this.LeftClick1);
            this.m_SpecialTextBox2.LeftClickEvent -= new SpecialBox.SpecialTextLeftClickEventHandler(this.LeftClick2);
            this.m_SpecialTextBox3.LeftClickEvent -= new SpecialBox.SpecialTextLeftClickEventHandler(this.LeftClick3);
            this.m_SpecialTextBox4.LeftClickEvent -= new SpecialBox.SpecialTextLeftClickEventHandler(this.LeftClick4);
            this.m_SpecialTextBox5.LeftClickEvent -= new SpecialBox.SpecialTextLeftClickEventHandler(this.LeftClick5);
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // The tooltip is disposed and nulled outside the disposing check, so this runs on both
            // paths. The null check keeps a repeated Dispose from touching it again.
            if (m_ToolTip != null) {
                m_ToolTip.Dispose();
                m_ToolTip = null;
            }
            base.Dispose(disposing);
            GC.Collect();
        }
        #endregion

        #region Properites
        /// <summary>
        /// Returns the index of the first clicked row, checking rows 1 to 5 in order, but only when
        /// that slot exists and holds a non-empty name. Otherwise it returns -1. An empty combo
        /// text leaves the list empty, so the result is -1. Example: row 3 clicked with slots
        /// ["a","b","","d","e"] gives -1 because slot 2 is empty.
        /// </summary>
        public int SelectIndex {
            get {
                int selectIndex = -1;
                ArrayList tempArray = new ArrayList();
                if (null != this.m_GroupName && 0 != this.m_GroupName.Text.Length) {
                    tempArray = this.m_SelectedMLUTControl.SelectedMLUTItems;
                }
                if (this.m_SpecialTextBox1.IsClicked) {
                    if (0 < tempArray.Count && 0 < ((string)tempArray[0]).Length) {
                        selectIndex = 0;
                    }
                } else if (this.m_SpecialTextBox2.IsClicked) {
                    if (1 < tempArray.Count && 0 < ((string)tempArray[1]).Length) {
                        selectIndex = 1;
                    }
                } else if (this.m_SpecialTextBox3.IsClicked) {
                    if (2 < tempArray.Count && 0 < ((string)tempArray[2]).Length) {
                        selectIndex = 2;
                    }
                } else if (this.m_SpecialTextBox4.IsClicked) {
                    if (3 < tempArray.Count && 0 < ((string)tempArray[3]).Length) {
                        selectIndex = 3;
                    }
                } else if (this.m_SpecialTextBox5.IsClicked) {
                    if (4 < tempArray.Count && 0 < ((string)tempArray[4]).Length) {
                        selectIndex = 4;
                    }
                }
                return selectIndex;
            }
            // Highlights row value+1, resets and repaints the other rows and focuses the chosen
            // one. Values outside 0 to 4 change nothing, and the controller is not told about the
            // selection.
            set {
                if (0 == value) {
                    this.m_SpecialTextBox1.SetControlToClickStatus();
                    this.m_SpecialTextBox1.Refresh();
                    this.m_SpecialTextBox2.ResetControlStatus();
                    this.m_SpecialTextBox2.Refresh();
                    this.m_SpecialTextBox3.ResetControlStatus();
                    this.m_SpecialTextBox3.Refresh();
                    this.m_SpecialTextBox4.ResetControlStatus();
                    this.m_SpecialTextBox4.Refresh();
                    this.m_SpecialTextBox5.ResetControlStatus();
                    this.m_SpecialTextBox5.Refresh();
                    this.m_SpecialTextBox1.Focus();
                    return;
                }
                if (1 == value) {
                    this.m_SpecialTextBox1.ResetControlStatus();
                    this.m_SpecialTextBox1.Refresh();
                    this.m_SpecialTextBox2.SetControlToClickStatus();
                    this.m_SpecialTextBox2.Refresh();
                    this.m_SpecialTextBox3.ResetControlStatus();
                    this.m_SpecialTextBox3.Refresh();
                    this.m_SpecialTextBox4.ResetControlStatus();
                    this.m_SpecialTextBox4.Refresh();
                    this.m_SpecialTextBox5.ResetControlStatus();
                    this.m_SpecialTextBox5.Refresh();
                    this.m_SpecialTextBox2.Focus();
                    return;
                }
                if (2 == value) {
                    this.m_SpecialTextBox1.ResetControlStatus();
                    this.m_SpecialTextBox1.Refresh();
                    this.m_SpecialTextBox2.ResetControlStatus();
                    this.m_SpecialTextBox2.Refresh();
                    this.m_SpecialTextBox3.SetControlToClickStatus();
                    this.m_SpecialTextBox3.Refresh();
                    this.m_SpecialTextBox4.ResetControlStatus();
                    this.m_SpecialTextBox4.Refresh();
                    this.m_SpecialTextBox5.ResetControlStatus();
                    this.m_SpecialTextBox5.Refresh();
                    this.m_SpecialTextBox3.Focus();
                    return;
                }
                if (3 == value) {
                    this.m_SpecialTextBox1.ResetControlStatus();
                    this.m_SpecialTextBox1.Refresh();
                    this.m_SpecialTextBox2.ResetControlStatus();
                    this.m_SpecialTextBox2.Refresh();
                    this.m_SpecialTextBox3.ResetControlStatus();
                    this.m_SpecialTextBox3.Refresh();
                    this.m_SpecialTextBox4.SetControlToClickStatus();
                    this.m_SpecialTextBox4.Refresh();
                    this.m_SpecialTextBox5.ResetControlStatus();
                    this.m_SpecialTextBox5.Refresh();
                    this.m_SpecialTextBox4.Focus();
                    return;
                }
                if (4 == value) {
                    this.m_SpecialTextBox1.ResetControlStatus();
                    this.m_SpecialTextBox1.Refresh();
                    this.m_SpecialTextBox2.ResetControlStatus();
                    this.m_SpecialTextBox2.Refresh();
                    this.m_SpecialTextBox3.ResetControlStatus();
                    this.m_SpecialTextBox3.Refresh();
                    this.m_SpecialTextBox4.ResetControlStatus();
                    this.m_SpecialTextBox4.Refresh();
                    this.m_SpecialTextBox5.SetControlToClickStatus();
                    this.m_SpecialTextBox5.Refresh();
                    this.m_SpecialTextBox5.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// The controller that owns the group table and slot list. The view reads and drives it
        /// through this property.
        /// </summary>
        public SelectedMLUTControl Control {
            get { return m_SelectedMLUTControl; }
        }
        #endregion
        #endregion

        #region Events Handlers
        /// <summary>
        /// Records the group chosen by the user or by InitialSelectedGammaView. Redraw is skipped
        /// while m_MLUTGroupDelete is set, that is while InitialSelectedGammaView removes groups.
        /// </summary>
        private void m_GroupName_SelectedIndexChanged(object sender, System.EventArgs e) {
            // The old name is captured before it is overwritten so the comparison below detects a
            // real change. The slot list is reloaded only on a change, but the rows and buttons
            // are redrawn whenever no removal is in progress.
            string oldMLUTName = m_CurrentUserMLUT;
            m_CurrentUserMLUT = this.m_GroupName.Text;
            if (!m_MLUTGroupDelete) {
                if (oldMLUTName != m_CurrentUserMLUT) {
                    this.m_SelectedMLUTControl.LoadSelectedMLUTSList(m_CurrentUserMLUT);
                }
                this.ShowSelectedMLUTFileInMLUTGroup(m_CurrentUserMLUT);
                this.SetButtonStatus();
                // A group chosen in the combo itself is handed on to the group list, which selects it.
                if (!string.IsNullOrEmpty(oldMLUTName) && oldMLUTName != m_CurrentUserMLUT && null != ClickUserGammaEvent) {
                    ClickUserGammaEvent(m_CurrentUserMLUT, true);
                }
            }
            m_Initial = false;
        }

        /// <summary>
        /// Deletes the selected slot of the group shown in the combo. SetButtonStatus keeps this
        /// button disabled whenever SelectIndex would be -1.
        /// </summary>
        private void m_Delete_Click(object sender, System.EventArgs e) {
            this.m_SelectedMLUTControl.Delete (this.m_GroupName.Text,this.SelectIndex);
            this.SetButtonStatus();
        }

        private void m_MoveUp_Click(object sender, System.EventArgs e) {
            // The index is captured before the move, and the highlight then follows the moved
            // entry. Example: slot 2 moved up leaves row 2 (index 1) selected. The button is
            // disabled on row 0, so index -1 is not reached from the UI.
            int SelectIndex = this.SelectIndex;
            this.m_SelectedMLUTControl.MoveUpLocation(this.m_GroupName.Text, SelectIndex);
            this.SelectIndex = SelectIndex - 1;
            this.SetButtonStatus();
        }

        private void m_MoveDown_Click(object sender, System.EventArgs e) {
            int SelectIndex = this.SelectIndex;
            this.m_SelectedMLUTControl.MoveDownLocation(this.m_GroupName.Text, SelectIndex);
            this.SelectIndex = SelectIndex + 1;
            this.SetButtonStatus();
        }

        /// <summary>
        /// Acts only after a left mouse-down or LeftClickEvent has set m_Left1. It highlights row
        /// 1, resets the others and reports index 0 to the controller. The highlight is done before
        /// SetButtonStatus because SelectIndex reads IsClicked.
        /// </summary>
        private void m_SpecialTextBox1_Click(object sender, System.EventArgs e) {
            if (this.m_Left1) {
                this.m_SpecialTextBox1.SetControlToClickStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.ResetControlStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.ResetControlStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.ResetControlStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.ResetControlStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SpecialTextBox1.Focus();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 0);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Same steps as row 1, gated on m_Left2 and reporting index 1.
        /// </summary>
        private void m_SpecialTextBox2_Click(object sender, System.EventArgs e) {
            if (this.m_Left2) {
                this.m_SpecialTextBox1.ResetControlStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.SetControlToClickStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.ResetControlStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.ResetControlStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.ResetControlStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SpecialTextBox2.Focus();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 1);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Same steps as row 1, gated on m_Left3 and reporting index 2.
        /// </summary>
        private void m_SpecialTextBox3_Click(object sender, System.EventArgs e) {
            if (this.m_Left3) {
                this.m_SpecialTextBox1.ResetControlStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.ResetControlStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.SetControlToClickStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.ResetControlStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.ResetControlStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SpecialTextBox3.Focus();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 2);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Same steps as row 1, gated on m_Left4 and reporting index 3.
        /// </summary>
        private void m_SpecialTextBox4_Click(object sender, System.EventArgs e) {
            if (this.m_Left4) {
                this.m_SpecialTextBox1.ResetControlStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.ResetControlStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.ResetControlStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.SetControlToClickStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.ResetControlStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SpecialTextBox4.Focus();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 3);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Same steps as row 1, gated on m_Left5 and reporting index 4.
        /// </summary>
        private void m_SpecialTextBox5_Click(object sender, System.EventArgs e) {
            if (this.m_Left5) {
                this.m_SpecialTextBox1.ResetControlStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.ResetControlStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.ResetControlStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.ResetControlStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.SetControlToClickStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SpecialTextBox5.Focus();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 4);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Releasing Up or Down on row 1 selects it like a click, but without the left-button
        /// check. The controller is told before focus is set.
        /// </summary>
        private void m_SpecialTextBox1_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down)) {
                this.m_SpecialTextBox1.SetControlToClickStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.ResetControlStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.ResetControlStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.ResetControlStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.ResetControlStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 0);
                this.m_SpecialTextBox1.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Keyboard selection of row 2, reporting index 1 to the controller.
        /// </summary>
        private void m_SpecialTextBox2_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down)) {
                this.m_SpecialTextBox1.ResetControlStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.SetControlToClickStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.ResetControlStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.ResetControlStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.ResetControlStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 1);
                this.m_SpecialTextBox2.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Keyboard selection of row 3, reporting index 2 to the controller.
        /// </summary>
        private void m_SpecialTextBox3_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down)) {
                this.m_SpecialTextBox1.ResetControlStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.ResetControlStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.SetControlToClickStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.ResetControlStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.ResetControlStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 2);
                this.m_SpecialTextBox3.Focus();
            }
            // In this handler the buttons are refreshed after every key release, not only after Up
            // or Down.
            this.SetButtonStatus();
        }

        /// <summary>
        /// Keyboard selection of row 4, reporting index 3 to the controller.
        /// </summary>
        private void m_SpecialTextBox4_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down)) {
                this.m_SpecialTextBox1.ResetControlStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.ResetControlStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.ResetControlStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.SetControlToClickStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.ResetControlStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 3);
                this.m_SpecialTextBox4.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Keyboard selection of row 5, reporting index 4 to the controller. As with row 3, the
        /// buttons are refreshed after any key release.
        /// </summary>
        private void m_SpecialTextBox5_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down)) {
                this.m_SpecialTextBox1.ResetControlStatus();
                this.m_SpecialTextBox1.Refresh();
                this.m_SpecialTextBox2.ResetControlStatus();
                this.m_SpecialTextBox2.Refresh();
                this.m_SpecialTextBox3.ResetControlStatus();
                this.m_SpecialTextBox3.Refresh();
                this.m_SpecialTextBox4.ResetControlStatus();
                this.m_SpecialTextBox4.Refresh();
                this.m_SpecialTextBox5.SetControlToClickStatus();
                this.m_SpecialTextBox5.Refresh();
                this.m_SelectedMLUTControl.Click(this.m_GroupName.Text, 4);
                this.m_SpecialTextBox5.Focus();
            }
            this.SetButtonStatus();
        }

        /// <summary>
        /// A double-click reuses the click handler, so the same left-button check applies.
        /// </summary>
        private void m_SpecialTextBox1_DoubleClick(object sender, System.EventArgs e) {
            this.m_SpecialTextBox1_Click(sender, e);
        }

        private void m_SpecialTextBox2_DoubleClick(object sender, System.EventArgs e) {
            this.m_SpecialTextBox2_Click(sender, e);
        }

        private void m_SpecialTextBox3_DoubleClick(object sender, System.EventArgs e) {
            this.m_SpecialTextBox3_Click(sender, e);
        }

        private void m_SpecialTextBox4_DoubleClick(object sender, System.EventArgs e) {
            this.m_SpecialTextBox4_Click(sender, e);
        }

        private void m_SpecialTextBox5_DoubleClick(object sender, System.EventArgs e) {
            this.m_SpecialTextBox5_Click(sender, e);
        }

        /// <summary>
        /// Stores the flag that row 1 passes through LeftClickEvent. The other four handlers do the
        /// same for rows 2 to 5.
        /// </summary>
        private void LeftClick1(bool leftclick) {
            this.m_Left1 = leftclick;
        }
        private void LeftClick2(bool leftclick) {
            this.m_Left2 = leftclick;
        }
        private void LeftClick3(bool leftclick) {
            this.m_Left3 = leftclick;
        }
        private void LeftClick4(bool leftclick) {
            this.m_Left4 = leftclick;
        }
        private void LeftClick5(bool leftclick) {
            this.m_Left5 = leftclick;
        }
        #endregion

        #region Special Key
        /// <summary>
        /// In WinForms, MouseDown comes before Click, so this flag is already set when
        /// m_SpecialTextBox1_Click checks it. A right-button press clears the flag, which makes the
        /// following click do nothing.
        /// </summary>
        private void m_SpecialTextBox1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                m_Left1 = true;
            }
            else {
                m_Left1 = false;
            }
        }

        private void m_SpecialTextBox2_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                m_Left2 = true;
            }
            else {
                m_Left2 = false;
            }
        }

        private void m_SpecialTextBox3_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                m_Left3 = true;
            }
            else {
                m_Left3 = false;
            }
        }

        private void m_SpecialTextBox4_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                m_Left4 = true;
            }
            else {
                m_Left4 = false;
            }
        }

        private void m_SpecialTextBox5_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                m_Left5 = true;
            }
            else {
                m_Left5 = false;
            }
        }

        /// <summary>
        /// While the combo lacks focus, Left and Right are consumed and go no further. While the
        /// combo has focus, Tab is consumed. Every other key is passed to the base handler, whose
        /// result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            bool processed = true;
            if (!this.m_GroupName.Focused)
            {
                if (keyData == Keys.Left || keyData == Keys.Right)
                {
                    processed = true;
                }
                else
                {
                    processed = base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else if (this.m_GroupName.Focused)
            {
                if (keyData == Keys.Tab)
                {
                    processed = true;
                }
                else
                {
                    processed = base.ProcessCmdKey(ref msg, keyData);
                }
            }
            return processed;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Builds the panels, buttons and rows, with sizes and positions coming from the resource
        /// file. The five rows share the same column separator positions and get label image
        /// indexes 0 to 4 in row order. Their custom events start null until the constructor wires
        /// them.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedMoniLutView));
            this.noBoundPanel2 = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.noBoundPanel5 = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_Delete = new SelectGammaDataButton.SelGammaDataBtn();
            this.m_GroupName = new Sony.CamEditorX.GUI.GuiLib.CamEditorCombox();
            this.noBoundPanel1 = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.noBoundPanel4 = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_MoveDown = new MoveDownBtn.MoveDownBtn();
            this.m_MoveUp = new MoveUpBtn.MoveUpBtn();
            this.noBoundPanel3 = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_SpecialTextBox5 = new SpecialBox.SpecialTextBox();
            this.m_SpecialTextBox4 = new SpecialBox.SpecialTextBox();
            this.m_SpecialTextBox3 = new SpecialBox.SpecialTextBox();
            this.m_SpecialTextBox2 = new SpecialBox.SpecialTextBox();
            this.m_SpecialTextBox1 = new SpecialBox.SpecialTextBox();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.noBoundPanel2.SuspendLayout();
            this.noBoundPanel1.SuspendLayout();
            this.noBoundPanel4.SuspendLayout();
            this.noBoundPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // noBoundPanel2
            // 
            resources.ApplyResources(this.noBoundPanel2, "noBoundPanel2");
            this.noBoundPanel2.Controls.Add(this.noBoundPanel5);
            this.noBoundPanel2.Controls.Add(this.m_GroupName);
            this.noBoundPanel2.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Fill;
            this.noBoundPanel2.Name = "noBoundPanel2";
            this.noBoundPanel2.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // noBoundPanel5
            // 
            resources.ApplyResources(this.noBoundPanel5, "noBoundPanel5");
            this.noBoundPanel5.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Fill;
            this.noBoundPanel5.Name = "noBoundPanel5";
            this.noBoundPanel5.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_Delete
            // 
            resources.ApplyResources(this.m_Delete, "m_Delete");
            this.m_Delete.BtnEnabled = false;
            this.m_Delete.ButtonEnable = false;
            this.m_Delete.FlatAppearance.BorderSize = 0;
            this.m_Delete.Name = "m_Delete";
            this.m_Delete.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_Delete, resources.GetString("m_Delete.ToolTip"));
            this.m_Delete.UseVisualStyleBackColor = true;
            this.m_Delete.Click += new System.EventHandler(this.m_Delete_Click);
            // 
            // m_GroupName
            // 
            this.m_GroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_GroupName, "m_GroupName");
            this.m_GroupName.FormattingEnabled = true;
            this.m_GroupName.ItemDropDownFlag = false;
            this.m_GroupName.Name = "m_GroupName";
            this.m_GroupName.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_GroupName, resources.GetString("m_GroupName.ToolTip"));
            this.m_GroupName.SelectedIndexChanged += new System.EventHandler(this.m_GroupName_SelectedIndexChanged);
            // 
            // noBoundPanel1
            // 
            resources.ApplyResources(this.noBoundPanel1, "noBoundPanel1");
            this.noBoundPanel1.Controls.Add(this.noBoundPanel4);
            this.noBoundPanel1.Controls.Add(this.noBoundPanel3);
            this.noBoundPanel1.Controls.Add(this.noBoundPanel2);
            this.noBoundPanel1.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Fill;
            this.noBoundPanel1.Name = "noBoundPanel1";
            this.noBoundPanel1.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // noBoundPanel4
            // 
            resources.ApplyResources(this.noBoundPanel4, "noBoundPanel4");
            this.noBoundPanel4.Controls.Add(this.m_Delete);
            this.noBoundPanel4.Controls.Add(this.m_MoveDown);
            this.noBoundPanel4.Controls.Add(this.m_MoveUp);
            this.noBoundPanel4.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Fill;
            this.noBoundPanel4.Name = "noBoundPanel4";
            this.noBoundPanel4.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_MoveDown
            // 
            resources.ApplyResources(this.m_MoveDown, "m_MoveDown");
            this.m_MoveDown.BtnEnabled = false;
            this.m_MoveDown.ButtonEnable = false;
            this.m_MoveDown.FlatAppearance.BorderSize = 0;
            this.m_MoveDown.Name = "m_MoveDown";
            this.m_MoveDown.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_MoveDown, resources.GetString("m_MoveDown.ToolTip"));
            this.m_MoveDown.UseVisualStyleBackColor = true;
            this.m_MoveDown.Click += new System.EventHandler(this.m_MoveDown_Click);
            // 
            // m_MoveUp
            // 
            resources.ApplyResources(this.m_MoveUp, "m_MoveUp");
            this.m_MoveUp.BtnEnabled = false;
            this.m_MoveUp.ButtonEnable = false;
            this.m_MoveUp.FlatAppearance.BorderSize = 0;
            this.m_MoveUp.Name = "m_MoveUp";
            this.m_MoveUp.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_MoveUp, resources.GetString("m_MoveUp.ToolTip"));
            this.m_MoveUp.UseVisualStyleBackColor = true;
            this.m_MoveUp.Click += new System.EventHandler(this.m_MoveUp_Click);
            // 
            // noBoundPanel3
            // 
            resources.ApplyResources(this.noBoundPanel3, "noBoundPanel3");
            this.noBoundPanel3.Controls.Add(this.m_SpecialTextBox5);
            this.noBoundPanel3.Controls.Add(this.m_SpecialTextBox4);
            this.noBoundPanel3.Controls.Add(this.m_SpecialTextBox3);
            this.noBoundPanel3.Controls.Add(this.m_SpecialTextBox2);
            this.noBoundPanel3.Controls.Add(this.m_SpecialTextBox1);
            this.noBoundPanel3.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Fill;
            this.noBoundPanel3.Name = "noBoundPanel3";
            this.noBoundPanel3.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_SpecialTextBox5
            // 
            this.m_SpecialTextBox5.BackColor = System.Drawing.Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox5.ColumnFive = "";
            this.m_SpecialTextBox5.ColumnFour = "";
            this.m_SpecialTextBox5.ColumnOne = "";
            this.m_SpecialTextBox5.ColumnThree = "";
            this.m_SpecialTextBox5.ColumnTwo = "";
            this.m_SpecialTextBox5.Comment2RealStr = "";
            this.m_SpecialTextBox5.LabelImageIndex = 4;
            this.m_SpecialTextBox5.LabelNo = "";
            this.m_SpecialTextBox5.LeftClickEvent = null;
            resources.ApplyResources(this.m_SpecialTextBox5, "m_SpecialTextBox5");
            this.m_SpecialTextBox5.Name = "m_SpecialTextBox5";
            this.m_SpecialTextBox5.RecalculateLength = true;
            this.m_SpecialTextBox5.SepPosition1 = 112;
            this.m_SpecialTextBox5.SepPosition2 = 195;
            this.m_SpecialTextBox5.SepPosition3 = 233;
            this.m_SpecialTextBox5.SepPosition4 = 326;
            this.m_SpecialTextBox5.SpecialClickEvent = null;
            this.m_SpecialTextBox5.SpecialDbClickEvent = null;
            this.m_SpecialTextBox5.TabStop = false;
            this.m_SpecialTextBox5.DoubleClick += new System.EventHandler(this.m_SpecialTextBox5_DoubleClick);
            this.m_SpecialTextBox5.Click += new System.EventHandler(this.m_SpecialTextBox5_Click);
            this.m_SpecialTextBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_SpecialTextBox5_MouseDown);
            this.m_SpecialTextBox5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_SpecialTextBox5_KeyUp);
            // 
            // m_SpecialTextBox4
            // 
            this.m_SpecialTextBox4.BackColor = System.Drawing.Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox4.ColumnFive = "";
            this.m_SpecialTextBox4.ColumnFour = "";
            this.m_SpecialTextBox4.ColumnOne = "";
            this.m_SpecialTextBox4.ColumnThree = "";
            this.m_SpecialTextBox4.ColumnTwo = "";
            this.m_SpecialTextBox4.Comment2RealStr = "";
            this.m_SpecialTextBox4.LabelImageIndex = 3;
            this.m_SpecialTextBox4.LabelNo = "";
            this.m_SpecialTextBox4.LeftClickEvent = null;
            resources.ApplyResources(this.m_SpecialTextBox4, "m_SpecialTextBox4");
            this.m_SpecialTextBox4.Name = "m_SpecialTextBox4";
            this.m_SpecialTextBox4.RecalculateLength = true;
            this.m_SpecialTextBox4.SepPosition1 = 112;
            this.m_SpecialTextBox4.SepPosition2 = 195;
            this.m_SpecialTextBox4.SepPosition3 = 233;
            this.m_SpecialTextBox4.SepPosition4 = 326;
            this.m_SpecialTextBox4.SpecialClickEvent = null;
            this.m_SpecialTextBox4.SpecialDbClickEvent = null;
            this.m_SpecialTextBox4.TabStop = false;
            this.m_SpecialTextBox4.DoubleClick += new System.EventHandler(this.m_SpecialTextBox4_DoubleClick);
            this.m_SpecialTextBox4.Click += new System.EventHandler(this.m_SpecialTextBox4_Click);
            this.m_SpecialTextBox4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_SpecialTextBox4_MouseDown);
            this.m_SpecialTextBox4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_SpecialTextBox4_KeyUp);
            // 
            // m_SpecialTextBox3
            // 
            this.m_SpecialTextBox3.BackColor = System.Drawing.Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox3.ColumnFive = "";
            this.m_SpecialTextBox3.ColumnFour = "";
            this.m_SpecialTextBox3.ColumnOne = "";
            this.m_SpecialTextBox3.ColumnThree = "";
            this.m_SpecialTextBox3.ColumnTwo = "";
            this.m_SpecialTextBox3.Comment2RealStr = "";
            this.m_SpecialTextBox3.LabelImageIndex = 2;
            this.m_SpecialTextBox3.LabelNo = "";
            this.m_SpecialTextBox3.LeftClickEvent = null;
            resources.ApplyResources(this.m_SpecialTextBox3, "m_SpecialTextBox3");
            this.m_SpecialTextBox3.Name = "m_SpecialTextBox3";
            this.m_SpecialTextBox3.RecalculateLength = true;
            this.m_SpecialTextBox3.SepPosition1 = 112;
            this.m_SpecialTextBox3.SepPosition2 = 195;
            this.m_SpecialTextBox3.SepPosition3 = 233;
            this.m_SpecialTextBox3.SepPosition4 = 326;
            this.m_SpecialTextBox3.SpecialClickEvent = null;
            this.m_SpecialTextBox3.SpecialDbClickEvent = null;
            this.m_SpecialTextBox3.TabStop = false;
            this.m_SpecialTextBox3.DoubleClick += new System.EventHandler(this.m_SpecialTextBox3_DoubleClick);
            this.m_SpecialTextBox3.Click += new System.EventHandler(this.m_SpecialTextBox3_Click);
            this.m_SpecialTextBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_SpecialTextBox3_MouseDown);
            this.m_SpecialTextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_SpecialTextBox3_KeyUp);
            // 
            // m_SpecialTextBox2
            // 
            this.m_SpecialTextBox2.BackColor = System.Drawing.Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox2.ColumnFive = "";
            this.m_SpecialTextBox2.ColumnFour = "";
            this.m_SpecialTextBox2.ColumnOne = "";
            this.m_SpecialTextBox2.ColumnThree = "";
            this.m_SpecialTextBox2.ColumnTwo = "";
            this.m_SpecialTextBox2.Comment2RealStr = "";
            this.m_SpecialTextBox2.LabelImageIndex = 1;
            this.m_SpecialTextBox2.LabelNo = "";
            this.m_SpecialTextBox2.LeftClickEvent = null;
            resources.ApplyResources(this.m_SpecialTextBox2, "m_SpecialTextBox2");
            this.m_SpecialTextBox2.Name = "m_SpecialTextBox2";
            this.m_SpecialTextBox2.RecalculateLength = true;
            this.m_SpecialTextBox2.SepPosition1 = 112;
            this.m_SpecialTextBox2.SepPosition2 = 195;
            this.m_SpecialTextBox2.SepPosition3 = 233;
            this.m_SpecialTextBox2.SepPosition4 = 326;
            this.m_SpecialTextBox2.SpecialClickEvent = null;
            this.m_SpecialTextBox2.SpecialDbClickEvent = null;
            this.m_SpecialTextBox2.TabStop = false;
            this.m_SpecialTextBox2.DoubleClick += new System.EventHandler(this.m_SpecialTextBox2_DoubleClick);
            this.m_SpecialTextBox2.Click += new System.EventHandler(this.m_SpecialTextBox2_Click);
            this.m_SpecialTextBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_SpecialTextBox2_MouseDown);
            this.m_SpecialTextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_SpecialTextBox2_KeyUp);
            // 
            // m_SpecialTextBox1
            // 
            this.m_SpecialTextBox1.BackColor = System.Drawing.Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox1.ColumnFive = "";
            this.m_SpecialTextBox1.ColumnFour = "";
            this.m_SpecialTextBox1.ColumnOne = "";
            this.m_SpecialTextBox1.ColumnThree = "";
            this.m_SpecialTextBox1.ColumnTwo = "";
            this.m_SpecialTextBox1.Comment2RealStr = "";
            this.m_SpecialTextBox1.LabelImageIndex = 0;
            this.m_SpecialTextBox1.LabelNo = "";
            this.m_SpecialTextBox1.LeftClickEvent = null;
            resources.ApplyResources(this.m_SpecialTextBox1, "m_SpecialTextBox1");
            this.m_SpecialTextBox1.Name = "m_SpecialTextBox1";
            this.m_SpecialTextBox1.RecalculateLength = true;
            this.m_SpecialTextBox1.SepPosition1 = 112;
            this.m_SpecialTextBox1.SepPosition2 = 195;
            this.m_SpecialTextBox1.SepPosition3 = 233;
            this.m_SpecialTextBox1.SepPosition4 = 326;
            this.m_SpecialTextBox1.SpecialClickEvent = null;
            this.m_SpecialTextBox1.SpecialDbClickEvent = null;
            this.m_SpecialTextBox1.TabStop = false;
            this.m_SpecialTextBox1.DoubleClick += new System.EventHandler(this.m_SpecialTextBox1_DoubleClick);
            this.m_SpecialTextBox1.Click += new System.EventHandler(this.m_SpecialTextBox1_Click);
            this.m_SpecialTextBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_SpecialTextBox1_MouseDown);
            this.m_SpecialTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_SpecialTextBox1_KeyUp);
            // 
            // SelectedMoniLutView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(107, 110, 112);
            this.Controls.Add(this.noBoundPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "SelectedMoniLutView";
            this.noBoundPanel2.ResumeLayout(false);
            this.noBoundPanel1.ResumeLayout(false);
            this.noBoundPanel4.ResumeLayout(false);
            this.noBoundPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
