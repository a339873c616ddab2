/*
 * Shows nine MLUT selection buttons, five user channels with read-only name boxes and four
 * presets, and keeps them in step with a camera. A click only sends the channel number 1–9 through
 * NetworkServiceWrapper. The check mark moves later, when CamMLUTName reads the camera's info
 * struct through DllCfePtr and sets Channel from its selectMLUT value. SetButtonStatus is the
 * cross-thread entry point: it marshals to the UI thread, enables or disables every button, and on
 * enable calls CamMLUTName. DllCfePtr and CameraVersionInfo should be set before that, because
 * CamMLUTName reads through one and gates its updates on the other.
 */
namespace Sony.CamEditorX.GUI.MLNetWorkComp
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Sony.CamEditor.CppWrapper;
    using Sony.CamEditor.GUI.UIStudio;
    using Sony.CamEditorX.GUI.GuiLib;
    using Sony.CamEditorX.Control.PropertyServicer.Warning;
    using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;
    
    /// <summary>
    /// MLSelectPanelX.
    /// </summary>
    public partial class MLSelectPanelX : UserControl
    {
        /// <summary>
        /// Get Camera MLUT OnOff State called by delegate
        /// </summary>
        public delegate void GetCameraMLUTOnOffStateEventHandler(CAMERAMLUTSTATE btnState);
        /// <summary>
        /// Type:GetCameraMLUTOnOffStateEventHandler
        /// Get Camera MLUT OnOff State.
        /// </summary>
        public event GetCameraMLUTOnOffStateEventHandler GetCameraMLUTOnOffState;

        /// <summary>
        /// delegate to set button status
        /// </summary>
        /// <param name="status">enable / disable</param>
        public delegate void SetButtonStatusCallBack(bool status);

        /// <summary>
        /// lock object
        /// </summary>
        private static object m_LockHelper = new object();

        /// <summary>
        /// currently selected channel
        /// </summary>
        private MLSelectChannel m_CameraMLUTMLSelectChannel;

        /// <summary>
        /// camera version info
        /// </summary>
        private float m_CameraVersionInfo;

        /// <summary>
        /// gets or sets a value which indicates the Current Channel. 
        /// </summary>
        public MLSelectChannel Channel
        {
            // Returns the last value stored by the setter. CamMLUTName compares it with the
            // channel the camera reports to decide whether the check marks need to change at all.
            get { return m_CameraMLUTMLSelectChannel; }

            // Every branch writes all nine check states, so at most one button ends up checked.
            // The five user buttons and the four preset buttons therefore behave as one radio
            // group across both rows.
            set
            {
                // User channels one to five map to the five user buttons in order, and CHANNELSIX
                // to CHANNELNINE map to preset buttons 1–4. For example, CHANNELSEVEN checks
                // m_PresetChannel2 and unchecks the other eight.
                switch (value)
                {
                    #region User MLUT Channel Select
                    // NONE clears all nine buttons; the constructor uses it so the panel starts
                    // with nothing selected.
                    case MLSelectChannel.NONE:
                        this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                        this.m_CameraMLUTMLSelectChannel = value;
                        break;
                    // Checks only the first user button. The four preset buttons are cleared as
                    // well because both rows share one selection.
                    case MLSelectChannel.CHANNELONE:
                        this.sonyMLSelectChannel1.Checked = CheckStyle.True;
                        this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;

                        // The value is stored only after the buttons are updated, so the getter
                        // reflects what is shown.
                        this.m_CameraMLUTMLSelectChannel = value;
                        break;

                    // Channels two to five repeat the same pattern, each checking only its own
                    // user button.
                    case MLSelectChannel.CHANNELTWO:
                        this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel2.Checked = CheckStyle.True;
                        this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                        this.m_CameraMLUTMLSelectChannel = value;
                        break;

                    case MLSelectChannel.CHANNELTHREE:
                        this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel3.Checked = CheckStyle.True;
                        this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                        this.m_CameraMLUTMLSelectChannel = value;
                        break;

                    case MLSelectChannel.CHANNELFOUR:
                        this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel4.Checked = CheckStyle.True;
                        this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                        this.m_CameraMLUTMLSelectChannel = value;
                        break;

                    case MLSelectChannel.CHANNELFIVE:
                        this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                        this.sonyMLSelectChannel5.Checked = CheckStyle.True;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                        this.m_CameraMLUTMLSelectChannel = value;
                        break;
                    #endregion

                    #region Preset MLUT Channel Select

                        // Preset cases follow the same pattern with an offset of five: channel six
                        // is preset button 1, up to channel nine for preset button 4. These match
                        // the numbers 6–9 sent by the preset click handlers.
                        case MLSelectChannel.CHANNELSIX:
                            this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.True;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                            this.m_CameraMLUTMLSelectChannel = value;
                            break;

                        case MLSelectChannel.CHANNELSEVEN:
                            this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.True;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                            this.m_CameraMLUTMLSelectChannel = value;
                            break;

                        case MLSelectChannel.CHANNELEIGHT:
                            this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.True;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                            this.m_CameraMLUTMLSelectChannel = value;
                            break;

                        case MLSelectChannel.CHANNELNINE:
                            this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.True;
                            this.m_CameraMLUTMLSelectChannel = value;
                            break;
                            #endregion

                        // Any value outside the ten named cases unchecks everything and stores
                        // NONE instead of the given value. As a result, the getter only ever
                        // returns one of those ten values.
                        default:
                            this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                            this.sonyMLSelectChannel5.Checked = CheckStyle.False;

                            this.m_PresetChannel1.Checked = CheckStyle.False;
                            this.m_PresetChannel2.Checked = CheckStyle.False;
                            this.m_PresetChannel3.Checked = CheckStyle.False;
                            this.m_PresetChannel4.Checked = CheckStyle.False;
                            // Storing NONE here, rather than the incoming value, keeps the stored
                            // channel consistent with the all-cleared buttons.
                            this.m_CameraMLUTMLSelectChannel = MLSelectChannel.NONE;
                        break;
                }
            }
        }

        /// <summary>
        /// m_DllCfePtr
        /// value of m_DllCfePtr.
        /// </summary>
        public IntPtr DllCfePtr
        {
            // This is the native handle that CamMLUTName passes to
            // CfeWrapper.GetTransferCamInfoStruc_Method. It starts as IntPtr.Zero and has to be
            // assigned before camera state is read.
            get { return m_DllCfePtr; }
            // Only stores the handle; nothing is read from the camera at assignment time.
            set { m_DllCfePtr = value; }
        }

        /// <summary>
        /// m_CameraVersionInfo
        /// value of m_CameraVersionInfo
        /// </summary>
        public float CameraVersionInfo
        {
            // Compared with UIStudioUtility.ValidCameraVersion in CamMLUTName.
            // GetCameraVersionInfo writes the same field.
            get { return m_CameraVersionInfo; }
            set { m_CameraVersionInfo = value; }
        }

        /// <summary>
        /// string m_MLUTFileName
        /// </summary>
        private string m_MLUTFileName = String.Empty;

        /// <summary>
        /// IntPtr m_DllCfePtr
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;
        /// <summary>
        /// MLSelectPanelX
        /// Constructor
        /// </summary>
        public MLSelectPanelX()
        {
            // InitializeComponent must run first, because the Channel setter and the GotFocus
            // hookups below use controls it creates.
            InitializeComponent();
            // Starts with no button checked and the stored channel set to NONE.
            this.Channel = MLSelectChannel.NONE;
            // Each read-only name box hides its caret when it gets focus, so it does not look
            // editable.
            this.m_MLSelectChannelName1.GotFocus += this.m_MLSelectChannelName1_GotFocus;
            this.m_MLSelectChannelName2.GotFocus += this.m_MLSelectChannelName2_GotFocus;
            this.m_MLSelectChannelName3.GotFocus += this.m_MLSelectChannelName3_GotFocus;
            this.m_MLSelectChannelName4.GotFocus += this.m_MLSelectChannelName4_GotFocus;
            this.m_MLSelectChannelName5.GotFocus += this.m_MLSelectChannelName5_GotFocus;
        }

        /// <summary>
        /// Function that is used for setting MLUT File Name 
        /// </summary>
        /// <param name="fileName"> string
        /// File name</param>
        public void SetSendFileName(string fileName)
        {
            // Only stores the name; no camera call is made here.
            this.m_MLUTFileName = fileName;
        }

        /// <summary>
        /// Win32 HideCaret from user32, taking the window handle of the control whose caret is
        /// hidden. Every caller here ignores the returned bool.
        /// </summary>
        [DllImport("user32")]
        internal static extern bool HideCaret(IntPtr hWnd);

        private void m_MLSelectChannelName5_GotFocus(object sender, EventArgs e)
        {
            // Reading Handle creates the text box's window handle if it does not exist yet, so the
            // call always has a window to act on.
            HideCaret(this.m_MLSelectChannelName5.Handle);
        }

        private void m_MLSelectChannelName4_GotFocus(object sender, EventArgs e)
        {
            // Same caret hiding for the fourth name box.
            HideCaret(this.m_MLSelectChannelName4.Handle);
        }

        private void m_MLSelectChannelName3_GotFocus(object sender, EventArgs e)
        {
            HideCaret(this.m_MLSelectChannelName3.Handle);
        }

        private void m_MLSelectChannelName2_GotFocus(object sender, EventArgs e)
        {
            HideCaret(this.m_MLSelectChannelName2.Handle);
        }

        private void m_MLSelectChannelName1_GotFocus(object sender, EventArgs e)
        {
            HideCaret(this.m_MLSelectChannelName1.Handle);
        }

        /// <summary>
        /// Handles "ML Preset Channel Select 1" Button Click Event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Parameters.</param>
        private void m_PresetChannel1_MouseClick(object sender, MouseEventArgs e)
        {
            // The click only asks the camera to select channel 6. The button's check mark is not
            // changed here; it follows later, when CamMLUTName reads selectMLUT back and sets
            // Channel to CHANNELSIX.
            try
            {
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(6);
            }
            catch
            {
                // Any exception from the network call is caught and shown as a localized
                // connection warning with an OK button. The selection on screen stays as it was.
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// Handles "ML Preset Channel Select 2" Button Click Event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Parameters.</param>
        private void m_PresetChannel2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Preset button 2 sends 7, which CamMLUTName maps back to CHANNELSEVEN.
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(7);
            }
            catch
            {
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// Handles "ML Preset Channel Select 3" Button Click Event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Parameters.</param>
        private void m_PresetChannel3_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Preset button 3 sends 8, which is mapped back to CHANNELEIGHT.
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(8);
            }
            catch
            {
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// Handles "ML Preset Channel Select 4" Button Click Event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Parameters.</param>
        private void m_PresetChannel4_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Preset button 4 sends 9, the highest number sent, which is mapped back to
                // CHANNELNINE.
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(9);
            }
            catch
            {
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// Sony ML Select Channel 1 Click Event
        /// </summary>
        /// <param name="sender">object Sender</param>
        /// <param name="e">Mouse EventArgs</param>
        private void sonyMLSelectChannel1_Click(object sender, MouseEventArgs e)
        {
            try
            {
                // User button 1 sends 1, the number CamMLUTName maps to CHANNELONE. As with the
                // presets, the check mark moves only after the camera state is read back.
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(1);
            }
            catch
            {
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// Sony ML Select Channel 2 Click Event
        /// </summary> 
        /// <param name="sender">object Sender</param>
        /// <param name="e">Mouse EventArgs</param>
        private void sonyMLSelectChannel2_Click(object sender, MouseEventArgs e)
        {
            try
            {
                // User button 2 sends 2, which is mapped back to CHANNELTWO.
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(2);
            }
            catch
            {
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// Sony ML Select Channel 3 Click Event
        /// </summary>
        /// <param name="sender">object Sender</param>
        /// <param name="e">Mouse EventArgs</param>
        private void sonyMLSelectChannel3_Click(object sender, MouseEventArgs e)
        {
            try
            {
                // User button 3 sends 3, which is mapped back to CHANNELTHREE.
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(3);
            }
            catch
            {
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// Sony ML Select Channel 4 Click Event
        /// </summary>
        /// <param name="sender">object Sender</param>
        /// <param name="e">Mouse EventArgs</param>
        private void sonyMLSelectChannel4_Click(object sender, MouseEventArgs e)
        {
            try
            {
                // User button 4 sends 4, which is mapped back to CHANNELFOUR.
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(4);
            }
            catch
            {
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// Sony ML Select Channel 5 Click Event
        /// </summary>
        /// <param name="sender">object Sender</param>
        /// <param name="e">Mouse EventArgs</param>
        private void sonyMLSelectChannel5_Click(object sender, MouseEventArgs e)
        {
            try
            {
                // User button 5 sends 5, the last user number, which is mapped back to
                // CHANNELFIVE.
                NetworkServiceWrapper.SetCameraSelectedMLUTNum_Method(5);
            }
            catch
            {
                MessageBox.Show(
                                        Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                                        Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning
                                   );
            }
        }

        /// <summary>
        /// method to set enable/disable of the Matrix Storage.
        /// </summary>
        /// <param name="status">enable/disable</param>
        public void SetButtonStatus(bool status)
        {
            // A call from a worker thread is re-posted to the UI thread with BeginInvoke, which
            // returns at once. The work runs later, so the caller cannot assume the buttons have
            // changed by the time this returns.
            if (this.InvokeRequired)
            {
                SetButtonStatusCallBack setStatusCallBack = new SetButtonStatusCallBack(SetButtonStatus);
                // The status is boxed into the argument array and handed to the same method, which
                // then takes the else branch on the UI thread.
                this.BeginInvoke(setStatusCallBack, new object[] { status });
            }
            else
            {
                // The blanket enable or disable runs first, so the per-channel enable calls that
                // CamMLUTName makes from the camera flags are applied after it.
                this.ChangeFTPButtonState(status);

                // Camera state is pulled only on enable. On disable, ChangeFTPButtonState has
                // already blanked the five name boxes and no camera read happens.
                if (status)
                {
                    this.CamMLUTName();
                }
            }
        }

        /// <summary>
        /// Reset Buttons to FormInitialize State
        /// </summary>
        private void ResetButtons()
        {
            // Takes the static m_LockHelper, which is shared by every instance of this panel,
            // while clearing the nine check states.
            lock (m_LockHelper)
            {
                // Unlike setting Channel to NONE, this leaves m_CameraMLUTMLSelectChannel
                // unchanged, so the Channel getter keeps reporting the previous value.
                this.sonyMLSelectChannel1.Checked = CheckStyle.False;
                this.sonyMLSelectChannel2.Checked = CheckStyle.False;
                this.sonyMLSelectChannel3.Checked = CheckStyle.False;
                this.sonyMLSelectChannel4.Checked = CheckStyle.False;
                this.sonyMLSelectChannel5.Checked = CheckStyle.False;
                  this.m_PresetChannel1.Checked = CheckStyle.False;
                  this.m_PresetChannel2.Checked = CheckStyle.False;
                  this.m_PresetChannel3.Checked = CheckStyle.False;
                  this.m_PresetChannel4.Checked = CheckStyle.False;
            }
        }

        /// <summary>
        /// delegate method to change FTP Button State
        /// </summary>
        /// <param name="status">true/false</param>
        public delegate void ChangeFTPButtonStateCallBack(bool status);

        /// <summary>
        /// method to change FTP Button State
        /// </summary>
        /// <param name="state">true/false</param>
        private void ChangeFTPButtonState(bool state)
        {
            // Re-posts itself through BeginInvoke when called off the UI thread, in the same way
            // as SetButtonStatus.
            if (this.InvokeRequired)
            {
                ChangeFTPButtonStateCallBack curtainStateCallBackObj = new ChangeFTPButtonStateCallBack(ChangeFTPButtonState);
                this.BeginInvoke(curtainStateCallBackObj, new object[] { state });
            }
            else
            {
                // Sets the same enabled state on all nine buttons. Per-channel availability is
                // applied separately by CamMLUTName through SetBtnEnabledStatus.
                this.sonyMLSelectChannel1.BtnEnabled = state;
                this.sonyMLSelectChannel2.BtnEnabled = state;
                this.sonyMLSelectChannel3.BtnEnabled = state;
                this.sonyMLSelectChannel4.BtnEnabled = state;
                this.sonyMLSelectChannel5.BtnEnabled = state;

                this.m_PresetChannel1.BtnEnabled = state;
                this.m_PresetChannel2.BtnEnabled = state;
                this.m_PresetChannel3.BtnEnabled = state;
                this.m_PresetChannel4.BtnEnabled = state;

                // Disabling also blanks the five user name boxes. The four preset labels keep
                // their resource text, and check marks are left as they are.
                if (!state)
                {
                    this.m_MLSelectChannelName1.Text = string.Empty;
                    this.m_MLSelectChannelName2.Text = string.Empty;
                    this.m_MLSelectChannelName3.Text = string.Empty;
                    this.m_MLSelectChannelName4.Text = string.Empty;
                    this.m_MLSelectChannelName5.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Function used to Get Camera Version Info
        /// </summary>
        /// <param name="version">version info</param>
        public void GetCameraVersionInfo(float version)
        {
            // Writes the same field as the CameraVersionInfo setter; CamMLUTName reads it for its
            // version check.
            this.m_CameraVersionInfo = version;
        }

        /// <summary>
        /// Method to get current matrix name from camera
        /// </summary>
        public void CamMLUTName()
        {
            // Gets the information about camera and stores into CamInfo object
            StringTransferCammInfoStruct camInfo = CfeWrapper.GetTransferCamInfoStruc_Method(m_DllCfePtr);
            // mlutState is cast straight to CAMERAMLUTSTATE and passed to listeners before the
            // version check. Subscribers therefore hear the on/off state even when the rest of the
            // panel is disabled below.
            CAMERAMLUTSTATE btnState = (CAMERAMLUTSTATE)camInfo.mlutState;
            // With no subscriber attached, the state is simply dropped.
            if (GetCameraMLUTOnOffState != null)
            {
                // Invoke the delegate
                GetCameraMLUTOnOffState(btnState);
            }

            // compare versioninfo
            int result = this.m_CameraVersionInfo.CompareTo(UIStudioUtility.ValidCameraVersion);
            // float.CompareTo returns a positive value only when the stored version is strictly
            // greater. An equal version takes the else branch, and so does a NaN version, because
            // NaN compares lower than any number. Until a version is assigned, the field holds its
            // default of 0.
            if (result > 0)
            {
                // Set whenever a name or the selection changes, so the panel repaints once at the
                // end instead of once per control.
                bool isNeedRefresh = false;
                // selectMLUT1Flag to selectMLUT5Flag govern the five user buttons in order, and
                // selectMLUT6Flag to selectMLUT9Flag govern preset buttons 1–4.
                int nSelectMLUT1Flag = camInfo.selectMLUT1Flag;
                int nSelectMLUT2Flag = camInfo.selectMLUT2Flag;
                int nSelectMLUT3Flag = camInfo.selectMLUT3Flag;
                int nSelectMLUT4Flag = camInfo.selectMLUT4Flag;
                int nSelectMLUT5Flag = camInfo.selectMLUT5Flag;
                int nSelectMLUT6Flag = camInfo.selectMLUT6Flag;
                int nSelectMLUT7Flag = camInfo.selectMLUT7Flag;
                int nSelectMLUT8Flag = camInfo.selectMLUT8Flag;
                int nSelectMLUT9Flag = camInfo.selectMLUT9Flag;

                // Names are copied only when they differ from what is shown, and each copy
                // requests a repaint.
                if (this.m_MLSelectChannelName1.Text != camInfo.Tab1MLUTName)
                {
                    // copies the name of Tab1MLUTName  to m_MLSelectChannelName1.Text
                    this.m_MLSelectChannelName1.Text = camInfo.Tab1MLUTName;
                    isNeedRefresh = true;
                }

                if (this.m_MLSelectChannelName2.Text != camInfo.Tab2MLUTName)
                {
                    // copies the name of Tab2MLUTName  to m_MLSelectChannelName2.Text
                    this.m_MLSelectChannelName2.Text = camInfo.Tab2MLUTName;
                    isNeedRefresh = true;
                }

                if (this.m_MLSelectChannelName3.Text != camInfo.Tab3MLUTName)
                {
                    // copies the name of Tab3MLUTName  to m_MLSelectChannelName3.Text
                    this.m_MLSelectChannelName3.Text = camInfo.Tab3MLUTName;
                    isNeedRefresh = true;
                }

                if (this.m_MLSelectChannelName4.Text != camInfo.Tab4MLUTName)
                {
                    // copies the name of Tab4MLUTName  to m_MLSelectChannelName4.Text
                    this.m_MLSelectChannelName4.Text = camInfo.Tab4MLUTName;
                    isNeedRefresh = true;
                }

                if (this.m_MLSelectChannelName5.Text != camInfo.Tab5MLUTName)
                {
                    // copies the name of Tab5MLUTName  to m_MLSelectChannelName5.Text
                    this.m_MLSelectChannelName5.Text = camInfo.Tab5MLUTName;
                    isNeedRefresh = true;
                }

                // Flag 0 disables the button and blanks its name, even if the name was just copied
                // above; flag 1 enables it; any other value leaves the button as it is. Because
                // the box is blank afterwards, each call copies and blanks the name again and
                // requests a refresh, for as long as the flag stays 0 and the camera still reports
                // a name.
                switch (nSelectMLUT1Flag)
                {
                    case 0:
                        this.sonyMLSelectChannel1.SetBtnEnabledStatus(false);
                        this.m_MLSelectChannelName1.Text = string.Empty;
                        break;

                    case 1:
                        this.sonyMLSelectChannel1.SetBtnEnabledStatus(true);
                        break;
                }
                // The second to fifth user channels follow the same 0/1 rule, each on its own
                // button and name box.
                switch (nSelectMLUT2Flag)
                {
                    case 0:
                        this.sonyMLSelectChannel2.SetBtnEnabledStatus(false);
                        this.m_MLSelectChannelName2.Text = string.Empty;
                        break;

                    case 1:
                        this.sonyMLSelectChannel2.SetBtnEnabledStatus(true);
                        break;
                }
                switch (nSelectMLUT3Flag)
                {
                    case 0:
                        this.sonyMLSelectChannel3.SetBtnEnabledStatus(false);
                        this.m_MLSelectChannelName3.Text = string.Empty;
                        break;

                    case 1:
                        this.sonyMLSelectChannel3.SetBtnEnabledStatus(true);
                        break;
                }
                switch (nSelectMLUT4Flag)
                {
                    case 0:
                        this.sonyMLSelectChannel4.SetBtnEnabledStatus(false);
                        this.m_MLSelectChannelName4.Text = string.Empty;
                        break;

                    case 1:
                        this.sonyMLSelectChannel4.SetBtnEnabledStatus(true);
                        break;
                }
                switch (nSelectMLUT5Flag)
                {
                    case 0:
                        this.sonyMLSelectChannel5.SetBtnEnabledStatus(false);
                        this.m_MLSelectChannelName5.Text = string.Empty;
                        break;

                    case 1:
                        this.sonyMLSelectChannel5.SetBtnEnabledStatus(true);
                        break;
                }
                // Preset flags only switch the buttons on or off. Their names are fixed labels, so
                // there is no text to clear.
                switch (nSelectMLUT6Flag)
                {
                    case 0:
                        this.m_PresetChannel1.SetBtnEnabledStatus(false);
                        break;

                    case 1:
                        this.m_PresetChannel1.SetBtnEnabledStatus(true);
                        break;
                }
                switch (nSelectMLUT7Flag)
                {
                    case 0:
                        this.m_PresetChannel2.SetBtnEnabledStatus(false);
                        break;

                    case 1:
                        this.m_PresetChannel2.SetBtnEnabledStatus(true);
                        break;
                }
                switch (nSelectMLUT8Flag)
                {
                    case 0:
                        this.m_PresetChannel3.SetBtnEnabledStatus(false);
                        break;

                    case 1:
                        this.m_PresetChannel3.SetBtnEnabledStatus(true);
                        break;
                }
                switch (nSelectMLUT9Flag)
                {
                    case 0:
                        this.m_PresetChannel4.SetBtnEnabledStatus(false);
                        break;

                    case 1:
                        this.m_PresetChannel4.SetBtnEnabledStatus(true);
                        break;
                }

                // The raw selectMLUT number is cast to the enum only for this comparison. When it
                // equals the stored channel, the check marks are left alone.
                if (this.Channel != (MLSelectChannel)camInfo.selectMLUT)
                {
                    // Numbers 1–5 select user channels and 6–9 select preset channels, the same
                    // numbers the click handlers send. For example, a reported 7 sets
                    // CHANNELSEVEN, which checks m_PresetChannel2. A 0 or any other number clears
                    // the selection.
                    switch (camInfo.selectMLUT)
                    {
                        case 0:
                            this.Channel = MLSelectChannel.NONE;
                            break;

                        #region User MLUT Select Channel
                        case 1:
                            this.Channel = MLSelectChannel.CHANNELONE;
                            break;

                        case 2:
                            this.Channel = MLSelectChannel.CHANNELTWO;
                            break;

                        case 3:
                            this.Channel = MLSelectChannel.CHANNELTHREE;
                            break;

                        case 4:
                            this.Channel = MLSelectChannel.CHANNELFOUR;
                            break;

                        case 5:
                            this.Channel = MLSelectChannel.CHANNELFIVE;
                            break;
                        #endregion

                        #region Preset MLUT Select Channel
                            case 6:
                                this.Channel = MLSelectChannel.CHANNELSIX;
                                break;

                            case 7:
                                this.Channel = MLSelectChannel.CHANNELSEVEN;
                                break;

                            case 8:
                                this.Channel = MLSelectChannel.CHANNELEIGHT;
                                break;

                            case 9:
                                this.Channel = MLSelectChannel.CHANNELNINE;
                                break;
                        #endregion

                        default:
                            this.Channel = MLSelectChannel.NONE;
                            break;
                    }
                    // A selection change always forces a repaint, even when no name changed.
                    isNeedRefresh = true;
                }


                // When nothing changed, the repaint is skipped, so repeated calls with the same
                // camera state cost only the struct read and the flag switches.
                if (isNeedRefresh)
                {
                    // Refresh invalidates the panel and its children and redraws them immediately,
                    // not on a later paint message.
                    this.Refresh();
                }

            }
            else
            {
                // With an older or unset camera version, every button is disabled, the names are
                // blanked and all check marks are removed. The stored channel stays as it was.
                this.ChangeFTPButtonState(false);
                this.ResetButtons();
            }
        }

        private void Button_ForeColorChanged(object sender, EventArgs e)
        {
            // Senders that are not Buttons are ignored.
            Button button = sender as Button;
            if (button != null)
            {
                // Invalidate queues a repaint so the new fore color appears.
                button.Invalidate();
            }
        }

        /// <summary>
        /// Event Handeling fot MouseDown
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">MouseEventArgs e</param>
        private void m_MLSelectChannelName1_MouseDown(object sender, MouseEventArgs e)
        {
            // Applies the same caret hiding as on focus, here on mouse press in the first name
            // box.
            HideCaret(this.m_MLSelectChannelName1.Handle);
        }

        /// <summary>
        /// Event Handeling fot MouseDown
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">MouseEventArgs e</param>
        private void m_MLSelectChannelName2_MouseDown(object sender, MouseEventArgs e)
        {
            // Caret hiding on mouse press for the second name box.
            HideCaret(this.m_MLSelectChannelName2.Handle);
        }

        /// <summary>
        /// Event Handeling fot MouseDown
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">MouseEventArgs e</param>
        private void m_MLSelectChannelName3_MouseDown(object sender, MouseEventArgs e)
        {
            // Caret hiding on mouse press for the third name box.
            HideCaret(this.m_MLSelectChannelName3.Handle);
        }

        /// <summary>
        /// Event Handeling fot MouseDown
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">MouseEventArgs e</param>
        private void m_MLSelectChannelName4_MouseDown(object sender, MouseEventArgs e)
        {
            // Caret hiding on mouse press for the fourth name box.
            HideCaret(this.m_MLSelectChannelName4.Handle);
        }

        /// <summary>
        /// Event Handeling fot MouseDown
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">MouseEventArgs e</param>
        private void m_MLSelectChannelName5_MouseDown(object sender, MouseEventArgs e)
        {
            // Caret hiding on mouse press for the fifth name box.
            HideCaret(this.m_MLSelectChannelName5.Handle);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container. The child controls themselves are disposed by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call runs on both disposing paths, so the control's window and children are
            // released even when components is null.
            base.Dispose(disposing);
            // Forces a full garbage collection on the calling thread each time the panel is
            // disposed.
            GC.Collect();
        }

        #region Component Designer generated code
        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.SelectRadioBtn sonyMLSelectChannel1;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.SelectRadioBtn sonyMLSelectChannel2;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.SelectRadioBtn sonyMLSelectChannel3;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.SelectRadioBtn sonyMLSelectChannel4;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.SelectRadioBtn sonyMLSelectChannel5;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private LinePanel.LinePanel linePanel1;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private LinePanel.LinePanel linePanel2;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private LinePanel.LinePanel linePanel3;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private LinePanel.LinePanel linePanel4;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private LinePanel.LinePanel linePanel5;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.TextBox_NoMenu m_MLSelectChannelName1;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.TextBox_NoMenu m_MLSelectChannelName2;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.TextBox_NoMenu m_MLSelectChannelName3;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.TextBox_NoMenu m_MLSelectChannelName4;

        /// <summary>
        /// 必要なコンストラクタ変数
        /// </summary>
        private GuiLib.TextBox_NoMenu m_MLSelectChannelName5;

        /// <summary>
        /// Static labels placed directly on the panel, not inside a line panel. Their text and
        /// placement come from the resource file in InitializeComponent.
        /// </summary>
        private Label m_UserMLUTLabel;
        private Label m_PresetMLUTLabel;
        private Label m_PresetMLUT1;
        private Label m_PresetMLUT2;
        private Label m_PresetMLUT3;
        private Label m_PresetMLUT4;
        #endregion
    }
}
