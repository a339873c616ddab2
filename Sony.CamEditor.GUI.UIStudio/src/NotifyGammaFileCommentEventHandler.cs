namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyGammaFileCommentEventHandler.
	/// </summary>
	public delegate void NotifyGammaFileCommentEventHandler(string cfeName, string fileName);
}
