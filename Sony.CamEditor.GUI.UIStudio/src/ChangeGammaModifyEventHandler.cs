/*
 * Callback taking a modify flag and the gamma name it concerns.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public delegate void ChangeGammaModifyEventHandler(bool modifyFlag, string gammaName);
}
