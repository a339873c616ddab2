using System;
using System.Runtime.InteropServices;

namespace Sony.CamEditor.CppWrapper
{
    /// <summary>
    /// FTP service wrapper class.
    /// </summary>
    public class FTPServiceWrapper
    {
        #region Dll Interface

        /// <summary>
        /// Starts the engine's network search; IsConnectedBySearch reports whether that search
        /// produced a connection.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void RunNetWorkSearchThread();

        /// <summary>
        /// Stops the search started by RunNetWorkSearchThread.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AbortNetWorkSearchThread();

        /// <summary>
        /// Opens the file-transfer connection to the server set through SetServerIP.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ConnectFTPService();

        /// <summary>
        /// Notifies the engine that the file in use has been closed.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ClosedFile();

        /// <summary>
        /// Setting the server IP.
        /// </summary>
        /// <param name="serverIP">Server IP Address</param>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetServerIP(char[] serverIP);

        /// <summary>
        /// Is connected flag.
        /// </summary>
        /// <returns> 1: connected; 0: not connected.</returns>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int IsConnectedBySearch();

        /// <summary>
        /// Get CanConnect State.
        /// </summary>
        /// <returns> 1: Can Connect; 0: can't.</returns>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCanConnectState();

        /// <summary>Register Call-Back handlers for user interface events (changes in network state, etc.).</summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetGetConnectionStatusCallBack(IntPtr pCommonControl, ConnectionSatusChangeEventHandler connChanged);

        /// <summary>
        /// Returns 1 while the file-transfer connection is up; the wrapper treats every other value
        /// as not connected.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetConnectionStatus();
        #endregion

        #region constructor
        /// <summary>
        /// All members are static, so a private constructor keeps instances from being created.
        /// </summary>
        private FTPServiceWrapper()
        {
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Is Connected By Search.
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectedBySearch_Method()
        {
            int status = IsConnectedBySearch();
            bool result = false;
            // Only an exact 1 counts as connected; any other code, including negative ones, gives
            // false.
            if (1 == status)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Running search thread.
        /// </summary>
        public static void RunNetWorkSearchThread_Method()
        {
            RunNetWorkSearchThread();
        }

        /// <summary>
        /// Abort NetWork Search Thread.
        /// </summary>
        public static void AbortNetWorkSearchThread_Method()
        {
            AbortNetWorkSearchThread();
        }

        /// <summary>
        /// Connect FTPService.
        /// </summary>
        public static void ConnectFTPService_Method()
        {
            ConnectFTPService();
        }

        /// <summary>
        /// ClosedFile.
        /// </summary>
        public static void ClosedFile_Method()
        {
            ClosedFile();
        }
        
        /// <summary>
        /// Setting the server IP.
        /// </summary>
        /// <param name="serverIP">Server IP Address</param>
        public static void SetServerIP_Method(String serverIP)
        {
            if (serverIP == null)
            {
                throw new System.ArgumentNullException("serverIP is null");
            }

            // Passed as a char array under Unicode marshalling, so the engine receives UTF-16
            // characters.
            SetServerIP((serverIP + "\0").ToCharArray());
        }

        /// <summary>
        /// Can Connect
        /// </summary>
        /// <returns>True: Can Connect; False: don't.</returns>
        public static bool GetCanConnectState_Method()
        {
            int status = GetCanConnectState();
            bool result = false;
            // Only an exact 1 means the connection can be made.
            if (1 == status)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// FTP connection satus 
        /// </summary>
        /// <param name="pCommonControl"></param>
        /// <param name="connChanged"></param>
        public static void FTPCSCCallBack_Method(IntPtr pCommonControl, ConnectionSatusChangeEventHandler connChanged)
        {
            // The delegate is handed to native code without a managed reference being kept here,
            // so the caller must keep it alive while the engine can still call it, or the garbage
            // collector may reclaim it.
            SetGetConnectionStatusCallBack(pCommonControl, connChanged);
        }

        /// <summary>
        /// Get FTP connection satus
        /// </summary>
        /// <returns></returns>
        public static bool GetConnectionStatus_Method()
        {
            int status = GetConnectionStatus();
            bool result = false;
            // Any status other than 1 is reported as disconnected.
            if (1 == status)
            {
                result = true;
            }
            return result;
        }
        #endregion

    }
}
