/*
 * Hosts three child views (the monitor LUT list, the user MLUT group list and the selected-MLUT
 * view), gives them one shared native handle, and keeps the toolbar buttons' enabled state in step
 * with what is selected. Change notifications enter through MLutListUIControlCenter, which passes
 * the changed-items table to the child views and then calls MakeButtonEnable. Child-view events
 * and the Enter, Leave and Load handlers also end in MakeButtonEnable. Button clicks go to the
 * child views' Control objects or to CfeWrapper calls. Every CfeWrapper call here passes m_Cfe,
 * which is IntPtr.Zero until the Cfe setter runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer;
using Warning = Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace Sony.CamEditorX.GUI.MLutFiler
{
	public partial class MLListViewX : CamEditorPanel
	{
		#region ==== Event ====
		#region Declare Event

		/// <summary>
		/// MakeButtonEnable raises this with true only when a user group is selected and holds at
		/// least one non-empty item name.
		/// </summary>
		public delegate void UpdateExportToMemoryStickMenuStateEventHandler(bool bEnable);
		public delegate void SendGroupButtonClickEventHandler();
		public delegate void ResetDetailInfoEventHandler();

		#endregion

		#region Define the Event handling method


		/// <summary>
		/// Each of these events is raised only after a null check, so having no subscriber is
		/// allowed.
		/// </summary>
		public event UpdateExportToMemoryStickMenuStateEventHandler UpdateExportToMemoryStickMenuStateEvent;
		/// <summary>
		/// Raised from m_SendToCamera_Click, and only after the camera version check passes.
		/// </summary>
		public event SendGroupButtonClickEventHandler SendGroupButtonClickEvent;
		/// <summary>
		/// Raised before a new monitor LUT or a new user group is created.
		/// </summary>
		public event ResetDetailInfoEventHandler ResetDetailInfoEvent;
		
		#endregion

		#endregion

		#region ==== Members ====
		/// <summary>
		/// m_SendToCamera_Click refuses to send while this value compares less than or equal to
		/// UIStudioUtility.ValidCameraVersion; GetCameraVersionInfo replaces it.
		/// </summary>
		private float m_CameraVersionInfo = -1.5f;//!the version of the camera,while it's invalid,set the value with -1.5
		private IntPtr m_Cfe = IntPtr.Zero;
		/// <summary>
		/// Draw-zone status from CfeWrapper, refreshed before it is read in MakeButtonEnable and in
		/// the monitor LUT delete handler.
		/// </summary>
		private MLUTVectorStyle m_MLViewModifyStatus = MLUTVectorStyle.SMT_RGBDelta;

		/// <summary>
		/// While true, MLutListUIControlCenter skips updating the selected view and the monitor
		/// list; HoldMLListRefresh sets it.
		/// </summary>
		private bool m_ModifyMLGroupCmtFlag;
		/// <summary>
		/// Set by Enter and cleared by Leave; MakeButtonEnable disables the move button while it is
		/// false. It is separate from m_MonitorLutListView.FocuseEnteredFlag, which controls the
		/// delete button.
		/// </summary>
		private bool m_FocuseEnteredFlag;
		#endregion

		#region ==== Public Attributes ====
		/// <summary>
		/// The setter pushes the same handle to all three child views so that they work on one
		/// shared object.
		/// </summary>
		public IntPtr Cfe
		{
			set
			{
				m_Cfe = value;

				m_MonitorLutListView.Cfe = value;
				m_UserMLutListView.Cfe = value;
				m_SelectedMLutView.Cfe = value;
			}
			get
			{
				return m_Cfe;
			}
		}

		public bool IsMLutCanExport
		{
			get
			{
				string mlutName = CfeWrapper.GetCurrentMLUTName_Method(m_Cfe);
				// True when CfeWrapper reports a non-empty current MLUT name.
				return !String.IsNullOrEmpty(mlutName);
			}
		}
		
		/// <summary>
		/// Passes straight through to a field of the monitor list view.
		/// </summary>
		public bool IsMLUTKeyDownUpPress
		{
			set
			{
				m_MonitorLutListView.m_KeyDownorUpPress = value;
			}
			get
			{
				 return m_MonitorLutListView.m_KeyDownorUpPress;
			}
		}

		public bool IsCDLCanExport
		{
			get
			{
				bool cdlState = false;

				// When there is no current MLUT the result stays false; otherwise the name is read
				// again and that MLUT's CDLState is compared with ON.
				if (IsMLutCanExport)
				{
					string mudtName = CfeWrapper.GetCurrentMLUTName_Method(m_Cfe);
					MonitorLutPropertyDataCollection dataInMLut = CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, mudtName);

					if ((int)CDLState.ON == (int)dataInMLut.CDLState)
					{
						cdlState = true;
					}
					else
					{
						cdlState = false;
					}
				}

				return cdlState;
			}
		}
		#endregion
		
		#region ==== Constructor ( Covered ) ====

		public MLListViewX()
		{
			// InitializeComponent must run first, because the child controls used below are
			// created there.
			InitializeComponent();

			m_DeleteMonitorLut.SetBtnEnableStatus(false);
			m_DeleteMLUTGroup.SetBtnEnableStatus(false);
			m_ExportMS.SetBtnEnableStatus(false);			
			
			// AutomaticDelay is in milliseconds.
			m_ToolTip.AutomaticDelay = 200;
			//register the event processing method
			m_UserMLutListView.RefreshGammaDataListEvent += new UserMoniLutListView.RefreshGammaDataList(RefreshMoniLutListView);
			// A group click in the selected view is handed to the user list's GroupNameChanged.
			m_SelectedMLutView.ClickUserGammaEvent += new ClickUserGammaEventHandler(m_UserMLutListView.GroupNameChanged);
			// A selection in the selected view sets the monitor list's NowMonitorLut through
			// SetSelectedMLUT.
			m_SelectedMLutView.Control.SetSelectedMonitorLUTEvent += new SetSelectedMonitorLUTEventHandler(SetSelectedMLUT);
			m_MonitorLutListView.RefreshBtnInMLListEvent += new RefreshBtnInMLList(this.RefreshBtnInMLList);
			// Both monitor-list events lead to MakeButtonEnable.
			m_MonitorLutListView.UpdateBtnStateEvent += new MonitorLutListView.UpdateBtnStateEventHandler(MakeButtonEnable);
		}
		#endregion

		#region ==== Methods (Private) ====

		private void MLListViewX_Enter(object sender, EventArgs e)
		{
			m_FocuseEnteredFlag = true;
		}

		private void MLListViewX_Leave(object sender, EventArgs e)
		{
			m_FocuseEnteredFlag = false;
			// The flag is cleared before the recompute so that the move button turns off when
			// focus leaves.
			MakeButtonEnable();
		}

		private void MLListViewX_Load(object sender, EventArgs e)
		{
			MakeButtonEnable();
		}

		private void MLListViewX_SizeChanged(object sender, EventArgs e)
		{
			//To keep these label to the middle of the toolbar
			m_MonitorLutListLabel.Top = (m_MonitorLutListViewToolBar.Height - m_MonitorLutListLabel.Height) / 2 + 2;
			// Same centering; for example, a toolbar 30 high and a label 13 high give 17 / 2 = 8
			// by integer division, plus 2, so Top = 10.
			m_UserMLutListLabel.Top = (m_UserGammaListViewToolBar.Height - m_UserMLutListLabel.Height) / 2 + 2;
		}

		/// <summary>
		/// Refresh the Monitor Lut List 
		/// </summary>
		public void RefreshMoniLutListView()
		{
			m_MonitorLutListView.Refresh();
		}

		/// <summary>
		/// Handle the Monitor Lut list changed message 
		/// </summary>
		/// <param name="changedItemsTable"></param>
		public void MLutListUIControlCenter(System.Collections.Hashtable changedItemsTable)
		{
			// When the user list is not processing messages no child view is updated, but the
			// buttons are still recomputed.
			if (m_UserMLutListView.ProcessMessage)
			{
				// The user list is updated even while the hold flag is set; only the selected view
				// and the monitor list wait.
				if (!m_ModifyMLGroupCmtFlag)
				{
					m_SelectedMLutView.SelectGammaUIControlCenter(changedItemsTable);
					m_MonitorLutListView.MonitorLutListUIControlCenter(changedItemsTable);
				}

				m_UserMLutListView.UserGammaListControlCenter(changedItemsTable);
			}

			MakeButtonEnable();
		}

		/// <summary>
		/// Recomputes three groups of buttons in turn: the monitor LUT delete button, the group
		/// export and delete buttons, and the move-to-group button.
		/// </summary>
		private void MakeButtonEnable()
		{
			//decide whether the selected mlut is canceled to be deleted when Focuse Entered again!
			if (null != m_MonitorLutListView.NowDeleteItem)
			{
				// Delete is enabled only when an item is pending deletion and the monitor list has
				// focus; in a delete draw-zone state MLUTDeleteFlag is set, and losing focus
				// clears it.
				if (m_MonitorLutListView.FocuseEnteredFlag)//focuse is in the panel
				{
					m_MLViewModifyStatus = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(m_Cfe);
					if ((int)MLUTVectorStyle.SMT_NormalDelete == (int)m_MLViewModifyStatus || (int)MLUTVectorStyle.SMT_MSDelete == (int)m_MLViewModifyStatus)//selected mlut should be deleted
					{
						m_MonitorLutListView.MLUTDeleteFlag = true;
					}

					m_DeleteMonitorLut.SetBtnEnableStatus(true);
				}
				else
				{
					m_DeleteMonitorLut.SetBtnEnableStatus(false);
					m_MonitorLutListView.MLUTDeleteFlag = false;
				}
			}
			else
			{
				m_DeleteMonitorLut.SetBtnEnableStatus(false);
			}

			// Counts non-null, non-empty names in the selected view; it stays 0 when no user group
			// is selected, and the move-button check below reuses it.
			int count = 0;
			if (String.Empty != m_UserMLutListView.NowUserMLUT)
			{
				ArrayList selectMlutItemList = m_SelectedMLutView.Control.SelectedMLUTItems;

				foreach (string item in selectMlutItemList)
				{
					if (null != item && 0 < item.Length)
					{
						count++;
					}
				}

				//no matter export MS or export to camera,when the user gamma group is selected and not empty,we can make it active
				if (count > 0)
				{
					m_ExportMS.SetBtnEnableStatus(true);
					if (UpdateExportToMemoryStickMenuStateEvent != null)
					{
						UpdateExportToMemoryStickMenuStateEvent(true);
					}
				}
				else
				{
					m_ExportMS.SetBtnEnableStatus(false);
					if (UpdateExportToMemoryStickMenuStateEvent != null)
					{
						UpdateExportToMemoryStickMenuStateEvent(false);
					}
				}

				// Deleting a group is allowed whenever a group is selected, even an empty one.
				m_DeleteMLUTGroup.SetBtnEnableStatus(true);
			}
			else
			{
				m_ExportMS.SetBtnEnableStatus(false);
				if (UpdateExportToMemoryStickMenuStateEvent != null)
				{
					UpdateExportToMemoryStickMenuStateEvent(false);
				}

				m_DeleteMLUTGroup.SetBtnEnableStatus(false);
			}

			// The move button is disabled in the TransitLowLumi state, when either name is empty,
			// when the group already counts 5 items, or when this control lacks focus. For
			// example, both names selected, count 4 and focus give enabled; count 5 gives
			// disabled.
			bool addLutBtnEnabled = false;
			{
				MLUTVectorStyle status = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(m_Cfe);
				//1.if viewing the migrated mlut we should do additional migration when we move it to user mlut group
				if ((int)MLUTVectorStyle.SMT_TransitLowLumi == (int)status)
				{
					addLutBtnEnabled = false;
				}
				else if ((String.Empty != m_MonitorLutListView.NowMonitorLut) && (String.Empty != m_UserMLutListView.NowUserMLUT))
				{
					//2.if the user mlut group is full,we should make it disabled
					if (5 == count)
					{
						addLutBtnEnabled = false;
					}
					else
					{
						addLutBtnEnabled = true;
					}
				}
				else
				{
					addLutBtnEnabled = false;
				}

				if (!m_FocuseEnteredFlag)
				{
					addLutBtnEnabled = false;
				}

				m_MoveToUserMLut.BtnEnabled = addLutBtnEnabled;
			}
		}

		private void RefreshBtnInMLList()
		{
			MakeButtonEnable();
		}

		private void LayAddLutToUserMLUtBtnPanel_SizeChanged(object sender, EventArgs e)
		{
			//keep m_MoveToUserMLut on the center
			int m_Y = 231;

			// Height and Width here belong to MLListViewX; centering is skipped while Height is
			// below 231, and any exception is swallowed.
			try
			{
				if (Height >= m_Y)
				{
					// For example, Width 100 and a button 40 wide give x = 30.
					int xPoint = (Width - m_MoveToUserMLut.Width) / 2;
					int yPoint = (Height - m_MoveToUserMLut.Height) / 2;
					m_MoveToUserMLut.Location = new System.Drawing.Point(xPoint, yPoint);
				}
			}
			catch
			{
			}
		}

		private void m_NewMonitorLut_Click(object sender, System.EventArgs e)
		{
			CreateMonitorLut();
		}

		private void m_ImportMLutOrCDL_Click(object sender, EventArgs e)
		{
			ImportMLutOrCDL();
		}

		private void m_DeleteMonitorLut_Click(object sender, EventArgs e)
		{
			m_MLViewModifyStatus = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(m_Cfe);
			// Deletion is refused with a warning while the draw zone is in the CDL edit state.
			if ((int)MLUTVectorStyle.VECTORMLUTSUBCDLEDIT != (int)m_MLViewModifyStatus)
			{
				if (null != m_MonitorLutListView.Control)
				{
					string mlutName = m_MonitorLutListView.NowMonitorLut;
					// The next selection is computed while the current item still exists and is
					// passed to Delete together with the current name.
					string nextName = m_MonitorLutListView.CalculateNextSelectMLUT();
					m_MonitorLutListView.Control.Delete(mlutName, nextName);
				}
			}
			else
			{
				MessageBox.Show(Warning.Service.GetMessageString("YouCanNotDeleteThisFileTheFileIsBeingEdited"),
				   Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		public void CreateMonitorLut()
		{
			if (ResetDetailInfoEvent != null)
			{
				ResetDetailInfoEvent();
			}

			m_MonitorLutListView.NewMLUT();
		}

		public void CfeAddNewGroup()
		{
			if (null != m_UserMLutListView.Control)
			{
				if (ResetDetailInfoEvent != null)
				{
					ResetDetailInfoEvent();
				}

				// Runs only when the user list has a Control, and the detail info is reset first.
				m_UserMLutListView.NewUserMLUT();
			}
		}

		private void m_NewUserGamma_Click(object sender, EventArgs e)
		{
			CfeAddNewGroup();
		}

		private void m_DeleteUserGamma_Click(object sender, EventArgs e)
		{
			// Same pattern as the monitor LUT delete, but with no edit-state check.
			if (null != m_UserMLutListView.Control)
			{
				string mlutName = m_UserMLutListView.NowUserMLUT;
				string nextName = m_UserMLutListView.CalculateNextSelectUserMLUT();
				m_UserMLutListView.Control.Delete(mlutName, nextName);
			}
		}

		private void m_ExportMS_Click(object sender, EventArgs e)
		{
			ExportGroupToMS();
		}

		public void ExportGroupToMS()
		{
			if (null != m_UserMLutListView.Control)
			{
				string fileName = m_UserMLutListView.NowUserMLUT;
				// Exports the currently selected group by its name.
				m_UserMLutListView.Control.ExportFile(fileName);
			}
		}

		public void ImportMLutOrCDL()
		{
			if (null != m_MonitorLutListView.Control)
			{
				m_MonitorLutListView.Control.ImportFile();
			}
		}

		public void ExportToMLutFormat()
		{
			if (null != m_MonitorLutListView.Control)
			{
				string fileName = m_MonitorLutListView.NowMonitorLut;
				// ExportToCDLFormat below passes the same name and differs only in ExportFileType.
				m_MonitorLutListView.Control.ExportFile(fileName, ExportFileType.MLut);
			}
		}

		public void ExportToCDLFormat()
		{
			if (null != m_MonitorLutListView.Control)
			{
				string fileName = m_MonitorLutListView.NowMonitorLut;
				m_MonitorLutListView.Control.ExportFile(fileName, ExportFileType.CDL);
			}
		}

		/// <summary>
		/// let MLutListView Hold Refresh when changed name at UserGroups
		/// </summary>
		/// <param name="beginModify"></param>
		public void HoldMLListRefresh(bool beginModify)
		{
			// Pass true when a group-name edit begins and false when it ends; see
			// MLutListUIControlCenter.
			m_ModifyMLGroupCmtFlag = beginModify;
		}

		//deal the behavior of Moving mlut from medialutview to user group, add selected mlut to specied group in user group
		private void m_MoveToUserMLut_Click(object sender, EventArgs e)
		{
			string mlutName = m_MonitorLutListView.NowMonitorLut;
			string mlutGroupName = m_UserMLutListView.NowUserMLUT;

			// Both names are required; a failed lookup or add is swallowed, and the status check
			// below still runs.
			if (0 != mlutName.Length && 0 != mlutGroupName.Length)
			{

				int mLutID;
				int mLutGroupID;

				try
				{
					mLutID = CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, mlutName).MonitorLutID;
					mLutGroupID = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_Cfe, mlutGroupName).UserMLutID;

					CfeWrapper.AddMLUTDataToMLUTGroup_Method(m_Cfe, mLutID, mLutGroupID);//the selected mlut will be migrated
				}
				catch
				{
				}

				MLUTVectorStyle status = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(m_Cfe);
				// After the add, if the draw zone reports TransitLowLumi, the group is clicked
				// again through the user list Control.
				if ((int)MLUTVectorStyle.SMT_TransitLowLumi == (int)status)
				{
					m_UserMLutListView.Control.Click(mlutGroupName);
				}
			}
		}

		private void m_SendToCamera_Click(object sender, EventArgs e)
		{
			// CompareTo returns 0 or less when m_CameraVersionInfo is less than or equal to the
			// valid version; an unset version stays at -1.5 and is compared the same way.
			if (0 >= m_CameraVersionInfo.CompareTo(UIStudioUtility.ValidCameraVersion))
			{
				MessageBox.Show(Warning.Service.GetMessageString("CameraVersionLimitSendMLUT"),
						  Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			// Disabled while the send handlers run; it is re-enabled here only if
			// FTPServiceWrapper reports a connection, and otherwise stays off until
			// UpdateSendButtonState.
			m_SendToCamera.BtnEnabled = false;
			
			if (SendGroupButtonClickEvent != null)
			{
				SendGroupButtonClickEvent();
			}

			if (FTPServiceWrapper.IsConnectedBySearch_Method())
			{
				m_SendToCamera.BtnEnabled = true;//only when the camera is connected,the send button is enabled
			}
		}

		public void UpdateSendButtonState(bool btnEnabled)
		{
			m_SendToCamera.BtnEnabled = btnEnabled;
		}

		//to determine the valid version of camera
		public void GetCameraVersionInfo(float versionInfo)
		{
			m_CameraVersionInfo = versionInfo;
		}

		private void SetSelectedMLUT(string mlutName)
		{
			// Handler for the selected view's SetSelectedMonitorLUTEvent, wired in the
			// constructor.
			m_MonitorLutListView.NowMonitorLut = mlutName;
		}
		#endregion
		#region ==== Methods (Overriden) ====
		protected override void Dispose(bool disposing)
		{
			// Removes the five handlers the constructor added; a new delegate matches the
			// subscribed one because delegate equality compares target and method.
			if (disposing && (null != components))
			{
				components.Dispose();

				//unregister the event processing method
				m_UserMLutListView.RefreshGammaDataListEvent -= new UserMoniLutListView.RefreshGammaDataList(RefreshMoniLutListView);
				m_SelectedMLutView.ClickUserGammaEvent -= new ClickUserGammaEventHandler(m_UserMLutListView.GroupNameChanged);
				m_SelectedMLutView.Control.SetSelectedMonitorLUTEvent -= new SetSelectedMonitorLUTEventHandler(SetSelectedMLUT);
				m_MonitorLutListView.RefreshBtnInMLListEvent -= new RefreshBtnInMLList(this.RefreshBtnInMLList);
				m_MonitorLutListView.UpdateBtnStateEvent -= new MonitorLutListView.UpdateBtnStateEventHandler(MakeButtonEnable);
			}

			base.Dispose(disposing);
		}
		#endregion
	}
}
