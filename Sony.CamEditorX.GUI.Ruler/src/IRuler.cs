/*
 * Declares the contract both rulers implement: a visible coordinate range, a major tick interval,
 * and two ResetRuler overloads that apply new values and redraw.
 */
using System.Security.Permissions;

namespace Sony.CamEditorX.GUI.Ruler
{
	public interface IRuler
	{
		float StartCoordinate
		{
			get;
			set;
		}
		float EndCoordinate
		{
			get;
			set;
		}
		float Interval
		{
			get;
			set;
		}

		// 用得到的参数重新绘制标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		void ResetRuler(float startCoordinateValue, float endCoordinateValue, float intervalValue);

		// 用得到的参数重新绘制标尺
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		void ResetRuler(float startCoordinateValue, float endCoordinateValue);

	}
}
