/*
 * Camera state with three values: OFF 0, ON 1, DISABLE 2.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public enum CAMERAMLUTSTATE
	{
		OFF,
		ON,
		DISABLE		
	}
}
