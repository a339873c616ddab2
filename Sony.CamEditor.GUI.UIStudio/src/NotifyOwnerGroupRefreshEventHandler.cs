namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyOwnerGroupRefreshEventHandler.
	/// </summary>
	public delegate void NotifyOwnerGroupRefreshEventHandler(string cfeName, string gammaFileName);
}
