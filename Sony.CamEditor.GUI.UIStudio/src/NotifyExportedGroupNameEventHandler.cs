namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyExportedGroupNameEventHandler.
	/// </summary>
	public delegate void NotifyExportedGroupNameEventHandler(string cfeName, string groupName, bool flag);
}
