/*
 * Collects LUT export options in a modal dialog: a bit depth stored as a point count, plus either
 * white/black code values or X/Y mapping values, with only the chosen mode's boxes editable. The
 * constructor fills the controls from the native document state when a handle is given. OK
 * validates all six boxes and writes them back through the virtual SaveFormState. Derived forms
 * redirect storage by overriding the two state methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Service = Sony.CamEditorX.Control.PropertyServicer.Warning.Service;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Options of a LUT export: the bit depth (point count) and either the white/black code
    /// values or the X/Y mapping. The last choice is kept in the document (export form state).
    /// </summary>
    public class LutExportForm : Form
    {
        #region Field

        /// <summary>
        /// Point counts offered, one per bit depth (8, 10, 12, 16 bit).
        /// </summary>
        private static readonly string[] POINT_COUNTS = { "256", "1024", "4096", "65536" };
        /// <summary>
        /// SetControls matches only the exact "Map" text, so any other stored mode name falls back
        /// to code mode.
        /// </summary>
        private const string MAPPING_CODE = "Code";
        private const string MAPPING_MAP = "Map";

        /// <summary>
        /// Native editor handle that stores the dialog state.
        /// </summary>
        protected IntPtr m_CfePtr = IntPtr.Zero;

        private RadioButton m_CodeRadio;
        private RadioButton m_MapRadio;
        private ComboBox m_BitDepthCombo;
        private TextBox m_WhiteX;
        private TextBox m_BlackX;
        private TextBox m_WhiteY;
        private TextBox m_BlackY;
        private TextBox m_XMapping;
        private TextBox m_YMapping;
        private Button m_OKBtn;
        private Button m_CancelBtn;

        #endregion

        #region Constructor

        public LutExportForm(IntPtr cfe)
        {
            m_CfePtr = cfe;
            InitializeComponent();
            this.Text = "LUT Export";
            // LoadFormState is virtual, so a derived override runs here, before the derived
            // constructor body. It must follow InitializeComponent because SetControls writes into
            // the controls.
            if (IntPtr.Zero != m_CfePtr)
            {
                LoadFormState();
            }
            // This call is needed even when no state is loaded. The code radio is checked in
            // InitializeComponent before its CheckedChanged handler is attached, so nothing else
            // has set the enabled boxes yet.
            UpdateModeControls();
        }

        #endregion

        #region Properties

        public LutExportMode ExportMode
        {
            get { return m_MapRadio.Checked ? LutExportMode.ExportByMap : LutExportMode.ExportByCode; }
        }

        public string WhiteX
        {
            get { return m_WhiteX.Text; }
        }

        public string BlackX
        {
            get { return m_BlackX.Text; }
        }

        public string WhiteY
        {
            get { return m_WhiteY.Text; }
        }

        public string BlackY
        {
            get { return m_BlackY.Text; }
        }

        public string XMapping
        {
            get { return m_XMapping.Text; }
        }

        public string YMapping
        {
            get { return m_YMapping.Text; }
        }

        /// <summary>
        /// Point count of the chosen bit depth, e.g. "1024" for 10 bit.
        /// </summary>
        public string MappingSelect
        {
            // SelectedIndex cannot be -1 here, because InitializeComponent selects index 0 and the
            // drop-down list style allows no free text. The combo's four items are in the same
            // order as POINT_COUNTS.
            get { return POINT_COUNTS[m_BitDepthCombo.SelectedIndex]; }
        }

        #endregion

        #region Form state

        /// <summary>
        /// Fills the controls from the document's stored state.
        /// </summary>
        protected virtual void LoadFormState()
        {
            CfeLutExportFormState state = CfeWrapper.GetExportLutFormState_Method(m_CfePtr);
            SetControls(state.BitDepth, state.MappingEXP, state.WhiteXEXP, state.BlackXEXP, state.WhiteYEXP,
                state.BlackYEXP, state.XMapEXP, state.YMapEXP);
        }

        /// <summary>
        /// Stores the controls' values in the document; the texts are checked integers here.
        /// </summary>
        protected virtual void SaveFormState()
        {
            CfeLutExportFormState state = new CfeLutExportFormState();
            state.BitDepth = MappingSelect;
            state.MappingEXP = MappingName;
            state.WhiteXEXP = int.Parse(WhiteX);
            state.BlackXEXP = int.Parse(BlackX);
            state.WhiteYEXP = int.Parse(WhiteY);
            state.BlackYEXP = int.Parse(BlackY);
            state.XMapEXP = int.Parse(XMapping);
            state.YMapEXP = int.Parse(YMapping);
            CfeWrapper.SetExportLutFormState_Method(m_CfePtr, state);
        }

        /// <summary>
        /// Name under which the mode is stored ("Code" or "Map").
        /// </summary>
        protected string MappingName
        {
            get { return m_MapRadio.Checked ? MAPPING_MAP : MAPPING_CODE; }
        }

        /// <summary>
        /// An unknown bit depth keeps the first entry, an unknown mapping keeps the code mode.
        /// </summary>
        protected void SetControls(string bitDepth, string mapping, int whiteX, int blackX, int whiteY, int blackY,
            int xMap, int yMap)
        {
            // Array.IndexOf returns -1 for text not in the table, including null. For example, a
            // stored "2048" selects index 0, the 8bit entry ("256").
            int index = Array.IndexOf(POINT_COUNTS, bitDepth);
            m_BitDepthCombo.SelectedIndex = (0 <= index) ? index : 0;
            m_MapRadio.Checked = (0 == string.Compare(mapping, MAPPING_MAP));
            m_CodeRadio.Checked = !m_MapRadio.Checked;
            m_WhiteX.Text = whiteX.ToString();
            m_BlackX.Text = blackX.ToString();
            m_WhiteY.Text = whiteY.ToString();
            m_BlackY.Text = blackY.ToString();
            m_XMapping.Text = xMap.ToString();
            m_YMapping.Text = yMap.ToString();
        }

        #endregion

        #region Event handlers

        private void Mode_CheckedChanged(object sender, EventArgs e)
        {
            UpdateModeControls();
        }

        /// <summary>
        /// Only the boxes of the chosen mode can be edited.
        /// </summary>
        private void UpdateModeControls()
        {
            bool map = m_MapRadio.Checked;
            m_XMapping.Enabled = map;
            m_YMapping.Enabled = map;
            m_WhiteX.Enabled = !map;
            m_BlackX.Enabled = !map;
            m_WhiteY.Enabled = !map;
            m_BlackY.Enabled = !map;
        }

        /// <summary>
        /// Every box must hold a whole number; otherwise a warning is shown and the dialog stays
        /// open. Valid values are stored in the document and the dialog closes with OK.
        /// </summary>
        private void m_OKBtn_Click(object sender, EventArgs e)
        {
            int value;
            // All six boxes are checked, including the disabled ones of the unchosen mode.
            // SaveFormState parses every one with int.Parse, which throws on text that is not a
            // valid integer.
            foreach (TextBox box in new TextBox[] { m_WhiteX, m_BlackX, m_WhiteY, m_BlackY, m_XMapping, m_YMapping })
            {
                if (!int.TryParse(box.Text, out value))
                {
                    MessageBox.Show(Service.GetMessageString("PleaseInputNumber"), Service.GetMessageString("Warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus moves to the first box that fails, in the order WhiteX, BlackX,
                    // WhiteY, BlackY, XMapping, YMapping, and the dialog stays open.
                    box.Focus();
                    return;
                }
            }
            if (IntPtr.Zero != m_CfePtr)
            {
                SaveFormState();
            }
            // Setting DialogResult on a modal form closes it. Without a native handle nothing is
            // stored, but the caller can still read the values through the properties.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Puts a caption and a text box on one row. The caption sits 3 pixels lower to line up
        /// with the box text, and the box starts 72 pixels right of x, just past the 70-pixel
        /// caption.
        /// </summary>
        private TextBox AddBox(string label, int x, int y)
        {
            Label caption = new Label();
            caption.Text = label;
            caption.Location = new Point(x, y + 3);
            caption.Size = new Size(70, 18);
            TextBox box = new TextBox();
            box.Location = new Point(x + 72, y);
            box.Size = new Size(60, 20);
            this.Controls.Add(caption);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// The Cancel button carries DialogResult.Cancel, so it closes without saving. OK has no
        /// DialogResult of its own and closes only when its click handler sets one; AcceptButton
        /// lets Enter trigger that handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label bitDepth = new Label();
            bitDepth.Text = "Bit Depth:";
            bitDepth.Location = new Point(16, 19);
            bitDepth.Size = new Size(70, 18);
            this.Controls.Add(bitDepth);
            this.m_BitDepthCombo = new ComboBox();
            this.m_BitDepthCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_BitDepthCombo.Items.AddRange(new object[] { "8bit", "10bit", "12bit", "16bit" });
            this.m_BitDepthCombo.Location = new Point(88, 16);
            this.m_BitDepthCombo.Size = new Size(80, 21);
            this.m_BitDepthCombo.SelectedIndex = 0;
            this.Controls.Add(this.m_BitDepthCombo);

            this.m_CodeRadio = new RadioButton();
            this.m_CodeRadio.Text = "Code (white / black)";
            this.m_CodeRadio.Location = new Point(16, 50);
            this.m_CodeRadio.Size = new Size(160, 20);
            this.m_CodeRadio.Checked = true;
            this.m_CodeRadio.CheckedChanged += new EventHandler(this.Mode_CheckedChanged);
            this.Controls.Add(this.m_CodeRadio);
            this.m_WhiteX = AddBox("White X:", 32, 76);
            this.m_WhiteY = AddBox("White Y:", 184, 76);
            this.m_BlackX = AddBox("Black X:", 32, 104);
            this.m_BlackY = AddBox("Black Y:", 184, 104);

            this.m_MapRadio = new RadioButton();
            this.m_MapRadio.Text = "Value (X / Y mapping)";
            this.m_MapRadio.Location = new Point(16, 140);
            this.m_MapRadio.Size = new Size(160, 20);
            this.m_MapRadio.CheckedChanged += new EventHandler(this.Mode_CheckedChanged);
            this.Controls.Add(this.m_MapRadio);
            this.m_XMapping = AddBox("X map:", 32, 166);
            this.m_YMapping = AddBox("Y map:", 184, 166);

            this.m_OKBtn = new Button();
            this.m_OKBtn.Text = "OK";
            this.m_OKBtn.Location = new Point(176, 210);
            this.m_OKBtn.Size = new Size(75, 25);
            this.m_OKBtn.Click += new EventHandler(this.m_OKBtn_Click);
            this.m_CancelBtn = new Button();
            this.m_CancelBtn.Text = "Cancel";
            this.m_CancelBtn.DialogResult = DialogResult.Cancel;
            this.m_CancelBtn.Location = new Point(260, 210);
            this.m_CancelBtn.Size = new Size(75, 25);
            this.Controls.Add(this.m_OKBtn);
            this.Controls.Add(this.m_CancelBtn);

            this.AcceptButton = this.m_OKBtn;
            this.CancelButton = this.m_CancelBtn;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(350, 250);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
