/*
 * A WinForms user control that shows the current monitor LUT (its name, camera and display gamma
 * names, and comment) or a selected MLUT group, and lets the user edit the comment fields in
 * place. MLInfoUIControlCenter is the entry point: it takes a table of change keys and caches the
 * view state, read through CfeWrapper using the native pointer in DllCfePtr. It then refills the
 * boxes through SetMonitorLutComment or SetMLUTGroupComment. Every box starts read-only and gray;
 * a double-click on a comment box turns it white and editable, after which each TextChanged writes
 * the text back through CfeWrapper. Leave, Return or ResetStatus puts all boxes back to read-only,
 * and the user32 caret calls keep a caret out of read-only boxes and visible in the edited one.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib;

namespace Sony.CamEditorX.GUI.MLInfo
{
    /// <summary>
    /// Summary description for MLInfo.
    /// </summary>

    public class MLInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Win32 caret calls applied to the text boxes' window handles. Hiding is cumulative, so
        /// each HideCaret must be matched by a ShowCaret before the caret shows again; that is why
        /// editable boxes call ShowCaret many times.
        /// </summary>
        [DllImport("user32", CharSet=CharSet.Auto, SetLastError=false)]
        internal static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32", CharSet=CharSet.Auto, SetLastError=false)]
        internal static extern bool ShowCaret(IntPtr hWnd); 

        #region Member data

        /// <summary>
        /// Native pointer passed as the first argument of every CfeWrapper call. While it is zero,
        /// the double-click handlers refuse to make a comment box editable.
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;

        /// <summary>
        /// Monitor LUT name last read from the native side. Outside group state, CommentCanEdit
        /// requires it to be non-empty, and the monitor-LUT write path looks up its record by this
        /// name.
        /// </summary>
        private string m_MonitorLutName = string.Empty;
        /// <summary>
        /// Name of the last activated MLUT group. Every group lookup and write goes through this
        /// name, and it is left unchanged when an activation reports ID 0.
        /// </summary>
        private string m_MonitorLutGroupName = string.Empty;
        /// <summary>
        /// Number of ShowCaret calls made when a box is unlocked or clicked while editable, enough
        /// to cancel up to that many earlier HideCaret calls.
        /// </summary>
        int MAX = 100;
        /// <summary>
        /// View state cached from the native side and refreshed only at the start of
        /// MLInfoUIControlCenter. SetDetailViewStatus, CommentCanEdit and the TextChanged handlers
        /// use it to choose between monitor-LUT and group behaviour.
        /// </summary>
        private MLUTVectorStyle m_MLViewModifyStatus = MLUTVectorStyle.VECTOREMPTY;

        /// <summary>
        /// Set by the host; every native call in this control passes this value.
        /// </summary>
        public IntPtr DllCfePtr
        {
            get { return m_DllCfePtr; }
            set { m_DllCfePtr = value; }
        }
        #endregion
        #region UI Component
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_RightPanel;
        private System.Windows.Forms.Panel m_LeftPanel;
        private System.Windows.Forms.Panel MLInfoPanel;
        private System.Windows.Forms.Panel m_TopPanel;
        private System.Windows.Forms.Label m_LabelMonitorLutName;
        private System.Windows.Forms.Label m_LabelCameraGamName;
        private System.Windows.Forms.Label m_LabelMLutComment;
        private System.Windows.Forms.Label m_LabelDispGamName;
        /// <summary>
        /// Shows the monitor LUT name, or the group name when SetMLUTGroupComment fills it.
        /// </summary>
        private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu m_TBMonitorLutName;
        private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu m_TBDispGamName;
        private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu m_TBCameraGamName;
        /// <summary>
        /// Menu with no items, assigned to every read-only box; editing swaps it for null.
        /// </summary>
        private System.Windows.Forms.ContextMenu emptyContextMenu;
        private System.Windows.Forms.ToolTip m_ToolTip;
        /// <summary>
        /// Panel holding the group name and group comment boxes; in group state SetDetailViewStatus
        /// shows it instead of MLInfoPanel.
        /// </summary>
        private System.Windows.Forms.Panel m_MLUTGroup;
        private System.Windows.Forms.Label m_labelMLGroupName;
        private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu m_TBMLGroupName;
        private System.Windows.Forms.Label m_labelMLGroupComent1;
        private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu m_TBMLGroupComment1;
        private System.Windows.Forms.Label m_labelMLGroupComment2;
        private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu m_TBMLGroupComment2;
        /// <summary>
        /// Shows the monitor LUT comment, or the group's Comment2 in group state. Edits are written
        /// to whichever of the two the cached state selects.
        /// </summary>
        private Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu m_TBMLutComment;
        #endregion
        #region Event
        /// <summary>
        /// Raised with true just before a group comment is written and with false afterwards,
        /// including when the write throws, so listeners can bracket the native update.
        /// </summary>
        public delegate void ModifyMLGroupCommentEventHandler(bool beginModify);
        public event ModifyMLGroupCommentEventHandler ModifyMLGroupCommentEvent;
        #endregion
        /// <summary>
        /// The GotFocus handlers are attached here, after InitializeComponent; the designer code
        /// wires only MouseDown and the comment-box events.
        /// </summary>
        public MLInfo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set Automatic Delay
            m_ToolTip.AutomaticDelay = 200 ;

            // Must follow InitializeComponent because it touches every box. It is also what makes
            // the three name boxes read-only, since the designer code does not set ReadOnly on
            // them.
            ResetStatus();

            //Hook the GotFocus event
            this.m_TBMonitorLutName.GotFocus
                    += new System.EventHandler(this.m_TBMonitorLutName_GotFocus);
            this.m_TBDispGamName.GotFocus
                    += new System.EventHandler(this.m_TBDispGamName_GotFocus);
            this.m_TBCameraGamName.GotFocus
                    += new System.EventHandler(this.m_TBCameraGamName_GotFocus);
            this.m_TBMLutComment.GotFocus
                    += new System.EventHandler(this.m_TBMLutComment_GotFocus);
            this.m_TBMLGroupName.GotFocus
                    += new System.EventHandler(this.m_TBMLGroupName_GotFocus);
            this.m_TBMLGroupComment1.GotFocus
                    += new System.EventHandler(this.m_TBMLGroupComment1_GotFocus);
            this.m_TBMLGroupComment2.GotFocus
                    += new System.EventHandler(this.m_TBMLGroupComment2_GotFocus);
            
        }

        /// <summary>
        /// Reacts to a table of catalog change keys. Two keys are handled, each in its own block,
        /// and a table holding neither only refreshes the cached state.
        /// </summary>
        public void MLInfoUIControlCenter(Hashtable changedItemsTable)
        {
            if (changedItemsTable == null)
            {
                throw new ArgumentNullException("changedItemsTable is null");
            }
            // The state is re-read on every call before any key is checked, so both blocks below
            // and any later edit use the state current at this notification.
            m_MLViewModifyStatus = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(m_DllCfePtr);

            
            
            // Group activation key; its value is taken as the group ID. In group state the group
            // details are loaded; in a CDL or Quantel state the current monitor LUT is loaded; in
            // any other state the boxes are cleared and both names forgotten.
            if (changedItemsTable.Contains(CatalogChangeEvent.LCH_LCH_LUT_ACTIVATED))
            {
                if (MLUTVectorStyle.VECTORMLUTGROUPSELECTED == m_MLViewModifyStatus)
                {
                    // The cast expects a boxed int under this key; a value of another type throws
                    // InvalidCastException.
                    int ActiveLutGroupID
                       = (int)changedItemsTable[CatalogChangeEvent.LCH_LCH_LUT_ACTIVATED];
                    //Get the activated MLUT Group
                    if (ActiveLutGroupID != 0)
                    {
                        // An ID of 0 skips this lookup, so the previous group name is kept and
                        // SetMLUTGroupComment shows that group again.
                        m_MonitorLutGroupName
                            = CfeWrapper.GetUserMLUTNameByID_Method(m_DllCfePtr, ActiveLutGroupID);
                    }

                    SetMLUTGroupComment();
                }
                else if (MLUTVectorStyle.VECTORMLUTCDLOFF ==m_MLViewModifyStatus
                        || MLUTVectorStyle.VECTORMLUTCDLON == m_MLViewModifyStatus
                        || MLUTVectorStyle.VECTORMLUTSUBCDLEDIT == m_MLViewModifyStatus
                        || MLUTVectorStyle.VECTORMLUTQUANTELSELECTED == m_MLViewModifyStatus)
                {
                    m_MonitorLutName = CfeWrapper.GetCurrentMLUTName_Method(m_DllCfePtr); //Get Activated MLUT name
                    if (m_MonitorLutName != string.Empty)
                    {
                        SetMonitorLutComment();//Update the detail view
                        ResetStatus();
                    }
                    else
                    {
                        ClearDetailInfor();
                    }
                   
                }
                else
                {
                    //Clear the detail view
                    ClearDetailInfor();
                    // With both names empty, CommentCanEdit refuses every edit until a later
                    // notification supplies a name.
                    m_MonitorLutGroupName = string.Empty;
                    m_MonitorLutName = string.Empty;

                }
              

                
            }
                                
            


            // Checked independently of the key above and regardless of the view state. When both
            // keys are present this runs second, so its text replaces what the first block
            // displayed; unlike that block, it does not call ResetStatus.
            if (changedItemsTable.Contains(CatalogChangeEvent.LCH_LUT_ACTIVATE))
            {
                m_MonitorLutName = CfeWrapper.GetCurrentMLUTName_Method(m_DllCfePtr); //Get Activated MLUT name
                // An empty name clears every box instead of querying properties for it.
                if (m_MonitorLutName != string.Empty)
                {
                    SetMonitorLutComment();//Update the detail view
                }
                else
                {
                    ClearDetailInfor();
                }
                
            }

        }
                
        /// <summary>
        /// Assigning null Text raises TextChanged. ResetStatus runs first, so every box is
        /// read-only when the handler is called and nothing is written back.
        /// </summary>
        public void ClearDetailInfor()
        {
            ResetStatus();
            this.m_TBMLGroupName.Text= null;
            this.m_TBMLGroupComment1.Text = null;
            this.m_TBMLGroupComment2.Text = null;

            this.m_TBMonitorLutName.Text = null;
            this.m_TBCameraGamName.Text = null;
            this.m_TBDispGamName.Text = null;
            this.m_TBMLutComment.Text = null;

            ResetStatus();
        }
       
        /// <summary>
        /// Loads the record for m_MonitorLutGroupName and shows it in the monitor-LUT panel boxes:
        /// the group name in the name box and Comment2 in the comment box. The gamma boxes keep
        /// their previous text.
        /// </summary>
        public void SetMLUTGroupComment()
        {
            UserMLUTPropertyDataCollection CollectionData = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_DllCfePtr,
                                                                                                           m_MonitorLutGroupName);

            // Each box is assigned only when its text differs, so unchanged values cause no
            // assignment and therefore no TextChanged, which writes back to the native side when
            // the box is editable.
            if (String.Compare(m_TBMonitorLutName.Text, m_MonitorLutGroupName) != 0)
            {
                m_TBMonitorLutName.Text = m_MonitorLutGroupName;
            }

            if (String.Compare(m_TBMLutComment.Text, CollectionData.Comment2) != 0)
            {
                m_TBMLutComment.Text = CollectionData.Comment2;
            }
            
        }

        /// <summary>
        /// Monitor-LUT counterpart: fills the name, main gamma, display gamma and comment from the
        /// record looked up by m_MonitorLutName, with the same compare-before-assign guard.
        /// </summary>
        public void SetMonitorLutComment()
        {
          MonitorLutPropertyDataCollection CollectionData = 
          CfeWrapper.GetMLUTPropertyDataByName_Method(m_DllCfePtr,m_MonitorLutName);
          
          if( string.Compare(m_TBMonitorLutName.Text, m_MonitorLutName) != 0)
          {
            m_TBMonitorLutName.Text = m_MonitorLutName;
          }
          if(string.Compare(m_TBCameraGamName.Text,CollectionData.MainGammaName) != 0)
          {
            m_TBCameraGamName.Text= CollectionData.MainGammaName;
          }
          if(string.Compare(m_TBDispGamName.Text, CollectionData.DiaplayGammaName) != 0)
          {
            m_TBDispGamName.Text = CollectionData.DiaplayGammaName;
          }
          if(string.Compare(m_TBMLutComment.Text, CollectionData.MonitorLutComment)!= 0)
          {
            m_TBMLutComment.Text = CollectionData.MonitorLutComment;
          }
         
        }

        /// <summary>
        /// Picks the visible panel from the cached state. Group state shows m_MLUTGroup; the CDL,
        /// Quantel and empty states show MLInfoPanel; any other state leaves visibility as it is.
        /// </summary>
        public void SetDetailViewStatus()
        {
            if (MLUTVectorStyle.VECTORMLUTGROUPSELECTED == m_MLViewModifyStatus)
            {
                
             m_MLUTGroup.Visible = true;
             MLInfoPanel.Visible = false;
                
                
            }
            else if ((MLUTVectorStyle.VECTORMLUTCDLOFF ==m_MLViewModifyStatus
                || MLUTVectorStyle.VECTORMLUTCDLON == m_MLViewModifyStatus
                || MLUTVectorStyle.VECTORMLUTSUBCDLEDIT == m_MLViewModifyStatus
                || MLUTVectorStyle.VECTOREMPTY == m_MLViewModifyStatus
                || MLUTVectorStyle.VECTORMLUTQUANTELSELECTED == m_MLViewModifyStatus))
            {
                m_MLUTGroup.Visible = false;
                MLInfoPanel.Visible = true;
            }
        }
        /// <summary>
        /// Returns all seven boxes to the read-only look: gray background, arrow cursor, the empty
        /// menu and no selection. The MouseDown handlers treat a box as being edited only when it
        /// is writable and White, so this ends editing for them.
        /// </summary>
        public void ResetStatus()
        {
            
            this.m_TBMLGroupName.ReadOnly = true;
            this.m_TBMLGroupName.ForeColor = System.Drawing.Color.Black;
            this.m_TBMLGroupName.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_TBMLGroupName.Cursor = Cursors.Arrow;
            this.m_TBMLGroupName.ContextMenu = emptyContextMenu;
            this.m_TBMLGroupName.SelectionLength = 0;

            this.m_TBMLGroupComment1.ReadOnly = true;
            this.m_TBMLGroupComment1.ForeColor = System.Drawing.Color.Black;
            this.m_TBMLGroupComment1.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_TBMLGroupComment1.Cursor = Cursors.Arrow;
            this.m_TBMLGroupComment1.ContextMenu = emptyContextMenu;
            this.m_TBMLGroupComment1.SelectionLength = 0;
            // Only the three comment boxes, the ones that can become editable, get HideCaret here.
            // Reading Handle creates the window handle if it does not exist yet, which is the case
            // when the constructor calls this.
            HideCaret(this.m_TBMLGroupComment1.Handle);

            this.m_TBMLGroupComment2.ReadOnly = true;
            this.m_TBMLGroupComment2.ForeColor = System.Drawing.Color.Black;
            this.m_TBMLGroupComment2.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_TBMLGroupComment2.Cursor = Cursors.Arrow;
            this.m_TBMLGroupComment2.ContextMenu = this.emptyContextMenu;
            this.m_TBMLGroupComment2.SelectionLength = 0;
            HideCaret(this.m_TBMLGroupComment2.Handle);

            this.m_TBDispGamName.ReadOnly = true;
            this.m_TBDispGamName.ForeColor = System.Drawing.Color.Black;
            this.m_TBDispGamName.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_TBDispGamName.Cursor = Cursors.Arrow;
            this.m_TBDispGamName.ContextMenu = emptyContextMenu;
            this.m_TBDispGamName.SelectionLength = 0;

            this.m_TBCameraGamName.ReadOnly = true;
            this.m_TBCameraGamName.ForeColor = System.Drawing.Color.Black;
            this.m_TBCameraGamName.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_TBCameraGamName.Cursor = Cursors.Arrow;
            this.m_TBCameraGamName.ContextMenu =emptyContextMenu;
            this.m_TBCameraGamName.SelectionLength = 0;

            this.m_TBMonitorLutName.ReadOnly = true;
            this.m_TBMonitorLutName.ForeColor = System.Drawing.Color.Black;
            this.m_TBMonitorLutName.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_TBMonitorLutName.Cursor = Cursors.Arrow;
            this.m_TBMonitorLutName.ContextMenu = emptyContextMenu;
            this.m_TBMonitorLutName.SelectionLength = 0;

            this.m_TBMLutComment.ReadOnly = true;
            this.m_TBMLutComment.ForeColor = System.Drawing.Color.Black;
            this.m_TBMLutComment.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_TBMLutComment.Cursor = Cursors.Arrow;
            this.m_TBMLutComment.ContextMenu = emptyContextMenu;
            this.m_TBMLutComment.SelectionLength = 0;
            HideCaret(this.m_TBMLutComment.Handle);

        }

        /// <summary>
        /// Editing needs a name to find the target record. In group state the group name must be
        /// non-empty; in every other state the monitor LUT name must be. The answer does not depend
        /// on which box was clicked, so the group boxes can be unlocked outside group state, where
        /// their TextChanged handlers save nothing.
        /// </summary>
        private bool CommentCanEdit()
        {
            bool CommentCanEdit = false;
            if (MLUTVectorStyle.VECTORMLUTGROUPSELECTED == m_MLViewModifyStatus)
            {
                if (m_MonitorLutGroupName == null || m_MonitorLutGroupName == string.Empty)
                {
                    CommentCanEdit = false;
                }
                else
                {
                    CommentCanEdit = true;
                }
            }
            else
            {
                if (m_MonitorLutName != null && m_MonitorLutName != string.Empty)
                {
                    CommentCanEdit = true;

                }
                else
                {
                    CommentCanEdit = false;
                }
            }
            return CommentCanEdit;
        }

        /// <summary>
        /// Name boxes never become editable, so their mouse and focus handlers only hide the caret.
        /// </summary>
        private void m_TBMonitorLutName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
             //Hide the caret for reading-only textboxes
             HideCaret(this.m_TBMonitorLutName.Handle);
        }

        private void m_TBMonitorLutName_GotFocus(object sender, EventArgs e)
        {
            //Hide caret again if the control is Got focus
            HideCaret(this.m_TBMonitorLutName.Handle);
        }

        private void m_TBCameraGamName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
          //Hide the caret for reading-only textboxes
          HideCaret(this.m_TBCameraGamName.Handle);
            
        }

        private void m_TBCameraGamName_GotFocus(object sender, EventArgs e)
        {
            //Hide caret again if the control is Got focus
            HideCaret(this.m_TBCameraGamName.Handle);
        }

        private void m_TBDispGamName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
          //Hide the caret for reading-only textboxes
          HideCaret(this.m_TBDispGamName.Handle);
            
        }

        private void m_TBDispGamName_GotFocus(object sender, EventArgs e)
        {
            //Hide caret again if the control is Got focus
            HideCaret(this.m_TBDispGamName.Handle);
        }

        private void m_TBMLGroupName_MouseDown(object sender, MouseEventArgs e)
        {
          HideCaret(this.m_TBMLGroupName.Handle);
        }

        private void m_TBMLGroupName_GotFocus(object sender, System.EventArgs e)
        {
            HideCaret(this.m_TBMLGroupName.Handle);
        }

        /// <summary>
        /// Unlocks the comment box only when CommentCanEdit allows it, the box is still read-only
        /// and the native pointer is set; otherwise the double-click does nothing.
        /// </summary>
        private void m_TBMLutComment_DoubleClick(object sender, EventArgs e)
        {
          bool CommentCanEdit = this.CommentCanEdit();
          if(CommentCanEdit == false)
          {
              return;
          }
          else
          {
              int i = 0;
              if (this.m_TBMLutComment.ReadOnly && m_DllCfePtr!= IntPtr.Zero )
              {
                  this.m_TBMLutComment.ReadOnly = false;
                  // A null menu replaces emptyContextMenu while editing; ResetStatus puts it back.
                  this.m_TBMLutComment.ContextMenu = null;
                  this.m_TBMLutComment.ForeColor = System.Drawing.Color.Black;
                  // White is the marker MouseDown checks together with ReadOnly.
                  this.m_TBMLutComment.BackColor = System.Drawing.Color.White;
                  //Let caret flashing as input text
                  for (i = 0; i < MAX; i++)
                      ShowCaret(this.m_TBMLutComment.Handle);

                  this.m_TBMLutComment.Cursor = Cursors.IBeam;
                  // Direct call that pushes the current text through the write path as soon as
                  // editing starts. In group state this writes Comment2 even when the text has not
                  // changed.
                  this.m_TBMLutComment_TextChanged(null, null);
              }

              else
              {

                  return;
              }
          }


        }

        /// <summary>
        /// Leaving this box ends editing for every box, not just this one.
        /// </summary>
        private void m_TBMLutComment_Leave(object sender, EventArgs e)
        {
            this.ResetStatus();
            //Hide the caret for reading-only textboxes
            HideCaret(this.m_TBMLutComment.Handle);
        }

        /// <summary>
        /// A click while editing re-shows the caret MAX times to cancel any HideCaret calls that
        /// built up; otherwise the caret is hidden.
        /// </summary>
        private void m_TBMLutComment_MouseDown(object sender, MouseEventArgs e)
        {
            //Let caret flashing as input text
            int i = 0;
            if (this.m_TBMLutComment.ReadOnly == false && (this.m_TBMLutComment.BackColor == Color.White))
            {
                for (i = 0; i < MAX; i++)
                    ShowCaret(this.m_TBMLutComment.Handle);
            }
            else
            {
                //Hide the caret for reading-only textboxes
                HideCaret(this.m_TBMLutComment.Handle);
            }


        }

        /// <summary>
        /// A single ShowCaret here cancels only one earlier HideCaret.
        /// </summary>
        private void m_TBMLutComment_GotFocus(object sender, EventArgs e)
        {
            //Let caret flashing as input text
            if (this.m_TBMLutComment.ReadOnly == false)
                ShowCaret(this.m_TBMLutComment.Handle);
            else
            {
                //Hide the caret for reading-only textboxes
                HideCaret(this.m_TBMLutComment.Handle);
            }

        }

        /// <summary>
        /// Saves the comment while the box is editable. In monitor-LUT states it writes
        /// MonitorLutComment only when the text differs from the stored value; in group state it
        /// writes the group's Comment2 on every change, bracketed by ModifyMLGroupCommentEvent.
        /// </summary>
        private void m_TBMLutComment_TextChanged(object sender, EventArgs e)
        {
            if (this.m_TBMLutComment.ReadOnly == false)
            {
                //Let caret flashing as input text
                ShowCaret(this.m_TBMLutComment.Handle);

                if (MLUTVectorStyle.VECTORMLUTCDLOFF == m_MLViewModifyStatus
                    || MLUTVectorStyle.VECTORMLUTCDLON == m_MLViewModifyStatus
                    || MLUTVectorStyle.VECTORMLUTSUBCDLEDIT == m_MLViewModifyStatus
                    || MLUTVectorStyle.VECTORMLUTQUANTELSELECTED == m_MLViewModifyStatus)
                {
                    try
                    {
                        MonitorLutPropertyDataCollection CollectionData =
                        CfeWrapper.GetMLUTPropertyDataByName_Method(m_DllCfePtr, m_MonitorLutName);
                        int Id = CollectionData.MonitorLutID;
                        // Comparing with the stored comment skips the native write when the text
                        // is already saved, as when DoubleClick calls this handler on an unchanged
                        // box.
                        if (String.Compare(CollectionData.MonitorLutComment, this.m_TBMLutComment.Text) != 0)
                        {
                            CfeWrapper.EditMLUTComment_Method(m_DllCfePtr, Id, this.m_TBMLutComment.Text);
                        }
                    }
                    catch (Exception aE)
                    {

                        // Exceptions from the lookup or the write are caught and not rethrown; the
                        // typed text stays in the box.
                        aE.ToString();
                    }


                }
                else if (MLUTVectorStyle.VECTORMLUTGROUPSELECTED == m_MLViewModifyStatus)
                {
                    try
                    {
                        if (ModifyMLGroupCommentEvent != null)
                        {
                            ModifyMLGroupCommentEvent(true);
                        }
                        UserMLUTPropertyDataCollection CollectionData = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_DllCfePtr,
                                                                                                                        m_MonitorLutGroupName);
                        int Id = CollectionData.UserMLutID;

                        // Unlike the monitor-LUT path there is no comparison here, so every text
                        // change produces a write.
                        CfeWrapper.EditUserMLUTComment2_Method(m_DllCfePtr, Id, this.m_TBMLutComment.Text);

                        if(ModifyMLGroupCommentEvent != null)
                        { 
                            ModifyMLGroupCommentEvent(false);
                        }
                    }
                    catch (Exception aE)
                    {
                        // Repeats the false notification so a listener that saw true still gets a
                        // matching false when the write throws.
                        if (ModifyMLGroupCommentEvent != null)
                        {
                            ModifyMLGroupCommentEvent(false);
                        }
                        aE.ToString();
                    }

                }

            }
        }

        /// <summary>
        /// Same unlock sequence as the LUT comment box, applied to the group's first comment.
        /// </summary>
        private void m_TBMLGroupComment1_DoubleClick(object sender, EventArgs e)
        {
            bool CommentCanEdit = this.CommentCanEdit();
            if (CommentCanEdit == false)
            {
                return;
            }
            else
            {
                int i = 0;
                if (this.m_TBMLGroupComment1.ReadOnly && m_DllCfePtr != IntPtr.Zero)
                {
                    this.m_TBMLGroupComment1.ReadOnly = false;
                    this.m_TBMLGroupComment1.ContextMenu = null;
                    this.m_TBMLGroupComment1.ForeColor = System.Drawing.Color.Black;
                    this.m_TBMLGroupComment1.BackColor = System.Drawing.Color.White;
                    //Let caret flashing as input text
                    for (i = 0; i < MAX; i++)
                        ShowCaret(this.m_TBMLGroupComment1.Handle);

                    this.m_TBMLGroupComment1.Cursor = Cursors.IBeam;
                    // Direct call that runs the character filter and the save once on the current
                    // text.
                    this.m_TBMLGroupComment1_TextChanged(null, null);
                }

                else
                {

                    return;
                }
            }

        }

        /// <summary>
        /// Ends editing through ResetStatus, which also hides this box's caret.
        /// </summary>
        private void m_TBMLGroupComment1_Leave(object sender, EventArgs e)
        {
            this.ResetStatus();
        }

        /// <summary>
        /// Return ends editing in place; focus stays in the box, now read-only.
        /// </summary>
        private void m_TBMLGroupComment1_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key to this control's own OnKeyDown, which raises the UserControl's
            // KeyDown for its subscribers.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                this.ResetStatus();
               //Hide the caret for reading-only textboxes
                HideCaret(this.m_TBMLGroupComment1.Handle);
            }
         }

        private void m_TBMLGroupComment1_MouseDown(object sender, MouseEventArgs e)
        {
            //Let caret flashing as input text
            int i = 0;
            if (this.m_TBMLGroupComment1.ReadOnly == false && (this.m_TBMLGroupComment1.BackColor == Color.White))
            {
                for (i = 0; i < MAX; i++)
                    ShowCaret(this.m_TBMLGroupComment1.Handle);
            }
            else
            {
                //Hide the caret for reading-only textboxes
                HideCaret(this.m_TBMLGroupComment1.Handle);
            }

        }

        private void m_TBMLGroupComment1_GotFocus(object sender, EventArgs e)
        {
            //Let caret flashing as input text
            if (this.m_TBMLGroupComment1.ReadOnly == false)
                ShowCaret(this.m_TBMLGroupComment1.Handle);
            else
            {
                //Hide the caret for reading-only textboxes
                HideCaret(this.m_TBMLGroupComment1.Handle);
            }

        }

        /// <summary>
        /// Cleans and saves group comment 1 while the box is editable. It removes characters with
        /// code 128 or above, then leading spaces, and in group state saves the text with trailing
        /// spaces trimmed.
        /// </summary>
        private void m_TBMLGroupComment1_TextChanged(object sender, EventArgs e)
        {
            if (this.m_TBMLGroupComment1.ReadOnly == false)
            {
                //Let caret flashing as input text
                ShowCaret(this.m_TBMLGroupComment1.Handle);
                if(this.m_TBMLGroupComment1.Text.Length > 0)
                { 
                    char[] charaters = this.m_TBMLGroupComment1.Text.ToCharArray();
                    for(int i = 0; i < charaters.Length; i++)
                    {
                        // Only the first such character is removed per pass. Assigning Text raises
                        // TextChanged again, so the nested call removes the next one. Example:
                        // "ab", two characters at or above 128, then "c": the first pass removes
                        // index 2, the nested pass removes the new index 2, leaving "abc" with the
                        // caret at 2.
                        if(charaters[i] >= 128)// Don't include the character equal to 128
                        {
                            this.m_TBMLGroupComment1.Text = this.m_TBMLGroupComment1.Text.Remove(i,1);
                            // The caret goes to where the removed character was, so typing
                            // continues there.
                            this.m_TBMLGroupComment1.SelectionStart = i;
                            // After the break, this outer call goes on to the space check and the
                            // save, repeating with the same text the save the nested call already
                            // made.
                            break;
                        }
                    }
                }
                // Leading spaces are trimmed while typing; the trim assigns Text and so re-enters
                // this handler before the code below runs. A trailing space stays in the box, so the
                // next word can follow it, and is trimmed from the comment that is saved.
                if(this.m_TBMLGroupComment1.Text.StartsWith(" ")) // Space is not allowed to exist at the head of the text
                {
                    this.m_TBMLGroupComment1.Text = this.m_TBMLGroupComment1.Text.TrimStart(' ');
                    this.m_TBMLGroupComment1.SelectionStart = this.m_TBMLGroupComment1.Text.Length;
                }
                if (MLUTVectorStyle.VECTORMLUTGROUPSELECTED == m_MLViewModifyStatus)
                {
                    try
                    {
                        if (ModifyMLGroupCommentEvent != null)
                        {
                            ModifyMLGroupCommentEvent(true);
                        }
                        // The group ID is looked up by name on each change rather than cached.
                        int Id = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_DllCfePtr,
                                                                                m_MonitorLutGroupName).UserMLutID;
                        CfeWrapper.EditUserMLUTComment1_Method(m_DllCfePtr, Id, this.m_TBMLGroupComment1.Text.TrimEnd(' ')); // Space is not allowed to exist at the tail of the text
                        if (ModifyMLGroupCommentEvent != null)
                        {
                            ModifyMLGroupCommentEvent(false);
                        }

                    }
                    catch (Exception aE)
                    {
                        if (ModifyMLGroupCommentEvent != null)
                        {
                            ModifyMLGroupCommentEvent(false);
                        }
                        aE.ToString();
                    }

                }

            }
        }

        /// <summary>
        /// Same unlock sequence for the group's second comment.
        /// </summary>
        private void m_TBMLGroupComment2_DoubleClick(object sender, EventArgs e)
        {
            bool CommentCanEdit = this.CommentCanEdit();
            if (CommentCanEdit == false)
            {
                return;
            }
            else
            {
                int i = 0;
                if (this.m_TBMLGroupComment2.ReadOnly && m_DllCfePtr !=  IntPtr.Zero)
                {
                    this.m_TBMLGroupComment2.ReadOnly = false;
                    this.m_TBMLGroupComment2.ContextMenu = null;
                    this.m_TBMLGroupComment2.ForeColor = System.Drawing.Color.Black;
                    this.m_TBMLGroupComment2.BackColor = System.Drawing.Color.White;
                    //Let caret flashing as input text
                    for (i = 0; i < MAX; i++)
                        ShowCaret(this.m_TBMLGroupComment2.Handle);

                    this.m_TBMLGroupComment2.Cursor = Cursors.IBeam;
                    this.m_TBMLGroupComment2_TextChanged(null, null);
                }

                else
                {

                    return;
                }
            }


        }

        private void m_TBMLGroupComment2_Leave(object sender, EventArgs e)
        {
            this.ResetStatus();
            //Hide the caret for reading-only textboxes
            HideCaret(this.m_TBMLGroupComment2.Handle);
        }

        private void m_TBMLGroupComment2_MouseDown(object sender, MouseEventArgs e)
        {
            //Let caret flashing as input text
            int i = 0;
            if (this.m_TBMLGroupComment2.ReadOnly == false && (this.m_TBMLGroupComment2.BackColor == Color.White))
            {
                for (i = 0; i < MAX; i++)
                    ShowCaret(this.m_TBMLGroupComment2.Handle);
            }
            else
            {
                //Hide the caret for reading-only textboxes
                HideCaret(this.m_TBMLGroupComment2.Handle);
            }


        }

        private void m_TBMLGroupComment2_GotFocus(object sender, EventArgs e)
        {
            //Let caret flashing as input text
            if (this.m_TBMLGroupComment2.ReadOnly == false)
                ShowCaret(this.m_TBMLGroupComment2.Handle);
            else
            {
                //Hide the caret for reading-only textboxes
                HideCaret(this.m_TBMLGroupComment2.Handle);
            }

        }

        /// <summary>
        /// Unlike comment 1, this box applies no character filter or trimming: the raw text is
        /// saved as the group's Comment2, the same field that m_TBMLutComment writes in group
        /// state.
        /// </summary>
        private void m_TBMLGroupComment2_TextChanged(object sender, EventArgs e)
        {
            if (this.m_TBMLGroupComment2.ReadOnly == false)
            {
                //Let caret flashing as input text
                ShowCaret(this.m_TBMLGroupComment2.Handle);

             

                if (MLUTVectorStyle.VECTORMLUTGROUPSELECTED == m_MLViewModifyStatus)
                {
                    try
                    {
                        if (ModifyMLGroupCommentEvent != null)
                        {
                            ModifyMLGroupCommentEvent(true);
                        }
                        int Id = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_DllCfePtr,
                                                m_MonitorLutGroupName).UserMLutID;
                        CfeWrapper.EditUserMLUTComment2_Method(m_DllCfePtr, Id, this.m_TBMLGroupComment2.Text);
                        if(ModifyMLGroupCommentEvent != null)
                        {
                            ModifyMLGroupCommentEvent(false);
                        }
                    }
                    catch (Exception aE)
                    {
                        if (ModifyMLGroupCommentEvent != null)
                        {
                            ModifyMLGroupCommentEvent(false);
                        }
                        aE.ToString();
                    }

                }
            }
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            // A full garbage collection is forced each time this runs, whatever the value of
            // disposing.
            System.GC.Collect();
        }
        /// <summary>
        /// Designer layout; sizes and positions come from the resource file through ApplyResources.
        /// Only the comment boxes get DoubleClick, TextChanged and Leave handlers, only comment 1
        /// gets KeyDown, and the three name boxes are not set read-only here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLInfo));
            this.m_RightPanel = new System.Windows.Forms.Panel();
            this.m_LeftPanel = new System.Windows.Forms.Panel();
            this.emptyContextMenu = new System.Windows.Forms.ContextMenu();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.MLInfoPanel = new System.Windows.Forms.Panel();
            this.m_TBMLutComment = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_LabelMLutComment = new System.Windows.Forms.Label();
            this.m_TBDispGamName = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_LabelDispGamName = new System.Windows.Forms.Label();
            this.m_TBCameraGamName = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_LabelCameraGamName = new System.Windows.Forms.Label();
            this.m_TBMonitorLutName = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_LabelMonitorLutName = new System.Windows.Forms.Label();
            this.m_TopPanel = new System.Windows.Forms.Panel();
            this.m_MLUTGroup = new System.Windows.Forms.Panel();
            this.m_TBMLGroupComment2 = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_labelMLGroupComment2 = new System.Windows.Forms.Label();
            this.m_TBMLGroupComment1 = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_labelMLGroupComent1 = new System.Windows.Forms.Label();
            this.m_TBMLGroupName = new Sony.CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_labelMLGroupName = new System.Windows.Forms.Label();
            this.MLInfoPanel.SuspendLayout();
            this.m_MLUTGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_RightPanel
            // 
            this.m_RightPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
            resources.ApplyResources(this.m_RightPanel, "m_RightPanel");
            this.m_RightPanel.Name = "m_RightPanel";
            // 
            // m_LeftPanel
            // 
            this.m_LeftPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
            resources.ApplyResources(this.m_LeftPanel, "m_LeftPanel");
            this.m_LeftPanel.Name = "m_LeftPanel";
            // 
            // MLInfoPanel
            // 
            this.MLInfoPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
            this.MLInfoPanel.Controls.Add(this.m_TBMLutComment);
            this.MLInfoPanel.Controls.Add(this.m_LabelMLutComment);
            this.MLInfoPanel.Controls.Add(this.m_TBDispGamName);
            this.MLInfoPanel.Controls.Add(this.m_LabelDispGamName);
            this.MLInfoPanel.Controls.Add(this.m_TBCameraGamName);
            this.MLInfoPanel.Controls.Add(this.m_LabelCameraGamName);
            this.MLInfoPanel.Controls.Add(this.m_TBMonitorLutName);
            this.MLInfoPanel.Controls.Add(this.m_LabelMonitorLutName);
            this.MLInfoPanel.Controls.Add(this.m_TopPanel);
            resources.ApplyResources(this.MLInfoPanel, "MLInfoPanel");
            this.MLInfoPanel.Name = "MLInfoPanel";
            // 
            // m_TBMLutComment
            // 
            this.m_TBMLutComment.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.m_TBMLutComment.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_TBMLutComment, "m_TBMLutComment");
            this.m_TBMLutComment.ForeColor = System.Drawing.Color.Black;
            this.m_TBMLutComment.Name = "m_TBMLutComment";
            this.m_TBMLutComment.ReadOnly = true;
            this.m_TBMLutComment.DoubleClick += new System.EventHandler(this.m_TBMLutComment_DoubleClick);
            this.m_TBMLutComment.TextChanged += new System.EventHandler(this.m_TBMLutComment_TextChanged);
            this.m_TBMLutComment.Leave += new System.EventHandler(this.m_TBMLutComment_Leave);
            this.m_TBMLutComment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TBMLutComment_MouseDown);
            // 
            // m_LabelMLutComment
            // 
            resources.ApplyResources(this.m_LabelMLutComment, "m_LabelMLutComment");
            this.m_LabelMLutComment.ForeColor = System.Drawing.Color.White;
            this.m_LabelMLutComment.Name = "m_LabelMLutComment";
            // 
            // m_TBDispGamName
            // 
            this.m_TBDispGamName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.m_TBDispGamName.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_TBDispGamName, "m_TBDispGamName");
            this.m_TBDispGamName.ForeColor = System.Drawing.Color.Black;
            this.m_TBDispGamName.Name = "m_TBDispGamName";
            this.m_TBDispGamName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TBDispGamName_MouseDown);
            // 
            // m_LabelDispGamName
            // 
            resources.ApplyResources(this.m_LabelDispGamName, "m_LabelDispGamName");
            this.m_LabelDispGamName.ForeColor = System.Drawing.Color.White;
            this.m_LabelDispGamName.Name = "m_LabelDispGamName";
            // 
            // m_TBCameraGamName
            // 
            this.m_TBCameraGamName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.m_TBCameraGamName.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_TBCameraGamName, "m_TBCameraGamName");
            this.m_TBCameraGamName.ForeColor = System.Drawing.Color.Black;
            this.m_TBCameraGamName.Name = "m_TBCameraGamName";
            this.m_TBCameraGamName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TBCameraGamName_MouseDown);
            // 
            // m_LabelCameraGamName
            // 
            resources.ApplyResources(this.m_LabelCameraGamName, "m_LabelCameraGamName");
            this.m_LabelCameraGamName.ForeColor = System.Drawing.Color.White;
            this.m_LabelCameraGamName.Name = "m_LabelCameraGamName";
            // 
            // m_TBMonitorLutName
            // 
            this.m_TBMonitorLutName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.m_TBMonitorLutName.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_TBMonitorLutName, "m_TBMonitorLutName");
            this.m_TBMonitorLutName.ForeColor = System.Drawing.Color.Black;
            this.m_TBMonitorLutName.Name = "m_TBMonitorLutName";
            this.m_TBMonitorLutName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TBMonitorLutName_MouseDown);
            // 
            // m_LabelMonitorLutName
            // 
            resources.ApplyResources(this.m_LabelMonitorLutName, "m_LabelMonitorLutName");
            this.m_LabelMonitorLutName.ForeColor = System.Drawing.Color.White;
            this.m_LabelMonitorLutName.Name = "m_LabelMonitorLutName";
            // 
            // m_TopPanel
            // 
            resources.ApplyResources(this.m_TopPanel, "m_TopPanel");
            this.m_TopPanel.Name = "m_TopPanel";
            // 
            // m_MLUTGroup
            // 
            this.m_MLUTGroup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
            this.m_MLUTGroup.Controls.Add(this.m_TBMLGroupComment2);
            this.m_MLUTGroup.Controls.Add(this.m_labelMLGroupComment2);
            this.m_MLUTGroup.Controls.Add(this.m_TBMLGroupComment1);
            this.m_MLUTGroup.Controls.Add(this.m_labelMLGroupComent1);
            this.m_MLUTGroup.Controls.Add(this.m_TBMLGroupName);
            this.m_MLUTGroup.Controls.Add(this.m_labelMLGroupName);
            resources.ApplyResources(this.m_MLUTGroup, "m_MLUTGroup");
            this.m_MLUTGroup.Name = "m_MLUTGroup";
            // 
            // m_TBMLGroupComment2
            // 
            this.m_TBMLGroupComment2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.m_TBMLGroupComment2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_TBMLGroupComment2, "m_TBMLGroupComment2");
            this.m_TBMLGroupComment2.ForeColor = System.Drawing.Color.Black;
            this.m_TBMLGroupComment2.Name = "m_TBMLGroupComment2";
            this.m_TBMLGroupComment2.ReadOnly = true;
            this.m_TBMLGroupComment2.DoubleClick += new System.EventHandler(this.m_TBMLGroupComment2_DoubleClick);
            this.m_TBMLGroupComment2.TextChanged += new System.EventHandler(this.m_TBMLGroupComment2_TextChanged);
            this.m_TBMLGroupComment2.Leave += new System.EventHandler(this.m_TBMLGroupComment2_Leave);
            this.m_TBMLGroupComment2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TBMLGroupComment2_MouseDown);
            // 
            // m_labelMLGroupComment2
            // 
            resources.ApplyResources(this.m_labelMLGroupComment2, "m_labelMLGroupComment2");
            this.m_labelMLGroupComment2.ForeColor = System.Drawing.Color.White;
            this.m_labelMLGroupComment2.Name = "m_labelMLGroupComment2";
            // 
            // m_TBMLGroupComment1
            // 
            this.m_TBMLGroupComment1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.m_TBMLGroupComment1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_TBMLGroupComment1, "m_TBMLGroupComment1");
            this.m_TBMLGroupComment1.ForeColor = System.Drawing.Color.Black;
            this.m_TBMLGroupComment1.Name = "m_TBMLGroupComment1";
            this.m_TBMLGroupComment1.ReadOnly = true;
            this.m_TBMLGroupComment1.DoubleClick += new System.EventHandler(this.m_TBMLGroupComment1_DoubleClick);
            this.m_TBMLGroupComment1.TextChanged += new System.EventHandler(this.m_TBMLGroupComment1_TextChanged);
            this.m_TBMLGroupComment1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TBMLGroupComment1_KeyDown);
            this.m_TBMLGroupComment1.Leave += new System.EventHandler(this.m_TBMLGroupComment1_Leave);
            this.m_TBMLGroupComment1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TBMLGroupComment1_MouseDown);
            // 
            // m_labelMLGroupComent1
            // 
            resources.ApplyResources(this.m_labelMLGroupComent1, "m_labelMLGroupComent1");
            this.m_labelMLGroupComent1.ForeColor = System.Drawing.Color.White;
            this.m_labelMLGroupComent1.Name = "m_labelMLGroupComent1";
            // 
            // m_TBMLGroupName
            // 
            this.m_TBMLGroupName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.m_TBMLGroupName.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_TBMLGroupName, "m_TBMLGroupName");
            this.m_TBMLGroupName.ForeColor = System.Drawing.Color.Black;
            this.m_TBMLGroupName.Name = "m_TBMLGroupName";
            this.m_TBMLGroupName.ReadOnly = true;
            this.m_TBMLGroupName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TBMLGroupName_MouseDown);
            // 
            // m_labelMLGroupName
            // 
            resources.ApplyResources(this.m_labelMLGroupName, "m_labelMLGroupName");
            this.m_labelMLGroupName.ForeColor = System.Drawing.Color.White;
            this.m_labelMLGroupName.Name = "m_labelMLGroupName";
            // 
            // MLInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.MLInfoPanel);
            this.Controls.Add(this.m_MLUTGroup);
            this.Controls.Add(this.m_RightPanel);
            this.Controls.Add(this.m_LeftPanel);
            this.Name = "MLInfo";
            resources.ApplyResources(this, "$this");
            this.MLInfoPanel.ResumeLayout(false);
            this.MLInfoPanel.PerformLayout();
            this.m_MLUTGroup.ResumeLayout(false);
            this.m_MLUTGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
