namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyGroupDeleteEventHandler.
	/// </summary>
	public delegate void NotifyGroupDeleteEventHandler(string cfeName, string groupName);
}
