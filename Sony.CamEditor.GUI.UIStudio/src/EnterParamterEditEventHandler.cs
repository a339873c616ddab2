namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for EnterParamterEditEventHandler.
	/// </summary>
	public delegate void EnterParamterEditEventHandler(bool isEnter);
}
