/*
 * Drawing state of curve data: Near (0, the default) or Normula (1).
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum DrawingCurveDataStateType
    {
        Near,
        Normula,
    }
 }
