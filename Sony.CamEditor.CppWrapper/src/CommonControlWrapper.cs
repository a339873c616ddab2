using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Sony.CamEditor.CppWrapper
{
    using Sony.CamEditor.GUI.UIStudio;
    using Sony.CamEditor.GUI;
    /// <summary>
    /// CommonControlWrapper.
    /// </summary>
    public class CommonControlWrapper
    {        
        #region DLL Interface

        /// <summary>
        /// Getting camera version.
        /// </summary>
        /// <param name="pCameraInfo">CameraInfo.</param>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCameraInfoString(IntPtr pCameraInfo);

        /// <summary>
        /// Getting camera version.
        /// </summary>
        /// <returns>The camera version.</returns>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern double GetCameraVersion();

        /// <summary>
        /// Gives the engine the per-user document folder as its application path.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitialApplicationPath(IntPtr pCommonControl, char[] appPath);

        /// <summary>
        /// Gives the engine the path of the warning-message XML file.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitialWarningXMLPath(IntPtr pCommonControl, char[] xmlPath);

        /// <summary>
        /// Getting CFE file object pointer by full path.
        /// </summary>
        /// <param name="ce2FilePath">Full path</param>
        /// <returns>CFE object pointer</returns>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetCfePointerByFullPath(IntPtr pCommonControl, char[] ce2FilePath);

        /// <summary>
        /// Engine folder settings in this block are applied in CreateCommonControlMethod before
        /// CreateCommonControl is called.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitialLoggerWorkDirectory(char[] loggerDir);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitialLogDirectory(char[] loggerDir);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitialUserDataDirectory(char[] userGammaDir);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitialGammaFileDirectory(char[] gammaFileDir);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitialCmdFileDirectory(char[] cmdFileDir);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitialRstFileDirectory(char[] rstFileDir);

        /// <summary>
        /// Frees the engine object created by CreateCommonControl.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void DeleteCommonControl(IntPtr pCommonControl);

        /// <summary>
        /// create Common Control
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern IntPtr CreateCommonControl();

        /// <summary>
        /// Set Recent File To XML
        /// </summary> 
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern IntPtr SetRecentFileToXML(IntPtr pCommonControl, IntPtr filePath);

        /// <summary>
        /// Registers the managed callback the engine uses to show dialogs; the delegate must stay
        /// referenced.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void RegisterDialogCallback(ShowDialogEventHandler showDialogCallBack);

        /// <summary>
        /// Returns the user's answer to the dialog the engine asked for.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetDialogResult(DialogResult dlgResult);

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CommonControlWrapper.
        /// </summary>
        private CommonControlWrapper()
        {
            
        }

        #endregion
        #region Private Attributes
        /// <summary>
        /// Created on first read of CommonControl and cached from then on.
        /// </summary>
        private static IntPtr m_CommonControl = IntPtr.Zero;
        #endregion

        #region Public Attributes
        /// <summary>
        /// get Common Control
        /// </summary>
        public static IntPtr CommonControl 
        {
            get
            {
                // Lazy creation is not locked, so two threads reading this at the same time could
                // each create a control.
                if (IntPtr.Zero == m_CommonControl)
                {
                    // Creation builds the user folders and passes them to the engine before the
                    // control exists.
                    m_CommonControl = CreateCommonControlMethod();
                }

                return m_CommonControl;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Delete Common Control
        /// </summary>
        /// <remarks>
        /// Call this method when to exit a application
        /// </remarks>
        public static void DeleteCommonControlMethod(IntPtr pCommonControl)
        {
            // Does not reset the cached m_CommonControl, so reading CommonControl after this
            // returns the freed pointer instead of creating a new one.
            DeleteCommonControl(pCommonControl);            
        }

        /// <summary>
        ///  Create common control.
        /// </summary>
        /// <returns>Common control</returns>
        private static IntPtr CreateCommonControlMethod()
        {
            // Builds the user document folders, gives them to the engine, then creates the engine
            // control and sets its warning file and application path.
            String loggerDir = UIStudioUtility.LOGGERSUBDIR;
            String logDir = UIStudioUtility.LOGSUBDIR;
            String gammaMemoryDir = UIStudioUtility.GAMMAFILESUBDIR;
            String cmdFileDir = UIStudioUtility.CMDFILESUBDIR;
            String rstFileDir = UIStudioUtility.RSTFILESUBDIR;
            String tempUserDir = UIStudioUtility.LocalDocumentDirectory;

            //check whether the LOCALDOCUMENTDIRECTORY exist
            if (!Directory.Exists(tempUserDir))
            {
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists.
                Directory.CreateDirectory(tempUserDir);
            }

            //Check whether Logger directory exist.
            StringBuilder tempLoggerDir = new StringBuilder(tempUserDir).Append(Path.DirectorySeparatorChar).Append(loggerDir);
            if (!Directory.Exists(tempLoggerDir.ToString()))
            { 
                Directory.CreateDirectory(tempLoggerDir.ToString()); 
            }
            //set logger work directory
            InitialLoggerWorkDirectory((tempLoggerDir.ToString() + "\0").ToCharArray());
            
            //Check whether log directory exist.
            StringBuilder tempLogDir = new StringBuilder(tempUserDir).Append(logDir);
            if (!Directory.Exists(tempLogDir.ToString()))
            {
                Directory.CreateDirectory(tempLogDir.ToString());
            }
            //set log directory
            InitialLogDirectory((tempLogDir.ToString() + "\0").ToCharArray());

            //Check whether gamma file directory exist.
            StringBuilder tempGammaFileDir = new StringBuilder(tempUserDir).Append(gammaMemoryDir);
            if (!Directory.Exists(tempGammaFileDir.ToString()))
            {
                Directory.CreateDirectory(tempGammaFileDir.ToString());
            }
            //set gamma file directory
            InitialGammaFileDirectory((tempGammaFileDir.ToString() + "\0").ToCharArray());

            //Check whether cmd file directory exist.
            StringBuilder tempCmdFileDir = new StringBuilder(tempUserDir).Append(cmdFileDir);
            if (!Directory.Exists(tempCmdFileDir.ToString()))
            {
                Directory.CreateDirectory(tempCmdFileDir.ToString());
            }
            //set cmd file directory
            InitialCmdFileDirectory((tempCmdFileDir.ToString() + "\0").ToCharArray());

            //Check whether rst file directory exist.
            StringBuilder tempRstFileDir = new StringBuilder(tempUserDir).Append(rstFileDir);
            if (!Directory.Exists(tempRstFileDir.ToString()))
            {
                Directory.CreateDirectory(tempRstFileDir.ToString());
            }
            //set rst file directory
            InitialRstFileDirectory((tempRstFileDir.ToString() + "\0").ToCharArray());

            // The control is created only after every folder path has been set.
            IntPtr pCfeCommonControl = CreateCommonControl();
            if (IntPtr.Zero == pCfeCommonControl)
            {
                // A zero pointer from the engine aborts startup with an exception; folders created
                // above are kept.
                throw new System.ArgumentNullException("CreateCommonControlMethod : pCommonControl");
            }

            string language = UIStudioUtility.LanguageName;
            try
            {
                // The user's copy of the property file is seeded from the install folder only
                // once, so later user edits are not overwritten.
                String sourcePropertyFile = UIStudioUtility.ApplicationStartupPath + Path.DirectorySeparatorChar + UIStudioUtility.CVPFILEEDITORPROPERTIES_XML;
                String targetPropertyFile = tempUserDir + Path.DirectorySeparatorChar + UIStudioUtility.CVPFILEEDITORPROPERTIES_XML;
                if (!File.Exists(targetPropertyFile))
                {
                    //Copy property file to target dir.
                    File.Copy(sourcePropertyFile, targetPropertyFile, true);
                }

                //"en-US" default;"ja-JP" Japanese.
                StringBuilder tempWarningXMLFile = new StringBuilder(UIStudioUtility.ApplicationStartupPath).Append(
                    Path.DirectorySeparatorChar).Append(UIStudioUtility.CVPFILEEDITORWARNING).Append("_").Append(language).Append(".xml");
                // The language-specific warning file is used only for "ja-JP", and only if it
                // exists; every other language falls back to the default file.
                if (!File.Exists(tempWarningXMLFile.ToString()) || 0 != String.Compare(language, "ja-JP"))
                {
                    tempWarningXMLFile = new StringBuilder(UIStudioUtility.ApplicationStartupPath).Append(
                    Path.DirectorySeparatorChar).Append(UIStudioUtility.CVPFILEEDITORDEFAULTWARNING_XML);
                }

                InitialWarningXMLPath(pCfeCommonControl, (tempWarningXMLFile.ToString() + "\0").ToCharArray());
                InitialApplicationPath(pCfeCommonControl, (UIStudioUtility.LocalDocumentDirectory + "\0").ToCharArray());
            }
            catch (Exception ex)
            {
                // A failure while copying or setting paths is only shown to the user, and the
                // control pointer is still returned with those settings possibly unset.
                MessageBox.Show(ex.ToString());
            }
            return pCfeCommonControl;
        }

        /// <summary>
        /// Get pointer by special cfe strPath.
        /// </summary>
        /// <param name="cfeFullPath">CFR FileName</param>
        /// <returns>CFE Object Pointer</returns>
        public static IntPtr GetCfePointerByFullPath_Method(string cfeFullPath)
        {
            if (null == cfeFullPath)
            {
                throw new System.ArgumentNullException("cfeFullPath is null");
            }

            if (IntPtr.Zero == CommonControl)
            {
                throw new System.ArgumentNullException("CommonControl is zero");
            }

            IntPtr tempIntPtr = IntPtr.Zero;
            // An empty path is not sent to the engine and gives IntPtr.Zero.
            if (cfeFullPath.Length > 0)
            {
                tempIntPtr = GetCfePointerByFullPath(CommonControl, (cfeFullPath + "\0").ToCharArray());
            }
            return tempIntPtr;
        }

        /// <summary>
        /// Getting information about the camera.
        /// </summary>
        /// <returns>Returns a string containing the camera information.</returns>
        public static string GetCameraInfoString_Method()
        {
            // Fixed 200-byte buffer, room for 100 UTF-16 characters including the terminator; the
            // engine must not write more than that.
            IntPtr pCameraInfo = Marshal.AllocHGlobal(200);
            GetCameraInfoString(pCameraInfo);
            // PtrToStringUni reads UTF-16 up to the first null character.
            string cameraInfo = Marshal.PtrToStringUni(pCameraInfo);
            Marshal.FreeHGlobal(pCameraInfo);
            // Each carriage return becomes a line feed, so "\r\n" becomes two line breaks.
            cameraInfo = cameraInfo.Replace('\r', '\n');
            return cameraInfo;
        }

        /// <summary>
        /// Getting the latest camera version.
        /// </summary>
        /// <returns>Version.</returns>
        public static double GetCameraVersion_Method() 
        {
            return GetCameraVersion();
        }

        /// <summary>
        /// Setting recent file in xml.
        /// </summary>
        /// <param name="cfePath">the file path.</param>
        public static void SetRecentFileToXML_Method(string cfePath)
        {
            // The path is copied into unmanaged memory that is not freed here, and the returned
            // pointer is ignored.
            SetRecentFileToXML(CommonControl, Marshal.StringToHGlobalUni(cfePath));
        }

        /// <summary>
        /// Register Call-Back handlers for user interface events (changes in network state, etc.).
        /// </summary>
        /// <param name="showDialogCallBack">Event call back</param>
        public static void RegisterDialogCallback_Method(ShowDialogEventHandler showDialogCallBack)
        {
            RegisterDialogCallback(showDialogCallBack);
        }

        /// <summary>
        /// Set dialog result.
        /// </summary>
        /// <param name="dlgResult">The result.</param>
        public static void SetDialogResult_Method(DialogResult dlgResult)
        {
            SetDialogResult(dlgResult);
        }
        #endregion
    }
}
