namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyNewGammaDataEventHandler.
	/// </summary>
	public delegate void NotifyNewGammaDataEventHandler();
}
