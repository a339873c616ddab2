/*
 * Callback carrying a cfe name, a file name and a bool flag.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public delegate void NotifyExportedFileNameEventHandler(string cfeName, string fileName, bool flag);
}
