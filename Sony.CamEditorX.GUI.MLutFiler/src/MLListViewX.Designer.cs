using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources;
namespace Sony.CamEditorX.GUI.MLutFiler
{
    partial class MLListViewX
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLListViewX));
            this.m_MoveToUserMLut = new MoveBtn.MoveBtn();
            this.LayGammaDataListPanel = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_MonitorLutListView = new MonitorLutListView();
            this.m_MonitorLutListViewToolBar = new Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar();
            this.m_NewMonitorLut = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.NewMonitorLUTBtn();
            this.m_ImportMLutOrCDL = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ImportMonitorLUTBtn();
            this.m_DeleteMonitorLut = new DeleteButton.DeleteBtn();
            this.m_MonitorLutListLabel = new System.Windows.Forms.Label();
            this.m_PointsPanel1 = new PointsPanel.PointsPanel();
            this.LayAddLutToUserMLUtBtnPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_NewUserGamma = new NewUserGammaButton.NewUserGammaBtn();
            this.m_DeleteMLUTGroup = new DeleteButton.DeleteBtn();
            this.m_ExportMS = new ExportToMsButton.ExportToMsBtn();
            this.m_SendToCamera = new SendButton.SendButton();
            this.m_PointsPanel3 = new PointsPanel.PointsPanel();
            this.m_UserGammaListViewToolBar = new Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar();
            this.m_UserMLutListLabel = new System.Windows.Forms.Label();
            this.m_PointsPanel2 = new PointsPanel.PointsPanel();
            this.LayUser_SelectPanel = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_UserMLutListView = new UserMoniLutListView();
            this.m_SelectedMLutView = new SelectedMoniLutView();
            this.LayGammaDataListPanel.SuspendLayout();
            this.m_MonitorLutListViewToolBar.SuspendLayout();
            this.LayAddLutToUserMLUtBtnPanel.SuspendLayout();
            this.m_UserGammaListViewToolBar.SuspendLayout();
            this.LayUser_SelectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MoveToUserMLut
            // 
            resources.ApplyResources(this.m_MoveToUserMLut, "m_MoveToUserMLut");
            this.m_MoveToUserMLut.BtnEnabled = false;
            this.m_MoveToUserMLut.ButtonEnable = false;
            this.m_MoveToUserMLut.FlatAppearance.BorderSize = 0;
            this.m_MoveToUserMLut.Name = "m_MoveToUserMLut";
            this.m_MoveToUserMLut.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_MoveToUserMLut, resources.GetString("m_MoveToUserMLut.ToolTip"));
            this.m_MoveToUserMLut.UseVisualStyleBackColor = true;
            this.m_MoveToUserMLut.Click += new System.EventHandler(this.m_MoveToUserMLut_Click);
            // 
            // LayGammaDataListPanel
            // 
            resources.ApplyResources(this.LayGammaDataListPanel, "LayGammaDataListPanel");
            this.LayGammaDataListPanel.Controls.Add(this.m_MonitorLutListView);
            this.LayGammaDataListPanel.Controls.Add(this.m_MonitorLutListViewToolBar);
            this.LayGammaDataListPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.ListView;
            this.LayGammaDataListPanel.Name = "LayGammaDataListPanel";
            this.LayGammaDataListPanel.SpecialSize = new System.Drawing.Size(65, 30);
            this.m_ToolTip.SetToolTip(this.LayGammaDataListPanel, resources.GetString("LayGammaDataListPanel.ToolTip"));
            // 
            // m_MonitorLutListView
            // 
            resources.ApplyResources(this.m_MonitorLutListView, "m_MonitorLutListView");
            this.m_MonitorLutListView.FocuseEnteredFlag = false;
            this.m_MonitorLutListView.Name = "m_MonitorLutListView";
            this.m_MonitorLutListView.NowDeleteItem = null;
            this.m_MonitorLutListView.NowMonitorLut = "";
            this.m_ToolTip.SetToolTip(this.m_MonitorLutListView, resources.GetString("m_MonitorLutListView.ToolTip"));
            this.m_MonitorLutListView.TabStop = false;
            // 
            // m_MonitorLutListViewToolBar
            // 
            resources.ApplyResources(this.m_MonitorLutListViewToolBar, "m_MonitorLutListViewToolBar");
            this.m_MonitorLutListViewToolBar.Controls.Add(this.m_NewMonitorLut);
            this.m_MonitorLutListViewToolBar.Controls.Add(this.m_ImportMLutOrCDL);
            this.m_MonitorLutListViewToolBar.Controls.Add(this.m_DeleteMonitorLut);
            this.m_MonitorLutListViewToolBar.Controls.Add(this.m_MonitorLutListLabel);
            this.m_MonitorLutListViewToolBar.Controls.Add(this.m_PointsPanel1);
            this.m_MonitorLutListViewToolBar.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.ListView;
            this.m_MonitorLutListViewToolBar.Name = "m_MonitorLutListViewToolBar";
            this.m_ToolTip.SetToolTip(this.m_MonitorLutListViewToolBar, resources.GetString("m_MonitorLutListViewToolBar.ToolTip"));
            // 
            // m_NewMonitorLut
            // 
            resources.ApplyResources(this.m_NewMonitorLut, "m_NewMonitorLut");
            this.m_NewMonitorLut.ButtonEnable = true;
            this.m_NewMonitorLut.FlatAppearance.BorderSize = 0;
            this.m_NewMonitorLut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_NewMonitorLut.Name = "m_NewMonitorLut";
            this.m_NewMonitorLut.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_NewMonitorLut, resources.GetString("m_NewMonitorLut.ToolTip"));
            this.m_NewMonitorLut.UseVisualStyleBackColor = true;
            this.m_NewMonitorLut.Click += new System.EventHandler(this.m_NewMonitorLut_Click);
            // 
            // m_ImportMLutOrCDL
            // 
            resources.ApplyResources(this.m_ImportMLutOrCDL, "m_ImportMLutOrCDL");
            this.m_ImportMLutOrCDL.ButtonEnable = true;
            this.m_ImportMLutOrCDL.FlatAppearance.BorderSize = 0;
            this.m_ImportMLutOrCDL.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_ImportMLutOrCDL.Name = "m_ImportMLutOrCDL";
            this.m_ImportMLutOrCDL.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ImportMLutOrCDL, resources.GetString("m_ImportMLutOrCDL.ToolTip"));
            this.m_ImportMLutOrCDL.UseVisualStyleBackColor = true;
            this.m_ImportMLutOrCDL.Click += new System.EventHandler(this.m_ImportMLutOrCDL_Click);
            // 
            // m_DeleteMonitorLut
            // 
            resources.ApplyResources(this.m_DeleteMonitorLut, "m_DeleteMonitorLut");
            this.m_DeleteMonitorLut.ButtonEnable = true;
            this.m_DeleteMonitorLut.FlatAppearance.BorderSize = 0;
            this.m_DeleteMonitorLut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_DeleteMonitorLut.Name = "m_DeleteMonitorLut";
            this.m_DeleteMonitorLut.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_DeleteMonitorLut, resources.GetString("m_DeleteMonitorLut.ToolTip"));
            this.m_DeleteMonitorLut.UseVisualStyleBackColor = true;
            this.m_DeleteMonitorLut.Click += new System.EventHandler(this.m_DeleteMonitorLut_Click);
            // 
            // m_MonitorLutListLabel
            // 
            this.m_MonitorLutListLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_MonitorLutListLabel, "m_MonitorLutListLabel");
            this.m_MonitorLutListLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_MonitorLutListLabel.Name = "m_MonitorLutListLabel";
            this.m_ToolTip.SetToolTip(this.m_MonitorLutListLabel, resources.GetString("m_MonitorLutListLabel.ToolTip"));
            // 
            // m_PointsPanel1
            // 
            this.m_PointsPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(88)))), ((int)(((byte)(90)))));
            resources.ApplyResources(this.m_PointsPanel1, "m_PointsPanel1");
            this.m_PointsPanel1.Name = "m_PointsPanel1";
            this.m_ToolTip.SetToolTip(this.m_PointsPanel1, resources.GetString("m_PointsPanel1.ToolTip"));
            // 
            // LayAddLutToUserMLUtBtnPanel
            // 
            resources.ApplyResources(this.LayAddLutToUserMLUtBtnPanel, "LayAddLutToUserMLUtBtnPanel");
            this.LayAddLutToUserMLUtBtnPanel.Controls.Add(this.m_MoveToUserMLut, 1, 1);
            this.LayAddLutToUserMLUtBtnPanel.Name = "LayAddLutToUserMLUtBtnPanel";
            this.m_ToolTip.SetToolTip(this.LayAddLutToUserMLUtBtnPanel, resources.GetString("LayAddLutToUserMLUtBtnPanel.ToolTip"));
            this.LayAddLutToUserMLUtBtnPanel.SizeChanged += new System.EventHandler(this.LayAddLutToUserMLUtBtnPanel_SizeChanged);
            // 
            // m_NewUserGamma
            // 
            resources.ApplyResources(this.m_NewUserGamma, "m_NewUserGamma");
            this.m_NewUserGamma.ButtonEnable = true;
            this.m_NewUserGamma.FlatAppearance.BorderSize = 0;
            this.m_NewUserGamma.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_NewUserGamma.Name = "m_NewUserGamma";
            this.m_NewUserGamma.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_NewUserGamma, resources.GetString("m_NewUserGamma.ToolTip"));
            this.m_NewUserGamma.UseVisualStyleBackColor = true;
            this.m_NewUserGamma.Click += new System.EventHandler(this.m_NewUserGamma_Click);
            // 
            // m_DeleteMLUTGroup
            // 
            resources.ApplyResources(this.m_DeleteMLUTGroup, "m_DeleteMLUTGroup");
            this.m_DeleteMLUTGroup.ButtonEnable = true;
            this.m_DeleteMLUTGroup.FlatAppearance.BorderSize = 0;
            this.m_DeleteMLUTGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_DeleteMLUTGroup.Name = "m_DeleteMLUTGroup";
            this.m_ToolTip.SetToolTip(this.m_DeleteMLUTGroup, resources.GetString("m_DeleteMLUTGroup.ToolTip"));
            this.m_DeleteMLUTGroup.UseVisualStyleBackColor = true;
            this.m_DeleteMLUTGroup.Click += new System.EventHandler(this.m_DeleteUserGamma_Click);
            // 
            // m_ExportMS
            // 
            resources.ApplyResources(this.m_ExportMS, "m_ExportMS");
            this.m_ExportMS.ButtonEnable = true;
            this.m_ExportMS.FlatAppearance.BorderSize = 0;
            this.m_ExportMS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_ExportMS.Name = "m_ExportMS";
            this.m_ExportMS.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ExportMS, resources.GetString("m_ExportMS.ToolTip"));
            this.m_ExportMS.UseVisualStyleBackColor = true;
            this.m_ExportMS.Click += new System.EventHandler(this.m_ExportMS_Click);
            // 
            // m_SendToCamera
            // 
            resources.ApplyResources(this.m_SendToCamera, "m_SendToCamera");
            this.m_SendToCamera.BtnEnabled = false;
            this.m_SendToCamera.ButtonEnable = false;
            this.m_SendToCamera.FlatAppearance.BorderSize = 0;
            this.m_SendToCamera.Name = "m_SendToCamera";
            this.m_SendToCamera.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_SendToCamera, resources.GetString("m_SendToCamera.ToolTip"));
            this.m_SendToCamera.UseVisualStyleBackColor = true;
            this.m_SendToCamera.Click += new System.EventHandler(this.m_SendToCamera_Click);
            // 
            // m_PointsPanel3
            // 
            this.m_PointsPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(88)))), ((int)(((byte)(90)))));
            resources.ApplyResources(this.m_PointsPanel3, "m_PointsPanel3");
            this.m_PointsPanel3.Name = "m_PointsPanel3";
            this.m_ToolTip.SetToolTip(this.m_PointsPanel3, resources.GetString("m_PointsPanel3.ToolTip"));
            // 
            // m_UserGammaListViewToolBar
            // 
            this.m_UserGammaListViewToolBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            resources.ApplyResources(this.m_UserGammaListViewToolBar, "m_UserGammaListViewToolBar");
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_PointsPanel3);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_UserMLutListLabel);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_NewUserGamma);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_PointsPanel2);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_DeleteMLUTGroup);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_ExportMS);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_SendToCamera);
            this.m_UserGammaListViewToolBar.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.ListView;
            this.m_UserGammaListViewToolBar.Name = "m_UserGammaListViewToolBar";
            this.m_ToolTip.SetToolTip(this.m_UserGammaListViewToolBar, resources.GetString("m_UserGammaListViewToolBar.ToolTip"));
            // 
            // m_UserMLutListLabel
            // 
            this.m_UserMLutListLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_UserMLutListLabel, "m_UserMLutListLabel");
            this.m_UserMLutListLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_UserMLutListLabel.Name = "m_UserMLutListLabel";
            this.m_ToolTip.SetToolTip(this.m_UserMLutListLabel, resources.GetString("m_UserMLutListLabel.ToolTip"));
            // 
            // m_PointsPanel2
            // 
            this.m_PointsPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(88)))), ((int)(((byte)(90)))));
            resources.ApplyResources(this.m_PointsPanel2, "m_PointsPanel2");
            this.m_PointsPanel2.Name = "m_PointsPanel2";
            this.m_ToolTip.SetToolTip(this.m_PointsPanel2, resources.GetString("m_PointsPanel2.ToolTip"));
            // 
            // LayUser_SelectPanel
            // 
            this.LayUser_SelectPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            resources.ApplyResources(this.LayUser_SelectPanel, "LayUser_SelectPanel");
            this.LayUser_SelectPanel.Controls.Add(this.m_UserMLutListView);
            this.LayUser_SelectPanel.Controls.Add(this.m_SelectedMLutView);
            this.LayUser_SelectPanel.Controls.Add(this.m_UserGammaListViewToolBar);
            this.LayUser_SelectPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.ListView;
            this.LayUser_SelectPanel.Name = "LayUser_SelectPanel";
            this.LayUser_SelectPanel.SpecialSize = new System.Drawing.Size(65, 30);
            this.m_ToolTip.SetToolTip(this.LayUser_SelectPanel, resources.GetString("LayUser_SelectPanel.ToolTip"));
            // 
            // m_UserMLutListView
            // 
            this.m_UserMLutListView.TabStop = false;
            resources.ApplyResources(this.m_UserMLutListView, "m_UserMLutListView");
            this.m_UserMLutListView.Name = "m_UserMLutListView";
            this.m_ToolTip.SetToolTip(this.m_UserMLutListView, resources.GetString("m_UserMLutListView.ToolTip"));
            // 
            // m_SelectedMLutView
            // 
            this.m_SelectedMLutView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(110)))), ((int)(((byte)(112)))));
            resources.ApplyResources(this.m_SelectedMLutView, "m_SelectedMLutView");
            this.m_SelectedMLutView.Name = "m_SelectedMLutView";
            this.m_SelectedMLutView.SelectIndex = -1;
            this.m_SelectedMLutView.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_SelectedMLutView, resources.GetString("m_SelectedMLutView.ToolTip"));
            // 
            // MLListViewX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.LayGammaDataListPanel);
            this.Controls.Add(this.LayAddLutToUserMLUtBtnPanel);
            this.Controls.Add(this.LayUser_SelectPanel);
            this.Name = "MLListViewX";
            this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Enter += new System.EventHandler(this.MLListViewX_Enter);
            this.Load += new System.EventHandler(this.MLListViewX_Load);
            this.Leave += new System.EventHandler(this.MLListViewX_Leave);
            this.SizeChanged += new System.EventHandler(this.MLListViewX_SizeChanged);
            this.LayGammaDataListPanel.ResumeLayout(false);
            this.m_MonitorLutListViewToolBar.ResumeLayout(false);
            this.LayAddLutToUserMLUtBtnPanel.ResumeLayout(false);
            this.m_UserGammaListViewToolBar.ResumeLayout(false);
            this.LayUser_SelectPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MoveBtn.MoveBtn m_MoveToUserMLut;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private NoBoundPanel LayGammaDataListPanel;
        private CamEditorToolBar m_MonitorLutListViewToolBar;
        private DeleteButton.DeleteBtn m_DeleteMonitorLut;
        private System.Windows.Forms.Label m_MonitorLutListLabel;
        private PointsPanel.PointsPanel m_PointsPanel1;
        private System.Windows.Forms.TableLayoutPanel LayAddLutToUserMLUtBtnPanel;
        private PointsPanel.PointsPanel m_PointsPanel3;
        private CamEditorToolBar m_UserGammaListViewToolBar;
        private System.Windows.Forms.Label m_UserMLutListLabel;
        private NewUserGammaButton.NewUserGammaBtn m_NewUserGamma;
        private PointsPanel.PointsPanel m_PointsPanel2;
        private DeleteButton.DeleteBtn m_DeleteMLUTGroup;
        private ExportToMsButton.ExportToMsBtn m_ExportMS;
        private SendButton.SendButton m_SendToCamera;
        private NoBoundPanel LayUser_SelectPanel;
        private UserMoniLutListView m_UserMLutListView;
        private SelectedMoniLutView m_SelectedMLutView;
        private MonitorLutListView m_MonitorLutListView;
        private ImportMonitorLUTBtn m_ImportMLutOrCDL;
        private NewMonitorLUTBtn m_NewMonitorLut;
    }
}
