/*
 * Decides whether, and to which camera table, the current gamma file can be sent, and then sends
 * it through the native wrappers. Callers pass in the file name through SetSendFileName,
 * connection availability through SetButtonStatus and group capability through CanSendGroup. Each
 * of these ends in ChangeFTPButtonState, which enables or disables the child controls and sets
 * m_SendNum and m_IsSendGroup. SendToCamera reads those two fields: group mode sends by GroupName,
 * otherwise the chosen table number is set on the network service around the file send.
 * UpdateSendToCameraBtnStateEvent tells a listener whether group sending is active.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditorX.GUI.SendPanel.Properties;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib;

namespace Sony.CamEditorX.GUI.SendPanel
{
    public partial class SendPanelX : UserControl
    {
        /// <summary>
        /// Listener signature; the argument is true only when the panel has switched into
        /// group-send mode.
        /// </summary>
        public delegate void UpdateSendToCameraBtnStateEventHandler(Boolean btnEnabled);

         /// <summary>
         /// Raised with true when group mode is entered (in ChangeFTPButtonState or by a
         /// single-item combo). Raised with false when a single table is chosen, when controls are
         /// disabled, and at the start of every single-table send.
         /// </summary>
         public event UpdateSendToCameraBtnStateEventHandler UpdateSendToCameraBtnStateEvent = null;
        
        //the camera number which the CurvesVector send gammafile to 
        private int m_SendNum = -1;

        //stands the fullpath of the file
        private string m_GammaFileName = null;

        //tooltip
        private ToolTip m_ToolTip;

        /// <summary>
        /// Mirrors checkBoxAutoSend.Checked; AutoSendGammaToCamera sends only while this is true.
        /// </summary>
        private bool m_IsAutoSend = false;

        /// <summary>
        /// Native editor handle; zero means none, and SendToCamera then skips the file send.
        /// </summary>
        private nint m_DllCfePtr = (nint)0;

        //Group name
        private string m_GroupName = string.Empty;

        /// <summary>
        /// Chooses the branch in SendToCamera: true sends the group by GroupName, false sends
        /// m_GammaFileName to table m_SendNum.
        /// </summary>
        private bool m_IsSendGroup = false;
        /// <summary>
        /// Set through CanSendGroup; makes ChangeFTPButtonState prefer group mode and lets
        /// SetButtonStatus ignore a missing file name.
        /// </summary>
        private bool m_CanSendtGroup = false;

        public nint DllCfePtr
        {
            // Setting this only stores the handle; unlike SetSendFileName(nint, string) it does
            // not refresh the control state.
            get { return m_DllCfePtr; }
            set { m_DllCfePtr = value; }
        }

        public SendPanelX()
        {
            InitializeComponent();
            
            // The constructor ends with everything disabled: ChangeFTPButtonState(false) also
            // resets m_SendNum from -1 to 0 and clears the combo selection.
            m_ToolTip.AutomaticDelay = 200;
            /*------Initiate the Status of NetWorkContrl------*/

            ChangeFTPButtonState(false);
                        
            /*------Designed For Localization------*/
           
            m_AutoSendLabel.Enabled = false;
            m_GammaTableLabel.Enabled = false;


            /*--------------------------------------*/
            m_SendButton.BtnEnabled = false;

            /*-------Mark Location of UI ( 02/16 )----------*/
            m_CameraTableComboBox.SelectedIndex = -1;

            // Lays controls out right to left from the panel's right edge, with 3 or 5 pixel gaps.
            // For example, a width of 400 and a button width of 80 put the button at 320 and the
            // label at 320 minus its width minus 3.
            m_SendButton.Left = this.Width - m_SendButton.Width;
            m_AutoSendLabel.Left = m_SendButton.Left - m_AutoSendLabel.Width - 3;
            m_AutoSendLabel.Top = 5;
            
            checkBoxAutoSend.Left = m_AutoSendLabel.Left - checkBoxAutoSend.Width - 3;
            m_CameraTableComboBox.Left = checkBoxAutoSend.Left - m_CameraTableComboBox.Width - 5;
            m_CameraTableComboBox.Top = 1;
            m_GammaTableLabel.Left = m_CameraTableComboBox.Left - m_GammaTableLabel.Width - 3;
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            SendToCameraAction();
        }
        
        private void m_AutoSendLabel_Click(object sender, EventArgs e)
        {
            // Lets the label act as the checkbox caption; toggling raises CheckedChanged, which
            // updates m_IsAutoSend.
            if (checkBoxAutoSend.Enabled)
            {
                checkBoxAutoSend.Checked = !checkBoxAutoSend.Checked;
            }
        }

        public void SendToCameraAction()
        {
            this.SendToCamera();
        }

        private void checkBoxAutoSend_CheckedChanged(object sender, EventArgs e)
        {
            m_IsAutoSend = checkBoxAutoSend.Checked;            
        }

        public void SetSendFileName(string fileName)
        {
            // A null or empty name disables every control; a non-empty name enables them only if
            // the FTP service reports that it can connect.
            m_GammaFileName = fileName;
            if (fileName != null && fileName.Length != 0)
            {
                //the camera is detected by UDPServices.
                this.ChangeFTPButtonState(FTPServiceWrapper.GetCanConnectState_Method());
            }
            else
            {
                this.ChangeFTPButtonState(false);
            }
        }

        public void SetSendFileName(nint DllCfePtr, string fileName)
        {
            // The handle is replaced first so that ChangeFTPButtonState queries the curve style
            // and transfer info of the new editor.
            m_DllCfePtr = DllCfePtr;
            m_GammaFileName = fileName;
            if (fileName != null && fileName.Length != 0)
            {
                //the camera is detected by UDPServices.
                this.ChangeFTPButtonState(FTPServiceWrapper.GetCanConnectState_Method());
            }
            else
            {
                this.ChangeFTPButtonState(false);
            }
        }
        public void SetButtonStatus(bool status)
        {
            // Calls from other threads are re-posted to the UI thread with BeginInvoke, so the
            // state change happens later and this call returns at once.
            if (this.InvokeRequired)
            {
                SetButtonStatusCallBack scb = new SetButtonStatusCallBack(this.SetButtonStatus);
                object[] objs = new object[1];
                objs[0] = (object)status;

                this.BeginInvoke(scb, objs);
            }
            else
            {
                 // In group-capable mode the connection status alone decides; otherwise a
                 // non-empty file name is also required.
                 if (m_CanSendtGroup)
                 {
                     this.ChangeFTPButtonState(status);
                 }
                 else
                 {
                     this.ChangeFTPButtonState(status && (m_GammaFileName != null && m_GammaFileName.Length > 0));
                 }
            }
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void AutoSendGammaToCamera()
        {
            // Auto-send needs the box checked, a table chosen and the connection available. Group
            // mode leaves m_SendNum at 0, so a group is never auto-sent.
            if (m_IsAutoSend && m_SendNum > 0 && FTPServiceWrapper.GetCanConnectState_Method() && checkBoxAutoSend.Enabled)
            {
                this.SendToCamera();
            }
        }
        
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        private void SendToCamera()
        {
            
            if (m_IsSendGroup)
            {
                try
                {
                    // A failed group send disables all controls and shows the connection warning.
                    CfeWrapper.SendUserGammaToCamera_Method(m_DllCfePtr, GroupName);
                }
                catch
                {
                    ChangeFTPButtonState(false);//->False->DisableAll.
                    //CanNotConnectToTheCameraPleaseCheckYourNetworkSetting=Can not connect to the camera, please check your network setting.
                    Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else 
            {
                // Zero means no table is chosen, so nothing is sent and the button state is left
                // as it is.
                if (m_SendNum == 0)
                {
                    return;
                }

                // The button is disabled and the listener notified before the send, and the table
                // number is set on the network service for the native send.
                m_SendButton.BtnEnabled = false;//->False->DisableControl.
                if (UpdateSendToCameraBtnStateEvent != null)
                {
                    UpdateSendToCameraBtnStateEvent(false);//CFControlEventArg.Enabled == false -> 2.0 DisableWhenSending
                }
                NetworkServiceWrapper.SetTableNum_Method(m_SendNum);
                NetworkServiceWrapper.SetLastTblNum_Method(m_SendNum);
                // With no handle the send is skipped, but the table number is still reset to 0
                // afterwards.
                if (0 != m_DllCfePtr)
                {
                    try
                    {
                        //09/20--直接调用C++对象的方法(SendGammaFileBtn.cs)
                        NetworkServiceWrapper.SendGammaToCamera_Method(m_DllCfePtr, m_GammaFileName);
                    }
                    catch
                    {
                        ChangeFTPButtonState(false);//->False->DisableAll.
                        //CanNotConnectToTheCameraPleaseCheckYourNetworkSetting=Can not connect to the camera, please check your network setting.
                        Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                NetworkServiceWrapper.SetTableNum_Method(0);

                // The button comes back only if the camera is still found by search; otherwise it
                // stays disabled.
                if (FTPServiceWrapper.IsConnectedBySearch_Method())
                {
                    m_SendButton.BtnEnabled = true;//->True->EnableControl.
                }
            }
        }

        /// <summary>
        /// The single place where control enablement, m_SendNum and m_IsSendGroup are changed
        /// together. Passing false disables everything, clears the selection and sets m_SendNum to
        /// 0.
        /// </summary>
        private void ChangeFTPButtonState(bool state)
        {
            if (state)
            {
                //#3022  640-480DataComboboxDisable bug
                if ((nint)0 != m_DllCfePtr && CurvesVectorStyle.CAMARK_8BIT == CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr))
                {
                    m_CameraTableComboBox.Enabled = false;
                    m_GammaTableLabel.Enabled = false;
                }
                else
                {
                    m_CameraTableComboBox.Enabled = true;
                    m_GammaTableLabel.Enabled = true;
                }
                // Group mode disables the single-table controls, clears the selection and sets
                // m_SendNum to 0, so SendToCamera takes the group branch.
                if (m_CanSendtGroup && FTPServiceWrapper.GetCanConnectState_Method())
                {
                    m_GammaTableLabel.Enabled = false;
                    checkBoxAutoSend.Enabled = false;
                    m_AutoSendLabel.Enabled = false;
                    m_SendButton.BtnEnabled = false;
                    if (UpdateSendToCameraBtnStateEvent != null)
                    {
                        UpdateSendToCameraBtnStateEvent(true);
                    }
                    m_CameraTableComboBox.SelectedIndex = -1;
                    m_IsSendGroup = true;
                    m_SendNum = 0;
                }
                else
                {
                    if (UpdateSendToCameraBtnStateEvent != null)//CFControlEventArg.Enabled = false->2.0 DisableWhenSending();
                    {
                        UpdateSendToCameraBtnStateEvent(false);
                    }

                    /*------------------------*/
                    if (m_CameraTableComboBox.Items.Count >= 5)
                    {
                        if (0 == m_SendNum)
                        {
                            if (m_GammaFileName != null && m_GammaFileName.Length > 0)
                            {
                                StringTransferCammInfoStruct strucCammInfo = CfeWrapper.GetTransferCamInfoStruc_Method(m_DllCfePtr);
                                switch (strucCammInfo.num)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        this.m_CameraTableComboBox.SelectedIndex = 0;
                                        this.m_SendNum = 1;
                                        break;
                                    case 2:
                                        this.m_CameraTableComboBox.SelectedIndex = 1;
                                        this.m_SendNum = 2;
                                        break;
                                    case 3:
                                        this.m_CameraTableComboBox.SelectedIndex = 2;
                                        this.m_SendNum = 3;
                                        break;
                                    case 4:
                                        this.m_CameraTableComboBox.SelectedIndex = 3;
                                        this.m_SendNum = 4;
                                        break;
                                    case 5:
                                        this.m_CameraTableComboBox.SelectedIndex = 4;
                                        this.m_SendNum = 5;
                                        break;
                                    default:
                                        this.m_CameraTableComboBox.SelectedIndex = -1;
                                        this.m_SendNum = 0;
                                        break;
                                }
                            }
                        }
                    }

                    // Auto-send and the send button are offered only once a table is chosen.
                    if (0 == m_SendNum)
                    {
                        checkBoxAutoSend.Enabled = false;
                        m_AutoSendLabel.Enabled = false;
                        m_SendButton.BtnEnabled = false;
                    }
                    else
                    {
                        checkBoxAutoSend.Enabled = true;
                        m_AutoSendLabel.Enabled = true;
                        m_SendButton.BtnEnabled = true;
                    }
                    m_IsSendGroup = false;
                }
            }
            else
            {
                m_AutoSendLabel.Enabled = false;
                m_GammaTableLabel.Enabled = false;
                checkBoxAutoSend.Enabled = false;

                m_SendButton.BtnEnabled = false;
                if (UpdateSendToCameraBtnStateEvent != null)//CFControlEventArg.Enabled == false -> 2.0 DisableWhenSending
                {
                    UpdateSendToCameraBtnStateEvent(false);
                }
                m_CameraTableComboBox.Enabled = false;
                m_CameraTableComboBox.SelectedIndex = -1;
                m_SendNum = 0;
                m_IsSendGroup = false;
            }
        }

        /// <summary>
        /// Is curvegroup in current editor can be sent to camark as group.
        /// </summary>
        public bool CanSendGroup
        {
            get { return m_CanSendtGroup; }
            set
            {
                // Turning this on while connectable switches to group mode and refreshes the
                // controls. Otherwise only m_IsSendGroup is cleared and the controls are left
                // unchanged.
                m_CanSendtGroup = value;
                if (value && FTPServiceWrapper.GetCanConnectState_Method())
                {
                    m_IsSendGroup = true;
                    ChangeFTPButtonState(value);
                }
                else
                {
                    m_IsSendGroup = false;
                }
            }
        }

        /// <summary>
        /// Set the gammatable name.
        /// </summary>
        public string GroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value; }
        }

        private void m_CameraTableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 is ignored, so clearing the selection in code keeps m_SendNum unchanged.
            if (-1 != m_CameraTableComboBox.SelectedIndex)
            {
               // A combo holding exactly one item is treated as a group target: no table number,
               // with the send button disabled in favour of the listener's control.
               if (1 == m_CameraTableComboBox.Items.Count)
                    {
                        m_SendNum = 0;
                        m_IsSendGroup = true;

                        m_SendButton.BtnEnabled = false;

                        if (UpdateSendToCameraBtnStateEvent != null)
                        {
                            UpdateSendToCameraBtnStateEvent(true);
                        }

                        m_IsSendGroup = true;
                        return;
                   
                    }
                int nIndex = m_CameraTableComboBox.SelectedIndex;
                // Combo indexes are zero-based and table numbers start at 1: index 0 gives table 1
                // and index 4 gives table 5.
                m_SendNum = nIndex + 1;
                m_IsSendGroup = false;
                m_SendButton.BtnEnabled = true;
                if (UpdateSendToCameraBtnStateEvent != null)
                {
                    UpdateSendToCameraBtnStateEvent(false);
                }
                m_IsSendGroup = false;
            }
        }

        private void SendPanelX_Load(object sender, EventArgs e)
        {
            // Sets the button height once the control loads.
            m_SendButton.Height = 22;               
        }
    }
}
