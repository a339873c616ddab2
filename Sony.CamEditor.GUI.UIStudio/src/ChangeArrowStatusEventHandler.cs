/*
 * Callback carrying two flags, validFlag and isHolded, returning nothing.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public delegate void ChangeArrowStatusEventHandler(bool validFlag, bool isHolded);
}
