namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ParameterCustomEditToPreviewEventHandler.
	/// </summary>
	public delegate void ParameterCustomEditToPreviewEventHandler(string cfeName, string curveName);
}
