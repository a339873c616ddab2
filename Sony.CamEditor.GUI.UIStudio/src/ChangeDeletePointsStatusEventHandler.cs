namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeDeletePointsStatusEventHandler.
	/// </summary>
	public delegate void ChangeDeletePointsStatusEventHandler(bool validFlag);
}
