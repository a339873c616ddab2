namespace Sony.CamEditor.GUI.UIStudio
{
	/// <summary>
	/// Passed with its command data to SendCommandHandlerHandler.
	/// </summary>
	public enum BaseCommand
	{
		NewGammaData,
		ComposeRGB,
		NoCommand,
		/// <summary>
		/// The draw panel switched the minus part of the graph on or off.
		/// </summary>
		UpdateZoomManagerDrawManesFlag = 3,
		/// <summary>
		/// A mouse click in the draw zone, checked by FormManagerX.
		/// </summary>
		MouseclickCheck = 4,
	}
}
