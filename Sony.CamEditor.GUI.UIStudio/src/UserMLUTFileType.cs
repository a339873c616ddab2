/*
 * User MLUT file kinds numbered 0–2; the default is MLUTFile.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum UserMLUTFileType
    {
        MLUTFile,
        QuantelLUTFile,
        ASCLUT = 2,
    }
}
