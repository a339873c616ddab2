/*
 * Shows the engine's current gamma data and lets the user edit it, with every engine call going
 * through CfeWrapper on the handle held in DllCfePtr. GTInfoUIControlCenter reads the current
 * curve name and either fills the fields or clears them, then ResetStatus decides whether the
 * comment boxes and combo boxes can be edited. When focus leaves a comment box, the comment is
 * written straight to the engine, with RestrictRefreshEvent raised before and after the write. A
 * camera or file-type choice is not written here: it is passed on through
 * ChangeGammaFileVersionEvent.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GTInfo
{
    /// <summary>
    /// Detail pane of the current gamma data: name, the two comments, camera and gamma file type.
    /// Comments and the camera/file type are edited here and written to the engine.
    /// </summary>
    public class GTInfo : System.Windows.Forms.UserControl
    {
        #region Event

        public delegate void ChangeGammaFileVersionEventHandler(CurveDeviceType deviceType, GammaFileVersion version);
        public delegate void MakeFocusInSampleCurveComboBoxWnenTabPressEventHandler();
        public delegate void ModifyUserGammaCommentEventHandler(bool beginModify);
        public delegate void RestrictRefreshEventHandler(bool needRefresh);

        /// <summary>
        /// The user picked another camera or gamma file type.
        /// </summary>
        public event ChangeGammaFileVersionEventHandler ChangeGammaFileVersionEvent;
        /// <summary>
        /// Tab was pressed in the last field of the pane.
        /// </summary>
        public event MakeFocusInSampleCurveComboBoxWnenTabPressEventHandler MakeTabFocusInSampleCurveComboBox;
        /// <summary>
        /// true before a comment is written to the engine, false after.
        /// </summary>
        public event ModifyUserGammaCommentEventHandler ModifyUserGammaCommentEvent;
        /// <summary>
        /// false holds the graph back while a comment is written, true releases it.
        /// </summary>
        public event RestrictRefreshEventHandler RestrictRefreshEvent;

        #endregion

        #region Member data

        /// <summary>
        /// Camera types in the order of the camera combo box.
        /// </summary>
        private static readonly CurveDeviceType[] m_DeviceTypes = {
            CurveDeviceType.HDC1000Serial, CurveDeviceType.HDCF950, CurveDeviceType.HDWF900,
            CurveDeviceType.F23_F35, CurveDeviceType.SRW_9000, CurveDeviceType.GENESIS };
        /// <summary>
        /// Gamma file types in the order of the type combo box.
        /// </summary>
        private static readonly GammaFileVersion[] m_Versions = { GammaFileVersion.GammaFileV3, GammaFileVersion.GammaFileV2 };

        /// <summary>
        /// Engine handle set by the host. While it is zero, ResetStatus keeps every field
        /// read-only.
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;
        /// <summary>
        /// Empty means no gamma data is shown. This blocks editing in ResetStatus and stops comment
        /// writes in Comment_Leave.
        /// </summary>
        private string m_CurveName = string.Empty;
        /// <summary>
        /// Stays None while nothing is shown. None is not in m_Versions, so Array.IndexOf gives -1
        /// and the type box selection is cleared.
        /// </summary>
        private GammaFileVersion m_CurveVersion = GammaFileVersion.None;

        public IntPtr DllCfePtr
        {
            get { return m_DllCfePtr; }
            set { m_DllCfePtr = value; }
        }

        #endregion

        #region UI Component

        private Label m_LabelName;
        private Label m_LabelComment1;
        private Label m_LabelComment2;
        private Label m_LabelCamera;
        private Label m_LabelType;
        private TextBox m_TBGammaName;
        private TextBox m_TBComment1;
        private TextBox m_TBComment2;
        private ComboBox m_CameraComboBox;
        private ComboBox m_TypeComboBox;

        #endregion

        public GTInfo()
        {
            InitializeComponent();
            // Nothing is shown yet, so the fields start read-only and grey.
            ResetStatus();
        }

        #region Public methods

        /// <summary>
        /// Shows the current gamma data of the engine; called with every change notification.
        /// </summary>
        public void GTInfoUIControlCenter(Hashtable changedItemsTable)
        {
            if (changedItemsTable == null)
            {
                throw new ArgumentNullException("changedItemsTable is null");
            }
            string curveName = CfeWrapper.GetCurrentCurveName(m_DllCfePtr);
            // A null or empty name means the engine has no current gamma data.
            if (string.IsNullOrEmpty(curveName))
            {
                ClearDetailInfo();
            }
            else
            {
                CurvePropertyDataCollection property = CfeWrapper.GetCurvePropertyDataByName_Method(m_DllCfePtr, curveName);
                // Stored before ResetStatus runs at the end, so editability is judged for the
                // newly shown gamma data.
                m_CurveName = curveName;
                m_TBGammaName.Text = property.CurveName;
                m_TBComment1.Text = property.CurveComment1;
                m_TBComment2.Text = property.CurveComment2;
                m_CurveVersion = CfeWrapper.GetCurveGammaFileVersion_Method(m_DllCfePtr, curveName);
                RestoreCurveCameraType();
            }
            // Runs on both branches, so a cleared pane also becomes read-only.
            ResetStatus();
        }

        /// <summary>
        /// Empties every field.
        /// </summary>
        public void ClearDetailInfo()
        {
            m_CurveName = string.Empty;
            m_CurveVersion = GammaFileVersion.None;
            m_TBGammaName.Text = string.Empty;
            m_TBComment1.Text = string.Empty;
            m_TBComment2.Text = string.Empty;
            m_CameraComboBox.SelectedIndex = -1;
            m_TypeComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Fields are editable only while a gamma data is shown and the graph edits it.
        /// </summary>
        public void ResetStatus()
        {
            bool editable = false;
            if (m_CurveName.Length != 0 && IntPtr.Zero != m_DllCfePtr)
            {
                CurvesVectorStyle zone = CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);
                // Editable only when the draw zone status is custom edit or parameter edit. Any
                // other status leaves the fields locked even when gamma data is shown.
                editable = (CurvesVectorStyle.VectorCustomEdit == zone || CurvesVectorStyle.VectorParamEdit == zone);
            }
            m_TBComment1.ReadOnly = !editable;
            m_TBComment2.ReadOnly = !editable;
            // Grey 192 matches the fixed read-only look of the name box.
            m_TBComment1.BackColor = editable ? Color.White : Color.FromArgb(192, 192, 192);
            m_TBComment2.BackColor = m_TBComment1.BackColor;
            m_CameraComboBox.Enabled = editable;
            m_TypeComboBox.Enabled = editable;
        }

        /// <summary>
        /// Selects the gamma file type the engine holds for the shown gamma data again (after the
        /// engine refused a change).
        /// </summary>
        public void RestoreCurveCameraType()
        {
            // Maps the version to its combo row, so GammaFileV2 gives index 1, which is "Type 2".
            m_TypeComboBox.SelectedIndex = Array.IndexOf(m_Versions, m_CurveVersion);
        }

        #endregion

        #region UI events

        private void Comment_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Leaving a locked box, or leaving with nothing shown, writes nothing.
            if (box.ReadOnly || m_CurveName.Length == 0)
            {
                return;
            }
            CurvePropertyDataCollection property = CfeWrapper.GetCurvePropertyDataByName_Method(m_DllCfePtr, m_CurveName);
            // Compares against the engine's stored text rather than a cached copy, so leaving a
            // box whose text is unchanged writes nothing.
            string stored = (box == m_TBComment1) ? property.CurveComment1 : property.CurveComment2;
            if (string.Compare(stored, box.Text) == 0)
            {
                return;
            }
            // The graph is held back while the comment is written, and released even when the
            // engine throws. The gamma data list is not held: its row shows the new comment.
            if (RestrictRefreshEvent != null)
            {
                RestrictRefreshEvent(false);
            }
            try
            {
                // Both comment boxes share this handler, so the sender decides which engine call
                // is made.
                if (box == m_TBComment1)
                {
                    CfeWrapper.EditGammaDataComment1_Method(m_DllCfePtr, m_CurveName, box.Text);
                }
                else
                {
                    CfeWrapper.EditGammaDataComment2_Method(m_DllCfePtr, m_CurveName, box.Text);
                }
            }
            finally
            {
                if (RestrictRefreshEvent != null)
                {
                    RestrictRefreshEvent(true);
                }
            }
        }

        private void CameraType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Both combo boxes must hold a selection, because either index is used to read its
            // array below.
            if (m_CameraComboBox.SelectedIndex < 0 || m_TypeComboBox.SelectedIndex < 0)
            {
                return;
            }
            if (ChangeGammaFileVersionEvent != null)
            {
                // Combo rows line up with the static arrays. For example, camera row 3 with type
                // row 0 gives F23_F35 with GammaFileV3.
                ChangeGammaFileVersionEvent(m_DeviceTypes[m_CameraComboBox.SelectedIndex],
                                            m_Versions[m_TypeComboBox.SelectedIndex]);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab in the type combo, the last field (TabIndex 4), hands focus to the listener and
            // returns true so the default Tab move does not happen. Without a listener, Tab is
            // handled normally.
            if (keyData == Keys.Tab && m_TypeComboBox.Focused && MakeTabFocusInSampleCurveComboBox != null)
            {
                MakeTabFocusInSampleCurveComboBox();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The loop lays out five label/field rows 26 pixels apart. For example, row 2 puts its
        /// label at y 60 and its field at y 57. TabIndex follows the row order.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_LabelName = new Label();
            this.m_LabelComment1 = new Label();
            this.m_LabelComment2 = new Label();
            this.m_LabelCamera = new Label();
            this.m_LabelType = new Label();
            this.m_TBGammaName = new TextBox();
            this.m_TBComment1 = new TextBox();
            this.m_TBComment2 = new TextBox();
            this.m_CameraComboBox = new ComboBox();
            this.m_TypeComboBox = new ComboBox();
            this.SuspendLayout();

            Label[] labels = { m_LabelName, m_LabelComment1, m_LabelComment2, m_LabelCamera, m_LabelType };
            string[] texts = { "Name", "Comment 1", "Comment 2", "Camera", "File type" };
            System.Windows.Forms.Control[] fields = { m_TBGammaName, m_TBComment1, m_TBComment2, m_CameraComboBox, m_TypeComboBox };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Text = texts[i];
                labels[i].ForeColor = Color.White;
                labels[i].Location = new Point(6, 8 + 26 * i);
                labels[i].Size = new Size(72, 16);
                fields[i].Location = new Point(80, 5 + 26 * i);
                fields[i].Size = new Size(160, 21);
                fields[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(fields[i]);
            }
            this.m_TBGammaName.ReadOnly = true;
            this.m_TBGammaName.BackColor = Color.FromArgb(192, 192, 192);
            this.m_TBComment1.Leave += new EventHandler(this.Comment_Leave);
            this.m_TBComment2.Leave += new EventHandler(this.Comment_Leave);
            this.m_CameraComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_CameraComboBox.Items.AddRange(new object[] { "HDC1000 series", "HDC-F950", "HDW-F900", "F23/F35", "SRW-9000", "GENESIS" });
            this.m_CameraComboBox.SelectionChangeCommitted += new EventHandler(this.CameraType_SelectionChangeCommitted);
            this.m_TypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TypeComboBox.Items.AddRange(new object[] { "Type 3", "Type 2" });
            this.m_TypeComboBox.SelectionChangeCommitted += new EventHandler(this.CameraType_SelectionChangeCommitted);

            this.BackColor = Color.FromArgb(125, 125, 125);
            this.Name = "GTInfo";
            this.Size = new Size(248, 136);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
