namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for ChangeUndoStatusEventHandler.
	/// </summary>
	public delegate void ChangeUndoStatusEventHandler(bool validFlag);
}
