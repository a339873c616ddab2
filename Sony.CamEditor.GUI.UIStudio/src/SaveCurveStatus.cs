namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for SaveCurveStatus.
	/// </summary>
	public enum SaveCurveStatus
	{
		/// <summary>
		/// Implicit values are YES=0, NO=1, CANCEL=2, so keep this order wherever the values are
		/// stored as int.
		/// </summary>
		YES,
		NO,
		CANCEL
	}
}
