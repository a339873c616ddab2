namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeZoomInStatusEventHandler.
	/// </summary>
	public delegate void ChangeZoomInStatusEventHandler(bool validFlag, bool isHolded);
}
