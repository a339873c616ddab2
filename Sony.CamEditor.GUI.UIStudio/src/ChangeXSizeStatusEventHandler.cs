namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeXSizeStatusEventHandler.
	/// </summary>
	public delegate void ChangeXSizeStatusEventHandler(bool validFlag, string xValue);
}
