/*
 * Contract of seven void methods: two toggle behaviour with a bool flag, five take no arguments.
 */
namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for IDetailInfo.
	/// </summary>
	public interface IDetailInfo
	{
		void SetChangeNameEnable(bool enable);
		void SetProcessDoubleClickEnable(bool enable);
		void ResetStatus();
		void SetGammaFileComment();
		void SetGroupComment();
		void ClearDetailInfo();
		void RestoreCurveCameraType();
	}
}
