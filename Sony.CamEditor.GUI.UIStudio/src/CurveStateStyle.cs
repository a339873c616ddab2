/*
 * Curve states numbered 0 to 3 in order; the default is Normal.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CurveStateStyle
    {
        Normal,
        Selected,
        Near,
        NoModified,
    }
}
