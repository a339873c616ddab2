namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeAutoAddPointStsEventHandler.
	/// </summary>
	public delegate void ChangeAutoAddPointsStatusEventHandler(bool validFlag);
}
