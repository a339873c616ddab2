namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyGammaFileDeleteEventHandler.
	/// </summary>
	public delegate bool NotifyGammaFileDeleteEventHandler(string cfeName, string gammaFileName);
}
