/*
 * Four explicitly numbered kinds, from None as 0 to RABT_TYPE as 3.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public enum CTType
	{
		None = 0,
		DrawZoon = 1,
		ZoomManager = 2,
		RABT_TYPE = 3,
	}
}
