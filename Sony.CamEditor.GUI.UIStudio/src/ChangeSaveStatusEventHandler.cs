namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeSaveStatusEventHandler.
	/// </summary>
	public delegate void ChangeSaveStatusEventHandler(bool validFlag);
}
