/*
 * Contract for a list of gamma files and groups within a named cfe. Fifteen events notify
 * listeners of selection, rename, delete, export, save-as, comment, double-click and new-data
 * changes. The methods load, import, save, close and export the data in GDD, CSV, XRGB CSV and LUT
 * forms, each with an inverse variant.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for IGDList.
	/// </summary>
	public interface IGDList
	{
		event NotifyUpdateCurvrDataEventHandler UpdateCurvrData;
		event NotifyOwnerGroupRefreshEventHandler OwnerGroupRefreshEvent;
		event NotifySelectedGammaFileNameEventHandler SelectedGammaFileNameEvent;
		event NotifyExportedGroupNameEventHandler ExportedGroupNameEvent;
		event NotifyGammaFileRenameEventHandler GammaFileRenameEvent;
		event NotifyGammaFileDeleteEventHandler GammaFileDeleteEvent;
		event NotifyGroupDeleteEventHandler GroupDeleteEvent;
		event NotifyCfeRenameEventHandler CfeRenameEvent;
		/// <summary>
		/// CheckCurrentEditEvent and GammaFileDeleteEvent are the only events here whose handlers
		/// return bool; with several subscribers the raiser sees only the last handler's result.
		/// </summary>
		event CheckCurrentGammaFileEditEventHandler CheckCurrentEditEvent;
		event NotifyExportedFileNameEventHandler ExportedFileNameEvent;
		event NotifySaveAsEventHandler SaveAsEvent;
		event NotifySelectedGroupEventHandler SelectedGroupEvent;
		event NotifyGammaFileCommentEventHandler GammaFileCommentEvent;
		event GammaListDoubleClickEventHandler GammaListDoubleClickEvent;
		event NotifyNewGammaDataEventHandler NewGammaDataEvent;

		bool IsModified
		{
			get;
			set;
		}

		/// <summary>
		/// Read-only through this interface; UpdateCameraType is the only member here that takes a
		/// new type.
		/// </summary>
		int CameraType
		{
			get;
		}

		bool LoadForm(string cfeName);
		void RefreshGammaDataList();
		void ImportGammaFile();
		void ImportGammaFileFromLibrary();
		void ImportGroup();
		void SaveCurrentCfeInfo();
		void SaveAsCfeInfo();
		void CloseCfeInfo(System.Windows.Forms.DialogResult result);
		void ExportToGddFormat(string gammaName, string fileName, int exportType);
		void ExportToInverseGddFormat(string gammaName, string fileName, int type);
		void ExportToCsvFormat(string gammaName, string fileName);
		void ExportToInverseXRGBCsvFormat(string gammaName, string fileName);
		void ExportToInverseCsvFormat(string gammaName, string fileName);
		void ExportToXRGBCsvFormat(string gammaName, string fileName);
		void UpdateComment(string fileName, string comment, bool isCurve);
		void UpdateComment(string fileName, bool isCurve);
		void RegetComment(string fileName);
		void UpdateFileTime();
		void UpdateFileTime(string fileName);
		void UpdateFileTime(bool modified, string fileName);
		void RegetGroupComment(string groupName);
		void ResetGroupFoucus(string groupName);
		void ExportToLutFormat(string gammaName, string fileName);
		void ExportToInverseLutFormat(string gammaName, string fileName);
		void UpdateCameraType(int type);
	}
}
