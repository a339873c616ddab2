/*
 * Reads a gamma lookup table file and collects the settings for importing it. The constructor
 * finds the "LUT: 3" header and takes the point count from it. It then scans the remaining lines
 * for the lowest integer value and sets the white and black code limits and field lengths for that
 * bit depth. Load fetches the saved dialog state for that depth through CfeWrapper, clamps it to
 * the limits, and restores it. The Code and Value radio handlers swap which boxes are enabled,
 * caching the hidden boxes' texts. Every text box runs the same cleanup on each change and turns
 * OK on or off, and a successful OK writes the state back for the same depth slot.
 */
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditorX.GUI.GuiLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Dialog for importing a gamma lookup table. The constructor reads the table's point count and
    /// lowest output value from the file. The user then gives either input/output white and black
    /// codes (Code mode) or X/Y scale values (Value mode). The chosen fields are stored per bit
    /// depth through the native editor pointer.
    /// </summary>
    public class NewLutImportForm : Form
    {
        /// <summary>
        /// Length caps for the scale boxes, sized for the accepted maxima 1000 and 300.
        /// </summary>
        private const int iXMappingMaxLength = 4;

        private const int iYMappingMaxLength = 3;

        private IContainer components;

        /// <summary>
        /// Unit captions beside the two scale boxes in the Value panel.
        /// </summary>
        private Label unit2;

        private Label unit1;

        /// <summary>
        /// Heading over the Value-mode row in panel3.
        /// </summary>
        private Label ValueLable;

        /// <summary>
        /// Heading over the Code-mode rows in CodePanel.
        /// </summary>
        private Label CodeLable;

        private Label YLable;

        private Label XLable;

        private Label BlackLable;

        private Button m_CancelBtn;

        private Label WhiteLable;

        /// <summary>
        /// Value-mode Y scale box, enabled only while Value is checked; its text also feeds
        /// YMapping when OK succeeds in Value mode.
        /// </summary>
        private TextBox Ymap;

        /// <summary>
        /// Value-mode X scale box, enabled only while Value is checked; its text also feeds
        /// XMapping when OK succeeds in Value mode.
        /// </summary>
        private TextBox Xmap;

        /// <summary>
        /// Code-mode input black box. The X boxes form the input column and the Y boxes the output
        /// column, as RecalcCtlLoc places them under InputLabel and OutoutLable.
        /// </summary>
        private TextBox BlackCodeX;

        /// <summary>
        /// Code-mode input white box, read through WhiteX and by the OK handler's percentage check.
        /// </summary>
        private TextBox WhiteCodeX;

        /// <summary>
        /// Group box that holds the Value panel, the code panel, the radio panel and the two
        /// separator lines.
        /// </summary>
        private GroupBox Mapping;

        /// <summary>
        /// Selects Value mode; checking it raises the handler that disables the code boxes and
        /// enables the map boxes.
        /// </summary>
        private RadioButton Value;

        /// <summary>
        /// Selects Code mode; the designer checks it, so a new form starts in Code mode.
        /// </summary>
        private RadioButton Code;

        /// <summary>
        /// Enabled and disabled by every TextChanged handler; when enabled it is also made the
        /// AcceptButton so Enter presses it.
        /// </summary>
        private Button m_OKBtn;

        /// <summary>
        /// Its width is the space RecalcCtlLoc divides among the code labels and boxes.
        /// </summary>
        private Panel CodePanel;

        private Panel panel1;

        private Panel panel3;

        /// <summary>
        /// Caption set by the constructor to the depth derived from the point count.
        /// </summary>
        private Label BitDepth;

        private Panel panel4;

        private Panel panel5;

        private Panel panel6;

        private TextBox BlackCodeY;

        private TextBox WhiteCodeY;

        /// <summary>
        /// Heading over the output column; its width also sets the width of all four code boxes.
        /// </summary>
        private Label OutoutLable;

        private Label InputLabel;

        /// <summary>
        /// Placed by RecalcCtlLoc on the black row, right-aligned inside the white label's right
        /// edge.
        /// </summary>
        private Label Zerolabel;

        /// <summary>
        /// Separator line between panels, painted in a fixed grey.
        /// </summary>
        private LutSepratorLinePanel lutSepratorLinePanel1;

        private LutSepratorLinePanel lutSepratorLinePanel2;

        /// <summary>
        /// Written only by the OK handler and exposed by XMapping; it stays null until OK has been
        /// pressed at least once.
        /// </summary>
        private string m_XMapping;

        /// <summary>
        /// Written only by the OK handler alongside m_XMapping and exposed by YMapping.
        /// </summary>
        private string m_YMapping;

        /// <summary>
        /// Set by the constructor from the header; Load and SaveLutImportFormState parse it to pick
        /// the depth slot.
        /// </summary>
        private string m_PointCount;

        /// <summary>
        /// Backing value for LutFileName, written only through that property.
        /// </summary>
        private string m_LutFileName;

        /// <summary>
        /// Digit count of m_MaxWhite; it stays 0 until the constructor sets it, and it caps both
        /// white code boxes.
        /// </summary>
        private int WhiteMaxLength;

        /// <summary>
        /// Digit count of m_MaxBlack; it caps both black code boxes.
        /// </summary>
        private int BlackMaxLength;

        /// <summary>
        /// Highest white code the OK handler accepts for the current depth.
        /// </summary>
        private int m_MaxWhite;

        /// <summary>
        /// Highest black code the OK handler accepts; white must also be greater than this value.
        /// </summary>
        private int m_MaxBlack;

        /// <summary>
        /// Lowest integer value found after the header; output black on OK may not exceed it.
        /// </summary>
        private int m_MinWhiteY;

        /// <summary>
        /// Holds the same table minimum as m_MinWhiteY; it is compared with m_MaxBlack to choose
        /// the reset value for output black.
        /// </summary>
        private int m_MaxBlack12Bit;

        /// <summary>
        /// Native editor handle that stores the last dialog state. It is only passed through, and a
        /// zero value makes Load skip restoring.
        /// </summary>
        private IntPtr m_CfePtr = IntPtr.Zero;

        /// <summary>
        /// The cached texts hold a box's value while its mode is not selected; the radio handlers
        /// and Save read them.
        /// </summary>
        private string m_WhiteTextX = string.Empty;

        private string m_BlackTextX = string.Empty;

        private string m_WhiteTextY = string.Empty;

        private string m_BlackTextY = string.Empty;

        private string m_XMapText = string.Empty;

        private string m_YMapText = string.Empty;

        private LutImportMode m_ImportMode = LutImportMode.CodeImport;

        /// <summary>
        /// Releases the designer container only when disposing is true, then lets the base form
        /// release its handles, and then forces a full garbage collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        /// <summary>
        /// Builds the control tree. panel4 holds the bit-depth label, panel5 holds the Mapping
        /// group with the Value panel, the code panel and the radio panel, and panel6 holds OK and
        /// Cancel. Texts, sizes and positions come from the form's resources, and Code starts
        /// checked. Cancel starts as both AcceptButton and CancelButton, so Enter dismisses the
        /// dialog until Load points it at OK. Each text box gets the TextChanged and KeyDown
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(NewLutImportForm));
            this.unit2 = new Label();
            this.unit1 = new Label();
            this.ValueLable = new Label();
            this.CodeLable = new Label();
            this.YLable = new Label();
            this.XLable = new Label();
            this.BlackLable = new Label();
            this.m_CancelBtn = new Button();
            this.WhiteLable = new Label();
            this.Ymap = new TextBox();
            this.Xmap = new TextBox();
            this.BlackCodeX = new TextBox();
            this.WhiteCodeX = new TextBox();
            this.Mapping = new GroupBox();
            this.panel3 = new Panel();
            this.lutSepratorLinePanel1 = new LutSepratorLinePanel();
            this.CodePanel = new Panel();
            this.Zerolabel = new Label();
            this.OutoutLable = new Label();
            this.InputLabel = new Label();
            this.BlackCodeY = new TextBox();
            this.WhiteCodeY = new TextBox();
            this.lutSepratorLinePanel2 = new LutSepratorLinePanel();
            this.panel1 = new Panel();
            this.Value = new RadioButton();
            this.Code = new RadioButton();
            this.m_OKBtn = new Button();
            this.BitDepth = new Label();
            this.panel4 = new Panel();
            this.panel5 = new Panel();
            this.panel6 = new Panel();
            this.Mapping.SuspendLayout();
            this.panel3.SuspendLayout();
            this.CodePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            base.SuspendLayout();
            this.unit2.AccessibleDescription = null;
            this.unit2.AccessibleName = null;
            componentResourceManager.ApplyResources(this.unit2, "unit2");
            this.unit2.ForeColor = SystemColors.Control;
            this.unit2.Name = "unit2";
            this.unit1.AccessibleDescription = null;
            this.unit1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.unit1, "unit1");
            this.unit1.ForeColor = SystemColors.Control;
            this.unit1.Name = "unit1";
            this.ValueLable.AccessibleDescription = null;
            this.ValueLable.AccessibleName = null;
            componentResourceManager.ApplyResources(this.ValueLable, "ValueLable");
            this.ValueLable.ForeColor = SystemColors.Control;
            this.ValueLable.Name = "ValueLable";
            this.CodeLable.AccessibleDescription = null;
            this.CodeLable.AccessibleName = null;
            componentResourceManager.ApplyResources(this.CodeLable, "CodeLable");
            this.CodeLable.ForeColor = SystemColors.Control;
            this.CodeLable.Name = "CodeLable";
            this.YLable.AccessibleDescription = null;
            this.YLable.AccessibleName = null;
            componentResourceManager.ApplyResources(this.YLable, "YLable");
            this.YLable.ForeColor = SystemColors.Control;
            this.YLable.Name = "YLable";
            this.XLable.AccessibleDescription = null;
            this.XLable.AccessibleName = null;
            componentResourceManager.ApplyResources(this.XLable, "XLable");
            this.XLable.ForeColor = SystemColors.Control;
            this.XLable.Name = "XLable";
            this.BlackLable.AccessibleDescription = null;
            this.BlackLable.AccessibleName = null;
            componentResourceManager.ApplyResources(this.BlackLable, "BlackLable");
            this.BlackLable.ForeColor = SystemColors.Control;
            this.BlackLable.Name = "BlackLable";
            this.m_CancelBtn.AccessibleDescription = null;
            this.m_CancelBtn.AccessibleName = null;
            componentResourceManager.ApplyResources(this.m_CancelBtn, "m_CancelBtn");
            this.m_CancelBtn.BackgroundImage = null;
            this.m_CancelBtn.DialogResult = DialogResult.Cancel;
            this.m_CancelBtn.ForeColor = SystemColors.Control;
            this.m_CancelBtn.Name = "m_CancelBtn";
            this.m_CancelBtn.Click += this.m_CancelBtn_Click;
            this.WhiteLable.AccessibleDescription = null;
            this.WhiteLable.AccessibleName = null;
            componentResourceManager.ApplyResources(this.WhiteLable, "WhiteLable");
            this.WhiteLable.ForeColor = SystemColors.Control;
            this.WhiteLable.Name = "WhiteLable";
            this.Ymap.AccessibleDescription = null;
            this.Ymap.AccessibleName = null;
            componentResourceManager.ApplyResources(this.Ymap, "Ymap");
            this.Ymap.BackgroundImage = null;
            this.Ymap.Name = "Ymap";
            this.Ymap.TextChanged += this.Ymap_TextChanged;
            this.Ymap.KeyDown += this.Ymap_KeyDown;
            this.Xmap.AccessibleDescription = null;
            this.Xmap.AccessibleName = null;
            componentResourceManager.ApplyResources(this.Xmap, "Xmap");
            this.Xmap.BackgroundImage = null;
            this.Xmap.Name = "Xmap";
            this.Xmap.TextChanged += this.Xmap_TextChanged;
            this.Xmap.KeyDown += this.Xmap_KeyDown;
            this.BlackCodeX.AccessibleDescription = null;
            this.BlackCodeX.AccessibleName = null;
            componentResourceManager.ApplyResources(this.BlackCodeX, "BlackCodeX");
            this.BlackCodeX.BackgroundImage = null;
            this.BlackCodeX.Name = "BlackCodeX";
            this.BlackCodeX.TextChanged += this.BlackCodeX_TextChanged;
            this.BlackCodeX.KeyDown += this.BlackCodeX_KeyDown;
            this.WhiteCodeX.AccessibleDescription = null;
            this.WhiteCodeX.AccessibleName = null;
            componentResourceManager.ApplyResources(this.WhiteCodeX, "WhiteCodeX");
            this.WhiteCodeX.BackgroundImage = null;
            this.WhiteCodeX.Name = "WhiteCodeX";
            this.WhiteCodeX.TextChanged += this.WhiteCodeX_TextChanged;
            this.WhiteCodeX.KeyDown += this.WhiteCodeX_KeyDown;
            this.Mapping.AccessibleDescription = null;
            this.Mapping.AccessibleName = null;
            componentResourceManager.ApplyResources(this.Mapping, "Mapping");
            this.Mapping.BackgroundImage = null;
            this.Mapping.Controls.Add(this.panel3);
            this.Mapping.Controls.Add(this.lutSepratorLinePanel1);
            this.Mapping.Controls.Add(this.CodePanel);
            this.Mapping.Controls.Add(this.lutSepratorLinePanel2);
            this.Mapping.Controls.Add(this.panel1);
            this.Mapping.ForeColor = SystemColors.Control;
            this.Mapping.Name = "Mapping";
            this.Mapping.TabStop = false;
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            componentResourceManager.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.ValueLable);
            this.panel3.Controls.Add(this.XLable);
            this.panel3.Controls.Add(this.Xmap);
            this.panel3.Controls.Add(this.unit2);
            this.panel3.Controls.Add(this.Ymap);
            this.panel3.Controls.Add(this.YLable);
            this.panel3.Controls.Add(this.unit1);
            this.panel3.Name = "panel3";
            this.panel3.TabStop = true;
            this.lutSepratorLinePanel1.AccessibleDescription = null;
            this.lutSepratorLinePanel1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lutSepratorLinePanel1, "lutSepratorLinePanel1");
            this.lutSepratorLinePanel1.BackColor = Color.FromArgb(158, 162, 165);
            this.lutSepratorLinePanel1.BackgroundImage = null;
            this.lutSepratorLinePanel1.Name = "lutSepratorLinePanel1";
            this.CodePanel.AccessibleDescription = null;
            this.CodePanel.AccessibleName = null;
            componentResourceManager.ApplyResources(this.CodePanel, "CodePanel");
            this.CodePanel.BackgroundImage = null;
            this.CodePanel.Controls.Add(this.Zerolabel);
            this.CodePanel.Controls.Add(this.OutoutLable);
            this.CodePanel.Controls.Add(this.InputLabel);
            this.CodePanel.Controls.Add(this.BlackCodeY);
            this.CodePanel.Controls.Add(this.WhiteCodeY);
            this.CodePanel.Controls.Add(this.CodeLable);
            this.CodePanel.Controls.Add(this.WhiteLable);
            this.CodePanel.Controls.Add(this.WhiteCodeX);
            this.CodePanel.Controls.Add(this.BlackLable);
            this.CodePanel.Controls.Add(this.BlackCodeX);
            this.CodePanel.Name = "CodePanel";
            this.CodePanel.TabStop = true;
            this.Zerolabel.AccessibleDescription = null;
            this.Zerolabel.AccessibleName = null;
            componentResourceManager.ApplyResources(this.Zerolabel, "Zerolabel");
            this.Zerolabel.Name = "Zerolabel";
            this.OutoutLable.AccessibleDescription = null;
            this.OutoutLable.AccessibleName = null;
            componentResourceManager.ApplyResources(this.OutoutLable, "OutoutLable");
            this.OutoutLable.ForeColor = SystemColors.Control;
            this.OutoutLable.Name = "OutoutLable";
            this.InputLabel.AccessibleDescription = null;
            this.InputLabel.AccessibleName = null;
            componentResourceManager.ApplyResources(this.InputLabel, "InputLabel");
            this.InputLabel.ForeColor = SystemColors.Control;
            this.InputLabel.Name = "InputLabel";
            this.BlackCodeY.AccessibleDescription = null;
            this.BlackCodeY.AccessibleName = null;
            componentResourceManager.ApplyResources(this.BlackCodeY, "BlackCodeY");
            this.BlackCodeY.BackgroundImage = null;
            this.BlackCodeY.Name = "BlackCodeY";
            this.BlackCodeY.TextChanged += this.BlackCodeY_TextChanged;
            this.BlackCodeY.KeyDown += this.BlackCodeY_KeyDown;
            this.WhiteCodeY.AccessibleDescription = null;
            this.WhiteCodeY.AccessibleName = null;
            componentResourceManager.ApplyResources(this.WhiteCodeY, "WhiteCodeY");
            this.WhiteCodeY.BackgroundImage = null;
            this.WhiteCodeY.Name = "WhiteCodeY";
            this.WhiteCodeY.TextChanged += this.WhiteCodeY_TextChanged;
            this.WhiteCodeY.KeyDown += this.WhiteCodeY_KeyDown;
            this.lutSepratorLinePanel2.AccessibleDescription = null;
            this.lutSepratorLinePanel2.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lutSepratorLinePanel2, "lutSepratorLinePanel2");
            this.lutSepratorLinePanel2.BackColor = Color.FromArgb(158, 162, 165);
            this.lutSepratorLinePanel2.BackgroundImage = null;
            this.lutSepratorLinePanel2.Name = "lutSepratorLinePanel2";
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.Value);
            this.panel1.Controls.Add(this.Code);
            this.panel1.Name = "panel1";
            this.panel1.TabStop = true;
            this.Value.AccessibleDescription = null;
            this.Value.AccessibleName = null;
            componentResourceManager.ApplyResources(this.Value, "Value");
            this.Value.BackgroundImage = null;
            this.Value.ForeColor = SystemColors.Control;
            this.Value.Name = "Value";
            this.Value.TabStop = true;
            this.Value.UseVisualStyleBackColor = true;
            this.Value.CheckedChanged += this.Value_CheckedChanged;
            this.Code.AccessibleDescription = null;
            this.Code.AccessibleName = null;
            componentResourceManager.ApplyResources(this.Code, "Code");
            this.Code.BackgroundImage = null;
            this.Code.Checked = true;
            this.Code.ForeColor = SystemColors.Control;
            this.Code.Name = "Code";
            this.Code.TabStop = true;
            this.Code.UseVisualStyleBackColor = true;
            this.Code.CheckedChanged += this.Code_CheckedChanged;
            this.m_OKBtn.AccessibleDescription = null;
            this.m_OKBtn.AccessibleName = null;
            componentResourceManager.ApplyResources(this.m_OKBtn, "m_OKBtn");
            this.m_OKBtn.BackgroundImage = null;
            this.m_OKBtn.ForeColor = SystemColors.Control;
            this.m_OKBtn.Name = "m_OKBtn";
            this.m_OKBtn.Click += this.m_OKBtn_Click;
            this.BitDepth.AccessibleDescription = null;
            this.BitDepth.AccessibleName = null;
            componentResourceManager.ApplyResources(this.BitDepth, "BitDepth");
            this.BitDepth.ForeColor = SystemColors.Control;
            this.BitDepth.Name = "BitDepth";
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            componentResourceManager.ApplyResources(this.panel4, "panel4");
            this.panel4.BackgroundImage = null;
            this.panel4.Controls.Add(this.BitDepth);
            this.panel4.Name = "panel4";
            this.panel5.AccessibleDescription = null;
            this.panel5.AccessibleName = null;
            componentResourceManager.ApplyResources(this.panel5, "panel5");
            this.panel5.BackgroundImage = null;
            this.panel5.Controls.Add(this.Mapping);
            this.panel5.Name = "panel5";
            this.panel5.TabStop = true;
            this.panel6.AccessibleDescription = null;
            this.panel6.AccessibleName = null;
            componentResourceManager.ApplyResources(this.panel6, "panel6");
            this.panel6.BackgroundImage = null;
            this.panel6.Controls.Add(this.m_OKBtn);
            this.panel6.Controls.Add(this.m_CancelBtn);
            this.panel6.Name = "panel6";
            this.panel6.TabStop = true;
            base.AcceptButton = this.m_CancelBtn;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(65, 67, 69);
            this.BackgroundImage = null;
            base.CancelButton = this.m_CancelBtn;
            base.Controls.Add(this.panel6);
            base.Controls.Add(this.panel5);
            base.Controls.Add(this.panel4);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NewLutImportForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.Load += this.NewLutImportForm_Load;
            this.Mapping.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.CodePanel.ResumeLayout(false);
            this.CodePanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Tracks the radio choice; the default CodeImport matches Code being checked in the
        /// designer.
        /// </summary>
        public LutImportMode ImportMode
        {
            get
            {
                return this.m_ImportMode;
            }
        }

        /// <summary>
        /// Reads the live box text. After a switch to Value mode it is empty, because the Code
        /// handler blanked the box.
        /// </summary>
        public string WhiteX
        {
            get
            {
                return this.WhiteCodeX.Text;
            }
        }

        /// <summary>
        /// Live input black text; the OK handler's percentage check reads it through this property.
        /// </summary>
        public string BlackX
        {
            get
            {
                return this.BlackCodeX.Text;
            }
        }

        /// <summary>
        /// Live output white text; after a successful Code-mode OK it matches XMapping.
        /// </summary>
        public string WhiteY
        {
            get
            {
                return this.WhiteCodeY.Text;
            }
        }

        /// <summary>
        /// Live output black text; after a successful Code-mode OK it matches YMapping.
        /// </summary>
        public string BlackY
        {
            get
            {
                return this.BlackCodeY.Text;
            }
        }

        /// <summary>
        /// Null until OK runs. A rejected OK still leaves it holding the text that was just
        /// checked, because the handler stores the text before validating it.
        /// </summary>
        public string XMapping
        {
            get
            {
                return this.m_XMapping;
            }
        }

        public string YMapping
        {
            get
            {
                return this.m_YMapping;
            }
        }

        /// <summary>
        /// The count as read from the header, trimmed. After construction it is always one of the
        /// four supported sizes.
        /// </summary>
        public string PointCount
        {
            get
            {
                return this.m_PointCount;
            }
        }

        /// <summary>
        /// Plain stored value with no side effects on the form.
        /// </summary>
        public string LutFileName
        {
            get
            {
                return this.m_LutFileName;
            }
            set
            {
                this.m_LutFileName = value;
            }
        }

        /// <summary>
        /// Builds the controls only, leaving m_PointCount null and every limit at 0. Load parses
        /// m_PointCount, so only the file-path constructor prepares a form for showing.
        /// </summary>
        public NewLutImportForm()
        {
            this.InitializeComponent();
        }

        public NewLutImportForm(string filePath, IntPtr cfename)
        {
            int pointCount = 0;
            this.m_CfePtr = cfename;
            // The controls must exist before the header is parsed, because the parse appends to
            // the X and Y label texts, sets BitDepth and reads Code.Checked.
            this.InitializeComponent();
            bool found = false;
            int lineNumber = 0;
            // The 1-based line number of the header, which the unsupported-count message reports.
            int lutLineNumber = 0;
            if (File.Exists(filePath))
            {
                // Reads from the top of the file and skips every line until the header prefix
                // matches.
                StreamReader reader = new StreamReader(filePath);
                string line = reader.ReadLine();
                // The outer loop only looks for the header; once it is found, the inner loop reads
                // the rest of the file.
                while (line != null)
                {
                    lineNumber++;
                    // A case-sensitive prefix match, so text with leading spaces or other spacing
                    // before the 3 is not treated as the header.
                    if (line.StartsWith("LUT: 3"))
                    {
                        lutLineNumber = lineNumber;
                        found = true;
                        // The point count is whatever follows the first '3' on the header line,
                        // trimmed. For example, "LUT: 3 1024" gives a countStart of 6 and a count
                        // of "1024". The prefix holds no earlier '3', so the first match is always
                        // the one in "LUT: 3".
                        int countStart = line.IndexOf("3") + 1;
                        this.m_PointCount = line.Substring(countStart, line.Length - countStart).Trim();
                        // Starting at int.MaxValue makes the first parsed value always become the
                        // minimum.
                        int minValue = int.MaxValue;
                        string valueLine = string.Empty;
                        // At end of file ReadLine returns null. int.Parse(null) then throws into
                        // the empty catch, and the loop condition ends the scan. Non-numeric lines
                        // are skipped the same way, so only integer lines count towards the
                        // minimum.
                        while (valueLine != null)
                        {
                            valueLine = reader.ReadLine();
                            // Blank lines skip the parse. Lines with spaces around a number still
                            // parse, because int.Parse accepts leading and trailing white space.
                            if (string.Empty != valueLine)
                            {
                                try
                                {
                                    // A leading sign is accepted, so a table containing -5 gives a
                                    // minimum of -5.
                                    int value = int.Parse(valueLine);
                                    if (value < minValue)
                                    {
                                        minValue = value;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        // Both fields hold the lowest output value in the table for every bit
                        // depth, not only 12-bit. If no line parsed as an integer, they stay at
                        // int.MaxValue, and the output-black limit then never triggers.
                        this.m_MinWhiteY = minValue;
                        this.m_MaxBlack12Bit = minValue;
                        try
                        {
                            pointCount = int.Parse(this.m_PointCount);
                            // Only these four sizes get label suffixes, a depth caption and code
                            // limits. Any other parsed count leaves them unset and is rejected by
                            // the switch after the scan.
                            if (pointCount == 256 || pointCount == 1024 || pointCount == 4096 || pointCount == 65536)
                            {
                                // Appends the table's last index to the resource captions; for
                                // example, 1024 points appends "1023 =".
                                this.XLable.Text = this.XLable.Text + (pointCount - 1).ToString() + " =";
                                this.YLable.Text = this.YLable.Text + (pointCount - 1).ToString() + " =";
                                if (pointCount == 256)
                                {
                                    this.BitDepth.Text = "Bit Depth: 8bit";
                                    // Code is checked by the designer before this runs, so these
                                    // limits are always set for a supported count. WhiteMaxLength
                                    // and BlackMaxLength are the digit counts of the limits. For
                                    // example, 10-bit gives 940 (3 digits) and 64 (2 digits).
                                    if (this.Code.Checked)
                                    {
                                        this.m_MaxWhite = 235;
                                        this.m_MaxBlack = 16;
                                        this.WhiteMaxLength = 3;
                                        this.BlackMaxLength = 2;
                                    }
                                }
                                else if (pointCount == 1024)
                                {
                                    this.BitDepth.Text = "Bit Depth: 10bit";
                                    if (this.Code.Checked)
                                    {
                                        // Each depth scales the 8-bit limits 235 and 16 by two to
                                        // the power of the extra bits. For 10-bit that factor is
                                        // 4, giving 940 and 64.
                                        this.m_MaxWhite = 940;
                                        this.m_MaxBlack = 64;
                                        this.WhiteMaxLength = 3;
                                        this.BlackMaxLength = 2;
                                    }
                                }
                                else if (pointCount == 4096)
                                {
                                    this.BitDepth.Text = "Bit Depth: 12bit";
                                    if (this.Code.Checked)
                                    {
                                        // For 12-bit the factor is 16: 235×16 = 3760 and 16×16 =
                                        // 256, which have four and three digits.
                                        this.m_MaxWhite = 3760;
                                        this.m_MaxBlack = 256;
                                        this.WhiteMaxLength = 4;
                                        this.BlackMaxLength = 3;
                                    }
                                }
                                else if (pointCount == 65536)
                                {
                                    this.BitDepth.Text = "Bit Depth: 16bit";
                                    if (this.Code.Checked)
                                    {
                                        // For 16-bit the factor is 256: 235×256 = 60160 and 16×256
                                        // = 4096, which have five and four digits.
                                        this.m_MaxWhite = 60160;
                                        this.m_MaxBlack = 4096;
                                        this.WhiteMaxLength = 5;
                                        this.BlackMaxLength = 4;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Leaves the outer loop after the first header. Any later "LUT: 3" line
                        // has already been read by the inner scan and is not looked at again.
                        break;
                    }
                    line = reader.ReadLine();
                }
            }
            // A missing file and a file without a "LUT: 3" header both land here. The constructor
            // throws, so callers must catch, and no form reaches them.
            if (!found)
            {
                base.Close();
                // The warning appears from inside the constructor, before this form's window has
                // been shown.
                MessageBox.Show(Service.GetMessageString("Can't find [LUT: 3]"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                throw new Exception("Can't find [LUT: 3] in this file!");
            }
            // pointCount stays 0 if the header count did not parse, so that case and any count
            // other than 256, 1024, 4096 or 65536 both end in the error below. The message ends
            // with the header's line number, e.g. "Error in line 12.)".
            switch (pointCount)
            {
                case 256:
                case 1024:
                case 4096:
                case 65536:
                    return;
            }
            // Reached for a count that did not parse and for any unsupported count, after the
            // header was found.
            base.Close();
            string message = Service.GetMessageString("Error in line");
            message = message + " " + lutLineNumber.ToString() + ".)";
            MessageBox.Show(message, Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            throw new Exception(message);
        }

        /// <summary>
        /// Assigning Text to a different value raises TextChanged again, so each cleanup below
        /// re-enters this handler, which finishes cleaning the new text. Each branch starts from
        /// the original text. If a later branch writes its own cleaned copy, the nested call cleans
        /// that copy again, so the box settles with no spaces, commas or dots.
        /// </summary>
        private void Xmap_TextChanged(object sender, EventArgs e)
        {
            int length = this.Xmap.Text.Length;
            if (length > 0)
            {
                string text = this.Xmap.Text;
                if (text.StartsWith(" "))
                {
                    this.Xmap.Text = text.TrimStart(new char[] { ' ' });
                    // The caret is set from the old length, which is never shorter than the new
                    // text; the text box limits the caret to the end of the text.
                    this.Xmap.SelectionStart = text.Length;
                }
                if (text.EndsWith(" "))
                {
                    this.Xmap.Text = text.TrimEnd(new char[] { ' ' });
                    this.Xmap.SelectionStart = text.Length;
                }
                // Commas and dots are removed rather than kept, so a pasted "1,000" becomes "1000"
                // and "12.5" becomes "125".
                if (-1 < text.IndexOf(","))
                {
                    this.Xmap.Text = text.Replace(",", "");
                    this.Xmap.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf("."))
                {
                    this.Xmap.Text = text.Replace(".", "");
                    this.Xmap.SelectionStart = text.Length;
                }
                length = this.Xmap.Text.Length;
                if (length > 0)
                {
                    // A failed parse drops only the last character, which assumes the offending
                    // character was the one just typed.
                    try
                    {
                        // The parse only tests the text; its result is discarded.
                        float.Parse(this.Xmap.Text);
                    }
                    catch
                    {
                        this.Xmap.Text = this.Xmap.Text.Remove(length - 1, 1);
                        this.Xmap.SelectionStart = this.Xmap.Text.Length;
                    }
                }
            }
            // The X scale is capped at 4 characters, enough for the upper bound 1000.
            if (this.Xmap.Text.Length > iXMappingMaxLength)
            {
                length = this.Xmap.Text.Length;
                this.Xmap.Text = this.Xmap.Text.Remove(length - 1, 1);
                this.Xmap.SelectionStart = this.Xmap.Text.Length;
            }
            // OK is enabled only when both boxes of this pair hold text. Enter is routed to Cancel
            // otherwise, so it never triggers a disabled OK.
            if (this.Xmap.Text.Length == 0)
            {
                this.m_OKBtn.Enabled = false;
                base.AcceptButton = this.m_CancelBtn;
                return;
            }
            // When X has text, OK turns on only if Y has text too. If Y is empty, OK keeps
            // whatever state it already had.
            if (this.Ymap.Text.Length > 0)
            {
                this.m_OKBtn.Enabled = true;
                base.AcceptButton = this.m_OKBtn;
            }
        }

        /// <summary>
        /// KeyData includes modifier keys, so these keys are blocked only when pressed alone. A
        /// shifted minus has a different KeyData and passes through to the shared helper.
        /// </summary>
        private void Xmap_KeyDown(object sender, KeyEventArgs e)
        {
            // Minus and period are blocked at the key level so negative and fractional values
            // cannot be typed. Pasted text still goes through the TextChanged cleanup.
            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract || e.KeyData == Keys.OemPeriod)
            {
                e.SuppressKeyPress = true;
            }
            // Raises the form's own KeyDown event with this box's key data before the key is
            // handed to the shared number-box helper.
            base.OnKeyDown(e);
            UIStudioUtility.handleNumberTextBox_KeyDown(this.Xmap, e);
        }

        /// <summary>
        /// The same cleanup as Xmap_TextChanged, with the 3-character cap and the OK test made
        /// against Xmap instead of Ymap.
        /// </summary>
        private void Ymap_TextChanged(object sender, EventArgs e)
        {
            int length = this.Ymap.Text.Length;
            if (length > 0)
            {
                string text = this.Ymap.Text;
                if (text.StartsWith(" "))
                {
                    this.Ymap.Text = text.TrimStart(new char[] { ' ' });
                    this.Ymap.SelectionStart = text.Length;
                }
                if (text.EndsWith(" "))
                {
                    this.Ymap.Text = text.TrimEnd(new char[] { ' ' });
                    this.Ymap.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf(","))
                {
                    this.Ymap.Text = text.Replace(",", "");
                    this.Ymap.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf("."))
                {
                    this.Ymap.Text = text.Replace(".", "");
                    this.Ymap.SelectionStart = text.Length;
                }
                length = this.Ymap.Text.Length;
                if (length > 0)
                {
                    try
                    {
                        float.Parse(this.Ymap.Text);
                    }
                    catch
                    {
                        this.Ymap.Text = this.Ymap.Text.Remove(length - 1, 1);
                        this.Ymap.SelectionStart = this.Ymap.Text.Length;
                    }
                }
            }
            // The Y scale is capped at 3 characters, enough for the upper bound 300.
            if (this.Ymap.Text.Length > iYMappingMaxLength)
            {
                length = this.Ymap.Text.Length;
                this.Ymap.Text = this.Ymap.Text.Remove(length - 1, 1);
                this.Ymap.SelectionStart = this.Ymap.Text.Length;
            }
            if (this.Ymap.Text.Length == 0)
            {
                this.m_OKBtn.Enabled = false;
                base.AcceptButton = this.m_CancelBtn;
                return;
            }
            if (this.Xmap.Text.Length > 0)
            {
                this.m_OKBtn.Enabled = true;
                base.AcceptButton = this.m_OKBtn;
            }
        }

        /// <summary>
        /// The same key filter and forwarding as Xmap_KeyDown, applied to the Y scale box.
        /// </summary>
        private void Ymap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract || e.KeyData == Keys.OemPeriod)
            {
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
            UIStudioUtility.handleNumberTextBox_KeyDown(this.Ymap, e);
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel, so the result is Cancel either
        /// way.
        /// </summary>
        private void m_CancelBtn_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void m_OKBtn_Click(object sender, EventArgs e)
        {
            // The radios share panel1, so at most one is checked and at most one branch runs.
            if (this.Value.Checked)
            {
                // Writing Text re-runs the box's TextChanged cleanup on the trimmed value.
                if (this.Xmap.Text.StartsWith(" "))
                {
                    this.Xmap.Text = this.Xmap.Text.TrimStart(new char[] { ' ' });
                }
                if (this.Xmap.Text.EndsWith(" "))
                {
                    this.Xmap.Text = this.Xmap.Text.TrimEnd(new char[] { ' ' });
                }
                if (this.Ymap.Text.StartsWith(" "))
                {
                    this.Ymap.Text = this.Ymap.Text.TrimStart(new char[] { ' ' });
                }
                if (this.Ymap.Text.EndsWith(" "))
                {
                    this.Ymap.Text = this.Ymap.Text.TrimEnd(new char[] { ' ' });
                }
                // The texts are stored before the range check, so XMapping and YMapping keep them
                // even when the check fails.
                this.m_XMapping = this.Xmap.Text;
                this.m_YMapping = this.Ymap.Text;
                // Value mode accepts X from 10 to 1000 and Y from 10 to 300. These fit the 4- and
                // 3-character caps on the two boxes.
                if (float.Parse(this.m_XMapping) >= 10f && float.Parse(this.m_XMapping) <= 1000f && float.Parse(this.m_YMapping) <= 300f && float.Parse(this.m_YMapping) >= 10f)
                {
                    base.DialogResult = DialogResult.OK;
                    // Close does not leave this handler; execution continues past the if to the
                    // save below.
                    base.Close();
                }
                else
                {
                    // Clearing both boxes runs their TextChanged handlers, which disable OK and
                    // point Enter at Cancel until both are filled again.
                    MessageBox.Show(Service.GetMessageString("XMappingAndYMapping"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Xmap.Text = "";
                    this.Ymap.Text = "";
                    this.Xmap.Focus();
                    return;
                }
                // Only the success branch reaches this save; the rejection branch returns first.
                this.SaveLutImportFormState();
                return;
            }
            // The Code branch checks the input pair first and the output pair second, each against
            // the same depth limits. Any failure resets the offending pair and returns without
            // saving.
            if (this.Code.Checked)
            {
                if (this.WhiteCodeX.Text.StartsWith(" "))
                {
                    this.WhiteCodeX.Text = this.WhiteCodeX.Text.TrimStart(new char[] { ' ' });
                }
                if (this.WhiteCodeX.Text.EndsWith(" "))
                {
                    this.WhiteCodeX.Text = this.WhiteCodeX.Text.TrimEnd(new char[] { ' ' });
                }
                if (this.BlackCodeX.Text.StartsWith(" "))
                {
                    this.BlackCodeX.Text = this.BlackCodeX.Text.TrimStart(new char[] { ' ' });
                }
                if (this.BlackCodeX.Text.EndsWith(" "))
                {
                    this.BlackCodeX.Text = this.BlackCodeX.Text.TrimEnd(new char[] { ' ' });
                }
                // In Code mode XMapping and YMapping are reused for white and black. The input
                // pair is overwritten by the output pair below, so after OK they hold the output
                // white and black codes.
                this.m_XMapping = this.WhiteCodeX.Text;
                this.m_YMapping = this.BlackCodeX.Text;
                // Input check. White must lie above the black limit and at or below the white
                // limit, and black at or below the black limit. For 10-bit this accepts white
                // 65..940 and black up to 64, matching the message arguments "65", "940", "64".
                if (float.Parse(this.m_XMapping) <= this.m_MaxWhite && float.Parse(this.m_YMapping) <= this.m_MaxBlack && float.Parse(this.m_XMapping) > this.m_MaxBlack)
                {
                    // Share of the table range between input black and the point count, relative
                    // to the white-black span. For 10-bit with black 64 and white 940, this is
                    // (1024-64)*100/(940-64) ≈ 109.6. Because white is above the black limit and
                    // black is at or below it, the divisor is always positive here.
                    float usedPercent = (float.Parse(this.PointCount) - float.Parse(this.BlackX)) * 100f / (float.Parse(this.WhiteX) - float.Parse(this.BlackX));
                    // Below 10 the reset message is shown, and both input boxes go back to the
                    // depth limits, for example 940 and 64 for 10-bit.
                    if (usedPercent < 10f)
                    {
                        MessageBox.Show(Service.GetMessageString("WhiteBlackOfInputXIsNotUsedReset"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // The reset texts pass through TextChanged, which re-enables OK once all
                        // four boxes hold text.
                        this.WhiteCodeX.Text = this.m_MaxWhite.ToString();
                        this.WhiteCodeX.Focus();
                        this.BlackCodeX.Text = this.m_MaxBlack.ToString();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(Service.GetMessageString("LutExportErrorMsg"), (this.m_MaxBlack + 1).ToString(), this.m_MaxWhite.ToString(), this.m_MaxBlack.ToString()), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Input white and black are reset to the depth's limits so the user starts
                    // again from valid values.
                    this.WhiteCodeX.Text = this.m_MaxWhite.ToString();
                    this.WhiteCodeX.Focus();
                    this.BlackCodeX.Text = this.m_MaxBlack.ToString();
                    return;
                }
                // Reached only when the input pair passed; the output pair is trimmed the same way
                // before it is checked.
                if (this.WhiteCodeY.Text.StartsWith(" "))
                {
                    this.WhiteCodeY.Text = this.WhiteCodeY.Text.TrimStart(new char[] { ' ' });
                }
                if (this.WhiteCodeY.Text.EndsWith(" "))
                {
                    this.WhiteCodeY.Text = this.WhiteCodeY.Text.TrimEnd(new char[] { ' ' });
                }
                if (this.BlackCodeY.Text.StartsWith(" "))
                {
                    this.BlackCodeY.Text = this.BlackCodeY.Text.TrimStart(new char[] { ' ' });
                }
                if (this.BlackCodeY.Text.EndsWith(" "))
                {
                    this.BlackCodeY.Text = this.BlackCodeY.Text.TrimEnd(new char[] { ' ' });
                }
                this.m_XMapping = this.WhiteCodeY.Text;
                this.m_YMapping = this.BlackCodeY.Text;
                // The output pair must meet the same three bounds as the input pair, and the table
                // minimum is tested only after those pass.
                if (float.Parse(this.m_XMapping) <= this.m_MaxWhite && float.Parse(this.m_YMapping) <= this.m_MaxBlack && float.Parse(this.m_XMapping) > this.m_MaxBlack)
                {
                    // Output black may not exceed the lowest value found in the table. The value
                    // is truncated to int before the comparison, so "40.9" compares as 40.
                    if ((int)float.Parse(this.m_YMapping) > this.m_MinWhiteY)
                    {
                        MessageBox.Show(Service.GetMessageString("BlackAbove"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // The reset goes to the smaller of the depth's black limit and the table's
                        // lowest value. For 10-bit, a lowest value of 40 gives 40, and a lowest
                        // value of 100 gives 64.
                        if (this.m_MaxBlack12Bit > this.m_MaxBlack)
                        {
                            this.BlackCodeY.Text = this.m_MaxBlack.ToString();
                        }
                        else
                        {
                            this.BlackCodeY.Text = this.m_MaxBlack12Bit.ToString();
                        }
                        this.BlackCodeY.Focus();
                        return;
                    }
                    // Close lets this handler go on to the save that follows the if.
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
                else
                {
                    MessageBox.Show(string.Format(Service.GetMessageString("LutExportErrorMsg"), (this.m_MaxBlack + 1).ToString(), this.m_MaxWhite.ToString(), this.m_MaxBlack.ToString()), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // On a range failure, output white returns to the white limit, and output
                    // black returns to the smaller of the black limit and the table minimum.
                    this.WhiteCodeY.Text = this.m_MaxWhite.ToString();
                    this.WhiteCodeY.Focus();
                    if (this.m_MaxBlack12Bit > this.m_MaxBlack)
                    {
                        this.BlackCodeY.Text = this.m_MaxBlack.ToString();
                        return;
                    }
                    this.BlackCodeY.Text = this.m_MaxBlack12Bit.ToString();
                    return;
                }
                // Reached only after the output check passed and Close was called. Every rejection
                // returns earlier, so rejected values are never stored.
                this.SaveLutImportFormState();
            }
        }

        /// <summary>
        /// Disabled boxes are read from the cache kept by the radio handlers, since their text was
        /// blanked on the mode switch. Empty text is stored as 0. Every value is truncated to int,
        /// including the X/Y scales.
        /// </summary>
        private void SaveLutImportFormState()
        {
            // Starts from a default struct, so MappingIMP stays null if neither radio is checked.
            CfeLutImportFormState state = default(CfeLutImportFormState);
            if (this.Code.Checked)
            {
                state.MappingIMP = "Code";
            }
            else if (this.Value.Checked)
            {
                state.MappingIMP = "Value";
            }
            // All six fields follow one rule: the box text when the box is enabled, otherwise the
            // cached text, and 0 when the chosen text is empty.
            if (this.WhiteCodeX.Enabled)
            {
                if (string.Empty != this.WhiteCodeX.Text)
                {
                    // The cleanup strips dots and commas, so the text is already a whole number
                    // and the cast changes only its type.
                    state.WhiteXIMP = (int)float.Parse(this.WhiteCodeX.Text);
                }
                else
                {
                    state.WhiteXIMP = 0;
                }
            }
            else if (string.Empty != this.m_WhiteTextX)
            {
                // The box is disabled, so this is the value cached when Code was unchecked, or the
                // one Load put in the cache.
                state.WhiteXIMP = (int)float.Parse(this.m_WhiteTextX);
            }
            else
            {
                state.WhiteXIMP = 0;
            }
            if (this.BlackCodeX.Enabled)
            {
                if (string.Empty != this.BlackCodeX.Text)
                {
                    state.BlackXIMP = (int)float.Parse(this.BlackCodeX.Text);
                }
                else
                {
                    state.BlackXIMP = 0;
                }
            }
            else if (string.Empty != this.m_BlackTextX)
            {
                state.BlackXIMP = (int)float.Parse(this.m_BlackTextX);
            }
            else
            {
                state.BlackXIMP = 0;
            }
            if (this.WhiteCodeY.Enabled)
            {
                if (string.Empty != this.WhiteCodeY.Text)
                {
                    state.WhiteYIMP = (int)float.Parse(this.WhiteCodeY.Text);
                }
                else
                {
                    state.WhiteYIMP = 0;
                }
            }
            else if (string.Empty != this.m_WhiteTextY)
            {
                state.WhiteYIMP = (int)float.Parse(this.m_WhiteTextY);
            }
            else
            {
                state.WhiteYIMP = 0;
            }
            if (this.BlackCodeY.Enabled)
            {
                if (string.Empty != this.BlackCodeY.Text)
                {
                    state.BlackYIMP = (int)float.Parse(this.BlackCodeY.Text);
                }
                else
                {
                    state.BlackYIMP = 0;
                }
            }
            else if (string.Empty != this.m_BlackTextY)
            {
                state.BlackYIMP = (int)float.Parse(this.m_BlackTextY);
            }
            else
            {
                state.BlackYIMP = 0;
            }
            if (this.Xmap.Enabled)
            {
                if (string.Empty != this.Xmap.Text)
                {
                    state.XMapIMP = (int)float.Parse(this.Xmap.Text);
                }
                else
                {
                    state.XMapIMP = 0;
                }
            }
            else if (string.Empty != this.m_XMapText)
            {
                state.XMapIMP = (int)float.Parse(this.m_XMapText);
            }
            else
            {
                state.XMapIMP = 0;
            }
            if (this.Ymap.Enabled)
            {
                if (string.Empty != this.Ymap.Text)
                {
                    state.YMapIMP = (int)float.Parse(this.Ymap.Text);
                }
                else
                {
                    state.YMapIMP = 0;
                }
            }
            else if (string.Empty != this.m_YMapText)
            {
                state.YMapIMP = (int)float.Parse(this.m_YMapText);
            }
            else
            {
                state.YMapIMP = 0;
            }
            // The state slot is chosen by point count. Any other count uses the 12-bit slot, the
            // same fallback Load reads from.
            int pointCount = int.Parse(this.m_PointCount);
            // 4096 points use the NORMAL_DEPTH slot, and Load reads from the same slot.
            if (pointCount == 4096)
            {
                CfeWrapper.SetImportLutFormState_Method(this.m_CfePtr, state, ImportLutFormType.NORMAL_DEPTH);
                return;
            }
            if (pointCount == 256)
            {
                CfeWrapper.SetImportLutFormState_Method(this.m_CfePtr, state, ImportLutFormType.BIT_DEPTH_8);
                return;
            }
            if (pointCount == 1024)
            {
                CfeWrapper.SetImportLutFormState_Method(this.m_CfePtr, state, ImportLutFormType.BIT_DEPTH_10);
                return;
            }
            if (pointCount == 65536)
            {
                CfeWrapper.SetImportLutFormState_Method(this.m_CfePtr, state, ImportLutFormType.BIT_DEPTH_16);
                return;
            }
            CfeWrapper.SetImportLutFormState_Method(this.m_CfePtr, state, ImportLutFormType.NORMAL_DEPTH);
        }

        private void NewLutImportForm_Load(object sender, EventArgs e)
        {
            // The default value is always replaced by one of the five reads below.
            CfeLutImportFormState state = default(CfeLutImportFormState);
            // OK starts enabled with Enter mapped to it. Restoring texts below re-runs the
            // TextChanged handlers, which may disable it again if a box ends up empty.
            this.m_OKBtn.Enabled = true;
            base.AcceptButton = this.m_OKBtn;
            // The constructor only returns for a supported count, so m_PointCount parses here.
            int pointCount = int.Parse(this.m_PointCount);
            // The slot choice matches SaveLutImportFormState, so each depth restores what it last
            // saved.
            if (pointCount == 4096)
            {
                state = CfeWrapper.GetImportLutFormState_Method(this.m_CfePtr, ImportLutFormType.NORMAL_DEPTH);
            }
            else if (pointCount == 256)
            {
                state = CfeWrapper.GetImportLutFormState_Method(this.m_CfePtr, ImportLutFormType.BIT_DEPTH_8);
            }
            else if (pointCount == 1024)
            {
                state = CfeWrapper.GetImportLutFormState_Method(this.m_CfePtr, ImportLutFormType.BIT_DEPTH_10);
            }
            else if (pointCount == 65536)
            {
                state = CfeWrapper.GetImportLutFormState_Method(this.m_CfePtr, ImportLutFormType.BIT_DEPTH_16);
            }
            else
            {
                state = CfeWrapper.GetImportLutFormState_Method(this.m_CfePtr, ImportLutFormType.NORMAL_DEPTH);
            }
            // With a zero editor pointer, none of the read state is applied. The controls keep
            // their designer values, and the OK button stays enabled as set above.
            if (IntPtr.Zero == this.m_CfePtr)
            {
                return;
            }
            // The mode is restored before the code and map texts. The radio handlers change which
            // boxes are enabled, and the Enabled state below decides whether each saved value goes
            // into its box or into the cache used by the other mode.
            string mapping = state.MappingIMP;
            // Any mode text other than "Value", including an empty one, selects Code.
            if (string.Empty != mapping)
            {
                if (mapping.CompareTo("Code") == 0)
                {
                    // Setting Checked to true on a radio that is already checked raises no
                    // CheckedChanged, so in that case the enabled states stay as the designer set
                    // them.
                    this.Code.Checked = true;
                }
                else if (mapping.CompareTo("Value") == 0)
                {
                    // Checking Value unchecks Code. That raises both handlers: the code boxes are
                    // cached, blanked and disabled, and the map boxes are enabled.
                    this.Value.Checked = true;
                }
                else
                {
                    this.Code.Checked = true;
                }
            }
            else
            {
                this.Code.Checked = true;
            }

            // Saved values above the current depth's white limit are clamped. For example, a
            // stored 3760 loaded for a 10-bit table becomes "940".
            string whiteX = state.WhiteXIMP.ToString();
            if (this.WhiteCodeX.Enabled)
            {
                if (pointCount == 256 && state.WhiteXIMP > 235)
                {
                    this.WhiteCodeX.Text = "235";
                }
                else if (pointCount == 1024 && state.WhiteXIMP > 940)
                {
                    this.WhiteCodeX.Text = "940";
                }
                else if (pointCount == 4096 && state.WhiteXIMP > 3760)
                {
                    this.WhiteCodeX.Text = "3760";
                }
                else if (pointCount == 65536 && state.WhiteXIMP > 60160)
                {
                    this.WhiteCodeX.Text = "60160";
                }
                else
                {
                    this.WhiteCodeX.Text = whiteX;
                }
            }
            else if (pointCount == 256 && state.WhiteXIMP > 235)
            {
                // For a disabled box the clamped value goes into the cache and appears when Code
                // is checked again.
                this.m_WhiteTextX = "235";
            }
            else if (pointCount == 1024 && state.WhiteXIMP > 940)
            {
                this.m_WhiteTextX = "940";
            }
            else if (pointCount == 4096 && state.WhiteXIMP > 3760)
            {
                this.m_WhiteTextX = "3760";
            }
            else if (pointCount == 65536 && state.WhiteXIMP > 60160)
            {
                this.m_WhiteTextX = "60160";
            }
            else
            {
                this.m_WhiteTextX = whiteX;
            }

            // Black values are clamped the same way to 16, 64, 256 or 4096 by depth.
            string blackX = state.BlackXIMP.ToString();
            if (this.BlackCodeX.Enabled)
            {
                if (state.BlackXIMP > 16 && pointCount == 256)
                {
                    this.BlackCodeX.Text = "16";
                }
                else if (state.BlackXIMP > 64 && pointCount == 1024)
                {
                    this.BlackCodeX.Text = "64";
                }
                else if (state.BlackXIMP > 256 && pointCount == 4096)
                {
                    this.BlackCodeX.Text = "256";
                }
                else if (state.BlackXIMP > 4096 && pointCount == 65536)
                {
                    this.BlackCodeX.Text = "4096";
                }
                else
                {
                    this.BlackCodeX.Text = blackX;
                }
            }
            else if (state.BlackXIMP > 16 && pointCount == 256)
            {
                this.m_BlackTextX = "16";
            }
            else if (state.BlackXIMP > 64 && pointCount == 1024)
            {
                this.m_BlackTextX = "64";
            }
            else if (state.BlackXIMP > 256 && pointCount == 4096)
            {
                this.m_BlackTextX = "256";
            }
            else if (state.BlackXIMP > 4096 && pointCount == 65536)
            {
                this.m_BlackTextX = "4096";
            }
            else
            {
                this.m_BlackTextX = blackX;
            }

            // Output white uses the same per-depth white limits as input white.
            string whiteY = state.WhiteYIMP.ToString();
            if (this.WhiteCodeY.Enabled)
            {
                if (state.WhiteYIMP > 235 && pointCount == 256)
                {
                    this.WhiteCodeY.Text = "235";
                }
                else if (state.WhiteYIMP > 940 && pointCount == 1024)
                {
                    this.WhiteCodeY.Text = "940";
                }
                else if (state.WhiteYIMP > 3760 && pointCount == 4096)
                {
                    this.WhiteCodeY.Text = "3760";
                }
                else if (state.WhiteYIMP > 60160 && pointCount == 65536)
                {
                    this.WhiteCodeY.Text = "60160";
                }
                else
                {
                    this.WhiteCodeY.Text = whiteY;
                }
            }
            else if (state.WhiteYIMP > 235 && pointCount == 256)
            {
                this.m_WhiteTextY = "235";
            }
            else if (state.WhiteYIMP > 940 && pointCount == 1024)
            {
                this.m_WhiteTextY = "940";
            }
            else if (state.WhiteYIMP > 3760 && pointCount == 4096)
            {
                this.m_WhiteTextY = "3760";
            }
            else if (state.WhiteYIMP > 60160 && pointCount == 65536)
            {
                this.m_WhiteTextY = "60160";
            }
            else
            {
                this.m_WhiteTextY = whiteY;
            }

            string blackY = state.BlackYIMP.ToString();
            if (this.BlackCodeY.Enabled)
            {
                if (state.BlackYIMP > 16 && pointCount == 256)
                {
                    this.BlackCodeY.Text = "16";
                }
                else if (state.BlackYIMP > 64 && pointCount == 1024)
                {
                    this.BlackCodeY.Text = "64";
                }
                else if (state.BlackYIMP > 256 && pointCount == 4096)
                {
                    this.BlackCodeY.Text = "256";
                }
                else if (state.BlackYIMP > 4096 && pointCount == 65536)
                {
                    this.BlackCodeY.Text = "4096";
                }
                else
                {
                    this.BlackCodeY.Text = blackY;
                }
                // This overrides the restored value just set. Output black therefore always starts
                // at the smaller of the depth's black limit and the table's lowest value, e.g. 16
                // for 8-bit when the table's lowest value is 20.
                if (this.m_MaxBlack12Bit > this.m_MaxBlack)
                {
                    this.BlackCodeY.Text = this.m_MaxBlack.ToString();
                }
                else
                {
                    this.BlackCodeY.Text = this.m_MaxBlack12Bit.ToString();
                }
            }
            else
            {
                if (state.BlackYIMP > 16 && pointCount == 256)
                {
                    this.m_BlackTextY = "16";
                }
                else if (state.BlackYIMP > 64 && pointCount == 1024)
                {
                    this.m_BlackTextY = "64";
                }
                else if (state.BlackYIMP > 256 && pointCount == 4096)
                {
                    this.m_BlackTextY = "256";
                }
                else if (state.BlackYIMP > 4096 && pointCount == 65536)
                {
                    this.m_BlackTextY = "4096";
                }
                else
                {
                    this.m_BlackTextY = blackY;
                }
                // The cached output black is capped at the table's lowest value, so switching back
                // to Code mode cannot restore a value that the OK check would reject.
                if (int.Parse(this.m_BlackTextY) > this.m_MinWhiteY)
                {
                    this.m_BlackTextY = this.m_MinWhiteY.ToString();
                }
            }

            // Map values are not clamped; a stored 0 appears as "0", which lies outside the
            // 10..1000 and 10..300 ranges OK accepts.
            string xMap = state.XMapIMP.ToString();
            if (this.Xmap.Enabled)
            {
                this.Xmap.Text = xMap;
            }
            else
            {
                this.m_XMapText = xMap;
            }
            string yMap = state.YMapIMP.ToString();
            if (this.Ymap.Enabled)
            {
                this.Ymap.Text = yMap;
                return;
            }
            this.m_YMapText = yMap;
        }

        /// <summary>
        /// On uncheck, the code texts are cached and the boxes blanked. Blanking raises
        /// TextChanged, which disables OK until the Value pair is filled. The code boxes are
        /// disabled by the Value handler, not here. On check, the cached texts come back through
        /// TextChanged, so they are re-cleaned and re-capped.
        /// </summary>
        private void Code_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Code.Checked)
            {
                this.WhiteCodeX.Enabled = true;
                this.BlackCodeX.Enabled = true;
                this.WhiteCodeY.Enabled = true;
                this.BlackCodeY.Enabled = true;
                // Restoring the cached texts re-runs each TextChanged handler, which re-enables OK
                // only once all four code boxes hold text.
                this.WhiteCodeX.Text = this.m_WhiteTextX;
                this.BlackCodeX.Text = this.m_BlackTextX;
                this.WhiteCodeY.Text = this.m_WhiteTextY;
                this.BlackCodeY.Text = this.m_BlackTextY;
                // The map boxes keep their current text when disabled; the Value handler's
                // unchecked branch has already cached and blanked it.
                this.Xmap.Enabled = false;
                this.Ymap.Enabled = false;
                this.m_ImportMode = LutImportMode.CodeImport;
                return;
            }
            // The texts are cached before blanking; without this step the blanking would lose
            // them.
            this.m_WhiteTextX = this.WhiteCodeX.Text;
            this.m_BlackTextX = this.BlackCodeX.Text;
            this.m_WhiteTextY = this.WhiteCodeY.Text;
            this.m_BlackTextY = this.BlackCodeY.Text;
            this.WhiteCodeX.Text = "";
            this.BlackCodeX.Text = "";
            this.WhiteCodeY.Text = "";
            this.BlackCodeY.Text = "";
        }

        /// <summary>
        /// Mirror of the Code handler. The map boxes are disabled only by the Code handler, and
        /// ImportMode changes only in the checked branches.
        /// </summary>
        private void Value_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Value.Checked)
            {
                this.WhiteCodeX.Enabled = false;
                this.BlackCodeX.Enabled = false;
                this.WhiteCodeY.Enabled = false;
                this.BlackCodeY.Enabled = false;
                this.Xmap.Enabled = true;
                this.Ymap.Enabled = true;
                // The restored map texts go through the Xmap and Ymap handlers, so OK ends up
                // enabled only if both are non-empty.
                this.Xmap.Text = this.m_XMapText;
                this.Ymap.Text = this.m_YMapText;
                this.m_ImportMode = LutImportMode.MapImport;
                return;
            }
            // Caches the scale texts before blanking them, so the next switch back to Value
            // restores them.
            this.m_XMapText = this.Xmap.Text;
            this.m_YMapText = this.Ymap.Text;
            this.Xmap.Text = "";
            this.Ymap.Text = "";
        }

        /// <summary>
        /// The same cleanup as Xmap_TextChanged, capped at WhiteMaxLength, with OK requiring all
        /// four code boxes to be filled.
        /// </summary>
        private void WhiteCodeX_TextChanged(object sender, EventArgs e)
        {
            int length = this.WhiteCodeX.Text.Length;
            if (length > 0)
            {
                string text = this.WhiteCodeX.Text;
                if (text.StartsWith(" "))
                {
                    this.WhiteCodeX.Text = text.TrimStart(new char[] { ' ' });
                    this.WhiteCodeX.SelectionStart = text.Length;
                }
                if (text.EndsWith(" "))
                {
                    this.WhiteCodeX.Text = text.TrimEnd(new char[] { ' ' });
                    this.WhiteCodeX.SelectionStart = text.Length;
                }
                // A dot is removed rather than kept. "940.5" becomes "9405", and the 3-digit cap
                // for 10-bit then cuts it back to "940".
                if (-1 < text.IndexOf(","))
                {
                    this.WhiteCodeX.Text = text.Replace(",", "");
                    this.WhiteCodeX.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf("."))
                {
                    this.WhiteCodeX.Text = text.Replace(".", "");
                    this.WhiteCodeX.SelectionStart = text.Length;
                }
                length = this.WhiteCodeX.Text.Length;
                if (length > 0)
                {
                    try
                    {
                        float.Parse(this.WhiteCodeX.Text);
                    }
                    catch
                    {
                        this.WhiteCodeX.Text = this.WhiteCodeX.Text.Remove(length - 1, 1);
                        this.WhiteCodeX.SelectionStart = this.WhiteCodeX.Text.Length;
                    }
                }
            }
            // The cap comes from the depth's white limit, e.g. 4 digits for 12-bit (3760).
            if (this.WhiteCodeX.Text.Length > this.WhiteMaxLength)
            {
                length = this.WhiteCodeX.Text.Length;
                this.WhiteCodeX.Text = this.WhiteCodeX.Text.Remove(length - 1, 1);
                this.WhiteCodeX.SelectionStart = this.WhiteCodeX.Text.Length;
            }
            // An empty box disables OK and points Enter at Cancel.
            if (this.WhiteCodeX.Text.Length == 0)
            {
                this.m_OKBtn.Enabled = false;
                base.AcceptButton = this.m_CancelBtn;
                return;
            }
            // All four code boxes must hold text; otherwise OK keeps its current state.
            if (this.BlackCodeX.Text.Length > 0 && this.WhiteCodeY.Text.Length > 0 && this.BlackCodeY.Text.Length > 0)
            {
                this.m_OKBtn.Enabled = true;
                base.AcceptButton = this.m_OKBtn;
            }
        }

        /// <summary>
        /// The same key filter and forwarding as Xmap_KeyDown.
        /// </summary>
        private void WhiteCodeX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract || e.KeyData == Keys.OemPeriod)
            {
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
            UIStudioUtility.handleNumberTextBox_KeyDown(this.WhiteCodeX, e);
        }

        /// <summary>
        /// The same steps with BlackMaxLength as the cap; for 10-bit, typing a third digit after
        /// "64" is cut back to "64".
        /// </summary>
        private void BlackCodeX_TextChanged(object sender, EventArgs e)
        {
            int length = this.BlackCodeX.Text.Length;
            if (length > 0)
            {
                string text = this.BlackCodeX.Text;
                if (text.StartsWith(" "))
                {
                    this.BlackCodeX.Text = text.TrimStart(new char[] { ' ' });
                    this.BlackCodeX.SelectionStart = text.Length;
                }
                if (text.EndsWith(" "))
                {
                    this.BlackCodeX.Text = text.TrimEnd(new char[] { ' ' });
                    this.BlackCodeX.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf(","))
                {
                    this.BlackCodeX.Text = text.Replace(",", "");
                    this.BlackCodeX.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf("."))
                {
                    this.BlackCodeX.Text = text.Replace(".", "");
                    this.BlackCodeX.SelectionStart = text.Length;
                }
                length = this.BlackCodeX.Text.Length;
                if (length > 0)
                {
                    try
                    {
                        float.Parse(this.BlackCodeX.Text);
                    }
                    catch
                    {
                        this.BlackCodeX.Text = this.BlackCodeX.Text.Remove(length - 1, 1);
                        this.BlackCodeX.SelectionStart = this.BlackCodeX.Text.Length;
                    }
                }
            }
            // The cap comes from the depth's black limit, e.g. 3 digits for 12-bit (256).
            if (this.BlackCodeX.Text.Length > this.BlackMaxLength)
            {
                length = this.BlackCodeX.Text.Length;
                this.BlackCodeX.Text = this.BlackCodeX.Text.Remove(length - 1, 1);
                this.BlackCodeX.SelectionStart = this.BlackCodeX.Text.Length;
            }
            if (this.BlackCodeX.Text.Length == 0)
            {
                this.m_OKBtn.Enabled = false;
                base.AcceptButton = this.m_CancelBtn;
                return;
            }
            if (this.WhiteCodeX.Text.Length > 0 && this.WhiteCodeY.Text.Length > 0 && this.BlackCodeY.Text.Length > 0)
            {
                this.m_OKBtn.Enabled = true;
                base.AcceptButton = this.m_OKBtn;
            }
        }

        /// <summary>
        /// The same key filter and forwarding as Xmap_KeyDown.
        /// </summary>
        private void BlackCodeX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract || e.KeyData == Keys.OemPeriod)
            {
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
            UIStudioUtility.handleNumberTextBox_KeyDown(this.BlackCodeX, e);
        }

        /// <summary>
        /// Output white box: the same cleanup, capped at WhiteMaxLength like input white.
        /// </summary>
        private void WhiteCodeY_TextChanged(object sender, EventArgs e)
        {
            int length = this.WhiteCodeY.Text.Length;
            if (length > 0)
            {
                string text = this.WhiteCodeY.Text;
                if (text.StartsWith(" "))
                {
                    this.WhiteCodeY.Text = text.TrimStart(new char[] { ' ' });
                    this.WhiteCodeY.SelectionStart = text.Length;
                }
                if (text.EndsWith(" "))
                {
                    this.WhiteCodeY.Text = text.TrimEnd(new char[] { ' ' });
                    this.WhiteCodeY.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf(","))
                {
                    this.WhiteCodeY.Text = text.Replace(",", "");
                    this.WhiteCodeY.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf("."))
                {
                    this.WhiteCodeY.Text = text.Replace(".", "");
                    this.WhiteCodeY.SelectionStart = text.Length;
                }
                length = this.WhiteCodeY.Text.Length;
                if (length > 0)
                {
                    try
                    {
                        float.Parse(this.WhiteCodeY.Text);
                    }
                    catch
                    {
                        this.WhiteCodeY.Text = this.WhiteCodeY.Text.Remove(length - 1, 1);
                        this.WhiteCodeY.SelectionStart = this.WhiteCodeY.Text.Length;
                    }
                }
            }
            // For example, 5 digits for 16-bit, matching the limit 60160.
            if (this.WhiteCodeY.Text.Length > this.WhiteMaxLength)
            {
                length = this.WhiteCodeY.Text.Length;
                this.WhiteCodeY.Text = this.WhiteCodeY.Text.Remove(length - 1, 1);
                this.WhiteCodeY.SelectionStart = this.WhiteCodeY.Text.Length;
            }
            if (this.WhiteCodeY.Text.Length == 0)
            {
                this.m_OKBtn.Enabled = false;
                base.AcceptButton = this.m_CancelBtn;
                return;
            }
            if (this.BlackCodeY.Text.Length > 0 && this.WhiteCodeX.Text.Length > 0 && this.BlackCodeX.Text.Length > 0)
            {
                this.m_OKBtn.Enabled = true;
                base.AcceptButton = this.m_OKBtn;
            }
        }

        /// <summary>
        /// The same key filter and forwarding as Xmap_KeyDown.
        /// </summary>
        private void WhiteCodeY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract || e.KeyData == Keys.OemPeriod)
            {
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
            UIStudioUtility.handleNumberTextBox_KeyDown(this.WhiteCodeY, e);
        }

        /// <summary>
        /// Output black box: the same cleanup, capped at BlackMaxLength like input black.
        /// </summary>
        private void BlackCodeY_TextChanged(object sender, EventArgs e)
        {
            int length = this.BlackCodeY.Text.Length;
            if (length > 0)
            {
                string text = this.BlackCodeY.Text;
                if (text.StartsWith(" "))
                {
                    this.BlackCodeY.Text = text.TrimStart(new char[] { ' ' });
                    this.BlackCodeY.SelectionStart = text.Length;
                }
                if (text.EndsWith(" "))
                {
                    this.BlackCodeY.Text = text.TrimEnd(new char[] { ' ' });
                    this.BlackCodeY.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf(","))
                {
                    this.BlackCodeY.Text = text.Replace(",", "");
                    this.BlackCodeY.SelectionStart = text.Length;
                }
                if (-1 < text.IndexOf("."))
                {
                    this.BlackCodeY.Text = text.Replace(".", "");
                    this.BlackCodeY.SelectionStart = text.Length;
                }
                length = this.BlackCodeY.Text.Length;
                if (length > 0)
                {
                    try
                    {
                        float.Parse(this.BlackCodeY.Text);
                    }
                    catch
                    {
                        this.BlackCodeY.Text = this.BlackCodeY.Text.Remove(length - 1, 1);
                        this.BlackCodeY.SelectionStart = this.BlackCodeY.Text.Length;
                    }
                }
            }
            // For example, 4 digits for 16-bit, matching the limit 4096.
            if (this.BlackCodeY.Text.Length > this.BlackMaxLength)
            {
                length = this.BlackCodeY.Text.Length;
                this.BlackCodeY.Text = this.BlackCodeY.Text.Remove(length - 1, 1);
                this.BlackCodeY.SelectionStart = this.BlackCodeY.Text.Length;
            }
            if (this.BlackCodeY.Text.Length == 0)
            {
                this.m_OKBtn.Enabled = false;
                base.AcceptButton = this.m_CancelBtn;
                return;
            }
            if (this.WhiteCodeY.Text.Length > 0 && this.WhiteCodeX.Text.Length > 0 && this.BlackCodeX.Text.Length > 0)
            {
                this.m_OKBtn.Enabled = true;
                base.AcceptButton = this.m_OKBtn;
            }
        }

        /// <summary>
        /// The same key filter and forwarding as Xmap_KeyDown.
        /// </summary>
        private void BlackCodeY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract || e.KeyData == Keys.OemPeriod)
            {
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
            UIStudioUtility.handleNumberTextBox_KeyDown(this.BlackCodeY, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The layout is recomputed before every paint, so it follows any change in panel or
            // label size.
            this.RecalcCtlLoc();
            base.OnPaint(e);
        }

        /// <summary>
        /// Lays out the code row from the panel width. The width left after two boxes and one label
        /// is split into 8 units: 4 before the labels, 1 between label and input, and 1 between
        /// input and output. For example, a width of 400, boxes of 80 and a label of 60 give
        /// (400-160-60)/8 = 22.5. The cast makes that 22, so the label sits at 88, the input at 170
        /// and the output at 272.
        /// </summary>
        private void RecalcCtlLoc()
        {
            float boxWidth = this.OutoutLable.Width;
            float labelWidth = this.WhiteLable.Width;
            // The result can be negative if the panel is narrower than two boxes plus one label;
            // the positions below then shift left.
            float spacing = (this.CodePanel.Width - boxWidth * 2f - labelWidth) / 8f;
            // Rows use fixed y positions: 3 for the column headings, 25 for white and 50 for
            // black.
            this.WhiteLable.Location = new Point((int)spacing * 4, 25);
            this.BlackLable.Location = new Point((int)spacing * 4, 50);
            // The zero label is right-aligned 3 pixels inside the white label's right edge, on the
            // black row.
            this.Zerolabel.Location = new Point((int)spacing * 4 + this.WhiteLable.Width - 3 - this.Zerolabel.Width, 50);
            // The input heading shares its x position with the input boxes below it, 5 units plus
            // the label width.
            this.InputLabel.Location = new Point((int)spacing * 5 + (int)labelWidth, 3);
            // The code boxes take the width of the output heading label.
            this.WhiteCodeX.Width = (int)boxWidth;
            this.WhiteCodeX.Location = new Point((int)spacing * 5 + (int)labelWidth, 25);
            this.BlackCodeX.Width = (int)boxWidth;
            this.BlackCodeX.Location = new Point((int)spacing * 5 + (int)labelWidth, 50);
            // The output column begins one more unit plus one box width to the right of the input
            // column.
            this.OutoutLable.Location = new Point((int)spacing * 6 + (int)labelWidth + (int)boxWidth, 3);
            this.WhiteCodeY.Width = (int)boxWidth;
            this.WhiteCodeY.Location = new Point((int)spacing * 6 + (int)labelWidth + (int)boxWidth, 25);
            this.BlackCodeY.Width = (int)boxWidth;
            this.BlackCodeY.Location = new Point((int)spacing * 6 + (int)labelWidth + (int)boxWidth, 50);
        }
    }
}
