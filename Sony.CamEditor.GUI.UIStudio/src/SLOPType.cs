/*
 * CDL parameter kinds numbered 0–5; the default is SLOP, and NONE is 5.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum SLOPType
    {
        SLOP,
        LIFT,
        OFFSET,
        POWER,
        SATURATION,
        NONE
    }
}
