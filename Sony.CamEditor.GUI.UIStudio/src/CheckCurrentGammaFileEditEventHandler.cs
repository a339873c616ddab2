namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for CheckCurrentGammaFileEditEventHandler.
	/// </summary>
	public delegate bool CheckCurrentGammaFileEditEventHandler(string cfeName, string gammaFileName);
}
