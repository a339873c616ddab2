/*
 * Same two-string signature as DrawZoneClickEventHandler, for the double-click case.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public delegate void DrawZoneDoubleClickEventHandler(string cfeName, string curveName);
}
