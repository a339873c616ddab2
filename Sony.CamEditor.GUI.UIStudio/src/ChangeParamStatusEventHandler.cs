namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeParamStatusEventHandler.
	/// </summary>
	public delegate void ChangeParamStatusEventHandler(bool validFlag);
}
