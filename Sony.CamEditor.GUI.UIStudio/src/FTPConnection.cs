namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for FTPConnection.
	/// </summary>
	public enum FTPConnection
	{
		/// <summary>
		/// Connected is zero, the default value. Passed to NetworkIconSettingEventHandler.
		/// </summary>
		Connected,
		DisConnected
	}
}
