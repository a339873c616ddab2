/*
 * CDL edit targets: per-channel and master slope, offset, power and lift, plus saturation.
 * CDL_NONE is 0 and is the default.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum MLUTCDLEditType
    {
        CDL_NONE,
        CDL_SLOPE,
        CDL_OFFSET,
        CDL_POWER,
        CDL_LIFT,
        CDL_MASTER_SLOPE,
        CDL_MASTER_OFFSET,
        CDL_MASTER_POWER,
        CDL_MASTER_LIFT,
        CDL_SATURATION,
    }
}
