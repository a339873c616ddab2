namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Passed with its command data to SendCommandHandlerHandler.
	/// </summary>
	public enum BaseCommand
	{
		NewGammaData,
		ComposeRGB,
		NoCommand
	}
}
