/*
 * Tests the engine's camera connection against a local camera process that each test starts in the
 * constructor and stops in Dispose. The constructor makes a document, registers exception,
 * connection, gamma-info and MLUT-info callbacks held in fields, points the engine at the local
 * camera and waits until the network search connects and the MLUT-info callback has fired. Tests
 * then send curves, user gammas, MLUTs and groups, or change selections, and check the result both
 * through the engine's camera snapshot and by asking the camera directly. Counters bumped by the
 * callbacks show which notifications arrived. Dispose restores the saved address, unregisters the
 * callbacks, closes the document, stops the camera and deletes the directory.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Xunit;
using static CamEditorX.Tests.UiTest;

namespace CamEditorX.Tests
{
    /// <summary>
    /// The engine's camera network (stubs/CvpFileEditor_CM/network.cpp) reached through the wrapper's own
    /// methods, against the camera stand-in stubs/camera/camera_server.py started by each test on 127.0.0.1.
    /// </summary>
    [Collection("UI")]
    public class EngineNetworkTests : IDisposable
    {
        /// <summary>
        /// Message the exception callback is expected to carry when a send finds no camera.
        /// </summary>
        private const string NOT_REACHABLE = "CanNotConnectToTheCameraPleaseCheckYourNetworkSetting";
        private readonly IntPtr m_CommonControl;
        private readonly string m_Dir;
        private readonly string m_SavedIP;
        /// <summary>
        /// Document used by the exception callback and by every send.
        /// </summary>
        private readonly IntPtr m_Cfe;
        private Process m_Camera;
        /// <summary>
        /// Bumped by the callbacks and read directly by the tests.
        /// </summary>
        private int m_ConnChanged, m_GammaInfo, m_MlutInfo;
        /// <summary>
        /// Last message from the exception callback; null while nothing has been reported.
        /// </summary>
        private string m_Exception;
        // The engine keeps only function pointers: the delegates live in these fields.
        private readonly ConnectionSatusChangeEventHandler m_ConnCallBack;
        private readonly RefreshGammaInfoEventHandler m_GammaCallBack;
        private readonly RefreshMLUTSendInfoEventHandler m_MlutCallBack;
        private readonly DLLExceptionCallBackHandler m_ExceptionCallBack;

        public EngineNetworkTests()
        {
            TestInstall.Ensure();
            m_CommonControl = CommonControlWrapper.CommonControl;
            m_Dir = TestInstall.TempDir("EngineNetworkTests");
            m_Cfe = TestInstall.NewDocument(m_Dir, "Untitled1.ce2");
            m_ExceptionCallBack = delegate
            {
                // Keeps the last message in the table's enumeration order, so with several
                // messages only one survives.
                foreach (string msg in CfeWrapper.GetDLLMsgMethod(m_Cfe).Values) m_Exception = msg;
            };
            CfeWrapper.SetDLLExceptionCallBack_Method(m_Cfe, m_ExceptionCallBack);
            // Interlocked keeps the counts right if callbacks arrive on another thread, such as
            // the search thread started below.
            m_ConnCallBack = delegate { Interlocked.Increment(ref m_ConnChanged); };
            m_GammaCallBack = delegate { Interlocked.Increment(ref m_GammaInfo); };
            m_MlutCallBack = delegate { Interlocked.Increment(ref m_MlutInfo); };
            FTPServiceWrapper.FTPCSCCallBack_Method(m_CommonControl, m_ConnCallBack);
            NetworkServiceWrapper.SetGammaFileNotify_Method(m_CommonControl, m_GammaCallBack);
            NetworkServiceWrapper.SetGammaInfoFileNotify_Method(m_CommonControl, m_MlutCallBack);

            m_Camera = StartCamera();
            try
            {
                // Keeps the address that was set before, so Dispose can put it back.
                m_SavedIP = UseLocalCamera();
                FTPServiceWrapper.RunNetWorkSearchThread_Method();
                // The state changes before its callbacks fire; the MLUT-info callback fires last.
                Assert.True(WaitFor(() => FTPServiceWrapper.IsConnectedBySearch_Method() && m_MlutInfo > 0));
            }
            catch
            {
                Dispose();   // xunit disposes no test whose constructor failed
                throw;
            }
        }

        public void Dispose()
        {
            // Order: restore the address, unregister callbacks, close the document, stop the
            // camera, delete the files.
            LeaveLocalCamera(m_SavedIP);
            FTPServiceWrapper.FTPCSCCallBack_Method(m_CommonControl, null);
            NetworkServiceWrapper.SetGammaFileNotify_Method(m_CommonControl, null);
            NetworkServiceWrapper.SetGammaInfoFileNotify_Method(m_CommonControl, null);
            CfeWrapper.CloseCfeFile_Method(m_Cfe);
            StopCamera(m_Camera);
            Directory.Delete(m_Dir, true);
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Polls up to 200 times at 50 ms, about 10 seconds, stopping as soon as the condition
            // holds; the final call reports the state at the end.
            for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(50);
            return condition();
        }

        private StringTransferCammInfoStruct Camera()
        {
            // Returns a fresh snapshot, so tests call this again after each action instead of
            // reusing an older one.
            return CfeWrapper.GetTransferCamInfoStruc_Method(m_Cfe);
        }

        [Fact]
        public void ConnectedCameraShowsItsTablesAndSwitchesTheSelectedTable()
        {
            // Connecting in the constructor gave exactly one connection change.
            Assert.Equal(1, m_ConnChanged);
            Assert.True(m_GammaInfo >= 1 && m_MlutInfo >= 1);
            Assert.True(FTPServiceWrapper.GetCanConnectState_Method() && FTPServiceWrapper.GetConnectionStatus_Method());
            Assert.Equal("Camera stand-in\n\nFirmware version 1.50", CommonControlWrapper.GetCameraInfoString_Method());
            Assert.Equal(1.5, CommonControlWrapper.GetCameraVersion_Method());
            StringTransferCammInfoStruct camera = Camera();
            Assert.Equal(new[] { "Gamma 1", "Gamma 5", "" }, new[] { camera.Table1, camera.Table5, camera.Tab1MLUTName });
            Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { camera.num, camera.mlutState, camera.selectMLUT1Flag, camera.selectMLUT6Flag });

            // The select panel's channel 3 button.
            NetworkServiceWrapper.SetSelectedNum_Method(3);
            NetworkServiceWrapper.SendToCamera_Method(string.Empty);
            // The selection number is set without a document handle, so it is reset to 0 after the
            // send.
            NetworkServiceWrapper.SetSelectedNum_Method(0);
            Assert.Equal(3, Camera().num);
            Assert.Equal("Gamma 3", Camera().Table);
        }

        [Fact]
        public void SentCurveAndUserGammaAreStoredInTheCamera()
        {
            CfeWrapper.NewGammaData(m_Cfe, "Curve A");
            CfeWrapper.NewGammaData(m_Cfe, "Curve B");
            int gammaInfo = m_GammaInfo;
            // Table number 2 is set for this send only and reset to 0 afterwards.
            NetworkServiceWrapper.SetTableNum_Method(2);
            NetworkServiceWrapper.SendGammaToCamera_Method(m_Cfe, "Curve A");
            NetworkServiceWrapper.SetTableNum_Method(0);
            // Queries the camera itself: the reply fields are a status, the stored name and data
            // containing ";".
            string[] table2 = AskCamera("GETGAMMA\t2");
            Assert.Equal(new[] { "OK", "Curve A" }, new[] { table2[0], table2[1] });
            Assert.Contains(";", table2[2]);
            Assert.Equal("Curve A", Camera().Table2);
            Assert.Equal(2, Camera().num);
            // The send must trigger at least one more gamma-info notification.
            Assert.True(m_GammaInfo > gammaInfo);

            CfeWrapper.NewUserGamma_Method(m_Cfe, "User gamma");
            int curveB = CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, "Curve B").CurveID;
            CfeWrapper.AddGammaDataToUserGamma_Method(m_Cfe, curveB, CfeWrapper.GetUserGammaID_Method(m_Cfe, "User gamma"));
            // The user gamma fills table 1 only; tables 2 and 3 keep Curve A and Gamma 3.
            CfeWrapper.SendUserGammaToCamera_Method(m_Cfe, "User gamma");
            Assert.Equal("Curve B", AskCamera("GETGAMMA\t1")[1]);
            Assert.Equal(new[] { "Curve B", "Curve A", "Gamma 3" }, new[] { Camera().Table1, Camera().Table2, Camera().Table3 });
            Assert.Null(m_Exception);
        }

        [Fact]
        public void SentMlutAndMlutGroupAreStoredAndTheCameraSwitchesItsMlut()
        {
            CfeWrapper.NewMLUT_Method(m_Cfe, "LUT A");
            CfeWrapper.NewMLUT_Method(m_Cfe, "LUT B");
            // MLUT slot 3 is set for this send only and reset to 0 afterwards.
            NetworkServiceWrapper.SetMLUTTableNum_Method(3);
            NetworkServiceWrapper.SendMLUTToCamera_Method(m_Cfe, "LUT A");
            NetworkServiceWrapper.SetMLUTTableNum_Method(0);
            string[] slot3 = AskCamera("GETMLUT\t3");
            Assert.Equal(new[] { "OK", "LUT A" }, new[] { slot3[0], slot3[1] });
            Assert.Contains(";", slot3[2]);

            CfeWrapper.NewUserMLUT_Method(m_Cfe, "Group");
            int lutB = CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "LUT B").MonitorLutID;
            CfeWrapper.AddMLUTDataToMLUTGroup_Method(m_Cfe, lutB, CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_Cfe, "Group").UserMLutID);
            // The group fills slot 1; slot 2 stays empty and slot 3 keeps LUT A.
            CfeWrapper.SendMLUTGroupToCamera_Method(m_Cfe, "Group");
            Assert.Equal("LUT B", AskCamera("GETMLUT\t1")[1]);
            Assert.Equal(new[] { "LUT B", "", "LUT A" }, new[] { Camera().Tab1MLUTName, Camera().Tab2MLUTName, Camera().Tab3MLUTName });

            NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(3);
            // Selecting MLUT 3 shows in both the selected number and its per-slot flag.
            Assert.Equal(new[] { 3, 1 }, new[] { Camera().selectMLUT, Camera().selectMLUT3Flag });
            int mlutInfo = m_MlutInfo;
            // Turning the MLUT state on must show as ON and bring another MLUT-info notification.
            NetworkServiceWrapper.SetMLUTState_Method();
            Assert.Equal((int)CAMERAMLUTSTATE.ON, Camera().mlutState);
            Assert.True(m_MlutInfo > mlutInfo);
            Assert.Null(m_Exception);
        }

        [Fact]
        public void SendTheCameraRefusesIsReportedAndTheConnectionStays()
        {
            CfeWrapper.NewMLUT_Method(m_Cfe, "LUT A");
            NetworkServiceWrapper.SetMLUTTableNum_Method(0);
            // Slot 0 is refused by the camera; its message reaches the exception callback.
            NetworkServiceWrapper.SendMLUTToCamera_Method(m_Cfe, "LUT A");
            Assert.Equal("MLUT slot \"0\" does not exist", m_Exception);
            // A refused send does not end the connection.
            Assert.True(FTPServiceWrapper.IsConnectedBySearch_Method());
        }

        [Fact]
        public void StoppedCameraDropsTheConnectionAndASendReportsTheFailure()
        {
            StopCamera(m_Camera);
            // Stopping the camera must drop the connection and bring the second connection change.
            Assert.True(WaitFor(() => !FTPServiceWrapper.IsConnectedBySearch_Method() && m_ConnChanged == 2));
            // On disconnect, table names and camera info are cleared, MLUT state becomes DISABLE
            // and the version becomes 0.
            Assert.Equal(new[] { "", "" }, new[] { Camera().Table1, CommonControlWrapper.GetCameraInfoString_Method() });
            Assert.Equal((int)CAMERAMLUTSTATE.DISABLE, Camera().mlutState);
            Assert.Equal(0.0, CommonControlWrapper.GetCameraVersion_Method());

            CfeWrapper.NewGammaData(m_Cfe, "Curve A");
            NetworkServiceWrapper.SetTableNum_Method(1);
            NetworkServiceWrapper.SendGammaToCamera_Method(m_Cfe, "Curve A");
            // With the camera gone, a send reports the not-reachable message.
            Assert.Equal(NOT_REACHABLE, m_Exception);
        }

        [Fact]
        public void UnsetAddressNeverReachesACameraOnThisMachine()
        {
            // 0.0.0.0 (the default IP) would reach 127.0.0.1 if it were connected to.
            FTPServiceWrapper.SetServerIP_Method("0.0.0.0");
            FTPServiceWrapper.RunNetWorkSearchThread_Method();
            // Waits for a disconnected state, then waits 1.5 more seconds so a late connection
            // would still be seen.
            Assert.True(WaitFor(() => !FTPServiceWrapper.IsConnectedBySearch_Method()));
            Thread.Sleep(1500);
            Assert.False(FTPServiceWrapper.IsConnectedBySearch_Method());
        }
    }
}
