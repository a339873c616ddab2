using System;
using System.Runtime.InteropServices;

namespace Sony.CamEditor.CppWrapper
{
    /// <summary>
    /// Network Service wrapper class. 
    /// </summary>
    public class NetworkServiceWrapper
    {
        #region Dll Interface

        /// <summary>
        /// Reads the number currently selected in the engine.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern int GetSelectedNum();

        /// <summary>
        /// Stores the selected number in the engine.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetSelectedNum(int SelNum);

        /// <summary>
        /// Setting the mlut selected number for camera.
        /// </summary>
        /// <param name="SelNum">selected number</param>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetCameraSelectedMLUTNum(int SelNum);

        /// <summary>
        /// Sets the table number used by later sends to the camera.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetTableNum(int SelNum);

        /// <summary>
        /// Sets the MLUT table number used by later MLUT sends.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetMLUTTableNum(int SelNum);
        /// <summary>
        /// Getting the last table No.
        /// </summary>
        /// <returns></returns>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern int GetLastTblNum();
        /// <summary>
        /// Setting last table No.
        /// </summary>
        /// <param name="SelNum">selected No.</param>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetLastTblNum(int SelNum);

        /// <summary>
        /// Sending CFE to camera.
        /// </summary>
        /// <param name="curveName"></param>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SendToCamera(IntPtr curveName);
        /// <summary>
        /// Sending MLUT Cfe to camera.
        /// </summary>
        /// <param name="cfeName">pCfe.</param>
        /// <param name="curveName">Curve Name</param>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SendMLUTToCamera(IntPtr cfeName, IntPtr curveName);

        /// <summary>
        /// Sending Gamma Cfe to camera
        /// </summary>
        /// <param name="cfeName"></param>
        /// <param name="curveName"></param>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SendGammaToCamera(IntPtr cfeName, IntPtr curveName);

        /// <summary>
        /// Sets whether the gamma send transfers only the file.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetOnlySendGammaFileFlag(bool onlySendFile);

        /// <summary>
        /// Setting Gamma file notification call back. 
        /// </summary>
        /// <param name="pCommonControl"></param>
        /// <param name="GetGammaFileInfo"></param>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetGetGammaFileInfoCallBack(IntPtr pCommonControl, RefreshGammaInfoEventHandler GetGammaFileInfo);

        /// <summary>
        /// Setting Gamma information file notification call back.
        /// </summary>
        /// <param name="pCommonControl"></param>
        /// <param name="GetGammaFileInfo"></param>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetGetMLUTSendGammaFileInfoCallBack(IntPtr pCommonControl, RefreshMLUTSendInfoEventHandler GetGammaFileInfo);

        /// <summary>
        /// Tells the engine to enter its MLUT state.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetMLUTState();

        #endregion

        #region Constructors
        /// <summary>
        /// Only static members, so no instances are created.
        /// </summary>
        private NetworkServiceWrapper() { }
        #endregion

        #region Public Methods

        /// <summary>
        /// Getting the selected number.
        /// </summary>
        /// <returns>Selected number.</returns>
        public static int GetSelectedNum_Method()
        {
            return GetSelectedNum();
        }

        /// <summary>
        /// Any managed exception from the call, such as a missing DLL or entry point, is caught and
        /// discarded, so a failed set goes unnoticed.
        /// </summary>
        public static void SetSelectedNum_Method(int selNum)
        {
            try
            {
                SetSelectedNum(selNum);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Failures are caught and discarded, like SetSelectedNum_Method.
        /// </summary>
        public static void SetMLUTTableNum_Method(int selNum)
        {
            try
            {
                SetMLUTTableNum(selNum);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Setting the selected number of mlut.
        /// </summary>
        /// <param name="selNum">selected number</param>
        public static void SetCameraSelectedMLUTNum_Method(int selNum)
        {
            SetCameraSelectedMLUTNum(selNum);
        }

        /// <summary>
        /// Failures are caught and discarded; the table number stays whatever the engine already
        /// held.
        /// </summary>
        public static void SetTableNum_Method(int tableNum)
        {
            try
            {
                SetTableNum(tableNum);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Returns 0 if the native call throws, so a caller cannot tell a failure from a real table
        /// number 0.
        /// </summary>
        public static int GetLastTblNum_Method()
        {
            int num = 0;
            try
            {
                num = GetLastTblNum();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return num;
        }

        /// <summary>
        /// Setting the last table No.
        /// </summary>
        /// <param name="selNum">deselected No.</param>
        public static void SetLastTblNum_Method(int selNum)
        {
            try
            {
                SetLastTblNum(selNum);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Sending CFR to camera.
        /// </summary>
        /// <param name="curveName"></param>
        public static void SendToCamera_Method(string curveName)
        {
            // StringToHGlobalUni allocates unmanaged memory that this wrapper never frees, so each
            // call leaves one allocation for the curve name.
            SendToCamera(Marshal.StringToHGlobalUni(curveName));
        }
        /// <summary>
        /// Sending MLUT CFE to camera.
        /// </summary>
        /// <param name="pCfe">pCfe.</param>
        /// <param name="curveName">Curve Name</param>
        public static void SendMLUTToCamera_Method(IntPtr pCfe, string curveName)
        {
            // The curve name is copied into new unmanaged memory on every call and not freed here.
            SendMLUTToCamera(pCfe, Marshal.StringToHGlobalUni(curveName));
        }

        /// <summary>
        /// Sending Gamma Cfe to camera
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        public static void SendGammaToCamera_Method(IntPtr pCfe, string curveName)
        {
            // A zero CFE pointer turns the whole call into a no-op, with nothing reported to the
            // caller.
            if (IntPtr.Zero != pCfe)
            {
                try
                {
                    // The string memory is allocated before the call and is not freed here,
                    // whether the call succeeds or not.
                    SendGammaToCamera(pCfe, Marshal.StringToHGlobalUni(curveName));
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public static void SetOnlySendGammaFileFlag_Method(bool onlySendFile)
        {
            SetOnlySendGammaFileFlag(onlySendFile);
        }

        /// <summary>
        /// Setting Gamma file notification call back. 
        /// </summary>
        ///<param name="pCommonControl"></param>
        ///<param name="eventHandler"></param>
        public static void SetGammaFileNotify_Method(IntPtr pCommonControl, RefreshGammaInfoEventHandler eventHandler)
        {
            // The caller must keep the handler referenced for as long as the engine may invoke it.
            SetGetGammaFileInfoCallBack(pCommonControl, eventHandler);
        }

        /// <summary>
        /// Setting Gamma information file notification call back.
        /// </summary>
        ///<param name="pCommonControl"></param>
        ///<param name="eventHandler"></param>
        public static void SetGammaInfoFileNotify_Method(IntPtr pCommonControl, RefreshMLUTSendInfoEventHandler eventHandler)
        {
            // The handler must stay referenced for as long as native code holds it.
            SetGetMLUTSendGammaFileInfoCallBack(pCommonControl, eventHandler);
        }

        public static void SetMLUTState_Method()
        {
            SetMLUTState();
        }

        #endregion
    }
}
