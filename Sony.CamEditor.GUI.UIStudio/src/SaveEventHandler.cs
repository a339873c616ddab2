/*
 * Callback that receives one file name and returns nothing.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public delegate void SaveEventHandler(string fileName);
}
