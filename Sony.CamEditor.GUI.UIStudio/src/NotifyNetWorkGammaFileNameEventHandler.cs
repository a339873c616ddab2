namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyNetWorkGammaFileNameEventHandler.
	/// </summary>
	public delegate void NotifyNetWorkGammaFileNameEventHandler(string gammaFileName);
}
