using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.MLUTEditor.CustomControl;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources;
using Sony.CamEditorX.GUI.MLUTEditor.Properties;
using Sony.CamEditorX.GUI.GuiLib.Button_Resources;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    public partial class CDLPreviewPanel
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_MlutRectLabel;

        //Fields for CDL Button
        private CDLEditButton m_SlopRBtn;
        private System.Windows.Forms.Label m_SlopLabel;
        private CDLEditButton m_OffsetRBtn;
        private CDLEditButton m_LiftRBtn;
        private System.Windows.Forms.Label m_OffsetLabel;
        private Panel m_SLOPPanel;
        private System.Windows.Forms.Label m_LiftLabel;
        private System.Windows.Forms.Label m_PowerLabel;
        private CDLEditButton m_PowerRBtn;
        private CDLEditButton m_PowerBBtn;
        private CDLEditButton m_LiftBBtn;
        private CDLEditButton m_OffsetBBtn;
        private CDLEditButton m_SlopBBtn;
        private CDLEditButton m_PowerGBtn;
        private CDLEditButton m_LiftGBtn;
        private CDLEditButton m_OffsetGBtn;
        private CDLEditButton m_SlopGBtn;
        private CDLEditButton m_PowerMBtn;
        private CDLEditButton m_LiftMBtn;
        private CDLEditButton m_OffsetMBtn;
        private CDLEditButton m_SlopMBtn;
        private System.Windows.Forms.CheckBox m_CDLOnOffCheckBox;

        private System.Windows.Forms.Label m_MChannelLbl;
        private System.Windows.Forms.Label m_RChannelLbl;
        private System.Windows.Forms.Label m_GChannelLbl;
        private System.Windows.Forms.Label m_BChannelLbl;
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn m_SLogBtn;
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn m_StorageBtn;
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn m_DisplayBtn;

        private CDLSatEditButton m_SatEditBtn;
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ICTBackLabelBtn m_IDTLabelBtn;
        private GuiLib.SlogComboBox m_SlogToCb;
        private System.Windows.Forms.Label m_SatLabel;
        private System.Windows.Forms.ToolTip m_ToolTip;

        private System.Windows.Forms.Label m_LMTLabel;
        
        private CDLODTBtn m_OutDevTransBtn;
        private Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn m_ODTLabelBtn;

        private DminDmaxBtn m_DminmaxBtn;
        private GuiLib.CamEditorPanel m_CDLContentPanel;
        private System.Windows.Forms.Label m_CDLLabel;
        private CDLLabelBtn m_QuantelASCCDLBtn;

        #region Component Designer generated code
        /// <summary>
        /// Component Designer
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDLPreviewPanel));

            //Label the box which display current mlut name
            this.m_MlutRectLabel = new System.Windows.Forms.Label();

            //CDL Buttons
            this.m_SlopLabel = new System.Windows.Forms.Label();

            this.m_OffsetLabel = new System.Windows.Forms.Label();
            this.m_SLOPPanel = new System.Windows.Forms.Panel();
            this.m_LiftLabel = new System.Windows.Forms.Label();
            this.m_PowerLabel = new System.Windows.Forms.Label();
            this.m_CDLOnOffCheckBox = new System.Windows.Forms.CheckBox();   

            this.m_MChannelLbl = new System.Windows.Forms.Label();
            this.m_RChannelLbl = new System.Windows.Forms.Label();
            this.m_GChannelLbl = new System.Windows.Forms.Label();
            this.m_BChannelLbl = new System.Windows.Forms.Label();

            this.m_SlogToCb = new SlogComboBox();
            this.m_SatLabel = new System.Windows.Forms.Label();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ODTLabelBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn();
            this.m_IDTLabelBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.ICTBackLabelBtn();
            this.m_LMTLabel = new System.Windows.Forms.Label();
            this.m_DminmaxBtn = new Sony.CamEditorX.GUI.GuiLib.Button_Resources.DminDmaxBtn();
            this.m_SLogBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn();
            this.m_StorageBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn();
            this.m_DisplayBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn();
            this.m_CDLContentPanel = new Sony.CamEditorX.GUI.GuiLib.CamEditorPanel();
            this.m_CDLLabel = new System.Windows.Forms.Label();
            this.m_QuantelASCCDLBtn = new Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources.CDLLabelBtn();

            this.m_PowerMBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_PowerBBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_LiftMBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_LiftBBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_OffsetMBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_OffsetBBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_SlopMBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_SlopBBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_PowerGBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_LiftGBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_OffsetGBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_SlopGBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_SlopRBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_PowerRBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_OffsetRBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_LiftRBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLEditButton();
            this.m_OutDevTransBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLODTBtn();
            this.m_SatEditBtn = new Sony.CamEditorX.GUI.MLUTEditor.CustomControl.CDLSatEditButton();
            this.m_SLOPPanel.SuspendLayout();
            this.m_CDLContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 

            #region ToolBar_Button _Source

            // 
            // m_MlutRectLabel
            // 
            resources.ApplyResources(this.m_MlutRectLabel, "m_MlutRectLabel");
            this.m_MlutRectLabel.BackColor = System.Drawing.Color.FromArgb(83, 86, 90);
            this.m_MlutRectLabel.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.m_MlutRectLabel.Name = "m_MlutRectLabel";
            #endregion
            #region CDL Btn
            // 
            // m_SlopLabel
            // 
            resources.ApplyResources(this.m_SlopLabel, "m_SlopLabel");
            this.m_SlopLabel.ForeColor = System.Drawing.Color.White;
            this.m_SlopLabel.Name = "m_SlopLabel";
            // 
            // m_OffsetLabel
            // 
            resources.ApplyResources(this.m_OffsetLabel, "m_OffsetLabel");
            this.m_OffsetLabel.ForeColor = System.Drawing.Color.White;
            this.m_OffsetLabel.Name = "m_OffsetLabel";

            this.m_SLOPPanel.BackColor =System.Drawing.Color.FromArgb(72, 74, 77);
            this.m_SLOPPanel.Controls.Add(this.m_PowerMBtn);
            this.m_SLOPPanel.Controls.Add(this.m_PowerBBtn);
            this.m_SLOPPanel.Controls.Add(this.m_LiftMBtn);
            this.m_SLOPPanel.Controls.Add(this.m_LiftBBtn);
            this.m_SLOPPanel.Controls.Add(this.m_OffsetMBtn);
            this.m_SLOPPanel.Controls.Add(this.m_OffsetBBtn);
            this.m_SLOPPanel.Controls.Add(this.m_SlopMBtn);
            this.m_SLOPPanel.Controls.Add(this.m_SlopBBtn);
            this.m_SLOPPanel.Controls.Add(this.m_PowerGBtn);
            this.m_SLOPPanel.Controls.Add(this.m_LiftGBtn);
            this.m_SLOPPanel.Controls.Add(this.m_OffsetGBtn);
            this.m_SLOPPanel.Controls.Add(this.m_SlopGBtn);
            this.m_SLOPPanel.Controls.Add(this.m_SlopRBtn);
            this.m_SLOPPanel.Controls.Add(this.m_PowerRBtn);
            this.m_SLOPPanel.Controls.Add(this.m_OffsetRBtn);
            this.m_SLOPPanel.Controls.Add(this.m_LiftRBtn);
            this.m_SLOPPanel.Controls.Add(this.m_SlopLabel);
            this.m_SLOPPanel.Controls.Add(this.m_LiftLabel);
            this.m_SLOPPanel.Controls.Add(this.m_PowerLabel);
            this.m_SLOPPanel.Controls.Add(this.m_OffsetLabel);
            resources.ApplyResources(this.m_SLOPPanel, "m_SLOPPanel");
            this.m_SLOPPanel.Name = "m_SLOPPanel";
            this.m_SLOPPanel.Paint += new PaintEventHandler(m_SLOPPanel_Paint);

            // 
            // m_LiftLabel
            // 
            resources.ApplyResources(this.m_LiftLabel, "m_LiftLabel");
            this.m_LiftLabel.ForeColor = System.Drawing.Color.White;
            this.m_LiftLabel.Name = "m_LiftLabel";
            // 
            // m_PowerLabel
            // 
            resources.ApplyResources(this.m_PowerLabel, "m_PowerLabel");
            this.m_PowerLabel.ForeColor = System.Drawing.Color.White;
            this.m_PowerLabel.Name = "m_PowerLabel";           

            // 
            // m_CDLOnOffCheckBox
            // 
            resources.ApplyResources(this.m_CDLOnOffCheckBox, "m_CDLOnOffCheckBox");
            this.m_CDLOnOffCheckBox.BackColor = System.Drawing.Color.FromArgb(76, 78, 82);
            this.m_CDLOnOffCheckBox.ForeColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.m_CDLOnOffCheckBox.Name = "m_CDLOnOffCheckBox";
            this.m_CDLOnOffCheckBox.UseVisualStyleBackColor = false;
            this.m_CDLOnOffCheckBox.Click += new EventHandler(m_CDLButton_Click);
            // 

            #region IDT &Soild State label

            // 
            // m_MChannelLbl
            // 
            resources.ApplyResources(this.m_MChannelLbl, "m_MChannelLbl");
            this.m_MChannelLbl.BackColor = System.Drawing.Color.FromArgb(72, 74, 77);
            this.m_MChannelLbl.ForeColor = System.Drawing.Color.White;
            this.m_MChannelLbl.Name = "m_MChannelLbl";
            // 
            // m_RChannelLbl
            // 
            resources.ApplyResources(this.m_RChannelLbl, "m_RChannelLbl");
            this.m_RChannelLbl.BackColor = System.Drawing.Color.FromArgb(72, 74, 77);
            this.m_RChannelLbl.ForeColor = System.Drawing.Color.White;
            this.m_RChannelLbl.Name = "m_RChannelLbl";
            // 
            // m_GChannelLbl
            // 
            resources.ApplyResources(this.m_GChannelLbl, "m_GChannelLbl");
            this.m_GChannelLbl.BackColor = System.Drawing.Color.FromArgb(72, 74, 77); 
            this.m_GChannelLbl.ForeColor = System.Drawing.Color.White;
            this.m_GChannelLbl.Name = "m_GChannelLbl";
            // 
            // m_BChannelLbl
            // 
            resources.ApplyResources(this.m_BChannelLbl, "m_BChannelLbl");
            this.m_BChannelLbl.BackColor = System.Drawing.Color.FromArgb(72, 74, 77);
            this.m_BChannelLbl.ForeColor = System.Drawing.Color.White;
            this.m_BChannelLbl.Name = "m_BChannelLbl";
            #endregion
            // 
            // m_SlogToCb
            // 
            resources.ApplyResources(this.m_SlogToCb, "m_SlogToCb");
            this.m_SlogToCb.BackColor = System.Drawing.Color.LightGray;
            this.m_SlogToCb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_SlogToCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_SlogToCb.EnableIndexChange = false;
            this.m_SlogToCb.FormattingEnabled = true;
            this.m_SlogToCb.ItemDropDownFlag = false;
            this.m_SlogToCb.Items.AddRange(new object[] {
            resources.GetString("m_SlogToCb.Items"),
            resources.GetString("m_SlogToCb.Items1"),
            resources.GetString("m_SlogToCb.Items2")});
            this.m_SlogToCb.Name = "m_SlogToCb";
            this.m_ToolTip.SetToolTip(this.m_SlogToCb, resources.GetString("m_SlogToCb.ToolTip"));
            this.m_SlogToCb.MouseDown += new MouseEventHandler(m_SlogToCb_MouseDown);
            this.m_SlogToCb.SelectionChangeCommitted += new EventHandler(m_SlogToCb_SelectionChangeCommitted);
            this.m_SlogToCb.DropDownClosed += new EventHandler(m_SlogToCb_DropDownClosed);
            this.m_SlogToCb.DropDown += new EventHandler(m_SlogToCb_DropDown);
            // 
            // m_SatLabel
            // 
            resources.ApplyResources(this.m_SatLabel, "m_SatLabel");
            this.m_SatLabel.BackColor = System.Drawing.Color.FromArgb(72, 74, 77);
            this.m_SatLabel.ForeColor = System.Drawing.Color.White;
            this.m_SatLabel.Name = "m_SatLabel";

            // 
            // m_ODTLabelBtn
            // 
            this.m_ODTLabelBtn.BackColor = System.Drawing.Color.FromArgb(77, 79, 82);
            this.m_ODTLabelBtn.ButtonEnable = false;
            this.m_ODTLabelBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_ODTLabelBtn, "m_ODTLabelBtn");
            this.m_ODTLabelBtn.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.m_ODTLabelBtn.Name = "m_ODTLabelBtn";
            this.m_ODTLabelBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ODTLabelBtn, resources.GetString("m_ODTLabelBtn.ToolTip"));
            this.m_ODTLabelBtn.UseVisualStyleBackColor = false;
            // 
            // m_IDTLabelBtn
            // 
            this.m_IDTLabelBtn.BackColor = System.Drawing.Color.FromArgb(77, 79, 82);
            this.m_IDTLabelBtn.BackgroundImage = global::Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.ICT_component;
            this.m_IDTLabelBtn.ButtonEnable = false;
            this.m_IDTLabelBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_IDTLabelBtn, "m_IDTLabelBtn");
            this.m_IDTLabelBtn.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.m_IDTLabelBtn.Name = "m_IDTLabelBtn";
            this.m_IDTLabelBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_IDTLabelBtn, resources.GetString("m_IDTLabelBtn.ToolTip"));
            this.m_IDTLabelBtn.UseVisualStyleBackColor = false;            
            // 
            // m_LMTLabel
            // 
            resources.ApplyResources(this.m_LMTLabel, "m_LMTLabel");
            this.m_LMTLabel.BackColor = System.Drawing.Color.FromArgb(76, 78, 82);
            this.m_LMTLabel.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.m_LMTLabel.Name = "m_LMTLabel";
            this.m_ToolTip.SetToolTip(this.m_LMTLabel, resources.GetString("m_LMTLabel.ToolTip"));
            //
            // m_DminmaxBtn
            //
            resources.ApplyResources(this.m_DminmaxBtn, "m_DminmaxBtn");
            this.m_DminmaxBtn.BtnEnabled = true;
            this.m_DminmaxBtn.ButtonEnable = true;
            this.m_DminmaxBtn.FlatAppearance.BorderSize = 0;
            this.m_DminmaxBtn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.m_DminmaxBtn.Name = "m_DminmaxBtn";
            this.m_DminmaxBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_DminmaxBtn, resources.GetString("m_DminmaxBtn.ToolTip"));
            this.m_DminmaxBtn.UseVisualStyleBackColor = true;
            this.m_DminmaxBtn.Click += new System.EventHandler(this.m_DminmaxBtn_Click);

            // 
            // m_SLogBtn
            //            
            this.m_SLogBtn.BackColor = System.Drawing.Color.FromArgb(77, 79, 82);
            this.m_SLogBtn.ButtonEnable = false;
            this.m_SLogBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 69, 73);
            this.m_SLogBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_SLogBtn, "m_SLogBtn");
            this.m_SLogBtn.ForeColor = System.Drawing.Color.White;
            this.m_SLogBtn.Name = "m_SLogBtn";
            this.m_SLogBtn.TabStop = false;
            this.m_SLogBtn.UseVisualStyleBackColor = false;
            // 
            // m_StorageBtn
            // 
            this.m_StorageBtn.BackColor = System.Drawing.Color.FromArgb(77, 79, 82);
            this.m_StorageBtn.ButtonEnable = false;
            this.m_StorageBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 69, 73);
            this.m_StorageBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_StorageBtn, "m_StorageBtn");
            this.m_StorageBtn.ForeColor = System.Drawing.Color.White;
            this.m_StorageBtn.Name = "m_StorageBtn";
            this.m_StorageBtn.TabStop = false;
            this.m_StorageBtn.UseVisualStyleBackColor = false;
            
            // 
            // m_DisplayBtn
            // 
            this.m_DisplayBtn.BackColor = System.Drawing.Color.FromArgb(77, 79, 82);
            this.m_DisplayBtn.ButtonEnable = false;
            this.m_DisplayBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 69, 73);
            this.m_DisplayBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_DisplayBtn, "m_DisplayBtn");
            this.m_DisplayBtn.ForeColor = System.Drawing.Color.White;
            this.m_DisplayBtn.Name = "m_DisplayBtn";
            this.m_DisplayBtn.TabStop = false;
            this.m_DisplayBtn.UseVisualStyleBackColor = false;
            // 
            // m_CDLContentPanel
            // 
            this.m_CDLContentPanel.BackColor = System.Drawing.Color.FromArgb(83, 86, 89);
            this.m_CDLContentPanel.Controls.Add(this.m_SlogToCb);
            this.m_CDLContentPanel.Controls.Add(this.m_IDTLabelBtn);
            this.m_CDLContentPanel.Controls.Add(this.m_SLOPPanel);
            this.m_CDLContentPanel.Controls.Add(this.m_BChannelLbl);
            this.m_CDLContentPanel.Controls.Add(this.m_GChannelLbl);
            this.m_CDLContentPanel.Controls.Add(this.m_RChannelLbl);
            this.m_CDLContentPanel.Controls.Add(this.m_MChannelLbl);
            this.m_CDLContentPanel.Controls.Add(this.m_SatLabel);
            this.m_CDLContentPanel.Controls.Add(this.m_DminmaxBtn);
            this.m_CDLContentPanel.Controls.Add(this.m_SatEditBtn);
            this.m_CDLContentPanel.Controls.Add(this.m_CDLOnOffCheckBox);
            this.m_CDLContentPanel.Controls.Add(this.m_LMTLabel);
            this.m_CDLContentPanel.Controls.Add(this.m_OutDevTransBtn);
            this.m_CDLContentPanel.Controls.Add(this.m_ODTLabelBtn);
            this.m_CDLContentPanel.Controls.Add(this.m_CDLLabel);
            this.m_CDLContentPanel.Controls.Add(this.m_QuantelASCCDLBtn);
            this.m_CDLContentPanel.FormBorder = Sony.CamEditorX.GUI.GuiLib.ControlBorder.HasBorder;
            this.m_CDLContentPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.SIMPLE;
            resources.ApplyResources(this.m_CDLContentPanel, "m_CDLContentPanel");
            this.m_CDLContentPanel.Name = "m_CDLContentPanel";
            this.m_CDLContentPanel.SpecialSize = new System.Drawing.Size(97, 33);
            this.m_CDLContentPanel.MouseDown += new MouseEventHandler(this.RegisterHotKeyOnMouseDown);
            this.m_CDLContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.m_CDLContentPanel_Paint);
            // 
            // m_CDLLabel
            // 
            resources.ApplyResources(this.m_CDLLabel, "m_CDLLabel");
            this.m_CDLLabel.BackColor = System.Drawing.Color.FromArgb(72, 74, 77);
            this.m_CDLLabel.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.m_CDLLabel.Name = "m_CDLLabel";
            // 
            // m_QuantelASCCDLBtn
            // 
            this.m_QuantelASCCDLBtn.BackColor = System.Drawing.Color.FromArgb(77, 79, 82);
            this.m_QuantelASCCDLBtn.ButtonEnable = false;
            this.m_QuantelASCCDLBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 69, 73);
            this.m_QuantelASCCDLBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_QuantelASCCDLBtn, "m_QuantelASCCDLBtn");
            this.m_QuantelASCCDLBtn.ForeColor = System.Drawing.Color.White;
            this.m_QuantelASCCDLBtn.Name = "m_QuantelASCCDLBtn";
            this.m_QuantelASCCDLBtn.TabStop = false;
            this.m_QuantelASCCDLBtn.UseVisualStyleBackColor = false;

            //
            // m_PowerMBtn
            //
            this.m_PowerMBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_PowerMBtn, "m_PowerMBtn");
            this.m_PowerMBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_POWER_M;
            this.m_PowerMBtn.FlatAppearance.BorderSize = 0;
            this.m_PowerMBtn.IsModified = false;
            this.m_PowerMBtn.Name = "m_PowerMBtn";
            this.m_PowerMBtn.ParamValue = "";
            this.m_PowerMBtn.UseVisualStyleBackColor = false;
            this.m_PowerMBtn.Click += new System.EventHandler(this.m_PowerMBtn_Click);
            // 
            // m_PowerBBtn
            // 
            this.m_PowerBBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_PowerBBtn, "m_PowerBBtn");
            this.m_PowerBBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_POWER_B;
            this.m_PowerBBtn.FlatAppearance.BorderSize = 0;
            this.m_PowerBBtn.IsModified = false;
            this.m_PowerBBtn.Name = "m_PowerBBtn";
            this.m_PowerBBtn.ParamValue = "";
            this.m_PowerBBtn.UseVisualStyleBackColor = false;
            this.m_PowerBBtn.Click += new System.EventHandler(this.m_PowerBBtn_Click);
            // 
            // m_LiftMBtn
            // 
            this.m_LiftMBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_LiftMBtn, "m_LiftMBtn");
            this.m_LiftMBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_LIFT_M;
            this.m_LiftMBtn.FlatAppearance.BorderSize = 0;
            this.m_LiftMBtn.IsModified = false;
            this.m_LiftMBtn.Name = "m_LiftMBtn";
            this.m_LiftMBtn.ParamValue = "";
            this.m_LiftMBtn.UseVisualStyleBackColor = false;
            this.m_LiftMBtn.Click += new System.EventHandler(this.m_LiftMBtn_Click);
            // 
            // m_LiftBBtn
            // 
            this.m_LiftBBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_LiftBBtn, "m_LiftBBtn");
            this.m_LiftBBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_LIFT_B;
            this.m_LiftBBtn.FlatAppearance.BorderSize = 0;
            this.m_LiftBBtn.IsModified = false;
            this.m_LiftBBtn.Name = "m_LiftBBtn";
            this.m_LiftBBtn.ParamValue = "";
            this.m_LiftBBtn.UseVisualStyleBackColor = false;
            this.m_LiftBBtn.Click += new System.EventHandler(this.m_LiftBBtn_Click);
            // 
            // m_OffsetMBtn
            // 
            this.m_OffsetMBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_OffsetMBtn, "m_OffsetMBtn");
            this.m_OffsetMBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_OFFSET_M;
            this.m_OffsetMBtn.FlatAppearance.BorderSize = 0;
            this.m_OffsetMBtn.IsModified = false;
            this.m_OffsetMBtn.Name = "m_OffsetMBtn";
            this.m_OffsetMBtn.ParamValue = "";
            this.m_OffsetMBtn.UseVisualStyleBackColor = false;
            this.m_OffsetMBtn.Click += new System.EventHandler(this.m_OffsetMBtn_Click);
            // 
            // m_OffsetBBtn
            // 
            this.m_OffsetBBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_OffsetBBtn, "m_OffsetBBtn");
            this.m_OffsetBBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_OFFSET_B;
            this.m_OffsetBBtn.FlatAppearance.BorderSize = 0;
            this.m_OffsetBBtn.IsModified = false;
            this.m_OffsetBBtn.Name = "m_OffsetBBtn";
            this.m_OffsetBBtn.ParamValue = "";
            this.m_OffsetBBtn.UseVisualStyleBackColor = false;
            this.m_OffsetBBtn.Click += new System.EventHandler(this.m_OffsetBBtn_Click);
            // 
            // m_SlopMBtn
            // 
            this.m_SlopMBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_SlopMBtn, "m_SlopMBtn");
            this.m_SlopMBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_SLOP_M;
            this.m_SlopMBtn.FlatAppearance.BorderSize = 0;
            this.m_SlopMBtn.IsModified = false;
            this.m_SlopMBtn.Name = "m_SlopMBtn";
            this.m_SlopMBtn.ParamValue = "";
            this.m_SlopMBtn.UseVisualStyleBackColor = false;
            this.m_SlopMBtn.Click += new System.EventHandler(this.m_SlopMBtn_Click);
            // 
            // m_SlopBBtn
            // 
            this.m_SlopBBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_SlopBBtn, "m_SlopBBtn");
            this.m_SlopBBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_SLOP_B;
            this.m_SlopBBtn.FlatAppearance.BorderSize = 0;
            this.m_SlopBBtn.IsModified = false;
            this.m_SlopBBtn.Name = "m_SlopBBtn";
            this.m_SlopBBtn.ParamValue = "";
            this.m_SlopBBtn.UseVisualStyleBackColor = false;
            this.m_SlopBBtn.Click += new System.EventHandler(this.m_SlopBBtn_Click);
            // 
            // m_PowerGBtn
            // 
            this.m_PowerGBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_PowerGBtn, "m_PowerGBtn");
            this.m_PowerGBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_POWER_G;
            this.m_PowerGBtn.FlatAppearance.BorderSize = 0;
            this.m_PowerGBtn.IsModified = false;
            this.m_PowerGBtn.Name = "m_PowerGBtn";
            this.m_PowerGBtn.ParamValue = "";
            this.m_PowerGBtn.UseVisualStyleBackColor = false;
            this.m_PowerGBtn.Click += new System.EventHandler(this.m_PowerGBtn_Click);
            // 
            // m_LiftGBtn
            // 
            this.m_LiftGBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_LiftGBtn, "m_LiftGBtn");
            this.m_LiftGBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_LIFT_G;
            this.m_LiftGBtn.FlatAppearance.BorderSize = 0;
            this.m_LiftGBtn.IsModified = false;
            this.m_LiftGBtn.Name = "m_LiftGBtn";
            this.m_LiftGBtn.ParamValue = "";
            this.m_LiftGBtn.UseVisualStyleBackColor = false;
            this.m_LiftGBtn.Click += new System.EventHandler(this.m_LiftGBtn_Click);
            // 
            // m_OffsetGBtn
            // 
            this.m_OffsetGBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_OffsetGBtn, "m_OffsetGBtn");
            this.m_OffsetGBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_OFFSET_G;
            this.m_OffsetGBtn.FlatAppearance.BorderSize = 0;
            this.m_OffsetGBtn.IsModified = false;
            this.m_OffsetGBtn.Name = "m_OffsetGBtn";
            this.m_OffsetGBtn.ParamValue = "";
            this.m_OffsetGBtn.UseVisualStyleBackColor = false;
            this.m_OffsetGBtn.Click += new System.EventHandler(this.m_OffsetGBtn_Click);
            // 
            // m_SlopGBtn
            // 
            this.m_SlopGBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_SlopGBtn, "m_SlopGBtn");
            this.m_SlopGBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_SLOP_G;
            this.m_SlopGBtn.FlatAppearance.BorderSize = 0;
            this.m_SlopGBtn.IsModified = false;
            this.m_SlopGBtn.Name = "m_SlopGBtn";
            this.m_SlopGBtn.ParamValue = "";
            this.m_SlopGBtn.UseVisualStyleBackColor = false;
            this.m_SlopGBtn.Click += new System.EventHandler(this.m_SlopGBtn_Click);
            // 
            // m_SlopRBtn
            // 
            this.m_SlopRBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_SlopRBtn, "m_SlopRBtn");
            this.m_SlopRBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_SLOP_R;
            this.m_SlopRBtn.FlatAppearance.BorderSize = 0;
            this.m_SlopRBtn.IsModified = false;
            this.m_SlopRBtn.Name = "m_SlopRBtn";
            this.m_SlopRBtn.ParamValue = "";
            this.m_SlopRBtn.UseVisualStyleBackColor = false;
            this.m_SlopRBtn.Click += new System.EventHandler(this.m_SlopRBtn_Click);
            // 
            // m_PowerRBtn
            // 
            this.m_PowerRBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_PowerRBtn, "m_PowerRBtn");
            this.m_PowerRBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_POWER_R;
            this.m_PowerRBtn.FlatAppearance.BorderSize = 0;
            this.m_PowerRBtn.IsModified = false;
            this.m_PowerRBtn.Name = "m_PowerRBtn";
            this.m_PowerRBtn.ParamValue = "";
            this.m_PowerRBtn.UseVisualStyleBackColor = false;
            this.m_PowerRBtn.Click += new System.EventHandler(this.m_PowerRBtn_Click);
            // 
            // m_OffsetRBtn
            // 
            this.m_OffsetRBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_OffsetRBtn, "m_OffsetRBtn");
            this.m_OffsetRBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_OFFSET_R;
            this.m_OffsetRBtn.FlatAppearance.BorderSize = 0;
            this.m_OffsetRBtn.IsModified = false;
            this.m_OffsetRBtn.Name = "m_OffsetRBtn";
            this.m_OffsetRBtn.ParamValue = "";
            this.m_OffsetRBtn.UseVisualStyleBackColor = false;
            this.m_OffsetRBtn.Click += new System.EventHandler(this.m_OffsetRBtn_Click);
            // 
            // m_LiftRBtn
            // 
            this.m_LiftRBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_LiftRBtn, "m_LiftRBtn");
            this.m_LiftRBtn.CDLType = Sony.CamEditor.GUI.UIStudio.CDLParaType.CDL_LIFT_R;
            this.m_LiftRBtn.FlatAppearance.BorderSize = 0;
            this.m_LiftRBtn.IsModified = false;
            this.m_LiftRBtn.Name = "m_LiftRBtn";
            this.m_LiftRBtn.ParamValue = "";
            this.m_LiftRBtn.UseVisualStyleBackColor = false;
            this.m_LiftRBtn.Click += new System.EventHandler(this.m_LiftRBtn_Click);
            // 
            // m_OutDevTransBtn
            // 
            this.m_OutDevTransBtn.BackColor = System.Drawing.Color.FromArgb(77, 79, 82);
            resources.ApplyResources(this.m_OutDevTransBtn, "m_OutDevTransBtn");
            this.m_OutDevTransBtn.BtnEnabled = false;
            this.m_OutDevTransBtn.ButtonEnable = false;
            this.m_OutDevTransBtn.FlatAppearance.BorderSize = 0;
            this.m_OutDevTransBtn.ForeColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.m_OutDevTransBtn.Name = "m_OutDevTransBtn";
            this.m_OutDevTransBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_OutDevTransBtn, resources.GetString("m_OutDevTransBtn.ToolTip"));
            this.m_OutDevTransBtn.UseVisualStyleBackColor = false;
            this.m_OutDevTransBtn.Click += new System.EventHandler(this.m_selectDisplayButton_Click);
            // 
            // m_SatEditBtn
            // 
            resources.ApplyResources(this.m_SatEditBtn, "m_SatEditBtn");
            this.m_SatEditBtn.BtnEnabled = true;
            this.m_SatEditBtn.ButtonEnable = true;
            this.m_SatEditBtn.FlatAppearance.BorderSize = 0;
            this.m_SatEditBtn.IsModified = false;
            this.m_SatEditBtn.MaxSatValue = 2F;
            this.m_SatEditBtn.Name = "m_SatEditBtn";
            this.m_SatEditBtn.ParamValue = "";
            this.m_SatEditBtn.SatValue = 1F;
            this.m_SatEditBtn.ShowParamFlag = false;
            this.m_SatEditBtn.TabStop = false;
            this.m_SatEditBtn.UseVisualStyleBackColor = true;
            this.m_SatEditBtn.Click += new System.EventHandler(this.m_SatEditBtn_Click);
            // CDLPreviewPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(83, 86, 90);
            this.Controls.Add(this.m_MlutRectLabel);
            this.Controls.Add(this.m_CDLContentPanel);
            this.Controls.Add(this.m_DisplayBtn);
            this.Controls.Add(this.m_StorageBtn);
            this.Controls.Add(this.m_SLogBtn);
            resources.ApplyResources(this, "$this");
            this.Name = "CDLPreviewPanel";
            this.Load += new System.EventHandler(this.m_CDLPreviewPanel_Load);
            this.MouseDown += new MouseEventHandler(this.m_CDLPreviewPanel_MouseDown);
            this.SizeChanged += new System.EventHandler(this.CDLPreviewPanel_SizeChanged);
            this.m_SLOPPanel.ResumeLayout(false);
            this.m_CDLContentPanel.ResumeLayout(false);
            this.m_CDLContentPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            #endregion
        }

        #endregion
    }
}
