namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyCfeRenameEventHandler.
	/// </summary>
	public delegate void NotifyCfeRenameEventHandler(string cfeName);
}
