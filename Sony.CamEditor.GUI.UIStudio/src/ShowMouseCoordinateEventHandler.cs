namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ShowMouseCoordinateEventHandler.
	/// </summary>
	public delegate void ShowMouseCoordinateEventHandler(System.Drawing.PointF loc);
}
