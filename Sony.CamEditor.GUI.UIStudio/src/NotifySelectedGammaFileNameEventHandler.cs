namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifySelectedGammaFileNameEventHandler.
	/// </summary>
	public delegate void NotifySelectedGammaFileNameEventHandler(string cfeName, string gammaFileName);
}
