namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeRestoreStatusEventHandler.
	/// </summary>
	public delegate void ChangeRestoreStatusEventHandler(bool validFlag);
}
