namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifySelectedGroupEventHandler.
	/// </summary>
	public delegate void NotifySelectedGroupEventHandler(string cfeName, string groupName);
}
