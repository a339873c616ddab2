/*
 * Holds one monitor LUT entry: CDL state, file type, ID, library-type flag, the LUT, main and
 * display gamma names, comment and update text.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public struct MonitorLutPropertyDataCollection
    {
        public CDLState CDLState;
        public UserMLUTFileType FileType;

        public int MonitorLutID;

        public bool DisplayLibType;

        public string MonitorLutName;
        public string MainGammaName;
        public string DiaplayGammaName;
        public string MonitorLutComment;

        public string MonitorLutUpdate;


    }
}
