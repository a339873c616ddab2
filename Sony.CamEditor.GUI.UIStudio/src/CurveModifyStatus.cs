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
		Error				= 6,
		/// <summary>
		/// Further editing states kept by the GUI.
		/// </summary>
		acMovePoint = 7,
		acMovePointInNormal = 8,
		CMS_MoveEndPoint = 9,
		CMS_MoveStartPoint = 10,
		HCGModified = 11,
		RGBModified = 12,
		MatrixModify = 13,
		ADD_SELCT_POINT = 14,
	}
}
