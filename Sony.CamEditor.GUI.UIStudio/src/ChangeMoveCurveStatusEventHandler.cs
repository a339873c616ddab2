namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for ChangeMoveCurveStatusEventHandler.
	/// </summary>
	public delegate void ChangeMoveCurveStatusEventHandler(bool validFlag, bool isHolded);
}
