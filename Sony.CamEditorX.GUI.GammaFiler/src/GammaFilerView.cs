/*
 * Declares the enumerations and delegate types that the gamma filer views share, along with an
 * internal interface that exposes a view's GammaFilerControl. Nothing here holds state or runs
 * logic.
 */
using System.Windows.Forms;
using Sony.CamEditorX.Control.PropertyServicer;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.Control;
using Sony.CamEditor.GUI.UIStudio;


namespace Sony.CamEditorX.GUI.GammaFiler
{
	/// <summary>
	/// GammaDataListViewColumn has a Base member that UserGammaListViewColumn does not, so Date is
	/// 5 here but 4 in UserGammaListViewColumn.
	/// </summary>
	public enum GammaDataListViewColumn
	{
		Name,
		TYPE,
		Comment1,
		Comment2,
		Base,
		Date,
	}
	public enum UserGammaListViewColumn
	{
		Name,
		TYPE,
		Comment1,
		Comment2,
		Date,
	}
	public enum OperationListViewType
	{
		None,
		GammaDataView,
		UserGammaView,
		SelectedGammaView,
	}
	public enum OperationType
	{
		None,
		AddItem,
		DeleteItem,
		RenameItem,
		UpdateItem,
		ChangeBackColorItem,
		InitialListView,
		ChangeUserGamma,
		ChangeSelectedGammaContent,
	}
	public enum SelectGamma
	{
		None,
		SpecialTextBox1,
		SpecialTextBox2,
		SpecialTextBox3,
		SpecialTextBox4,
		SpecialTextBox5,
	}
	public enum ExportFileType
	{
		None,
		Gdd,
		InverseGdd,
		Csv,
		InverseCsv,
		CsvXRGB,
		InverseCsvXRGB,
		Lut,
		InverseLut,
		MemoryStick,
	}
	/// <summary>
	/// The values are fixed explicitly and do not follow declaration order, so an int cast yields 6
	/// for Linear and 3 for HyperGamma.
	/// </summary>
	public enum BaseCurve
	{
		None = 0,
		Linear = 6,
		Log = 5,
		Power = 4,
		HyperGamma = 3,
	}
	public enum GammaDataStyle
	{
		Normal,
		Compare,
		Edit,
	}
	public enum LutExportMode
	{
		ExportByCode,
		ExportByMap,
	}
	public enum LutImportMode
	{
		MapImport,
		CodeImport,
	}

	internal interface IGammaFilerView
	{
		GammaFilerControl ViewControl{ get; }
	}



	
	public delegate void RefreshBtnInGDList();
	public delegate void ClearOperationHistoryDataEventHandler(string cfeName, string gammaFileName);
	public delegate void NotifyCanSendGroupNameEventHandler( string cfeName, string groupName,bool flag);
	public delegate void NotifyCanExportGroupEventHandler( string cfeName, string groupName ,bool flag);
	public delegate void ClickUserGammaEventHandler(string userGamma, bool UserGammaClick);
	public delegate void SetNowUserGammaNull();
	public delegate void DetailInfoChangeStatusEanbleEventHandler(bool enable);

}
