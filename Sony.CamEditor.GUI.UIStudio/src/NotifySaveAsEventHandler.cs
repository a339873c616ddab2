namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for NotifySaveAsEventHandler.
	/// </summary>
	public delegate void NotifySaveAsEventHandler();
}
