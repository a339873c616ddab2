namespace Sony.CamEditorX.GUI.GammaFiler
{
    using System.Drawing;
    using System.Windows.Forms;
    using Sony.CamEditorX.GUI.GuiLib;
    using SpecialBox;

    public partial class SelectedGammaView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedGammaView));
            this.noBoundPanel1 = new NoBoundPanel();
            this.noBoundPanel4 = new NoBoundPanel();
            this.m_Delete = new SelectGammaDataButton.SelGammaDataBtn();
            this.m_MoveDown = new MoveDownBtn.MoveDownBtn();
            this.m_MoveUp = new MoveUpBtn.MoveUpBtn();
            this.noBoundPanel3 = new NoBoundPanel();
            this.m_SpecialTextBox5 = new SpecialTextBox();
            this.m_SpecialTextBox4 = new SpecialTextBox();
            this.m_SpecialTextBox3 = new SpecialTextBox();
            this.m_SpecialTextBox2 = new SpecialTextBox();
            this.m_SpecialTextBox1 = new SpecialTextBox();
            this.noBoundPanel2 = new NoBoundPanel();
            this.noBoundPanel5 = new NoBoundPanel();
            this.m_GroupName = new CamEditorCombox();
            this.m_ToolTip = new ToolTip(this.components);
            this.noBoundPanel1.SuspendLayout();
            this.noBoundPanel4.SuspendLayout();
            this.noBoundPanel3.SuspendLayout();
            this.noBoundPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // noBoundPanel1
            // 
            resources.ApplyResources(this.noBoundPanel1, "noBoundPanel1");
            this.noBoundPanel1.Controls.Add(this.noBoundPanel4);
            this.noBoundPanel1.Controls.Add(this.noBoundPanel3);
            this.noBoundPanel1.Controls.Add(this.noBoundPanel2);
            this.noBoundPanel1.FormStyle = (ControlStyle)6;
            this.noBoundPanel1.Name = "noBoundPanel1";
            this.noBoundPanel1.SpecialSize = new Size(65, 30);
            // 
            // noBoundPanel4
            // 
            resources.ApplyResources(this.noBoundPanel4, "noBoundPanel4");
            this.noBoundPanel4.Controls.Add(this.m_Delete);
            this.noBoundPanel4.Controls.Add(this.m_MoveDown);
            this.noBoundPanel4.Controls.Add(this.m_MoveUp);
            this.noBoundPanel4.FormStyle = (ControlStyle)6;
            this.noBoundPanel4.Name = "noBoundPanel4";
            this.noBoundPanel4.SpecialSize = new Size(65, 30);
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
            this.noBoundPanel3.FormStyle = (ControlStyle)6;
            this.noBoundPanel3.Name = "noBoundPanel3";
            this.noBoundPanel3.SpecialSize = new Size(65, 30);
            // 
            // m_SpecialTextBox5
            // 
            this.m_SpecialTextBox5.BackColor = Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox5.ColumnFive = "";
            this.m_SpecialTextBox5.ColumnFour = "";
            this.m_SpecialTextBox5.ColumnOne = "";
            this.m_SpecialTextBox5.ColumnThree = "";
            this.m_SpecialTextBox5.ColumnTwo = "";
            this.m_SpecialTextBox5.Comment2RealStr = "";
            resources.ApplyResources(this.m_SpecialTextBox5, "m_SpecialTextBox5");
            this.m_SpecialTextBox5.LabelImageIndex = 4;
            this.m_SpecialTextBox5.LabelNo = "";
            this.m_SpecialTextBox5.LeftClickEvent = null;
            this.m_SpecialTextBox5.Name = "m_SpecialTextBox5";
            this.m_SpecialTextBox5.RecalculateLength = true;
            this.m_SpecialTextBox5.SepPosition1 = 97;
            this.m_SpecialTextBox5.SepPosition2 = 136;
            this.m_SpecialTextBox5.SepPosition3 = 218;
            this.m_SpecialTextBox5.SepPosition4 = 326;
            this.m_SpecialTextBox5.SpecialClickEvent = null;
            this.m_SpecialTextBox5.SpecialDbClickEvent = null;
            this.m_SpecialTextBox5.TabStop = false;
            this.m_SpecialTextBox5.DoubleClick += new System.EventHandler(this.m_SpecialTextBox5_DoubleClick);
            this.m_SpecialTextBox5.Click += new System.EventHandler(this.m_SpecialTextBox5_Click);
            this.m_SpecialTextBox5.MouseDown += new MouseEventHandler(this.m_SpecialTextBox5_MouseDown);
            this.m_SpecialTextBox5.KeyUp += new KeyEventHandler(this.m_SpecialTextBox5_KeyUp);
            // 
            // m_SpecialTextBox4
            // 
            this.m_SpecialTextBox4.BackColor = Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox4.ColumnFive = "";
            this.m_SpecialTextBox4.ColumnFour = "";
            this.m_SpecialTextBox4.ColumnOne = "";
            this.m_SpecialTextBox4.ColumnThree = "";
            this.m_SpecialTextBox4.ColumnTwo = "";
            this.m_SpecialTextBox4.Comment2RealStr = "";
            resources.ApplyResources(this.m_SpecialTextBox4, "m_SpecialTextBox4");
            this.m_SpecialTextBox4.LabelImageIndex = 3;
            this.m_SpecialTextBox4.LabelNo = "";
            this.m_SpecialTextBox4.LeftClickEvent = null;
            this.m_SpecialTextBox4.Name = "m_SpecialTextBox4";
            this.m_SpecialTextBox4.RecalculateLength = true;
            this.m_SpecialTextBox4.SepPosition1 = 97;
            this.m_SpecialTextBox4.SepPosition2 = 136;
            this.m_SpecialTextBox4.SepPosition3 = 218;
            this.m_SpecialTextBox4.SepPosition4 = 326;
            this.m_SpecialTextBox4.SpecialClickEvent = null;
            this.m_SpecialTextBox4.SpecialDbClickEvent = null;
            this.m_SpecialTextBox4.TabStop = false;
            this.m_SpecialTextBox4.DoubleClick += new System.EventHandler(this.m_SpecialTextBox4_DoubleClick);
            this.m_SpecialTextBox4.Click += new System.EventHandler(this.m_SpecialTextBox4_Click);
            this.m_SpecialTextBox4.MouseDown += new MouseEventHandler(this.m_SpecialTextBox4_MouseDown);
            this.m_SpecialTextBox4.KeyUp += new KeyEventHandler(this.m_SpecialTextBox4_KeyUp);
            // 
            // m_SpecialTextBox3
            // 
            this.m_SpecialTextBox3.BackColor = Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox3.ColumnFive = "";
            this.m_SpecialTextBox3.ColumnFour = "";
            this.m_SpecialTextBox3.ColumnOne = "";
            this.m_SpecialTextBox3.ColumnThree = "";
            this.m_SpecialTextBox3.ColumnTwo = "";
            this.m_SpecialTextBox3.Comment2RealStr = "";
            resources.ApplyResources(this.m_SpecialTextBox3, "m_SpecialTextBox3");
            this.m_SpecialTextBox3.LabelImageIndex = 2;
            this.m_SpecialTextBox3.LabelNo = "";
            this.m_SpecialTextBox3.LeftClickEvent = null;
            this.m_SpecialTextBox3.Name = "m_SpecialTextBox3";
            this.m_SpecialTextBox3.RecalculateLength = true;
            this.m_SpecialTextBox3.SepPosition1 = 97;
            this.m_SpecialTextBox3.SepPosition2 = 136;
            this.m_SpecialTextBox3.SepPosition3 = 218;
            this.m_SpecialTextBox3.SepPosition4 = 326;
            this.m_SpecialTextBox3.SpecialClickEvent = null;
            this.m_SpecialTextBox3.SpecialDbClickEvent = null;
            this.m_SpecialTextBox3.TabStop = false;
            this.m_SpecialTextBox3.DoubleClick += new System.EventHandler(this.m_SpecialTextBox3_DoubleClick);
            this.m_SpecialTextBox3.Click += new System.EventHandler(this.m_SpecialTextBox3_Click);
            this.m_SpecialTextBox3.MouseDown += new MouseEventHandler(this.m_SpecialTextBox3_MouseDown);
            this.m_SpecialTextBox3.KeyUp += new KeyEventHandler(this.m_SpecialTextBox3_KeyUp);
            // 
            // m_SpecialTextBox2
            // 
            this.m_SpecialTextBox2.BackColor = Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox2.ColumnFive = "";
            this.m_SpecialTextBox2.ColumnFour = "";
            this.m_SpecialTextBox2.ColumnOne = "";
            this.m_SpecialTextBox2.ColumnThree = "";
            this.m_SpecialTextBox2.ColumnTwo = "";
            this.m_SpecialTextBox2.Comment2RealStr = "";
            resources.ApplyResources(this.m_SpecialTextBox2, "m_SpecialTextBox2");
            this.m_SpecialTextBox2.LabelImageIndex = 1;
            this.m_SpecialTextBox2.LabelNo = "";
            this.m_SpecialTextBox2.LeftClickEvent = null;
            this.m_SpecialTextBox2.Name = "m_SpecialTextBox2";
            this.m_SpecialTextBox2.RecalculateLength = true;
            this.m_SpecialTextBox2.SepPosition1 = 97;
            this.m_SpecialTextBox2.SepPosition2 = 136;
            this.m_SpecialTextBox2.SepPosition3 = 218;
            this.m_SpecialTextBox2.SepPosition4 = 326;
            this.m_SpecialTextBox2.SpecialClickEvent = null;
            this.m_SpecialTextBox2.SpecialDbClickEvent = null;
            this.m_SpecialTextBox2.TabStop = false;
            this.m_SpecialTextBox2.DoubleClick += new System.EventHandler(this.m_SpecialTextBox2_DoubleClick);
            this.m_SpecialTextBox2.Click += new System.EventHandler(this.m_SpecialTextBox2_Click);
            this.m_SpecialTextBox2.MouseDown += new MouseEventHandler(this.m_SpecialTextBox2_MouseDown);
            this.m_SpecialTextBox2.KeyUp += new KeyEventHandler(this.m_SpecialTextBox2_KeyUp);
            // 
            // m_SpecialTextBox1
            // 
            this.m_SpecialTextBox1.BackColor = Color.FromArgb(107, 110, 112);
            this.m_SpecialTextBox1.ColumnFive = "";
            this.m_SpecialTextBox1.ColumnFour = "";
            this.m_SpecialTextBox1.ColumnOne = "";
            this.m_SpecialTextBox1.ColumnThree = "";
            this.m_SpecialTextBox1.ColumnTwo = "";
            this.m_SpecialTextBox1.Comment2RealStr = "";
            resources.ApplyResources(this.m_SpecialTextBox1, "m_SpecialTextBox1");
            this.m_SpecialTextBox1.LabelImageIndex = 0;
            this.m_SpecialTextBox1.LabelNo = "";
            this.m_SpecialTextBox1.LeftClickEvent = null;
            this.m_SpecialTextBox1.Name = "m_SpecialTextBox1";
            this.m_SpecialTextBox1.RecalculateLength = true;
            this.m_SpecialTextBox1.SepPosition1 = 97;
            this.m_SpecialTextBox1.SepPosition2 = 136;
            this.m_SpecialTextBox1.SepPosition3 = 218;
            this.m_SpecialTextBox1.SepPosition4 = 326;
            this.m_SpecialTextBox1.SpecialClickEvent = null;
            this.m_SpecialTextBox1.SpecialDbClickEvent = null;
            this.m_SpecialTextBox1.TabStop = false;
            this.m_SpecialTextBox1.DoubleClick += new System.EventHandler(this.m_SpecialTextBox1_DoubleClick);
            this.m_SpecialTextBox1.Click += new System.EventHandler(this.m_SpecialTextBox1_Click);
            this.m_SpecialTextBox1.MouseDown += new MouseEventHandler(this.m_SpecialTextBox1_MouseDown);
            this.m_SpecialTextBox1.KeyUp += new KeyEventHandler(this.m_SpecialTextBox1_KeyUp);
            // 
            // noBoundPanel2
            // 
            resources.ApplyResources(this.noBoundPanel2, "noBoundPanel2");
            this.noBoundPanel2.Controls.Add(this.noBoundPanel5);
            this.noBoundPanel2.Controls.Add(this.m_GroupName);
            this.noBoundPanel2.FormStyle = (ControlStyle)6;
            this.noBoundPanel2.Name = "noBoundPanel2";
            this.noBoundPanel2.SpecialSize = new Size(65, 30);
            // 
            // noBoundPanel5
            // 
            resources.ApplyResources(this.noBoundPanel5, "noBoundPanel5");
            this.noBoundPanel5.FormStyle = (ControlStyle)6;
            this.noBoundPanel5.Name = "noBoundPanel5";
            this.noBoundPanel5.SpecialSize = new Size(65, 30);
            // 
            // m_GroupName
            // 
            this.m_GroupName.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_GroupName, "m_GroupName");
            this.m_GroupName.FormattingEnabled = true;
            this.m_GroupName.ItemDropDownFlag = false;
            this.m_GroupName.Name = "m_GroupName";
            this.m_GroupName.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_GroupName, resources.GetString("m_GroupName.ToolTip"));
            this.m_GroupName.SelectedIndexChanged += new System.EventHandler(this.m_GroupName_SelectedIndexChanged);
            // 
            // SelectedGammaView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(107, 110, 112);
            this.Controls.Add(this.noBoundPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "SelectedGammaView";
            this.noBoundPanel1.ResumeLayout(false);
            this.noBoundPanel4.ResumeLayout(false);
            this.noBoundPanel3.ResumeLayout(false);
            this.noBoundPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private NoBoundPanel noBoundPanel1;
        private NoBoundPanel noBoundPanel3;
        private NoBoundPanel noBoundPanel2;
        private CamEditorCombox m_GroupName;
        private ToolTip m_ToolTip;
        private SpecialTextBox m_SpecialTextBox5;
        private SpecialTextBox m_SpecialTextBox4;
        private SpecialTextBox m_SpecialTextBox3;
        private SpecialTextBox m_SpecialTextBox2;
        private SpecialTextBox m_SpecialTextBox1;
        private SelectGammaDataButton.SelGammaDataBtn m_Delete;
        private MoveDownBtn.MoveDownBtn m_MoveDown;
        private MoveUpBtn.MoveUpBtn m_MoveUp;
        private NoBoundPanel noBoundPanel4;
        private NoBoundPanel noBoundPanel5;
    }
}
