namespace Sony.CamEditorX.GUI.MLUTEditor
{
    partial class DisplayGammaSelDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayGammaSelDlg));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.m_DisplayGammaListLabel = new System.Windows.Forms.Label();
            this.m_DisplayGammaListView = new Sony.CamEditorX.GUI.GuiLib.CamEditorListView();
            this.m_GammaDataName = new System.Windows.Forms.ColumnHeader();
            this.m_GammaDataComment1 = new System.Windows.Forms.ColumnHeader();
            this.m_GammaDataUpdata = new System.Windows.Forms.ColumnHeader();
            this.m_GammaDataType = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.SystemColors.Control;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // m_DisplayGammaListLabel
            // 
            resources.ApplyResources(this.m_DisplayGammaListLabel, "m_DisplayGammaListLabel");
            this.m_DisplayGammaListLabel.ForeColor = System.Drawing.Color.White;
            this.m_DisplayGammaListLabel.Name = "m_DisplayGammaListLabel";
            // 
            // m_DisplayGammaListView
            // 
            this.m_DisplayGammaListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_GammaDataName,
            this.m_GammaDataType,
            this.m_GammaDataComment1,
            this.m_GammaDataUpdata});
            this.m_DisplayGammaListView.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DisplayGammaListView.FullRowSelect = true;
            resources.ApplyResources(this.m_DisplayGammaListView, "m_DisplayGammaListView");
            this.m_DisplayGammaListView.MultiSelect = false;
            this.m_DisplayGammaListView.Name = "m_DisplayGammaListView";
            this.m_DisplayGammaListView.TabStop = false;
            this.m_DisplayGammaListView.UseCompatibleStateImageBehavior = false;
            this.m_DisplayGammaListView.View = System.Windows.Forms.View.Details;
            this.m_DisplayGammaListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_DisplayGammaListView_ColumnWidthChanged);
            this.m_DisplayGammaListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.m_DisplayGammaListView_DrawItem);
            this.m_DisplayGammaListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_DisplayGammaListView_MouseUp);
            this.m_DisplayGammaListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_DisplayGammaListView_ItemSelectionChanged);
            this.m_DisplayGammaListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_DisplayGammaListView_MouseDown);
            // 
            // m_GammaDataName
            // 
            resources.ApplyResources(this.m_GammaDataName, "m_GammaDataName");
            // 
            // m_GammaDataComment1
            // 
            resources.ApplyResources(this.m_GammaDataComment1, "m_GammaDataComment1");
            // 
            // m_GammaDataUpdata
            // 
            resources.ApplyResources(this.m_GammaDataUpdata, "m_GammaDataUpdata");
            // 
            // m_GammaDataType
            // 
            resources.ApplyResources(this.m_GammaDataType, "m_GammaDataType");
            // 
            // DisplayGammaSelDlg
            // 
            this.AcceptButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.m_DisplayGammaListView);
            this.Controls.Add(this.m_DisplayGammaListLabel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayGammaSelDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label m_DisplayGammaListLabel;
        private System.Windows.Forms.ColumnHeader m_GammaDataName;
        private System.Windows.Forms.ColumnHeader m_GammaDataComment1;
        private System.Windows.Forms.ColumnHeader m_GammaDataUpdata;
        private Sony.CamEditorX.GUI.GuiLib.CamEditorListView m_DisplayGammaListView;
        private System.Windows.Forms.ColumnHeader m_GammaDataType;
    }
}
