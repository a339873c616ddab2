/*
 * Callback carrying a file name and two comment strings.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public delegate void NotifyUpdateCurveCommentsHandler(string fileName, string comment1, string comment2);
}
