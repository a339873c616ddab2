namespace Sony.CamEditor.GUI.UIStudio
{
	public enum CurveModifyStatus
	{
		/// <summary>
		/// Nomal is zero, so an unassigned field of this type reads as Nomal.
		/// </summary>
		Nomal				= 0,
		ModifyWithX			= 1,
		ModifyWithY			= 2,
		ModifyMaxYWithY		= 3,
		MoveCurve			= 4,
		PrepareMoveCurve	= 5,
		Error				= 6
	}
}
