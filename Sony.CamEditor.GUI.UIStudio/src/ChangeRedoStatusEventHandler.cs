namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeRedoStatusEventHandler.
	/// </summary>
	public delegate void ChangeRedoStatusEventHandler(bool validFlag);
}
