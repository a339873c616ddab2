namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for ChangeMoveCurveButtonYValueEventHandler.
	/// </summary>
	public delegate void ChangeMoveCurveButtonYValueEventHandler(float yOffset);
}
