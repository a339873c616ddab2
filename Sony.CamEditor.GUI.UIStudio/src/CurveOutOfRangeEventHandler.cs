namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for CurveOutOfRangeEventHandler.
	/// </summary>
	public delegate void CurveOutOfRangeEventHandler(object sender, CurveValideState state);
}
