namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for UpdateCustomParamSwitchStateEventHandler.
	/// </summary>
	public delegate void UpdateCustomParamSwitchStateEventHandler();
}
