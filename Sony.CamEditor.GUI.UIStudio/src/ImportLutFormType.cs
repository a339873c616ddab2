/*
 * LUT import forms: NORMAL_DEPTH is 0, followed by the 8-, 10- and 16-bit forms.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum ImportLutFormType
    {
        NORMAL_DEPTH = 0,
        BIT_DEPTH_8 = 1,
        BIT_DEPTH_10 = 2,
        BIT_DEPTH_16 = 3,
    }
}
