/*
 * Shows the name of the MLUT file to send and drives an on/off checkbox for the camera's monitor
 * LUT. The native pointer given to DllCfePtr is shared with the embedded select panel and passed
 * to the wrapper calls. SetCameraMLUTOnOffState stores the camera state, and
 * SetMonitorLUTOnOffBtnState replays it on connection. On disconnection the checkbox is forced
 * disabled and unchecked.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditor.CppWrapper;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace Sony.CamEditorX.GUI.MLNetWorkComp
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class MLNetWorkPanelX : CamEditorPanel
    {

        #region Public Property And Method

        public MLSelectPanelX NetworkSelect
        {
            get { return m_SelectPanelX; }
            set { m_SelectPanelX = value; }
        }

        public delegate void SetMonitorLUTOnOffBtnStateEventHandler(bool connected);

        #endregion


        #region Member Field

        private IntPtr m_DllCfePtr = IntPtr.Zero;

        private CAMERAMLUTSTATE m_CameraMlutState = CAMERAMLUTSTATE.DISABLE;

        /// <summary>
        /// The setter also hands the pointer to m_SelectPanelX, so both panels use the same native
        /// handle. Set it before calling NetworkUIControlCenter, which passes m_DllCfePtr to
        /// CfeWrapper.
        /// </summary>
        public IntPtr DllCfePtr
        {
            get
            {
                return m_DllCfePtr;
            }
            set
            {
                m_DllCfePtr = value;
                m_SelectPanelX.DllCfePtr = value;
            }
        }

        #endregion
       

        #region Public Function

        public MLNetWorkPanelX()
        {
            InitializeComponent();
            m_ToolTip.AutomaticDelay = 200;
        }

        /// <summary>
        /// The changedItemsTable argument is not read. When the draw zone status is a group
        /// selection or empty, the send file name is cleared; otherwise it shows the current MLUT
        /// name.
        /// </summary>
        public void NetworkUIControlCenter( System.Collections.Hashtable changedItemsTable )
        {
            MLUTVectorStyle mlutModeMode = CfeWrapper.GetMLUTModelDrawZoneStatus_Method(m_DllCfePtr);

            if (MLUTVectorStyle.VECTORMLUTGROUPSELECTED == mlutModeMode || MLUTVectorStyle.VECTOREMPTY == mlutModeMode)
            {
                m_SelectPanelX.SetSendFileName(string.Empty);
                return;
            }

            string mlutFileName = CfeWrapper.GetCurrentMLUTName_Method(m_DllCfePtr);
            m_SelectPanelX.SetSendFileName(mlutFileName);
        }

        #endregion
        #region Private Function

        /// <summary>
        /// AutoCheck is false, so a click never changes Checked here; the box only changes through
        /// SetCameraMLUTOnOffState. Any exception from the state call shows a warning box instead
        /// of propagating.
        /// </summary>
        private void m_MLUTONOFFCkBx_Click(object sender, EventArgs e)
        {
            try
            {
                NetworkServiceWrapper.SetMLUTState_Method();
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show(Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                Service.GetMessageString("Warning"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation); 
            }
        }

        public void SetCameraMLUTOnOffState(CAMERAMLUTSTATE state)
        {
            // The state is stored before the version check, so it is kept even when the box is
            // disabled and can be reapplied on reconnect.
            m_CameraMlutState = state;
            // The box follows the state only when the camera version compares greater than
            // ValidCameraVersion; otherwise it stays disabled and unchecked.
            if (m_SelectPanelX.CameraVersionInfo.CompareTo(UIStudioUtility.ValidCameraVersion) > 0)
            {
                switch (state)
                {
                    case CAMERAMLUTSTATE.DISABLE:
                        m_MLUTONOFFCkBx.Enabled = false;
                        m_MLUTONOFFCkBx.Checked = false;
                        break;
                    case CAMERAMLUTSTATE.ON:
                        m_MLUTONOFFCkBx.Enabled = true;
                        m_MLUTONOFFCkBx.Checked = true;
                        break;
                    case CAMERAMLUTSTATE.OFF:
                        m_MLUTONOFFCkBx.Enabled = true;
                        m_MLUTONOFFCkBx.Checked = false;
                        break;
                    // Any other state value leaves the checkbox as it was.
                    default:
                        break;
                }

            }
            else
            { 
                m_MLUTONOFFCkBx.Enabled = false;
                m_MLUTONOFFCkBx.Checked = false;
            }
        }

        public void SetMonitorLUTOnOffBtnState(bool connected)
        {
            // On a non-UI thread, the call is reposted asynchronously with BeginInvoke and returns
            // at once.
            if (this.InvokeRequired)
            {
                SetMonitorLUTOnOffBtnStateEventHandler d = new SetMonitorLUTOnOffBtnStateEventHandler(SetMonitorLUTOnOffBtnState);
                this.BeginInvoke(d, new object[] { connected});
                return;
            }
          
            if (connected)
            { 
               SetCameraMLUTOnOffState(m_CameraMlutState);
            }
            else
            {
                m_MLUTONOFFCkBx.Enabled = false;
                m_MLUTONOFFCkBx.Checked = false;
            }

        }
     
        #endregion

   

    }
}
