namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for NotifyUpdateCurvrDataEventHandler.
	/// </summary>
	public delegate void NotifyUpdateCurvrDataEventHandler(string gammaName);
}
