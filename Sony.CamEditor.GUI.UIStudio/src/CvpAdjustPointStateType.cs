/*
 * Adjust-point states, Edit (10000) and Normal (10010); the zero value is neither.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CvpAdjustPointStateType
    {

		ForFxCop = 0,
		AdjustPoint_Edit	=	10000,
        AdjustPoint_Normal	=	10010,
        
    }
}
