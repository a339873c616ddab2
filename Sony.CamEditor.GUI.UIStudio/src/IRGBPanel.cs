namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for IRGBPanel.
	/// </summary>
	public interface IRGBPanel
	{
		/// <summary>
		/// The only member; subscribers learn the new camera type through it.
		/// </summary>
		event CameraTypeChangedEventHandler CameraTypeChangedEvent;
	}
}
