namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for SendCommandHandlerEventHandler.
	/// </summary>
	public delegate void SendCommandHandlerHandler(BaseCommand command, object commandData);
}
