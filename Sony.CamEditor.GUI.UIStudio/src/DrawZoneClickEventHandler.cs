/*
 * Callback carrying a cfe name and a curve name, returning nothing.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public delegate void DrawZoneClickEventHandler(string cfeName, string curveName);
}
