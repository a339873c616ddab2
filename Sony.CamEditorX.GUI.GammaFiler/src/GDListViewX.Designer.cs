namespace Sony.CamEditorX.GUI.GammaFiler
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Sony.CamEditorX.GUI.GuiLib;
    using CppWrapper = Sony.CamEditor.CppWrapper;
    using UIStudio = Sony.CamEditor.GUI.UIStudio;
    using PropertyServicer = Sony.CamEditorX.Control.PropertyServicer;

    public class GDListViewX : CamEditorPanel
    {
        private const string CREATEGAMMADATAMSG = "New Gamma Data";
        private const string IMPORTGAMMAFILEMSG = "Import File";
        private const string IMPORTLIBRARYMSG = "Import Library";
        private const string DELETEGAMMAFILEMSG = "Delete File";
        private const string CREATEUSERGAMMAMSG = "New User Gamma";
        private const string EXPORTTOMSMSG = "Export To Memory Stick";
        private const string DELETEUSERGAMMAMSG = "Delete User Gamma";
        private const string MOVEGAMMADATATOUSERGAMMA = "Add Gamma Data to User Gamma";

        public event UpdateExportToMemoryStickMenuStateEventHandler UpdateExportToMemoryStickMenuStateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_UpdateExportToMemoryStickMenuState += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_UpdateExportToMemoryStickMenuState -= value;
            }
        }

        public event TransferUpdateDevTestToolsMenuStateEventHandler TransferUpdateDevTestToolsMenuStateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_TransferUpdateDevTestToolsMenuState += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_TransferUpdateDevTestToolsMenuState -= value;
            }
        }

        public event SendButtonClickEventHandler SendButtonClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_SendButtonClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_SendButtonClick -= value;
            }
        }

        /// <summary>
        /// The selected gamma data and whether it may be exported (File &gt; Export follows it).
        /// </summary>
        public event UIStudio.NotifyExportedFileNameEventHandler ExportedFileNameEvent;

        public IntPtr Cfe
        {
            get
            {
                return m_Cfe;
            }
            set
            {
                m_Cfe = value;
                m_GammaDataListView.Cfe = value;
                m_UserGammaListView.Cfe = value;
                m_SelectedGammaView.Cfe = value;
            }
        }

        private IntPtr m_Cfe = IntPtr.Zero;
        private string m_CfeName = string.Empty;
        private UpdateExportToMemoryStickMenuStateEventHandler m_UpdateExportToMemoryStickMenuState;
        private TransferUpdateDevTestToolsMenuStateEventHandler m_TransferUpdateDevTestToolsMenuState;
        private SendButtonClickEventHandler m_SendButtonClick;
        private ToolTip m_ToolTip;
        private Boolean m_ModifyUGCmt2Flag;
        private Boolean m_FocuseEnteredFlag;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private NoBoundPanel LayUser_SelectPanel;
        private CamEditorToolBar m_GammaListViewToolBar;
        private GammaDataListView m_GammaDataListView;
        private MoveBtn.MoveBtn m_MoveToUserGamma;
        private NewGammaDataButton.NewGammaDataBtn m_NewGammaData;
        private ImportGammaDataButton.ImportGammaDataBtn m_ImportGammaData;
        private ImportLibraryButton.ImportLibraryBtn m_ImportLibrary;
        private PointsPanel.PointsPanel m_PointsPanel1;
        private DeleteButton.DeleteBtn m_DeleteGammaData;
        private NewUserGammaButton.NewUserGammaBtn m_NewUserGamma;
        private PointsPanel.PointsPanel m_PointsPanel2;
        private ExportToMsButton.ExportToMsBtn m_ExportMS;
        private SendButton.SendButton m_SendToCamera;
        private DeleteButton.DeleteBtn m_DeleteUserGamma;
        private Label m_GammaDataListLabel;
        private Label m_UserGammaListLabel;
        private CamEditorToolBar m_UserGammaListViewToolBar;
        private UserGammaListView m_UserGammaListView;
        private NoBoundPanel LayGammaDataListPanel;
        private SelectedGammaView m_SelectedGammaView;
        private PointsPanel.PointsPanel m_PointsPanel3;

        public GDListViewX()
        {
            this.InitializeComponent();
            this.m_ToolTip.AutomaticDelay = 200;
            this.m_DeleteGammaData.SetBtnEnableStatus(false);
            this.m_DeleteUserGamma.SetBtnEnableStatus(false);
            this.m_ExportMS.SetBtnEnableStatus(false);
            this.m_UserGammaListView.RefreshGammaDataListEvent += new UserGammaListView.RefreshGammaDataList(this.RefreshGammaDataListView);
            this.m_UserGammaListView.Control.UpdateDevTestToolsMenuStateEvent += new UserGammaListControl.UpdateDevTestToolsMenuStateEventHandler(this.UpdateDevToolState);
            this.m_SelectedGammaView.ClickUserGammaEvent += new ClickUserGammaEventHandler(this.m_UserGammaListView.GroupNameChanged);
            this.m_GammaDataListView.RefreshBtnInGDListEvent += new RefreshBtnInGDList(this.RefreshBtnInGDList);
            this.m_GammaDataListView.UpdateBtnStateEvent += new GammaDataListView.UpdateBtnStateEventHandler(this.MakeButtonEnable);
        }

        private void UpdateDevToolState()
        {
            if (this.m_TransferUpdateDevTestToolsMenuState != null)
            {
                this.m_TransferUpdateDevTestToolsMenuState();
            }
        }

        public void RefreshGammaDataListView()
        {
            this.m_GammaDataListView.Refresh();
        }

        public Boolean IsGammaDataCanExport
        {
            get
            {
                if (string.Empty != this.m_GammaDataListView.NowGammaData)
                {
                    int curveSecureCode = CppWrapper.CfeWrapper.GetCurvePropertyDataByName_Method(this.m_Cfe, this.m_GammaDataListView.NowGammaData).CurveSecureCode;
                    int num2 = 0x100;
                    if (num2 == (num2 & curveSecureCode))
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }

        public Boolean IsUserGammaCanExport
        {
            get
            {
                Boolean flag = false;
                if (string.Empty != this.m_UserGammaListView.NowUserGamma)
                {
                    ArrayList list = CppWrapper.CfeWrapper.GetSelectedGammaNameInUserGamma_Method(this.m_Cfe, this.m_UserGammaListView.NowUserGamma);
                    foreach (string str in list)
                    {
                        if ((str != null) && (string.Empty != str))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }
        }

        private void m_MoveToUserGamma_Click(object sender, EventArgs e)
        {
            string str = this.m_GammaDataListView.NowGammaData;
            string str2 = this.m_UserGammaListView.NowUserGamma;
            if ((str.Length == 0) || (str2.Length == 0))
            {
                return;
            }
            UIStudio.GammaFileVersion version = (UIStudio.GammaFileVersion)CppWrapper.CfeWrapper.GetUserGammaPropertyDataByName_Method(this.Cfe, str2).UserGammaVersion;
            UIStudio.GammaFileVersion version2 = (UIStudio.GammaFileVersion)CppWrapper.CfeWrapper.GetCurvePropertyDataByName_Method(this.Cfe, str).CurveVersion;
            if ((-1 != (int)version) && (version != version2))
            {
                UIStudio.MessageBox.Show(PropertyServicer.Warning.Service.GetMessageString("DifferentVersion"), PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                try
                {
                    int curveID = CppWrapper.CfeWrapper.GetCurvePropertyDataByName_Method(this.m_Cfe, str).CurveID;
                    int userGammaID = CppWrapper.CfeWrapper.GetUserGammaPropertyDataByName_Method(this.m_Cfe, str2).UserGammaID;
                    CppWrapper.CfeWrapper.AddGammaDataToUserGamma_Method(this.m_Cfe, curveID, userGammaID);
                }
                catch
                {
                }
                UIStudio.CurvesVectorStyle nowGammaDataStatus = CppWrapper.CfeWrapper.GetDrawZoneStatus_Method(this.m_Cfe);
                if (0x2b5c == ((int)nowGammaDataStatus))
                {
                    this.m_UserGammaListView.Control.Click(str2);
                }
            }
        }

        private void m_NewGammaData_Click(object sender, EventArgs e)
        {
            this.CreateGammaData();
        }

        public void CreateGammaData()
        {
            String tmpCurveName = this.m_GammaDataListView.CreateGammaData();
            if (String.Empty != tmpCurveName)
            {
                this.m_GammaDataListView.NowGammaData = tmpCurveName;
            }
        }

        public void ImportGammaFileFromLibrary()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                this.m_GammaDataListView.Control.ImportLibrary();
            }
        }

        public void ExportToGddFormat()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                string target = this.m_GammaDataListView.NowGammaData;
                if (target != string.Empty)
                {
                    this.m_GammaDataListView.Control.ExportFile(target, ExportFileType.Gdd);
                }
            }
        }

        public void ExportToCsvFormat()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                string target = this.m_GammaDataListView.NowGammaData;
                this.m_GammaDataListView.Control.ExportFile(target, ExportFileType.Csv);
            }
        }

        public void ExportToLutFormat()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                string target = this.m_GammaDataListView.NowGammaData;
                this.m_GammaDataListView.Control.ExportFile(target, ExportFileType.Lut);
            }
        }

        public void ExportToXRGBCsvFormat()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                string target = this.m_GammaDataListView.NowGammaData;
                this.m_GammaDataListView.Control.ExportFile(target, ExportFileType.CsvXRGB);
            }
        }

        public void ExportToInverseGddFormat()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                string target = this.m_GammaDataListView.NowGammaData;
                this.m_GammaDataListView.Control.ExportFile(target, ExportFileType.InverseGdd);
            }
        }

        public void ExportToInverseCsvFormat()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                string target = this.m_GammaDataListView.NowGammaData;
                this.m_GammaDataListView.Control.ExportFile(target, ExportFileType.InverseCsv);
            }
        }

        public void ExportToInverseLutFormat()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                string target = this.m_GammaDataListView.NowGammaData;
                this.m_GammaDataListView.Control.ExportFile(target, ExportFileType.InverseLut);
            }
        }

        public void ExportToInverseXRGBCsvFormat()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                string target = this.m_GammaDataListView.NowGammaData;
                this.m_GammaDataListView.Control.ExportFile(target, ExportFileType.InverseCsvXRGB);
            }
        }

        public void ImportGammaFile()
        {
            if (this.m_GammaDataListView.Control != null)
            {
                this.m_GammaDataListView.Control.ImportFile();
            }
        }

        public void CfeAddNewGroup()
        {
            if (this.m_UserGammaListView.Control != null)
            {
                this.m_UserGammaListView.NewUserGamma();
            }
        }

        public void ExportGroupToMS()
        {
            if (this.m_UserGammaListView.Control != null)
            {
                string target = this.m_UserGammaListView.NowUserGamma;
                this.m_UserGammaListView.Control.ExportFile(target);
            }
        }

        private void m_ImportGammaData_Click(object sender, EventArgs e)
        {
            this.ImportGammaFile();
        }

        private void m_ImportLibrary_Click(object sender, EventArgs e)
        {
            this.ImportGammaFileFromLibrary();
        }

        private void m_NewUserGamma_Click(object sender, EventArgs e)
        {
           this.CfeAddNewGroup();
        }

        private void m_ImportMS_Click(object sender, EventArgs e)
        {
        }

        private void m_ExportMS_Click(object sender, EventArgs e)
        {
            this.ExportGroupToMS();
        }

        private void m_SendToCamera_Click(object sender, EventArgs e)
        {
            this.m_SendToCamera.BtnEnabled = false;
            if (this.m_SendButtonClick != null)
            {
                this.m_SendButtonClick();
            }
            if (CppWrapper.FTPServiceWrapper.IsConnectedBySearch_Method())
            {
                this.m_SendToCamera.BtnEnabled = true;
            }
        }

        public void UpdateSendButtonState(Boolean btnEnabled)
        {
            this.m_SendToCamera.BtnEnabled = btnEnabled;
        }

        private void m_DeleteGammaData_Click(object sender, EventArgs e)
        {
            UIStudio.CurvesVectorStyle nowGammaDataStatus = CppWrapper.CfeWrapper.GetDrawZoneStatus_Method(this.m_Cfe);
            string focusCurveName = CppWrapper.CfeWrapper.GetCurrentFocusCurveNameInCfe_Method(this.m_Cfe);
            if ((0x2b48 == ((int)nowGammaDataStatus)) || (0x2b52 == ((int)nowGammaDataStatus)))
            {
                if (string.Compare(this.m_GammaDataListView.NowGammaData, focusCurveName) == 0)
                {
                    UIStudio.MessageBox.Show(PropertyServicer.Warning.Service.GetMessageString("YouCanNotDeleteThisFileTheFileIsBeingEdited"), PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (this.m_GammaDataListView.Control != null)
            {
                string nowGammaData = this.m_GammaDataListView.NowGammaData;
                this.m_GammaDataListView.Control.Delete(nowGammaData);
            }
        }

        private void m_DeleteUserGamma_Click(object sender, EventArgs e)
        {
            if (this.m_UserGammaListView.Control != null)
            {
                string nowUserGamma = this.m_UserGammaListView.NowUserGamma;
                string nextSelectUserGamma = this.m_UserGammaListView.CalculateNextSelectUserGamma();
                this.m_UserGammaListView.Control.Delete(nowUserGamma, nextSelectUserGamma);
            }
        }

        private void MakeButtonEnable()
        {
            UIStudio.CurvesVectorStyle nowGammaDataStatus = CppWrapper.CfeWrapper.GetDrawZoneStatus_Method(this.m_Cfe);
            if (this.m_GammaDataListView.NowDeleteItem != null)
            {
                if (this.m_GammaDataListView.FocuseEnteredFlag)
                {
                    this.m_DeleteGammaData.SetBtnEnableStatus(true);
                }
                else
                {
                    this.m_DeleteGammaData.SetBtnEnableStatus(false);
                }
            }
            else
            {
                this.m_DeleteGammaData.SetBtnEnableStatus(false);
            }
            if (string.Empty != this.m_UserGammaListView.NowUserGamma)
            {
                ArrayList list = CppWrapper.CfeWrapper.GetSelectedGammaNameInUserGamma_Method(this.m_Cfe, this.m_UserGammaListView.NowUserGamma);
                int num = 0;
                foreach (string str in list)
                {
                    if ((str != null) && (0 < str.Length))
                    {
                        num++;
                    }
                }
                if (num > 0)
                {
                    this.m_ExportMS.SetBtnEnableStatus(true);
                    if (this.m_UpdateExportToMemoryStickMenuState != null)
                    {
                        this.m_UpdateExportToMemoryStickMenuState(true);
                    }
                }
                else
                {
                    this.m_ExportMS.SetBtnEnableStatus(false);
                    if (this.m_UpdateExportToMemoryStickMenuState != null)
                    {
                        this.m_UpdateExportToMemoryStickMenuState(false);
                    }
                }
                this.m_DeleteUserGamma.SetBtnEnableStatus(true);
            }
            else
            {
                this.m_ExportMS.SetBtnEnableStatus(false);
                if (this.m_UpdateExportToMemoryStickMenuState != null)
                {
                    this.m_UpdateExportToMemoryStickMenuState(false);
                }
                this.m_DeleteUserGamma.SetBtnEnableStatus(false);
            }
            bool moveBtnEnable = false;
            if (0x2b5c == ((int)nowGammaDataStatus))
            {
                moveBtnEnable = false;
            }
            else if ((string.Empty != this.m_GammaDataListView.NowGammaData) && (string.Empty != this.m_UserGammaListView.NowUserGamma))
            {
                UIStudio.GammaFileVersion version = (UIStudio.GammaFileVersion)CppWrapper.CfeWrapper.GetUserGammaPropertyDataByName_Method(this.m_Cfe, this.m_UserGammaListView.NowUserGamma).UserGammaVersion;
                if (-1 != ((int)version))
                {
                    ArrayList list2 = CppWrapper.CfeWrapper.GetSelectedGammaNameInUserGamma_Method(this.m_Cfe, this.m_UserGammaListView.NowUserGamma);
                    int num2 = 0;
                    foreach (string str2 in list2)
                    {
                        if ((str2 != null) && (0 < str2.Length))
                        {
                            num2++;
                        }
                    }
                    if (num2 == 5)
                    {
                        moveBtnEnable = false;
                    }
                    else
                    {
                        moveBtnEnable = true;
                    }
                }
                else
                {
                    moveBtnEnable = true;
                }
            }
            else
            {
                moveBtnEnable = false;
            }
            if (!this.m_FocuseEnteredFlag)
            {
                moveBtnEnable = false;
            }
            this.m_MoveToUserGamma.BtnEnabled = moveBtnEnable;
            if (this.ExportedFileNameEvent != null)
            {
                this.ExportedFileNameEvent(this.m_CfeName, this.m_GammaDataListView.NowGammaData, this.IsGammaDataCanExport);
            }
        }

        private void tableLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            int num = 0xe7;
            try
            {
                if (base.Height >= num)
                {
                    int num2 = (base.Width - this.m_MoveToUserGamma.Width) / 2;
                    int num3 = (base.Height - this.m_MoveToUserGamma.Height) / 2;
                    this.m_MoveToUserGamma.Location = new System.Drawing.Point(num2, num3);
                }
            }
            catch
            {
                throw;
            }
        }

        private void GDListViewX_Load(object sender, EventArgs e)
        {
            this.MakeButtonEnable();
        }

        public string CfeName
        {
            get
            {
                return this.m_CfeName;
            }
            set
            {
                this.m_CfeName = value;
            }
        }

        public void GDListUIControlCenter(Hashtable changedItemsTable)
        {
            if (!this.m_ModifyUGCmt2Flag)
            {
                this.m_SelectedGammaView.SelectGammaUIControlCenter(changedItemsTable);
                this.m_GammaDataListView.GammaDataListUIControlCenter(changedItemsTable);
            }
            this.m_UserGammaListView.UserGammaListControlCenter(changedItemsTable);
            this.MakeButtonEnable();
        }

        private void GDListViewX_Enter(object sender, EventArgs e)
        {
            this.m_FocuseEnteredFlag = true;
        }

        private void GDListViewX_Leave(object sender, EventArgs e)
        {
            this.m_FocuseEnteredFlag = false;

            this.MakeButtonEnable();
        }

        private void GDListViewX_SizeChanged(object sender, EventArgs e)
        {
            this.m_GammaDataListLabel.Top = (this.m_GammaListViewToolBar.Height - this.m_GammaDataListLabel.Height) / 2 + 2;
            this.m_UserGammaListLabel.Top = (this.m_UserGammaListViewToolBar.Height - this.m_UserGammaListLabel.Height) / 2 + 2;
        }
        
        private void RefreshBtnInGDList()
        {
            this.MakeButtonEnable();
        }

        public void HoldGDListRefresh(bool beginModify)
        {
            this.m_ModifyUGCmt2Flag = beginModify;
        }

        protected override void Dispose(bool disposing)
        {
            this.m_SelectedGammaView.ClickUserGammaEvent -= new ClickUserGammaEventHandler(this.m_UserGammaListView.GroupNameChanged);
            this.m_GammaDataListView.RefreshBtnInGDListEvent -= new RefreshBtnInGDList(this.RefreshBtnInGDList);
            this.m_GammaDataListView.UpdateBtnStateEvent -= new GammaDataListView.UpdateBtnStateEventHandler(this.MakeButtonEnable);
            this.m_UserGammaListView.RefreshGammaDataListEvent -= new UserGammaListView.RefreshGammaDataList(this.RefreshGammaDataListView);
            this.m_UserGammaListView.Control.UpdateDevTestToolsMenuStateEvent -= new UserGammaListControl.UpdateDevTestToolsMenuStateEventHandler(this.UpdateDevToolState);
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (this.m_ToolTip != null)
            {
                this.m_ToolTip.Dispose();
                this.m_ToolTip = null;
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GDListViewX));
            this.LayUser_SelectPanel = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_UserGammaListViewToolBar = new Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar();
            this.m_PointsPanel3 = new PointsPanel.PointsPanel();
            this.m_UserGammaListLabel = new System.Windows.Forms.Label();
            this.m_NewUserGamma = new NewUserGammaButton.NewUserGammaBtn();
            this.m_PointsPanel2 = new PointsPanel.PointsPanel();
            this.m_DeleteUserGamma = new DeleteButton.DeleteBtn();
            this.m_ExportMS = new ExportToMsButton.ExportToMsBtn();
            this.m_SendToCamera = new SendButton.SendButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_MoveToUserGamma = new MoveBtn.MoveBtn();
            this.LayGammaDataListPanel = new Sony.CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_GammaListViewToolBar = new Sony.CamEditorX.GUI.GuiLib.CamEditorToolBar();
            this.m_DeleteGammaData = new DeleteButton.DeleteBtn();
            this.m_GammaDataListLabel = new System.Windows.Forms.Label();
            this.m_PointsPanel1 = new PointsPanel.PointsPanel();
            this.m_ImportLibrary = new ImportLibraryButton.ImportLibraryBtn();
            this.m_ImportGammaData = new ImportGammaDataButton.ImportGammaDataBtn();
            this.m_NewGammaData = new NewGammaDataButton.NewGammaDataBtn();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_GammaDataListView = new Sony.CamEditorX.GUI.GammaFiler.GammaDataListView();
            this.m_UserGammaListView = new Sony.CamEditorX.GUI.GammaFiler.UserGammaListView();
            this.m_SelectedGammaView = new Sony.CamEditorX.GUI.GammaFiler.SelectedGammaView();
            this.LayUser_SelectPanel.SuspendLayout();
            this.m_UserGammaListViewToolBar.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.LayGammaDataListPanel.SuspendLayout();
            this.m_GammaListViewToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // LayUser_SelectPanel
            // 
            this.LayUser_SelectPanel.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            resources.ApplyResources(this.LayUser_SelectPanel, "LayUser_SelectPanel");
            this.LayUser_SelectPanel.Controls.Add(this.m_UserGammaListView);
            this.LayUser_SelectPanel.Controls.Add(this.m_SelectedGammaView);
            this.LayUser_SelectPanel.Controls.Add(this.m_UserGammaListViewToolBar);
            this.LayUser_SelectPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Flat;
            this.LayUser_SelectPanel.Name = "LayUser_SelectPanel";
            this.LayUser_SelectPanel.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_UserGammaListViewToolBar
            // 
            this.m_UserGammaListViewToolBar.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_UserGammaListViewToolBar.BackgroundImage = global::Sony.CamEditorX.GUI.GammaFiler.Properties.Resources.ToolBarBack;
            resources.ApplyResources(this.m_UserGammaListViewToolBar, "m_UserGammaListViewToolBar");
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_PointsPanel3);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_UserGammaListLabel);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_NewUserGamma);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_PointsPanel2);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_DeleteUserGamma);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_ExportMS);
            this.m_UserGammaListViewToolBar.Controls.Add(this.m_SendToCamera);
            this.m_UserGammaListViewToolBar.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Flat;
            this.m_UserGammaListViewToolBar.Name = "m_UserGammaListViewToolBar";
            // 
            // m_PointsPanel3
            // 
            this.m_PointsPanel3.BackColor = System.Drawing.Color.FromArgb(85, 88, 90);
            resources.ApplyResources(this.m_PointsPanel3, "m_PointsPanel3");
            this.m_PointsPanel3.Name = "m_PointsPanel3";
            // 
            // m_UserGammaListLabel
            // 
            this.m_UserGammaListLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_UserGammaListLabel, "m_UserGammaListLabel");
            this.m_UserGammaListLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_UserGammaListLabel.Name = "m_UserGammaListLabel";
            // 
            // m_NewUserGamma
            // 
            resources.ApplyResources(this.m_NewUserGamma, "m_NewUserGamma");
            this.m_NewUserGamma.ButtonEnable = true;
            this.m_NewUserGamma.FlatAppearance.BorderSize = 0;
            this.m_NewUserGamma.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_NewUserGamma.Name = "m_NewUserGamma";
            this.m_NewUserGamma.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_NewUserGamma, resources.GetString("m_NewUserGamma.ToolTip"));
            this.m_NewUserGamma.UseVisualStyleBackColor = true;
            this.m_NewUserGamma.Click += new System.EventHandler(this.m_NewUserGamma_Click);
            // 
            // m_PointsPanel2
            // 
            this.m_PointsPanel2.BackColor = System.Drawing.Color.FromArgb(85, 88, 90);
            resources.ApplyResources(this.m_PointsPanel2, "m_PointsPanel2");
            this.m_PointsPanel2.Name = "m_PointsPanel2";
            // 
            // m_DeleteUserGamma
            // 
            resources.ApplyResources(this.m_DeleteUserGamma, "m_DeleteUserGamma");
            this.m_DeleteUserGamma.ButtonEnable = true;
            this.m_DeleteUserGamma.FlatAppearance.BorderSize = 0;
            this.m_DeleteUserGamma.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_DeleteUserGamma.Name = "m_DeleteUserGamma";
            this.m_ToolTip.SetToolTip(this.m_DeleteUserGamma, resources.GetString("m_DeleteUserGamma.ToolTip"));
            this.m_DeleteUserGamma.UseVisualStyleBackColor = true;
            this.m_DeleteUserGamma.Click += new System.EventHandler(this.m_DeleteUserGamma_Click);
            // 
            // m_ExportMS
            // 
            resources.ApplyResources(this.m_ExportMS, "m_ExportMS");
            this.m_ExportMS.ButtonEnable = true;
            this.m_ExportMS.FlatAppearance.BorderSize = 0;
            this.m_ExportMS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.m_MoveToUserGamma, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SizeChanged += new System.EventHandler(this.tableLayoutPanel1_SizeChanged);
            // 
            // m_MoveToUserGamma
            // 
            resources.ApplyResources(this.m_MoveToUserGamma, "m_MoveToUserGamma");
            this.m_MoveToUserGamma.BtnEnabled = false;
            this.m_MoveToUserGamma.ButtonEnable = false;
            this.m_MoveToUserGamma.FlatAppearance.BorderSize = 0;
            this.m_MoveToUserGamma.Name = "m_MoveToUserGamma";
            this.m_MoveToUserGamma.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_MoveToUserGamma, resources.GetString("m_MoveToUserGamma.ToolTip"));
            this.m_MoveToUserGamma.UseVisualStyleBackColor = true;
            this.m_MoveToUserGamma.Click += new System.EventHandler(this.m_MoveToUserGamma_Click);
            // 
            // LayGammaDataListPanel
            // 
            resources.ApplyResources(this.LayGammaDataListPanel, "LayGammaDataListPanel");
            this.LayGammaDataListPanel.Controls.Add(this.m_GammaDataListView);
            this.LayGammaDataListPanel.Controls.Add(this.m_GammaListViewToolBar);
            this.LayGammaDataListPanel.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Flat;
            this.LayGammaDataListPanel.Name = "LayGammaDataListPanel";
            this.LayGammaDataListPanel.SpecialSize = new System.Drawing.Size(65, 30);
            // 
            // m_GammaListViewToolBar
            // 
            this.m_GammaListViewToolBar.BackgroundImage = global::Sony.CamEditorX.GUI.GammaFiler.Properties.Resources.ToolBarBack;
            resources.ApplyResources(this.m_GammaListViewToolBar, "m_GammaListViewToolBar");
            this.m_GammaListViewToolBar.Controls.Add(this.m_DeleteGammaData);
            this.m_GammaListViewToolBar.Controls.Add(this.m_GammaDataListLabel);
            this.m_GammaListViewToolBar.Controls.Add(this.m_PointsPanel1);
            this.m_GammaListViewToolBar.Controls.Add(this.m_ImportLibrary);
            this.m_GammaListViewToolBar.Controls.Add(this.m_ImportGammaData);
            this.m_GammaListViewToolBar.Controls.Add(this.m_NewGammaData);
            this.m_GammaListViewToolBar.FormStyle = Sony.CamEditorX.GUI.GuiLib.ControlStyle.Flat;
            this.m_GammaListViewToolBar.Name = "m_GammaListViewToolBar";
            // 
            // m_DeleteGammaData
            // 
            resources.ApplyResources(this.m_DeleteGammaData, "m_DeleteGammaData");
            this.m_DeleteGammaData.ButtonEnable = true;
            this.m_DeleteGammaData.FlatAppearance.BorderSize = 0;
            this.m_DeleteGammaData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_DeleteGammaData.Name = "m_DeleteGammaData";
            this.m_DeleteGammaData.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_DeleteGammaData, resources.GetString("m_DeleteGammaData.ToolTip"));
            this.m_DeleteGammaData.UseVisualStyleBackColor = true;
            this.m_DeleteGammaData.Click += new System.EventHandler(this.m_DeleteGammaData_Click);
            // 
            // m_GammaDataListLabel
            // 
            this.m_GammaDataListLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_GammaDataListLabel, "m_GammaDataListLabel");
            this.m_GammaDataListLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_GammaDataListLabel.Name = "m_GammaDataListLabel";
            // 
            // m_PointsPanel1
            // 
            this.m_PointsPanel1.BackColor = System.Drawing.Color.FromArgb(85, 88, 90);
            resources.ApplyResources(this.m_PointsPanel1, "m_PointsPanel1");
            this.m_PointsPanel1.Name = "m_PointsPanel1";
            // 
            // m_ImportLibrary
            // 
            resources.ApplyResources(this.m_ImportLibrary, "m_ImportLibrary");
            this.m_ImportLibrary.ButtonEnable = true;
            this.m_ImportLibrary.FlatAppearance.BorderSize = 0;
            this.m_ImportLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_ImportLibrary.Name = "m_ImportLibrary";
            this.m_ImportLibrary.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ImportLibrary, resources.GetString("m_ImportLibrary.ToolTip"));
            this.m_ImportLibrary.UseVisualStyleBackColor = true;
            this.m_ImportLibrary.Click += new System.EventHandler(this.m_ImportLibrary_Click);
            // 
            // m_ImportGammaData
            // 
            resources.ApplyResources(this.m_ImportGammaData, "m_ImportGammaData");
            this.m_ImportGammaData.ButtonEnable = true;
            this.m_ImportGammaData.FlatAppearance.BorderSize = 0;
            this.m_ImportGammaData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_ImportGammaData.Name = "m_ImportGammaData";
            this.m_ImportGammaData.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ImportGammaData, resources.GetString("m_ImportGammaData.ToolTip"));
            this.m_ImportGammaData.UseVisualStyleBackColor = true;
            this.m_ImportGammaData.Click += new System.EventHandler(this.m_ImportGammaData_Click);
            // 
            // m_NewGammaData
            // 
            resources.ApplyResources(this.m_NewGammaData, "m_NewGammaData");
            this.m_NewGammaData.ButtonEnable = true;
            this.m_NewGammaData.FlatAppearance.BorderSize = 0;
            this.m_NewGammaData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.m_NewGammaData.Name = "m_NewGammaData";
            this.m_NewGammaData.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_NewGammaData, resources.GetString("m_NewGammaData.ToolTip"));
            this.m_NewGammaData.UseVisualStyleBackColor = true;
            this.m_NewGammaData.Click += new System.EventHandler(this.m_NewGammaData_Click);
            // 
            // m_GammaDataListView
            // 
            resources.ApplyResources(this.m_GammaDataListView, "m_GammaDataListView");
            this.m_GammaDataListView.Name = "m_GammaDataListView";
            this.m_GammaDataListView.NowDeleteItem = null;
            this.m_GammaDataListView.NowGammaData = "";
            this.m_GammaDataListView.TabStop = false;
            // 
            // m_UserGammaListView
            // 
            resources.ApplyResources(this.m_UserGammaListView, "m_UserGammaListView");
            this.m_UserGammaListView.Name = "m_UserGammaListView";
            this.m_UserGammaListView.TabStop = false;
            // 
            // m_SelectedGammaView
            // 
            this.m_SelectedGammaView.BackColor = System.Drawing.Color.FromArgb(107, 110, 112);
            resources.ApplyResources(this.m_SelectedGammaView, "m_SelectedGammaView");
            this.m_SelectedGammaView.Name = "m_SelectedGammaView";
            this.m_SelectedGammaView.SelectIndex = -1;
            this.m_SelectedGammaView.TabStop = false;
            // 
            // GDListViewX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(65, 67, 69);
            this.Controls.Add(this.LayGammaDataListPanel);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.LayUser_SelectPanel);
            this.Name = "GDListViewX";
            this.Enter += new System.EventHandler(this.GDListViewX_Enter);
            this.Load += new System.EventHandler(this.GDListViewX_Load);
            this.Leave += new System.EventHandler(this.GDListViewX_Leave);
            this.SizeChanged += new System.EventHandler(this.GDListViewX_SizeChanged);
            this.LayUser_SelectPanel.ResumeLayout(false);
            this.m_UserGammaListViewToolBar.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.LayGammaDataListPanel.ResumeLayout(false);
            this.m_GammaListViewToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public delegate void SendButtonClickEventHandler();

        public delegate void TransferUpdateDevTestToolsMenuStateEventHandler();

        public delegate void UpdateExportToMemoryStickMenuStateEventHandler(Boolean bEnable);
    }
}
