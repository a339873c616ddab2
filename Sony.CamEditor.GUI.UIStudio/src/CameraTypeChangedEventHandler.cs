/*
 * Callback signature passing a camera type as an int, returning nothing.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public delegate void CameraTypeChangedEventHandler(int cameraType);	
}
