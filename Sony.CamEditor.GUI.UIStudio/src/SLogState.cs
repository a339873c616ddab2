/*
 * Log states numbered 0–2, so the default is SceneLinear.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum SLogState
    {
        SceneLinear,
        CineonLog,
        Off,
    }
}
