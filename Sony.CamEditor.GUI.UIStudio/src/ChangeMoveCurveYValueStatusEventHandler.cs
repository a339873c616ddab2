namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeMoveCurveYValueStatusEventHandler.
	/// </summary>
	public delegate void ChangeMoveCurveYValueStatusEventHandler(string y);
}
