namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for GammaListDoubleClickEventHandler.
	/// </summary>
	public delegate void GammaListDoubleClickEventHandler(string cfeName, string gammaFileName, bool isCurve);
}
