namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Summary description for ChangeBlackClipStatusEventHandler.
	/// </summary>
	public delegate void ChangeBlackClipStatusEventHandler(bool validFlag, bool isChecked);
}
