/*
 * Shows the five gamma file slots of one user gamma set picked in a combo box, and lets the user
 * select a slot by mouse or arrow key and move or delete the selected entry. Setting a nonzero Cfe
 * stores the handle, passes it to the SelectedGammaControl and reloads: the control fills its
 * SelectedGammaItem table, InitialSelectedGammaView rebuilds the combo from that table's keys, and
 * ShowSelectedGammaFileInUserGamma fills the rows from curve properties read through CfeWrapper.
 * Row clicks, key releases and double clicks mark one row as clicked and report the set name and
 * slot to the control; SetButtonStatus then enables the buttons from SelectIndex. The handlers
 * share m_CurrentUserGamma, the m_UserGammaDelete gate and the per-row m_LeftN flags, and every
 * CfeWrapper call uses m_Cfe, so Cfe must be set before anything else can show data.
 */
namespace Sony.CamEditorX.GUI.GammaFiler
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using Sony.CamEditorX.GUI.GuiLib;
    using Sony.CamEditor.CppWrapper;
    using Sony.CamEditor.GUI.UIStudio;
    using SpecialBox;
    using CFE = System.IntPtr;

    /// <summary>
    /// UserTable control.
    /// </summary>
    public partial class SelectedGammaView : UserControl
    {
        #region Constructor
        /// <summary>
        /// InitializeComponent has to run first because it creates every text box, button and the
        /// tooltip used below. The designer already attaches the row Click and DoubleClick handlers
        /// to the standard Click and DoubleClick events, so the same handlers can also be reached
        /// from those events.
        /// </summary>
        public SelectedGammaView()
        {
            this.InitializeComponent();
            this.m_ToolTip.AutomaticDelay = 200;
            // Delete stays disabled until SetButtonStatus finds a clicked row that holds a file.
            this.m_Delete.SetBtnEnableStatus(false);
            // The SpecialClickEvent of each row goes to the same method as that row's standard
            // Click. Because both can reach it, the m_LeftN flag check inside is what decides
            // whether the click counts.
            this.m_SpecialTextBox1.SpecialClickEvent += new SpecialClickEventHandler(this.m_SpecialTextBox1_Click);
            this.m_SpecialTextBox2.SpecialClickEvent += new SpecialClickEventHandler(this.m_SpecialTextBox2_Click);
            this.m_SpecialTextBox3.SpecialClickEvent += new SpecialClickEventHandler(this.m_SpecialTextBox3_Click);
            this.m_SpecialTextBox4.SpecialClickEvent += new SpecialClickEventHandler(this.m_SpecialTextBox4_Click);
            this.m_SpecialTextBox5.SpecialClickEvent += new SpecialClickEventHandler(this.m_SpecialTextBox5_Click);
            // Double clicks on each row go to the handler that calls the control's DoubleClick for
            // that slot instead of Click.
            this.m_SpecialTextBox1.SpecialDbClickEvent += new SpecialDbClickEventHandler(this.m_SpecialTextBox1_DoubleClick);
            this.m_SpecialTextBox2.SpecialDbClickEvent += new SpecialDbClickEventHandler(this.m_SpecialTextBox2_DoubleClick);
            this.m_SpecialTextBox3.SpecialDbClickEvent += new SpecialDbClickEventHandler(this.m_SpecialTextBox3_DoubleClick);
            this.m_SpecialTextBox4.SpecialDbClickEvent += new SpecialDbClickEventHandler(this.m_SpecialTextBox4_DoubleClick);
            this.m_SpecialTextBox5.SpecialDbClickEvent += new SpecialDbClickEventHandler(this.m_SpecialTextBox5_DoubleClick);
            // LeftClickEvent passes in a bool that is stored in the row's m_LeftN flag, which
            // gates that row's click and double click handlers.
            this.m_SpecialTextBox1.LeftClickEvent += new SpecialTextLeftClickEventHandler(this.LeftClick1);
            this.m_SpecialTextBox2.LeftClickEvent += new SpecialTextLeftClickEventHandler(this.LeftClick2);
            this.m_SpecialTextBox3.LeftClickEvent += new SpecialTextLeftClickEventHandler(this.LeftClick3);
            this.m_SpecialTextBox4.LeftClickEvent += new SpecialTextLeftClickEventHandler(this.LeftClick4);
            this.m_SpecialTextBox5.LeftClickEvent += new SpecialTextLeftClickEventHandler(this.LeftClick5);
            // The order of adding matters: m_textSet[i] is treated as slot i by
            // ShowSelectedGammaFileInUserGamma and by the clearing loops, so rows 1 to 5 must stay
            // at indexes 0 to 4.
            this.m_textSet.Add(m_SpecialTextBox1);
            this.m_textSet.Add(m_SpecialTextBox2);
            this.m_textSet.Add(m_SpecialTextBox3);
            this.m_textSet.Add(m_SpecialTextBox4);
            this.m_textSet.Add(m_SpecialTextBox5);
            // The control starts without a handle; it receives one when the Cfe setter is given a
            // nonzero value.
            this.m_SelectedGammaControl = new SelectedGammaControl();
        }

        /// <summary>
        /// Release resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Delete handler
            this.m_SpecialTextBox1.SpecialClickEvent -= new SpecialClickEventHandler(this.m_SpecialTextBox1_Click);
            // Removing with a freshly created delegate works because delegates compare equal when
            // target and method match, so each handler attached in the constructor is detached.
            this.m_SpecialTextBox2.SpecialClickEvent -= new SpecialClickEventHandler(this.m_SpecialTextBox2_Click);
            this.m_SpecialTextBox3.SpecialClickEvent -= new SpecialClickEventHandler(this.m_SpecialTextBox3_Click);
            this.m_SpecialTextBox4.SpecialClickEvent -= new SpecialClickEventHandler(this.m_SpecialTextBox4_Click);
            this.m_SpecialTextBox5.SpecialClickEvent -= new SpecialClickEventHandler(this.m_SpecialTextBox5_Click);
            this.m_SpecialTextBox1.SpecialDbClickEvent -= new SpecialDbClickEventHandler(this.m_SpecialTextBox1_DoubleClick);
            this.m_SpecialTextBox2.SpecialDbClickEvent -= new SpecialDbClickEventHandler(this.m_SpecialTextBox2_DoubleClick);
            this.m_SpecialTextBox3.SpecialDbClickEvent -= new SpecialDbClickEventHandler(this.m_SpecialTextBox3_DoubleClick);
            this.m_SpecialTextBox4.SpecialDbClickEvent -= new SpecialDbClickEventHandler(this.m_SpecialTextBox4_DoubleClick);
            this.m_SpecialTextBox5.SpecialDbClickEvent -= new SpecialDbClickEventHandler(this.m_SpecialTextBox5_DoubleClick);
            this.m_SpecialTextBox1.LeftClickEvent -= new SpecialTextLeftClickEventHandler(this.LeftClick1);
            this.m_SpecialTextBox2.LeftClickEvent -= new SpecialTextLeftClickEventHandler(this.LeftClick2);
            this.m_SpecialTextBox3.LeftClickEvent -= new SpecialTextLeftClickEventHandler(this.LeftClick3);
            this.m_SpecialTextBox4.LeftClickEvent -= new SpecialTextLeftClickEventHandler(this.LeftClick4);
            this.m_SpecialTextBox5.LeftClickEvent -= new SpecialTextLeftClickEventHandler(this.LeftClick5);
            // The components container owns the tooltip, because the tooltip was created with it
            // in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The tooltip is disposed and nulled here even when disposing is false, unlike the
            // container above.
            if (this.m_ToolTip != null)
            {
                this.m_ToolTip.Dispose();
                this.m_ToolTip = null;
            }
            base.Dispose(disposing);
            // A full garbage collection is forced every time this control is disposed, after the
            // base disposal.
            GC.Collect();
        }
        #endregion

        #region Public_Instance_Fields

        /// <summary>
        /// Raised with the set the combo changed to, so that the user gamma list selects it too.
        /// </summary>
        public ClickUserGammaEventHandler ClickUserGammaEvent;

        #endregion

        #region Private_Instance_Fields

        /// <summary>
        /// Native handle passed to every CfeWrapper call. It stays Zero until the Cfe setter is
        /// given a nonzero value, and a later zero is ignored.
        /// </summary>
        private CFE m_Cfe = CFE.Zero;

        /// <summary>
        /// Name of the set shown in the combo; empty means none. It survives reloads, so
        /// InitialSelectedGammaView can select the same set again if that set still exists.
        /// </summary>
        private string m_CurrentUserGamma = string.Empty;

        /// <summary>
        /// The five row text boxes in slot order, filled once in the constructor.
        /// </summary>
        private ArrayList m_textSet = new ArrayList();

        /// <summary>
        /// Starts true and is set false by the first SelectedIndexChanged.
        /// </summary>
        private bool m_Initial = true;

        /// <summary>
        /// While true, m_GroupName_SelectedIndexChanged only records the new name and does not fill
        /// the rows, update the buttons or raise ClickUserGammaEvent. InitialSelectedGammaView sets
        /// it when a combo item is removed and clears it before its own refill.
        /// </summary>
        private bool m_UserGammaDelete;

        /// <summary>
        /// Holds the set-to-files table and carries out the Click, DoubleClick, Delete and move
        /// operations for this view.
        /// </summary>
        private SelectedGammaControl m_SelectedGammaControl;

        #endregion

        #region Public Properties
        /// <summary>
        /// Returns the index of the clicked row, but only when that slot of the current set holds a
        /// non-empty file name; otherwise it returns -1. The names are read again from CfeWrapper
        /// on every get, using the combo text, so each call reflects the current data.
        /// </summary>
        public int SelectIndex
        {
            get
            {
                ArrayList selectedGammaNameInUserGamma = new ArrayList();

                // With an empty combo text the list stays empty, so every branch below returns -1.
                if (this.m_GroupName != null && this.m_GroupName.Text.Length != 0)
                {
                    // Get SelectedGammaFile name array
                    selectedGammaNameInUserGamma = CfeWrapper.GetSelectedGammaNameInUserGamma_Method(m_Cfe, this.m_GroupName.Text);
                }
                // Rows are tested in order 1 to 5, and the first one reporting IsClicked decides
                // the result.
                if (this.m_SpecialTextBox1.IsClicked)
                {
                    // Example: row 3 clicked with names a, b, "", "", "" gives Count 5 > 2, but
                    // name [2] is empty, so the result is -1 and all buttons get disabled.
                    if (selectedGammaNameInUserGamma.Count > 0 && ((string)selectedGammaNameInUserGamma[0]).Length > 0)
                    {
                        return 0;
                    }
                    return -1;
                }
                else if (this.m_SpecialTextBox2.IsClicked)
                {
                    if (selectedGammaNameInUserGamma.Count > 1 && ((string)selectedGammaNameInUserGamma[1]).Length > 0)
                    {
                        return 1;
                    }
                    return -1;
                }
                else if (this.m_SpecialTextBox3.IsClicked)
                {
                    if (selectedGammaNameInUserGamma.Count > 2 && ((string)selectedGammaNameInUserGamma[2]).Length > 0)
                    {
                        return 2;
                    }
                    return -1;
                }
                else if (this.m_SpecialTextBox4.IsClicked)
                {
                    if (selectedGammaNameInUserGamma.Count > 3 && ((string)selectedGammaNameInUserGamma[3]).Length > 0)
                    {
                        return 3;
                    }
                    return -1;
                }
                else if (this.m_SpecialTextBox5.IsClicked)
                {
                    if (selectedGammaNameInUserGamma.Count > 4 && ((string)selectedGammaNameInUserGamma[4]).Length > 0)
                    {
                        return 4;
                    }
                    return -1;
                }
                else
                {
                    return -1;
                }
            }
            // Marks the row for the given slot as clicked, resets the other four, repaints all
            // five and focuses the chosen row. Values outside 0 to 4 change nothing. The setter
            // does not check that the slot holds a file, so reading the property back can still
            // give -1.
            set
            {
                // the clicked item
                if (0 == value)
                {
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
                }
                else if (1 == value)
                {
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
                }
                else if (2 == value)
                {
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
                }
                else if (3 == value)
                {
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
                }
                else if (4 == value)
                {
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
                }
            }
        }

        /// <summary>
        /// Exposes the data control so the host can work with the same instance this view uses.
        /// </summary>
        public SelectedGammaControl Control
        {
            get
            {
                return this.m_SelectedGammaControl;
            }
        }

        #endregion

        #region Initialal Method For Main Form Control
        /// <summary>
        /// Data is loaded before the view, because InitialSelectedGammaView reads the
        /// SelectedGammaItem table that InitialSelectedGammaData fills.
        /// </summary>
        public void LoadSelectedGamma()
        {
            this.m_SelectedGammaControl.InitialSelectedGammaData();
            this.InitialSelectedGammaView();
        }

        /// <summary>
        /// A nonzero value is stored here and in the control and triggers a full reload each time,
        /// even when it is the same handle. Zero is ignored and leaves the old handle and view as
        /// they are.
        /// </summary>
        public IntPtr Cfe
        {
            set
            {
                if (IntPtr.Zero != value)
                {
                    this.m_Cfe = value;
                    this.m_SelectedGammaControl.Cfe = value;
                    this.LoadSelectedGamma();
                }
            }
            get
            {
                return this.m_Cfe;
            }
        }

        /// <summary>
        /// Makes the combo list match the keys of the SelectedGammaItem table by adding missing
        /// names, removing stale ones and sorting. It then chooses which set to show and fills the
        /// rows. Count &gt;= 0 holds for any table, so only a null table reaches the final else
        /// branch.
        /// </summary>
        public void InitialSelectedGammaView()
        {
            //for delete gamma file in filesystem
            this.m_UserGammaDelete = false;
            // Maps each set name to an ArrayList of its five file names, as
            // ShowSelectedGammaFileInUserGamma expects.
            Hashtable UserGammaName = this.m_SelectedGammaControl.SelectedGammaItem;
            if ((UserGammaName != null) && (UserGammaName.Count >= 0))
            {
                ArrayList UserGammaNameText = new ArrayList();
                // Snapshot of the combo items as strings, taken before any names are added. The
                // stale check below therefore only looks at items that were there before this
                // call.
                ArrayList ComboBoxItem = new ArrayList();
                ArrayList DeleteGammaAry = new ArrayList();

                // Copying the items into a separate list lets the later removals happen without
                // walking the live Items collection.
                for (int i = 0; i < m_GroupName.Items.Count; i++)
                {
                    ComboBoxItem.Add(m_GroupName.Items[i].ToString());
                }

                foreach (string str in UserGammaName.Keys)
                {
                    // Add to UserGammaNameText
                    UserGammaNameText.Add(str);

                    // if ComboBox.Items is no same with UserGammaName,add to ComboBox.items
                    if (!this.m_GroupName.Items.Contains(str))
                    {
                        // Adding a name does not change the current selection.
                        this.m_GroupName.Items.Add(str);
                    }
                }
                // if ComboBox.items has more item than UserGammaNameText
                foreach (string str in ComboBoxItem)
                {
                    // Example: the combo holds A, B, C and the table keys are B, D. D is added
                    // above, A and C are collected here and removed below, and B stays.
                    if (!UserGammaNameText.Contains(str))
                    {
                        DeleteGammaAry.Add(str);
                    }
                }
                // Delete the other item
                foreach (string s in DeleteGammaAry)
                {
                    // Each removal marks the view as having lost a set. This stops the rows from
                    // being filled by SelectedIndexChanged while the combo is rebuilt.
                    this.m_UserGammaDelete = true;
                    m_GroupName.Items.Remove(s);
                }

                // Sorting orders the items, so index 0 below is the first set name in sorted
                // order.
                this.m_GroupName.Sorted = true;

                // idnex
                if (UserGammaNameText.Count > 0)
                {
                    // Falls back to the first item when no set was current or the current set was
                    // removed; otherwise the same set is selected again by its new index. Setting
                    // SelectedIndex may raise SelectedIndexChanged, which only records the name
                    // while m_UserGammaDelete is still true.
                    if (this.m_CurrentUserGamma == null || string.Empty == this.m_CurrentUserGamma ||
                        !this.m_GroupName.Items.Contains(this.m_CurrentUserGamma))
                    {
                        this.m_GroupName.SelectedIndex = 0;
                        // Reads the name back from the selected item, so m_CurrentUserGamma always
                        // names an entry in the list.
                        this.m_CurrentUserGamma = this.m_GroupName.SelectedItem.ToString();
                    }
                    else
                    {
                        int iIndex = this.m_GroupName.Items.IndexOf(this.m_CurrentUserGamma);
                        this.m_GroupName.SelectedIndex = iIndex;
                    }
                    // Cleared before the refill, so later changes made in the combo behave
                    // normally again.
                    this.m_UserGammaDelete = false;
                    // The rows are filled explicitly here, which covers the cases where the
                    // selection event was suppressed or the index did not change.
                    this.ShowSelectedGammaFileInUserGamma(this.m_CurrentUserGamma);
                }
                else
                {
                    // With no sets left, the current name is cleared and every row that still
                    // shows a curve is emptied; every combo item was removed above.
                    this.m_CurrentUserGamma = string.Empty;
                    for (int i = 0; i < 5; i++)
                    {
                        SpecialTextBox textbox = m_textSet[i] as SpecialTextBox;
                        // Rows whose first column is already empty are left untouched.
                        if (string.Empty != textbox.ColumnOne)
                        {
                            textbox.ClearContent();
                        }
                    }
                }
            }
            else
            {
                //clear the SelecetedGammaContorl
                for (int i = 0; i < 5; i++)
                {
                    // A null table empties the rows but leaves the combo items and
                    // m_CurrentUserGamma as they are.
                    SpecialTextBox textbox = m_textSet[i] as SpecialTextBox;
                    if (string.Empty != textbox.ColumnOne)
                    {
                        textbox.ClearContent();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the five rows from the named set. For each non-empty file name it fetches the
        /// curve properties and writes each column only when its text differs. Column four (comment
        /// 2) is carried over from the previous row when consecutive rows show the same curve.
        /// </summary>
        private void ShowSelectedGammaFileInUserGamma(string userGammaName)
        {
            ArrayList selectedGammaNameAry = (ArrayList)this.m_SelectedGammaControl.SelectedGammaItem[userGammaName];
            // Exactly five slots are required; any other count throws.
            if (5 != selectedGammaNameAry.Count)
            {
                throw new ArgumentNullException("InitialSelectedGammaView : selectedGammaNameAry.Count");
            }
            // These caches carry comment-2 state from one row to the next within this call: the
            // text read back from the last written ColumnFour, the last cleaned comment, and the
            // curve name that last set them.
            string cachedComment = string.Empty;
            string cachedCommentReal = string.Empty;
            string cachedCommentGamma = string.Empty;
            for (int i = 0; i < 5; i++)
            {
                // initial for other text box which doesn't have gammafile
                string selectedGammaFilename = (string)selectedGammaNameAry[i];
                SpecialTextBox textbox = m_textSet[i] as SpecialTextBox;

                if (selectedGammaFilename != null && selectedGammaFilename.Length > 0)
                {
                    // A result whose CurveName is null is treated as no curve, and the row is
                    // cleared below.
                    CurvePropertyDataCollection curvePropertyDataCollection = 
                        CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, selectedGammaFilename);
                    if (curvePropertyDataCollection.CurveName != null)
                    {
                        // Each column is compared before it is assigned, so an unchanged row gets
                        // no new text.
                        if (string.Compare(textbox.ColumnOne, curvePropertyDataCollection.CurveName) != 0)
                        {
                            textbox.ColumnOne = curvePropertyDataCollection.CurveName;
                        }
                        // The numeric curve version is cast to GammaFileVersion and turned into
                        // display text by Utility.
                        GammaFileVersion version = (GammaFileVersion)curvePropertyDataCollection.CurveVersion;
                        string fileVersion = Utility.ConvertFileVersionToString(version);
                        if (string.Compare(textbox.ColumnTwo, fileVersion) != 0)
                        {
                            textbox.ColumnTwo = fileVersion;
                        }
                        if (string.Compare(textbox.ColumnThree, curvePropertyDataCollection.CurveComment1) != 0)
                        {
                            textbox.ColumnThree = curvePropertyDataCollection.CurveComment1;
                        }
                        // Example: slots 1 and 2 hold the same curve X. Row 1 computes and caches
                        // its comment, so row 2 matches cachedCommentGamma and takes the else
                        // branch, copying cachedComment without cleaning it again.
                        if (string.Compare(textbox.ColumnOne, cachedCommentGamma) != 0)
                        {
                            // The comment is cleaned by RemoveSpecialChars before any comparison,
                            // so all checks below use the cleaned form.
                            string realChangeStr = Utility.RemoveSpecialChars(curvePropertyDataCollection.CurveComment2);
                            // If the box already reports this cleaned text as its Comment2RealStr,
                            // column four is left as it is.
                            if (string.Compare(textbox.Comment2RealStr, realChangeStr) != 0)
                            {
                                // If the cleaned text differs from the previous row's, it is
                                // written and all three caches are refreshed. cachedComment takes
                                // the value read back from ColumnFour, not realChangeStr.
                                if (string.Compare(cachedCommentReal, realChangeStr) != 0)
                                {
                                    textbox.ColumnFour = realChangeStr;
                                    cachedComment = textbox.ColumnFour;
                                    cachedCommentReal = realChangeStr;
                                    cachedCommentGamma = curvePropertyDataCollection.CurveName;
                                }
                                else
                                {
                                    // Same cleaned text as the previous row: an empty comment is
                                    // written directly. A non-empty one reuses the read-back
                                    // cachedComment instead of writing realChangeStr again.
                                    if (string.Empty == realChangeStr)
                                    {
                                        textbox.ColumnFour = realChangeStr;
                                        cachedComment = textbox.ColumnFour;
                                        cachedCommentReal = realChangeStr;
                                        cachedCommentGamma = curvePropertyDataCollection.CurveName;
                                    }
                                    else
                                    {
                                        textbox.ColumnFour = cachedComment;
                                        cachedCommentGamma = curvePropertyDataCollection.CurveName;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // RecalculateLength is turned off only for this copy and then set back
                            // to true, the value the designer gives every row.
                            textbox.RecalculateLength = false;
                            textbox.ColumnFour = cachedComment;
                            textbox.RecalculateLength = true;
                        }
                        // Column five gets the curve's update text, again only when it differs.
                        if (string.Compare(textbox.ColumnFive, curvePropertyDataCollection.CurveUpdate) != 0)
                        {
                            textbox.ColumnFive = curvePropertyDataCollection.CurveUpdate;
                        }
                    }
                    else
                    {
                        // The curve was not found under this file name, so a row that still shows
                        // content is emptied.
                        if (string.Empty != textbox.ColumnOne)
                        {
                            textbox.ClearContent();
                        }
                    }
                }
                else
                {
                    // An empty slot in the set empties its row if the row still shows content.
                    if (string.Empty != textbox.ColumnOne)
                    {
                        textbox.ClearContent();
                    }
                }
            }
        }
        #endregion

        #region SelectedGammaView Event Handle

        /// <summary>
        /// Reacts to a table of changed CFE item IDs; a null table is ignored. Any non-null table
        /// reloads the data, the view and the buttons, even when it has no selection entry.
        /// </summary>
        public void SelectGammaUIControlCenter(Hashtable changedItemsTable)
        {
            if (changedItemsTable != null)
            {
                // When the selected user gamma changed, its name becomes current so that
                // InitialSelectedGammaView selects it in the combo.
                if (changedItemsTable.Contains((int)CFE_ID.USERGAMMAFILE_ID_SELECTED))
                {
                    int selecteduserGammaID = (int)changedItemsTable[(int)CFE_ID.USERGAMMAFILE_ID_SELECTED];
                    // An ID of zero keeps the current name.
                    if (0 != selecteduserGammaID)
                    {
                        this.m_CurrentUserGamma = CfeWrapper.GetUserGammaNameByID_Method(m_Cfe, selecteduserGammaID);
                    }
                }
                this.m_SelectedGammaControl.InitialSelectedGammaData();
                this.InitialSelectedGammaView();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Enables Move Up, Move Down and Delete from SelectIndex. nCurrentGammaIndex is the number
        /// of non-empty names minus one, counted only for version 2 sets; for other sets it stays
        /// -1. Example: names a, b, c, "", "" give 2, so with slot 2 selected Move Down is
        /// disabled.
        /// </summary>
        private void SetButtonStatus()
        {
            //Check current gamma index
            int nCurrentGammaIndex = -1;
            // The version lookup runs for any non-null combo text, including an empty one.
            if (this.m_GroupName != null && this.m_GroupName.Text != null &&
                CAM_GAMMA_USERGAMMA_VERSION.CAM_GAMMA_USERGAMMA_VERSION_2 == CfeWrapper.GetUserGammaPropertyDataByName_Method(m_Cfe, this.m_GroupName.Text).UserGammaVersion)
            {
                ArrayList alGamma = CfeWrapper.GetSelectedGammaNameInUserGamma_Method(m_Cfe, this.m_GroupName.Text);
                foreach (string tempStr in alGamma)
                {
                    if (tempStr != null && tempStr.Length > 0)
                        nCurrentGammaIndex++;
                }
            }

            // Each comparison reads SelectIndex again, and each read queries CfeWrapper for the
            // set's names.
            if (0 == this.SelectIndex)
            {
                // The first slot cannot move up; Move Down depends on whether it is the last
                // filled slot.
                this.m_MoveUp.SetBtnEnableStatus(false);
                //movedown enable depend on current gamma file index
                if (nCurrentGammaIndex == 0)
                    this.m_MoveDown.SetBtnEnableStatus(false);
                else
                    this.m_MoveDown.SetBtnEnableStatus(true);
                this.m_Delete.SetBtnEnableStatus(true);
            }
            else if (4 == this.SelectIndex)
            {
                // The fifth slot is last, so only Move Up and Delete apply.
                this.m_MoveUp.SetBtnEnableStatus(true);
                this.m_MoveDown.SetBtnEnableStatus(false);
                this.m_Delete.SetBtnEnableStatus(true);
            }
            else if (1 == this.SelectIndex)
            {
                this.m_MoveUp.SetBtnEnableStatus(true);
                //movedown enable depend on current gamma file index
                if (nCurrentGammaIndex == 1)
                    this.m_MoveDown.SetBtnEnableStatus(false);
                else
                    this.m_MoveDown.SetBtnEnableStatus(true);
                this.m_Delete.SetBtnEnableStatus(true);
            }
            else if (2 == this.SelectIndex)
            {
                this.m_MoveUp.SetBtnEnableStatus(true);
                //movedown enable depend on current gamma file index
                if (nCurrentGammaIndex == 2)
                    this.m_MoveDown.SetBtnEnableStatus(false);
                else
                    this.m_MoveDown.SetBtnEnableStatus(true);
                this.m_Delete.SetBtnEnableStatus(true);
            }
            else if (3 == this.SelectIndex)
            {
                this.m_MoveUp.SetBtnEnableStatus(true);
                //movedown enable depend on current gamma file index
                if (nCurrentGammaIndex == 3)
                    this.m_MoveDown.SetBtnEnableStatus(false);
                else
                    this.m_MoveDown.SetBtnEnableStatus(true);
                this.m_Delete.SetBtnEnableStatus(true);
            }
            else
            {
                // SelectIndex -1, meaning no clicked row or an empty slot, disables all three
                // buttons.
                this.m_MoveUp.SetBtnEnableStatus(false);
                this.m_MoveDown.SetBtnEnableStatus(false);
                this.m_Delete.SetBtnEnableStatus(false);
            }
        }

        #endregion
      
        #region Event Fired Methods
        /// <summary>
        /// Always records the combo text as the current set, even while m_UserGammaDelete
        /// suppresses the rest. When not suppressed, it refills the rows and buttons, and raises
        /// ClickUserGammaEvent with true only when there was a previous non-empty name that
        /// differs. For example, the first selection after a load from empty raises nothing.
        /// </summary>
        private void m_GroupName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string oldUserGamma = this.m_CurrentUserGamma;
            this.m_CurrentUserGamma = this.m_GroupName.Text;
            if (!this.m_UserGammaDelete)
            {
                this.ShowSelectedGammaFileInUserGamma(this.m_CurrentUserGamma);
                this.SetButtonStatus();
                // A choice made in the combo itself (the list's own selection arrives with the
                // current set already named) is handed on to the user gamma list.
                if (!string.IsNullOrEmpty(oldUserGamma) && oldUserGamma != this.m_CurrentUserGamma && null != this.ClickUserGammaEvent)
                {
                    this.ClickUserGammaEvent(this.m_CurrentUserGamma, true);
                }
            }
            // Cleared after every selection change, suppressed or not.
            m_Initial = false;
        }


        /// <summary>
        /// Deletes the entry at SelectIndex from the set named in the combo, then recomputes the
        /// buttons. The rows are not refilled in this method.
        /// </summary>
        private void m_Delete_Click(object sender, System.EventArgs e)
        {
            // Delete the Selected Gamma File
            this.m_SelectedGammaControl.Delete(this.m_GroupName.Text, this.SelectIndex);

            //set button status
            this.SetButtonStatus();
        }

        /// <summary>
        /// The index is read once before the move. The selection then follows the moved entry, for
        /// example from 2 to 1, through the SelectIndex setter.
        /// </summary>
        private void m_MoveUp_Click(object sender, System.EventArgs e)
        {
            int currentIndex = this.SelectIndex;
            this.m_SelectedGammaControl.MoveUpLocation(this.m_GroupName.Text, currentIndex);
            this.SelectIndex = currentIndex - 1;
            this.SetButtonStatus();
        }

        /// <summary>
        /// Mirrors Move Up: slot 1 becomes 2 after the move, and the setter highlights the new
        /// position.
        /// </summary>
        private void m_MoveDown_Click(object sender, System.EventArgs e)
        {
            int currentIndex = this.SelectIndex;
            this.m_SelectedGammaControl.MoveDownLocation(this.m_GroupName.Text, currentIndex);
            this.SelectIndex = currentIndex + 1;
            this.SetButtonStatus();
        }

        #endregion

        #region SpecialTextBox Event Fired Mothods
        /// <summary>
        /// Runs only when the last press on row 1 was the left button, as recorded in m_Left1. It
        /// marks row 1 clicked, resets the others, focuses it, reports slot 0 of the current set to
        /// the control and updates the buttons. The same method serves the row's standard Click and
        /// its SpecialClickEvent.
        /// </summary>
        private void m_SpecialTextBox1_Click(object sender, System.EventArgs e)
        {
            if (m_Left1)
            {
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
                // The control receives the set name from the combo text and the fixed slot number
                // of this row.
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 0);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 2 version of the click handler, gated by m_Left2 and reporting slot 1.
        /// </summary>
        private void m_SpecialTextBox2_Click(object sender, System.EventArgs e)
        {
            if (m_Left2)
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 1);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 3 version, gated by m_Left3 and reporting slot 2.
        /// </summary>
        private void m_SpecialTextBox3_Click(object sender, System.EventArgs e)
        {
            if (m_Left3)
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 2);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 4 version, gated by m_Left4 and reporting slot 3.
        /// </summary>
        private void m_SpecialTextBox4_Click(object sender, System.EventArgs e)
        {
            if (m_Left4)
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 3);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 5 version, gated by m_Left5 and reporting slot 4.
        /// </summary>
        private void m_SpecialTextBox5_Click(object sender, System.EventArgs e)
        {
            if (m_Left5)
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 4);
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Only a bare Up or Down release counts, because KeyData must equal the key exactly, so
        /// any modifier stops it. The row is then marked clicked and reported as slot 0. Unlike the
        /// mouse handlers, the control is notified before focus moves.
        /// </summary>
        private void m_SpecialTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down))
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 0);
                this.m_SpecialTextBox1.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 2 arrow-key handler, reporting slot 1.
        /// </summary>
        private void m_SpecialTextBox2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down))
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 1);
                this.m_SpecialTextBox2.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 3 arrow-key handler, reporting slot 2.
        /// </summary>
        private void m_SpecialTextBox3_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down))
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 2);
                this.m_SpecialTextBox3.Focus();
            }
            // In this handler SetButtonStatus runs after every key release on row 3, not only
            // after the arrow keys.
            this.SetButtonStatus();
        }

        /// <summary>
        /// Row 4 arrow-key handler, reporting slot 3.
        /// </summary>
        private void m_SpecialTextBox4_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down))
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 3);
                this.m_SpecialTextBox4.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 5 arrow-key handler, reporting slot 4.
        /// </summary>
        private void m_SpecialTextBox5_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Up) || e.KeyData.Equals(Keys.Down))
            {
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
                this.m_SelectedGammaControl.Click(this.m_GroupName.Text, 4);
                this.m_SpecialTextBox5.Focus();
            }
            // As with row 3, the buttons are recomputed after any key release on row 5.
            this.SetButtonStatus();
        }

        /// <summary>
        /// Same highlighting as the click handler, gated by m_Left1, but it calls the control's
        /// DoubleClick for slot 0.
        /// </summary>
        private void m_SpecialTextBox1_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_Left1)
            {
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
                this.m_SelectedGammaControl.DoubleClick(this.m_GroupName.Text, 0);
                this.m_SpecialTextBox1.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 2 double click, gated by m_Left2 and reporting slot 1.
        /// </summary>
        private void m_SpecialTextBox2_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_Left2)
            {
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
                this.m_SelectedGammaControl.DoubleClick(this.m_GroupName.Text, 1);
                this.m_SpecialTextBox2.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 3 double click, gated by m_Left3 and reporting slot 2.
        /// </summary>
        private void m_SpecialTextBox3_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_Left3)
            {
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
                this.m_SelectedGammaControl.DoubleClick(this.m_GroupName.Text, 2);
                this.m_SpecialTextBox3.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 4 double click, gated by m_Left4 and reporting slot 3.
        /// </summary>
        private void m_SpecialTextBox4_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_Left4)
            {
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
                this.m_SelectedGammaControl.DoubleClick(this.m_GroupName.Text, 3);
                this.m_SpecialTextBox4.Focus();
                this.SetButtonStatus();
            }
        }

        /// <summary>
        /// Row 5 double click, gated by m_Left5 and reporting slot 4.
        /// </summary>
        private void m_SpecialTextBox5_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_Left5)
            {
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
                this.m_SelectedGammaControl.DoubleClick(this.m_GroupName.Text, 4);
                this.m_SpecialTextBox5.Focus();
                this.SetButtonStatus();
            }
        }
        /// <summary>
        /// Whether the last press on row 1 was the left button. It starts false, so a click before
        /// any press is ignored. It is written by LeftClick1 and the MouseDown handler.
        /// </summary>
        private bool m_Left1;
        /// <summary>
        /// Receives the value from the row's LeftClickEvent and overwrites whatever MouseDown
        /// recorded.
        /// </summary>
        private void LeftClick1(bool leftclick)
        {
            this.m_Left1 = leftclick;
        }
        private bool m_Left2;
        private void LeftClick2(bool leftclick)
        {
            this.m_Left2 = leftclick;
        }
        private bool m_Left3;
        private void LeftClick3(bool leftclick)
        {
            this.m_Left3 = leftclick;
        }
        private bool m_Left4;
        private void LeftClick4(bool leftclick)
        {
            this.m_Left4 = leftclick;
        }
        private bool m_Left5;
        private void LeftClick5(bool leftclick)
        {
            this.m_Left5 = leftclick;
        }

        /// <summary>
        /// A left press allows the following click or double click; any other button blocks it, so
        /// a right click does not select row 1.
        /// </summary>
        private void m_SpecialTextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.m_Left1 = true;
            }
            else
            {
                this.m_Left1 = false;
            }
        }

        /// <summary>
        /// Same rule for row 2.
        /// </summary>
        private void m_SpecialTextBox2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.m_Left2 = true;
            }
            else
            {
                this.m_Left2 = false;
            }
        }

        /// <summary>
        /// Same rule for row 3.
        /// </summary>
        private void m_SpecialTextBox3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.m_Left3 = true;
            }
            else
            {
                this.m_Left3 = false;
            }
        }

        /// <summary>
        /// Same rule for row 4.
        /// </summary>
        private void m_SpecialTextBox4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.m_Left4 = true;
            }
            else
            {
                this.m_Left4 = false;
            }
        }

        /// <summary>
        /// Same rule for row 5.
        /// </summary>
        private void m_SpecialTextBox5_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.m_Left5 = true;
            }
            else
            {
                this.m_Left5 = false;
            }
        }
        #endregion

        // to handle the View's range
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes bare Left and Right unless the combo has focus, so those
            // keys do nothing on the rows. Inside the combo they reach the base handling.
            bool ret;
            if ((this.m_GroupName.Focused == false) &&
                ((keyData == Keys.Left) ||
                 (keyData == Keys.Right)
                 )
                )
                ret = true;
            else
                ret = base.ProcessCmdKey(ref msg, keyData);

            return ret;
        }

    }
}
