namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NetworkIconSettingEventHandler.
	/// </summary>
	public delegate void NetworkIconSettingEventHandler(FTPConnection status);
}
