namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for ChangeEditMenuStatusEventHandler.
	/// </summary>
	public delegate void ChangeEditMenuStatusEventHandler();
}
