/*
 * File open modes, with values 40002 and 40003; the zero value is neither mode.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum ReadOnlyFlag
    {
        OPENFLAGFORFXCOP = 0,
        OPENNOTBYREADONLY = 40002,
        OPENBYREADONLY = 40003,
    }
}
