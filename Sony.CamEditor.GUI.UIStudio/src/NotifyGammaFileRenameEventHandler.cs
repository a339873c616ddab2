namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyGammaFileRenameEventHandler.
	/// </summary>
	public delegate void NotifyGammaFileRenameEventHandler(string cfeName, string oldName, string newName, bool Iscurve);
}
