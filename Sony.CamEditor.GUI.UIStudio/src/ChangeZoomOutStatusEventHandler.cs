namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeZoomOutStatusEventHandler.
	/// </summary>
	public delegate void ChangeZoomOutStatusEventHandler(bool validFlag, bool isHolded);
}
