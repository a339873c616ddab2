using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Folders of the gamma library of one camera model.
    /// </summary>
    public class GammaPath
    {
        private string m_LibraryDir;
        private string m_CameraModelName;

        private GammaPath(string libraryDir, string cameraModelName)
        {
            m_LibraryDir = libraryDir;
            m_CameraModelName = cameraModelName;
        }

        /// <summary>
        /// Paths below the library folder (relative to the application folder) of the camera model.
        /// </summary>
        public static GammaPath CreateInstance(string libraryDir, string cameraModelName)
        {
            return new GammaPath(libraryDir, cameraModelName);
        }

        /// <summary>
        /// Folder holding the gamma files saved for a USB memory (ends with a separator).
        /// </summary>
        public string UsbSaveXmlFilePath
        {
            get { return UIStudioUtility.ApplicationStartupPath + m_LibraryDir + m_CameraModelName + @"\"; }
        }
    }
}
