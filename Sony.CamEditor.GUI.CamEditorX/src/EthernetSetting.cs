/*
 * Shows a fixed dialog where the user edits the camera IP address and watches a read-only panel of
 * camera information that refreshes every second. The constructor first loads the IP-enabled local
 * adapters through WMI into a table. It then reads the current camera IP from CfeWrapper into both
 * the text box and a baseline string, and starts a thread-pool timer. Each tick and the Load event
 * call SetCameraInfo, which moves itself onto the UI thread and shows either the camera
 * information string or the disconnected message, depending on FTPServiceWrapper's connect state.
 * OK and Apply push the edited IP to both wrappers only when it differs from the baseline, and
 * both then start a network search. The structs and enums after the form are plain data types for
 * adapter settings, error kinds and copy-data messaging.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Management;
using System.Timers;

using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.GUI.CamEditorX;

namespace Sony.CamEditor.GUI.CamEditorX
{
    /// <summary>
    /// The EthernetSetting Dialog.
    /// </summary>
    public class EthernetSetting : Form
    {
        private IContainer components;
        /// <summary>
        /// Value the Default button writes into the IP box; it is not sent anywhere until OK or
        /// Apply is pressed.
        /// </summary>
        private readonly string DEFAULT_CAM_IP_ADDR = "0.0.0.0";
        /// <summary>
        /// Last IP pushed to the wrappers (or read at construction); OK and Apply compare the box
        /// text against it to skip redundant set calls.
        /// </summary>
        private string m_CameraIPStr = string.Empty;
        /// <summary>
        /// Adapter settings keyed by the adapter name cut from the WMI Caption, filled once by
        /// GetCurrentNetworkSetting.
        /// </summary>
        private Hashtable m_ipSettingHash = new Hashtable();
        /// <summary>
        /// Latest camera information string, refreshed by GetCamerainfo and compared with the panel
        /// text by SetCameraInfo.
        /// </summary>
        private string CameraInformation;
        private Button ES_DEFAULT_BTN;
        private Button ES_OK_BTN;
        private Button ES_CANCEL_BTN;
        private GroupBox m_CamSettingBox;
        private IPTextBox m_CamIPTextBox;
        private ImageList m_CameraStatusImageList;
        private Button m_ApplyBtn;
        private Label m_Label1;
        private Label m_Label3;
        private ToolTip m_ToolTip;
        private RichTextBox m_InfoShowArea;
        /// <summary>
        /// Raises Elapsed on a thread-pool thread, not the UI thread, which is why SetCameraInfo
        /// checks InvokeRequired.
        /// </summary>
        private System.Timers.Timer m_RefreshTimer;
        /// <summary>
        /// get the message of disconnecting
        /// </summary>
        private static string DISCONNECTEDINFO = "No camera connection detected.";

        /// <summary>
        /// A internal delegate,change the text of the label.
        /// </summary>
        internal delegate void ChangeCamIPAddress(string ipAddress);

        /// <summary>
        /// constructor
        /// </summary>
        public EthernetSetting()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            this.InitializeComponent();

            // Setting AutomaticDelay also derives the other tooltip delays: with 200 ms the
            // initial delay is 200 ms, the reshow delay 40 ms and the auto-pop delay 2000 ms.
            this.m_ToolTip.AutomaticDelay = 200;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EthernetSetting));
            // Replaces the static default text with the localized resource string; because the
            // field is static, every instance compares against this value from now on.
            EthernetSetting.DISCONNECTEDINFO = resources.GetString("DISCONNECTEDINFO");

            this.CameraInformation = string.Empty;

            this.GetCurrentNetworkSetting();

            // The camera IP comes from the native CfeWrapper and seeds both the visible box and
            // the baseline, so an untouched OK sends no set calls.
            string ip = CfeWrapper.GetIPAddress_Method(CommonControlWrapper.CommonControl);

            // prevent the Caret action when click or get focus in the ReachTectbox
            this.m_InfoShowArea.GotFocus += new EventHandler(this.OnInfoShowAreaGotFocus);
            this.m_CamIPTextBox.Text = ip;
            this.m_CameraIPStr = ip;

            // Created only after the controls and baseline exist, because the first tick at 1000
            // ms calls SetCameraInfo, which reads them.
            this.m_RefreshTimer = new System.Timers.Timer(1000d);
            this.m_RefreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed);
            this.m_RefreshTimer.Start();
        }

        [DllImport("user32", CallingConvention = CallingConvention.StdCall)]
        internal static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// The internal method used to prevent caret action.
        /// </summary>
        /// <param name="sender">the object passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void OnInfoShowAreaGotFocus(object sender, EventArgs e)
        {
            // A read-only RichTextBox still shows a blinking caret when focused; the Win32
            // HideCaret call hides it for that control's window.
            HideCaret(this.m_InfoShowArea.Handle);
        }

        #region Implementation
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the tick handler so later Elapsed events no longer call SetCameraInfo
                // on a disposed form.
                this.m_RefreshTimer.Elapsed -= new ElapsedEventHandler(this.OnTimerElapsed);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EthernetSetting));
            this.ES_DEFAULT_BTN = new System.Windows.Forms.Button();
            this.ES_OK_BTN = new System.Windows.Forms.Button();
            this.ES_CANCEL_BTN = new System.Windows.Forms.Button();
            this.m_ApplyBtn = new System.Windows.Forms.Button();
            this.m_CamSettingBox = new System.Windows.Forms.GroupBox();
            this.m_Label3 = new System.Windows.Forms.Label();
            this.m_InfoShowArea = new System.Windows.Forms.RichTextBox();
            this.m_Label1 = new System.Windows.Forms.Label();
            this.m_CamIPTextBox = new Sony.CamEditor.GUI.UIStudio.IPTextBox();
            this.m_CameraStatusImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_CamSettingBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ES_DEFAULT_BTN
            // 
            this.ES_DEFAULT_BTN.AccessibleDescription = null;
            this.ES_DEFAULT_BTN.AccessibleName = null;
            resources.ApplyResources(this.ES_DEFAULT_BTN, "ES_DEFAULT_BTN");
            this.ES_DEFAULT_BTN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.ES_DEFAULT_BTN.BackgroundImage = null;
            this.ES_DEFAULT_BTN.ForeColor = System.Drawing.SystemColors.Control;
            this.ES_DEFAULT_BTN.Name = "ES_DEFAULT_BTN";
            this.m_ToolTip.SetToolTip(this.ES_DEFAULT_BTN, resources.GetString("ES_DEFAULT_BTN.ToolTip"));
            this.ES_DEFAULT_BTN.UseVisualStyleBackColor = false;
            this.ES_DEFAULT_BTN.Click += new System.EventHandler(this.ES_DEFAULT_BTN_Click);
            // 
            // ES_OK_BTN
            // 
            this.ES_OK_BTN.AccessibleDescription = null;
            this.ES_OK_BTN.AccessibleName = null;
            resources.ApplyResources(this.ES_OK_BTN, "ES_OK_BTN");
            this.ES_OK_BTN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.ES_OK_BTN.BackgroundImage = null;
            this.ES_OK_BTN.ForeColor = System.Drawing.SystemColors.Control;
            this.ES_OK_BTN.Name = "ES_OK_BTN";
            this.m_ToolTip.SetToolTip(this.ES_OK_BTN, resources.GetString("ES_OK_BTN.ToolTip"));
            this.ES_OK_BTN.UseVisualStyleBackColor = false;
            this.ES_OK_BTN.Click += new System.EventHandler(this.ES_OK_BTN_Click);
            // 
            // ES_CANCEL_BTN
            // 
            this.ES_CANCEL_BTN.AccessibleDescription = null;
            this.ES_CANCEL_BTN.AccessibleName = null;
            resources.ApplyResources(this.ES_CANCEL_BTN, "ES_CANCEL_BTN");
            this.ES_CANCEL_BTN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.ES_CANCEL_BTN.BackgroundImage = null;
            this.ES_CANCEL_BTN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ES_CANCEL_BTN.ForeColor = System.Drawing.SystemColors.Control;
            this.ES_CANCEL_BTN.Name = "ES_CANCEL_BTN";
            this.m_ToolTip.SetToolTip(this.ES_CANCEL_BTN, resources.GetString("ES_CANCEL_BTN.ToolTip"));
            this.ES_CANCEL_BTN.UseVisualStyleBackColor = false;
            this.ES_CANCEL_BTN.Click += new System.EventHandler(this.ES_CANCEL_BTN_Click);
            // 
            // m_ApplyBtn
            // 
            this.m_ApplyBtn.AccessibleDescription = null;
            this.m_ApplyBtn.AccessibleName = null;
            resources.ApplyResources(this.m_ApplyBtn, "m_ApplyBtn");
            this.m_ApplyBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_ApplyBtn.BackgroundImage = null;
            this.m_ApplyBtn.ForeColor = System.Drawing.SystemColors.Control;
            this.m_ApplyBtn.Name = "m_ApplyBtn";
            this.m_ToolTip.SetToolTip(this.m_ApplyBtn, resources.GetString("m_ApplyBtn.ToolTip"));
            this.m_ApplyBtn.UseVisualStyleBackColor = false;
            this.m_ApplyBtn.Click += new System.EventHandler(this.ApplyBtn_Clicked);
            // 
            // m_CamSettingBox
            // 
            this.m_CamSettingBox.AccessibleDescription = null;
            this.m_CamSettingBox.AccessibleName = null;
            resources.ApplyResources(this.m_CamSettingBox, "m_CamSettingBox");
            this.m_CamSettingBox.BackgroundImage = null;
            this.m_CamSettingBox.Controls.Add(this.m_Label3);
            this.m_CamSettingBox.Controls.Add(this.m_InfoShowArea);
            this.m_CamSettingBox.Controls.Add(this.m_Label1);
            this.m_CamSettingBox.Controls.Add(this.m_CamIPTextBox);
            this.m_CamSettingBox.ForeColor = System.Drawing.SystemColors.Control;
            this.m_CamSettingBox.Name = "m_CamSettingBox";
            this.m_CamSettingBox.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_CamSettingBox, resources.GetString("m_CamSettingBox.ToolTip"));
            // 
            // m_Label3
            // 
            this.m_Label3.AccessibleDescription = null;
            this.m_Label3.AccessibleName = null;
            resources.ApplyResources(this.m_Label3, "m_Label3");
            this.m_Label3.ForeColor = System.Drawing.SystemColors.Control;
            this.m_Label3.Name = "m_Label3";
            this.m_ToolTip.SetToolTip(this.m_Label3, resources.GetString("m_Label3.ToolTip"));
            // 
            // m_InfoShowArea
            // 
            this.m_InfoShowArea.AccessibleDescription = null;
            this.m_InfoShowArea.AccessibleName = null;
            resources.ApplyResources(this.m_InfoShowArea, "m_InfoShowArea");
            this.m_InfoShowArea.BackColor = System.Drawing.Color.White;
            this.m_InfoShowArea.BackgroundImage = null;
            this.m_InfoShowArea.Name = "m_InfoShowArea";
            this.m_InfoShowArea.ReadOnly = true;
            this.m_InfoShowArea.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_InfoShowArea, resources.GetString("m_InfoShowArea.ToolTip"));
            this.m_InfoShowArea.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_InfoShowArea_MouseClick);
            this.m_InfoShowArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_InfoShowArea_MouseDown);
            // 
            // m_Label1
            // 
            this.m_Label1.AccessibleDescription = null;
            this.m_Label1.AccessibleName = null;
            resources.ApplyResources(this.m_Label1, "m_Label1");
            this.m_Label1.ForeColor = System.Drawing.SystemColors.Control;
            this.m_Label1.Name = "m_Label1";
            this.m_ToolTip.SetToolTip(this.m_Label1, resources.GetString("m_Label1.ToolTip"));
            // 
            // m_CamIPTextBox
            // 
            this.m_CamIPTextBox.AccessibleDescription = null;
            this.m_CamIPTextBox.AccessibleName = null;
            resources.ApplyResources(this.m_CamIPTextBox, "m_CamIPTextBox");
            this.m_CamIPTextBox.BackgroundImage = null;
            this.m_CamIPTextBox.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_CamIPTextBox.Name = "m_CamIPTextBox";
            this.m_CamIPTextBox.ReadOnly = false;
            this.m_ToolTip.SetToolTip(this.m_CamIPTextBox, resources.GetString("m_CamIPTextBox.ToolTip"));
            // 
            // m_CameraStatusImageList
            // 
            this.m_CameraStatusImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_CameraStatusImageList.ImageStream")));
            this.m_CameraStatusImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_CameraStatusImageList.Images.SetKeyName(0, "");
            this.m_CameraStatusImageList.Images.SetKeyName(1, "");
            // 
            // EthernetSetting
            // 
            this.AcceptButton = this.ES_OK_BTN;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.BackgroundImage = null;
            this.CancelButton = this.ES_CANCEL_BTN;
            this.Controls.Add(this.m_CamSettingBox);
            this.Controls.Add(this.m_ApplyBtn);
            this.Controls.Add(this.ES_CANCEL_BTN);
            this.Controls.Add(this.ES_OK_BTN);
            this.Controls.Add(this.ES_DEFAULT_BTN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EthernetSetting";
            this.ShowInTaskbar = false;
            this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(EthernetSetting_Load);
            this.m_CamSettingBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The OK button handler.
        /// </summary>
        /// <param name="sender">the object passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void ES_OK_BTN_Click(object sender, EventArgs e)
        {
            // Pressing OK repeats Apply's logic, then closes: the IP goes to CfeWrapper and
            // FTPServiceWrapper only when it differs from m_CameraIPStr.
            string new_ip = this.m_CamIPTextBox.Text;
            if (string.Compare(new_ip, this.m_CameraIPStr) != 0)
            {
                // The baseline is updated before the wrapper calls, so a later press with the same
                // text is treated as unchanged.
                this.m_CameraIPStr = new_ip;
                CfeWrapper.SetIPAddress_Method(CommonControlWrapper.CommonControl, new_ip);
                FTPServiceWrapper.SetServerIP_Method(new_ip);
            }

            // Runs whether or not the IP changed, so pressing OK always starts a new network
            // search.
            FTPServiceWrapper.RunNetWorkSearchThread_Method();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The Cancel button handler.
        /// </summary>
        /// <param name="sender">the object passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void ES_CANCEL_BTN_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so closing here leaves the dialog reporting
            // Cancel, and no IP is sent.
            this.Close();
        }

        /// <summary>
        /// The Default button handler.
        /// </summary>
        /// <param name="sender">the object passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void ES_DEFAULT_BTN_Click(object sender, EventArgs e)
        {
            this.m_CamIPTextBox.Text = DEFAULT_CAM_IP_ADDR;
        }

        /// <summary>
        /// The Ip Address of the camera.
        /// </summary>
        public string IpAddress
        {
            get
            {
                // Returns the box text as it stands, which can be an edit that was never applied,
                // such as text typed before Cancel.
                return this.m_CamIPTextBox.Text;
            }
        }

        /// <summary>
        /// The apply handler.
        /// </summary>
        /// <param name="sender">the event args passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void ApplyBtn_Clicked(object sender, EventArgs e)
        {
            // Same change check as OK, but the dialog stays open; after an Apply, an OK with the
            // same text skips the set calls and only starts the search.
            string new_ip = this.m_CamIPTextBox.Text;
            if (string.Compare(new_ip, this.m_CameraIPStr) != 0)
            {
                this.m_CameraIPStr = new_ip;
                CfeWrapper.SetIPAddress_Method(CommonControlWrapper.CommonControl, new_ip);
                FTPServiceWrapper.SetServerIP_Method(new_ip);
            }

            FTPServiceWrapper.RunNetWorkSearchThread_Method();
        }

        /// <summary>
        /// The tick of the timer.
        /// </summary>
        /// <param name="sender">the event args passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Any exception from SetCameraInfo is swallowed so it does not escape on the timer
            // thread; the next tick tries again.
            try
            {
                this.SetCameraInfo();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Get the current network setting
        /// </summary>
        private void GetCurrentNetworkSetting()
        {
            ManagementClass cls = null;
            ManagementObjectCollection managementobjectcollection = null;
            try
            {
                // Queries every instance of the WMI network adapter configuration class; only
                // adapters whose IPEnabled flag is true are kept.
                cls = new ManagementClass("Win32_NetworkAdapterConfiguration");
                managementobjectcollection = cls.GetInstances();

                foreach (ManagementObject mgmtobj in managementobjectcollection)
                {
                    if ((bool)mgmtobj["IPEnabled"])
                    {
                        string caption = (string)mgmtobj["Caption"];
                        // IPAddress, IPSubnet and DefaultIPGateway are arrays; only the first
                        // entry of each is used, and a null or empty array leaves an empty string
                        // that NetworkSetting turns into 0.0.0.0.
                        string[] ipAddress = (string[])mgmtobj["IPAddress"];
                        string[] subnetMask = (string[])mgmtobj["IPSubnet"];
                        string[] defaultGateway = (string[])mgmtobj["DefaultIPGateway"];
                        string settingID = (string)mgmtobj["SettingID"];

                        string ip = string.Empty;
                        string mask = string.Empty;
                        string gateway = string.Empty;
                        string cardGuid = string.Empty;
                        string cardName = string.Empty;

                        if (ipAddress != null && 0 < ipAddress.Length)
                        {
                            ip = ipAddress[0];
                        }

                        if (subnetMask != null && 0 < subnetMask.Length)
                        {
                            mask = subnetMask[0];
                        }

                        if (defaultGateway != null && 0 < defaultGateway.Length)
                        {
                            gateway = defaultGateway[0];
                        }

                        if (caption != null && 0 < caption.Length)
                        {
                            // Drops everything up to and including the first space: a caption "[1]
                            // Card" gives "Card"; a caption with no space gives index -1, so the
                            // whole caption is kept.
                            int index = caption.IndexOf(' ');
                            cardName = caption.Substring(index + 1);
                        }

                        if (settingID != null && 0 < settingID.Length)
                        {
                            cardGuid = settingID;
                        }

                        // The adapter's SettingID GUID is passed as the serviceName argument.
                        NetworkSetting ns = new NetworkSetting(ip, mask, gateway, cardGuid);

                        //only add the ns struct into ipSettingHash ,do not check whether contain the cardGuid or not  
                        // because only one network Adapter here
                        this.m_ipSettingHash.Add(cardName, ns);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The EthernetSetting dialog activated handler.
        /// </summary>
        /// <param name="sender">the event args passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void EthernetSetting_Load(object sender, EventArgs e)
        {
            // Load runs before the first timer tick, so calling SetCameraInfo here fills the panel
            // without waiting a second.
            try
            {
                // Focus returns false when the box cannot take focus, and in that case the call is
                // made once more.
                if (!this.m_CamIPTextBox.Focus())
                {
                    this.m_CamIPTextBox.Focus();
                }

                this.SetCameraInfo();
            }
            catch
            {
            }
        }

        /// <summary>
        /// delegate of call back function
        /// </summary>
        public delegate void SetCameraInfoStatusCallBack();

        /// <summary>
        /// set The connecting info
        /// </summary>
        private void SetCameraInfo()
        {
            // Timer ticks arrive off the UI thread; BeginInvoke queues this same method on the UI
            // thread without blocking the timer, and the early return keeps the rest from touching
            // controls on the wrong thread.
            if (this.InvokeRequired)
            {
                SetCameraInfoStatusCallBack setInfo = new SetCameraInfoStatusCallBack(this.SetCameraInfo);
                this.BeginInvoke(setInfo, new object[] { });
                return;
            }
            string camerainfo = string.Empty;

            string cameraFilePath = UIStudioUtility.LocalDocumentDirectory + UIStudioUtility.CAMERA_INF;

            // The file path is passed in, but the information string is read through
            // CommonControlWrapper.
            this.GetCamerainfo(cameraFilePath);

            // if connect OK
            if(FTPServiceWrapper.GetCanConnectState_Method())
            {
                // check whether has changed
                camerainfo = this.m_InfoShowArea.Text;
                // Text is rewritten and repainted only when it differs, so a connected camera with
                // stable information does not cause a repaint every second.
                if (string.Compare(camerainfo, this.CameraInformation) != 0)
                {
                    // just change the text, do not care if has set or not
                    this.m_InfoShowArea.Text = this.CameraInformation;
                    this.m_InfoShowArea.Refresh();
                }
            }
            else
            {
                camerainfo = this.m_InfoShowArea.Text;
                // When the connection check fails, the panel shows the localized disconnected
                // message, again only if it is not already shown.
                if (string.Compare(camerainfo, DISCONNECTEDINFO) != 0)
                {
                    this.m_InfoShowArea.Text = DISCONNECTEDINFO;
                    this.m_InfoShowArea.Refresh();
                }
            }
        }

        /// <summary>
        /// get the string of camera information
        /// </summary>
        private void GetCamerainfo(string fileName)
        {
            // Overwrites the shared CameraInformation field, which SetCameraInfo reads right after
            // this call.
            this.CameraInformation = CommonControlWrapper.GetCameraInfoString_Method();
        }

        #region Control Event

        /// <summary>
        /// The "m_InfoShowArea" mouse down handler.
        /// </summary>
        /// <param name="sender">the event args passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void m_InfoShowArea_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking places a new caret in the rich text box, so it is hidden again on both
            // mouse down and click.
            HideCaret(this.m_InfoShowArea.Handle);
        }

        /// <summary>
        /// The "m_InfoShowArea" mouse click handler.
        /// </summary>
        /// <param name="sender">the event args passed by the framework.</param>
        /// <param name="e">the event args passed by the framework.</param>
        private void m_InfoShowArea_MouseClick(object sender, MouseEventArgs e)
        {
            HideCaret(this.m_InfoShowArea.Handle);
        }

        #endregion
    }


    #region network setting
    /// <summary>
    /// Each member has an explicit value, so the numbers stay fixed if members are reordered.
    /// </summary>
    public enum NetworkSettingErrorType
    {
        None = 0, 
        IP = 1, 
        SubnetMask = 2,
        DefaultGateway = 3, 
        IPAndSubnetMaskDismatch = 4, 
        IPAndGatewayDismatch = 5, 
        DHCPEnabled = 6, 
        SetIPAndSubnetMaskError = 7,
        SetDefaultGateWayError = 8,
        NoNetworkAdapterFoundError = 9, 
        UnknownError = 10
    }

    /// <summary>
    /// The current Network Setting.
    /// </summary>
    internal struct NetworkSetting
    {
        /// <summary>
        /// Host IP
        /// </summary>
        public string strHostIP;

        /// <summary>
        /// Subnet Mask
        /// </summary>
        public string strSubnetMask;

        /// <summary>
        /// Gateway
        /// </summary>
        public string strGateway;

        /// <summary>
        /// The name of the Network service.
        /// </summary>
        public string strServiceName;

        /// <summary>
        /// struct method
        /// </summary>
        /// <param name="ipAddress">Host IP.</param>
        /// <param name="subnetMask">Subnet Mask.</param>
        /// <param name="gateWay">GateWay.</param>
        /// <param name="serviceName">The service's name.</param>
        public NetworkSetting(string ipAddress, string subnetMask, string gateWay, string serviceName)
        {
            if (ipAddress == null || ipAddress.Length == 0)
            {
                ipAddress = "0.0.0.0";
            }

            this.strHostIP = ipAddress;

            if (subnetMask == null || subnetMask.Length == 0)
            {
                subnetMask = "0.0.0.0";
            }

            this.strSubnetMask = subnetMask;

            if (gateWay == null || gateWay.Length == 0)
            {
                gateWay = "0.0.0.0";
            }

            this.strGateway = gateWay;

            // Stored as given, with no default, and may be empty.
            this.strServiceName = serviceName;
        }
    }
    #endregion

    /// <summary>
    /// all the info need to send
    /// </summary>
    internal struct CamEditorMsgStruct
    {
        /// <summary>
        /// ByValTStr embeds a fixed 15-character buffer in the marshaled struct; a longer string is
        /// cut to 14 characters plus the terminator.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 15)]
        public string strCommand;
        /// <summary>
        /// Fixed 1000-character inline buffer, so the marshaled message holds at most 999
        /// characters plus the terminator.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst =1000)]
        public string strMsg;
    }

    /// <summary>
    /// the struct of copy data
    /// </summary>
    internal struct CopyDataStruct
    {
        /// <summary>
        /// the type of copy data
        /// </summary>
        public int dwData;

        /// <summary>
        /// the size of struct
        /// </summary>
        public int cbData;

        /// <summary>
        /// the copydata(text)
        /// </summary>
        public IntPtr lpData;
    }

    /// <summary>
    /// get the type of response information
    /// </summary>
    public enum WindowType
    {
        /// <summary>
        /// The only member, so its value is 0.
        /// </summary>
        CFEFormX,
    }
}
