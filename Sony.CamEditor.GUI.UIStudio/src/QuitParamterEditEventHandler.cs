namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for QuitParamterEditEventHandler.
	/// </summary>
	public delegate void QuitParamterEditEventHandler(bool isEnter);

}
