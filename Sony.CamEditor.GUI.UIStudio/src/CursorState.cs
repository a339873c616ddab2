namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for CursorState.
	/// </summary>
	public enum CursorState
	{
		/// <summary>
		/// NoPointSelectedArea is zero, so an unassigned field of this type reads as it.
		/// </summary>
		NoPointSelectedArea		= 0,
		MoveArea				= 1,
		PointSelected			= 2,
		NoPointSelected			= 3,
		ZoomIn					= 4,
		ZoomOut					= 5,

	}
}
