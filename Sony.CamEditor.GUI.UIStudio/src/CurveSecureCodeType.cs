/*
 * Secure-code values naming editor restrictions; EDITOR_DEFAULT, which is 0, names none.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CurveSecureCodeType
    {
        EDITOR_EXPORT_DISABLE = 256,
        EDITOR_GRAPH_DISABLE = 15,
        EDITOR_FILE_WRITE_DISABLE = 128,
        EDITOR_DEFAULT = 0,
    }

}
