/*
 * Builds a fixed-height toolbar strip that sends either one numbered lookup table or a whole named
 * group to the camera through native wrapper calls, and keeps its table combo, auto-send checkbox,
 * labels and send button in step with the connection. SetSendFileName, SetButtonStatus and
 * CanSendGroup all funnel into ChangeFTPButtonState, which re-reads the camera version, raises the
 * two version events, chooses group or single mode and sets m_SendNum. The send button click and
 * AutoSendMLUTToCamera then reach SendToCamera, which branches on m_IsSendGroup. State changes
 * requested off the UI thread are posted back with BeginInvoke, so they take effect later rather
 * than at the call.
 */
#region Using Declarations

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Security.Permissions;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.MLNetWorkComp.Properties;

#endregion

namespace Sony.CamEditorX.GUI.MLNetWorkComp
{
    /// <summary>
    /// Channel codes as reported in the camera transfer info; ChangeFTPButtonState maps codes 1 to
    /// 5 to combo index code minus 1 and send number code, while 6 to 9 reach its default case and
    /// clear the selection.
    /// </summary>
    public enum MLSelectChannel
    {
        /// <summary>
        /// 没有可选状态
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 选择通道一
        /// </summary>
        CHANNELONE = 1,
        /// <summary>
        /// 选择通道二
        /// </summary>
        CHANNELTWO = 2,
        /// <summary>
        /// 选择通道三
        /// </summary>
        CHANNELTHREE = 3,
        /// <summary>
        /// 选择通道四
        /// </summary>
        CHANNELFOUR = 4,
        /// <summary>
        /// 选择通道五
        /// </summary>
        CHANNELFIVE = 5,
        /// <summary>
        /// 选择通道六
        /// </summary>
        CHANNELSIX = 6,
        /// <summary>
        /// 选择通道七
        /// </summary>
        CHANNELSEVEN = 7,
        /// <summary>
        /// 选择通道八
        /// </summary>
        CHANNELEIGHT = 8,
        /// <summary>
        /// 选择通道九
        /// </summary>
        CHANNELNINE = 9
    }

    public enum SendTooltipInfoType
    {
        /// <summary>
        /// 默认方式
        /// </summary>
        Default =0,
        /// <summary>
        /// 使用MLUT格式
        /// </summary>
        MLUT =1,
        /// <summary>
        /// 使用MLUTGroup格式
        /// </summary>
        MLUTGroup =2
    }

    /// <summary>
    /// 发送面板，用来把矩阵发送给摄影机
    /// </summary>
    public class MLSendPanelX:System.Windows.Forms.UserControl
    {
        #region Constant

        /// <summary>
        /// Sentinel kept until GetCameraVersionInfo first runs; sending and auto-send are allowed
        /// only when the stored version compares greater than UIStudioUtility.ValidCameraVersion.
        /// </summary>
        private const float INVALIDCAMERAVERSION = -1f; // camera version 超出范围

        #endregion

        /// <summary>
        /// 底色控制按钮状态更新事件
        /// </summary>
        public delegate void UpdateSendToCameraBtnStateEventHandler(bool btnEnabled);
        /// <summary>
        /// 底色控制按钮状态更新事件
        /// </summary>
        public event UpdateSendToCameraBtnStateEventHandler UpdateSendToCameraBtnStateEvent;

        /// <summary>
        /// 设置摄影机版本事件
        /// </summary>
        public delegate void SetCameraVersionEventHandler(float btnEnabled);
        /// <summary>
        /// 设置摄影机版本事件
        /// </summary>
        public event SetCameraVersionEventHandler SetCameraVerionToSelectPanelEvent;

        /// <summary>
        /// 设置摄影机版本事件
        /// </summary>
        public event SetCameraVersionEventHandler SetCameraVerionToMLListViewEvent;
        /// <summary>
        /// 改变FTP上传按钮状态委托
        /// </summary>
        public delegate void ChangeFTPButtonStateCallBack(bool status);

        /// <summary>
        /// 改变FTP上传按钮状态
        /// </summary>
        public delegate void SetButtonStatusCallBack(bool status);

        /// <summary>
        /// 声明变量，用户保存文件名
        /// </summary>
        private string m_MLUTFileName;
        /// <summary>
        /// 发送方式标志，判断是发送单独的矩阵还是整个的矩阵
        /// </summary>
        private int m_SendNum;

        /// <summary>
        /// 是否自动发送的标志
        /// </summary>
        private bool m_IsAutoSend;

        /// <summary>
        /// camera version
        /// </summary>
        private float m_CameraVersionInfor = INVALIDCAMERAVERSION;

        /// <summary>
        /// 声明是否发送群组
        /// </summary>
        private bool m_IsSendGroup;

        /// <summary>
        /// 当前是否可以发送矩阵群组
        /// </summary>
        private bool m_CanSendMLUTGroup;

        /// <summary>
        /// dll中XCfe对象的指针
        /// </summary>
        private IntPtr m_DllCfePtr = System.IntPtr.Zero;

        /// <summary>
        /// 组名称
        /// </summary>
        private string m_GroupName = string.Empty;

        /// <summary>
        /// Tool Tip.
        /// </summary>
        private System.Windows.Forms.ToolTip m_ToolTip;

        /// <summary>
        /// dll中XCfe对象的指针
        /// </summary>
        public IntPtr DllCfePtr
        {
            get
            {
                return m_DllCfePtr;
            }
            // Setting the pointer here does not refresh the panel, unlike SetSendFileName(IntPtr,
            // string), so the enabled states still reflect the old pointer until the next refresh.
            set
            {
                m_DllCfePtr = value;
            }
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        public MLSendPanelX()
        {
            // Must run first, since every child control and the tooltip used below are created
            // inside it.
            InitializeComponent();
            this.m_ToolTip.AutomaticDelay = 200;
            // Runs the disabled branch: clears the channel and send number, and also reads the
            // camera version and raises the version events.
            ChangeFTPButtonState(false);
            m_AutoSendLabel.Enabled = false;
            m_MLUTTableLabel.Enabled = false;
            m_SendButton.BtnEnabled = false;
            m_CameraTableComboBox.SelectedIndex = -1;
            // Lays the controls out right to left from the panel's right edge with 3 or 5 pixel
            // gaps; for a 400 wide panel and a 30 wide button the button sits at 370 and a 50 wide
            // auto-send label at 370 - 50 - 3 = 317.
            m_SendButton.Left = this.Width - m_SendButton.Width;
            m_AutoSendLabel.Left = m_SendButton.Left - m_AutoSendLabel.Width - 3;
            m_AutoSendLabel.Top = 5;
            m_CheckBoxAutoSend.Left = m_AutoSendLabel.Left - m_CheckBoxAutoSend.Width - 3;
            m_CameraTableComboBox.Left = m_CheckBoxAutoSend.Left - m_CameraTableComboBox.Width - 5;
            m_CameraTableComboBox.Top = 1;
            m_MLUTTableLabel.Left = m_CameraTableComboBox.Left - m_MLUTTableLabel.Width - 3;
        }

        /// <summary>
        /// 发送按钮点击事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void sendButton_Click(object sender, EventArgs e){
            // 限制一部分机种的发送gamma文件功能
            if(0 >= this.m_CameraVersionInfor.CompareTo(UIStudioUtility.ValidCameraVersion)){
                // 摄影机版本不支持发送Gamma文件提示
                Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CameraVersionLimitSendMLUT"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Reached when the version is equal to or below ValidCameraVersion;
                // float.CompareTo also ranks NaN below every number, so a NaN version stops here
                // too.
                return;
            }
            // Goes through the public entry point, so a send from here and one from outside code
            // share the same group or single path.
            this.SendToCameraAction();
        }

        /// <summary>
        /// 自动发送标签点击事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void m_AutoSendLabel_Click(object sender, EventArgs e)
        {
            // Toggling only an enabled checkbox keeps the label from bypassing the version and
            // send-number gating that ChangeFTPButtonState applies to the box.
            if (m_CheckBoxAutoSend.Enabled)
            {
                m_CheckBoxAutoSend.Checked = !m_CheckBoxAutoSend.Checked;
            }
        }

        /// <summary>
        /// 发送MLUT给摄影机
        /// </summary>
        public void SendToCameraAction()
        {
            // Forwards straight to SendToCamera without the version check that the button click
            // performs.
            this.SendToCamera();
        }

        /// <summary>
        /// 自动发送选择变化
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void checkBoxAutoSend_CheckedChanged(object sender, EventArgs e)
        {
            // AutoSendMLUTToCamera reads this copy rather than the checkbox itself.
            m_IsAutoSend = m_CheckBoxAutoSend.Checked;
        }

        /// <summary>
        /// 设置发送文件的文件名
        /// </summary>
        /// <param name="fileName">参数</param>
        public void SetSendFileName(string fileName)
        {
            m_MLUTFileName = fileName;
            // A null or empty name always disables the panel; otherwise the FTP service's
            // can-connect state decides which branch ChangeFTPButtonState takes.
            if (null != fileName && 0 != fileName.Length)
            {
                this.ChangeFTPButtonState(FTPServiceWrapper.GetCanConnectState_Method());
            }
            else
            {
                this.ChangeFTPButtonState(false);
            }
        }

        /// <summary>
        /// 设置发送文件的文件名，使用new方式
        /// </summary>
        /// <param name="DllCfePtr">cfe指针</param>
        /// <param name="fileName">文件名</param>
        public void SetSendFileName(IntPtr DllCfePtr, string fileName)
        {
            // The pointer is replaced before the refresh so the draw-zone query and the
            // transfer-info read inside ChangeFTPButtonState use the new document.
            m_DllCfePtr = DllCfePtr;
            m_MLUTFileName = fileName;
            if (fileName != null && fileName.Length != 0)
            {
                this.ChangeFTPButtonState(FTPServiceWrapper.GetCanConnectState_Method());
            }
            else
            {
                this.ChangeFTPButtonState(false);
            }
        }

        /// <summary>
        /// 通过其他控件来改变FTP上传控件使能
        /// </summary>
        /// <param name="status">状态</param>
        public void SetButtonStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                SetButtonStatusCallBack statusCallBack = new SetButtonStatusCallBack(this.SetButtonStatus);
                try
                {
                    // Posts the same call to the UI thread and returns at once; any exception from
                    // posting is caught and dropped, so the request is simply lost.
                    this.BeginInvoke(statusCallBack, status);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            else
            {
                // In group mode the file name is not needed, so the caller's status passes through
                // unchanged and returns early.
                if (m_CanSendMLUTGroup)
                {
                    this.ChangeFTPButtonState(status);
                    return;
                }
                // Single mode also needs a non-empty file name; for example status true with no
                // name yet passes false and takes the disabled branch.
                this.ChangeFTPButtonState(status && m_MLUTFileName != null && m_MLUTFileName.Length > 0);
            }
        }

        /// <summary>
        /// 自动把矩阵发送给摄影机
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        public void AutoSendMLUTToCamera()
        {
            // Requires a chosen table number, so group mode, which sets m_SendNum to 0, never
            // auto-sends; the enabled checkbox also carries the version gate from
            // ChangeFTPButtonState.
            if (m_IsAutoSend && m_SendNum > 0 && FTPServiceWrapper.GetCanConnectState_Method() && m_CheckBoxAutoSend.Enabled)
            {
                this.SendToCamera();
            }
        }

        /// <summary>
        /// 发送矩阵给摄影机
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        private void SendToCamera(){
            //判断是否发送整个群组
            if (this.m_IsSendGroup)
            {
                // 若发送组，则发送整个矩阵组
                try{
                    // The group path sends by GroupName; any exception switches the panel to its
                    // disabled state and shows the network warning.
                    CfeWrapper.SendMLUTGroupToCamera_Method(this.m_DllCfePtr, this.GroupName);
                }catch{
                    this.ChangeFTPButtonState(false);
                    Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
            else{
                // Zero means no table channel has been chosen, so there is nothing to send.
                if(0 == this.m_SendNum) return;
                // Both the local button and the external one are turned off while the send runs,
                // so a second click cannot start another send.
                this.m_SendButton.BtnEnabled = false;

                if (this.UpdateSendToCameraBtnStateEvent != null)
                {
                    this.UpdateSendToCameraBtnStateEvent(false);
                }
                // The table number is set in the network service before the send and reset to 0
                // below, whether the send succeeded, failed or was skipped.
                NetworkServiceWrapper.SetMLUTTableNum_Method(m_SendNum);
                // With a zero pointer nothing is sent, but the table number is still set and
                // cleared.
                if(System.IntPtr.Zero != this.m_DllCfePtr){
                    try{    
                        NetworkServiceWrapper.SendMLUTToCamera_Method(this.m_DllCfePtr, this.m_MLUTFileName);
                    }
                    catch
                    {
                        // The disabled branch also sets m_SendNum to 0, so a failed send leaves no
                        // channel selected.
                        this.ChangeFTPButtonState(false);
                        Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
                NetworkServiceWrapper.SetMLUTTableNum_Method(0);
                // 判断是否还处于连接状态
                if (FTPServiceWrapper.IsConnectedBySearch_Method())
                {
                    // Re-enabled only if a search still finds the camera; otherwise the button
                    // stays off until the next refresh, even after a failure had reset the panel.
                    this.m_SendButton.BtnEnabled = true;
                }
            }
        }

        /// <summary>
        /// 更新FTP发送面板的状态
        /// </summary>
        /// <param name="state">参数</param>
        private void ChangeFTPButtonState(bool state)
        {
            if (this.InvokeRequired)
            {
                ChangeFTPButtonStateCallBack stateCallback = new ChangeFTPButtonStateCallBack(this.ChangeFTPButtonState);
                // Posts itself to the UI thread and returns immediately, so callers on other
                // threads see the new state only after the message loop runs it.
                this.BeginInvoke(stateCallback, state);
            }
            else
            {
                // 获取摄影机版本信息
                string fileName = UIStudioUtility.LocalDocumentDirectory + UIStudioUtility.CAMERA_INF;
                // The version is re-read on every refresh, in both branches, and pushed to both
                // listeners before any enable decision uses it.
                this.GetCameraVersionInfo(fileName);

                // 对外发送事件，通知AutoSelectCamera
                if (this.SetCameraVerionToSelectPanelEvent != null)
                {
                    this.SetCameraVerionToSelectPanelEvent(this.m_CameraVersionInfor);
                }
                // 对外发送事件，通知MLListView
                if (this.SetCameraVerionToMLListViewEvent != null)
                {
                    this.SetCameraVerionToMLListViewEvent(this.m_CameraVersionInfor);
                }

                // True takes the connected path, which picks group or single mode; false disables
                // every control and clears the selection.
                if (state)
                {
                    // 缩小矩阵
                    if (m_DllCfePtr != IntPtr.Zero && ((Int32)CfeWrapper.GetMLUTModelDrawZoneStatus_Method(this.m_DllCfePtr) == ((Int32)(MLUTVectorStyle.VECTORMLUTGROUPSELECTED)) ||
                        CfeWrapper.GetMLUTModelDrawZoneStatus_Method(this.m_DllCfePtr) == MLUTVectorStyle.VECTOREMPTY))
                    {
                        // Reached only with a non-zero pointer and a draw zone that is
                        // group-selected or empty; a zero pointer skips the native query and
                        // enables the table choice instead.
                        m_CameraTableComboBox.Enabled = false;
                        this.m_MLUTTableLabel.Enabled = false;

                    }
                    else{
                        m_CameraTableComboBox.Enabled = true;
                        this.m_MLUTTableLabel.Enabled = true;
                    }
                    // 矩阵群组发送方式判断
                    if (m_CanSendMLUTGroup && FTPServiceWrapper.GetCanConnectState_Method())
                    {
                        // Group mode wins whenever groups are allowed and a connection is
                        // possible: single-table controls go off, the external button goes on,
                        // m_SendNum becomes 0 and the return skips the single-table logic below.
                        this.m_MLUTTableLabel.Enabled = false;
                        this.m_AutoSendLabel.Enabled = false;
                        this.m_CheckBoxAutoSend.Enabled = false;
                        // btn设置为false
                        this.m_SendButton.BtnEnabled = false;
                        if (this.UpdateSendToCameraBtnStateEvent != null)
                        {
                            // 底色控制按钮也可选了
                            this.UpdateSendToCameraBtnStateEvent(true);
                        }

                        // 更新当前channel，不可选MLUT
                        this.m_CameraTableComboBox.SelectedIndex = -1;
                        m_IsSendGroup = true;
                        // 发送方式标志，判断是发送单独的矩阵还是整个的矩阵
                        this.m_SendNum = 0;
                        return;
                    }

                    // In single mode the external button stays off; only the local send button is
                    // used.
                    if (this.UpdateSendToCameraBtnStateEvent != null)
                    {
                        // 更新底色控制按钮状态
                        this.UpdateSendToCameraBtnStateEvent(false);
                    }

                    // 获取发送MLUT矩阵编号
                    if (m_CameraTableComboBox.Items.Count >= 5 && m_SendNum == 0 && null != m_MLUTFileName && m_MLUTFileName.Length > 0)
                    {
                        // The camera's stored selection is read only when the combo has at least
                        // five items, no channel is chosen yet and a file name is set, so an
                        // existing choice is never overwritten.
                        Int32 selectedTable = 0;
                        try
                        {
                            StringTransferCammInfoStruct CamInfo = CfeWrapper.GetTransferCamInfoStruc_Method(m_DllCfePtr);
                            selectedTable = CamInfo.selectMLUT;
                        }
                        catch (Exception ex)
                        {
                            // A failed read leaves selectedTable at 0, which matches NONE and keeps the
                            // current selection and m_SendNum unchanged.
                            ex.ToString();
                        }
                        // Example: selectMLUT 3 selects index 2 and sets m_SendNum to 3; codes 6
                        // to 9 or any other value clear both through the default case.
                        switch (selectedTable)
                        {
                            case (Int32)MLSelectChannel.NONE:
                                break;
                            case (Int32)MLSelectChannel.CHANNELONE:
                                this.m_CameraTableComboBox.SelectedIndex = (Int32)MLSelectChannel.CHANNELONE - 1;
                                this.m_SendNum = 1;
                                break;
                            case (Int32)MLSelectChannel.CHANNELTWO:
                                this.m_CameraTableComboBox.SelectedIndex = (Int32)MLSelectChannel.CHANNELTWO - 1;
                                this.m_SendNum = 2;
                                break;
                            case (Int32)MLSelectChannel.CHANNELTHREE:
                                this.m_CameraTableComboBox.SelectedIndex = (Int32)MLSelectChannel.CHANNELTHREE - 1;
                                this.m_SendNum = 3;
                                break;
                            case (Int32)MLSelectChannel.CHANNELFOUR:
                                this.m_CameraTableComboBox.SelectedIndex = (Int32)MLSelectChannel.CHANNELFOUR - 1;
                                this.m_SendNum = 4;
                                break;
                            case (Int32)MLSelectChannel.CHANNELFIVE:
                                this.m_CameraTableComboBox.SelectedIndex = (Int32)MLSelectChannel.CHANNELFIVE - 1;
                                this.m_SendNum = 5;
                                break;
                            default:
                                this.m_CameraTableComboBox.SelectedIndex = -1;
                                this.m_SendNum = 0;
                                break;
                        }
                    }

                    // 设置按钮是否可以用
                    if (0 != m_SendNum)
                    {
                        // Any chosen table number enables the send button, but auto-send needs the
                        // version strictly above ValidCameraVersion, the same boundary the click
                        // handler enforces.
                        this.m_SendButton.BtnEnabled = true;
                        int cvcompareResult = this.m_CameraVersionInfor.CompareTo(UIStudioUtility.ValidCameraVersion);
                        if (cvcompareResult > 0)
                        {
                            this.m_AutoSendLabel.Enabled = true;
                            this.m_CheckBoxAutoSend.Enabled = true;
                        }
                        else
                        {
                            this.m_AutoSendLabel.Enabled = false;
                            this.m_CheckBoxAutoSend.Enabled = false;
                        }
                    }
                    else
                    {
                        this.m_AutoSendLabel.Enabled = false;
                        this.m_CheckBoxAutoSend.Enabled = false;
                        this.m_SendButton.BtnEnabled = false;
                    }
                    // Leaving the connected path here always means single mode, since group mode
                    // returned earlier.
                    m_IsSendGroup = false;
                }
                else
                {
                    // Setting SelectedIndex to -1 below raises SelectedIndexChanged, but that
                    // handler ignores -1, so it cannot undo this reset.
                    this.m_AutoSendLabel.Enabled = false;
                    this.m_MLUTTableLabel.Enabled = false;
                    this.m_CheckBoxAutoSend.Enabled = false;
                    this.m_SendButton.BtnEnabled = false;
                    if (this.UpdateSendToCameraBtnStateEvent != null)
                    {
                        this.UpdateSendToCameraBtnStateEvent(false);
                    }
                    this.m_CameraTableComboBox.Enabled = false;
                    this.m_CameraTableComboBox.SelectedIndex = -1;
                    this.m_SendNum = 0;
                    m_IsSendGroup = false;
                }
            }
        }
        /// <summary>
        /// 设置允许发送矩阵群组
        /// </summary>
        public bool CanSendGroup
        {
            set
            {
                // Stored before the check so SetButtonStatus and the refresh both see the new
                // value.
                m_CanSendMLUTGroup = value;
                // 首先判断是否添加矩阵组，并且判断是否可以连接
                if (value && FTPServiceWrapper.GetCanConnectState_Method())
                {
                    this.m_IsSendGroup = true;
                    // Refreshes through the connected path, which sets group mode again and
                    // updates every control.
                    this.ChangeFTPButtonState(value);
                }
                else
                {
                    // Setting false only clears the mode flag; the controls keep their states
                    // until the next ChangeFTPButtonState call.
                    this.m_IsSendGroup = false;
                }
            }
            get
            {
                return m_CanSendMLUTGroup;
            }
        }

        /// <summary>
        /// 设置组名称
        /// </summary>
        public String GroupName
        {
            set
            {
                // Read only by the group path of SendToCamera; any string, including empty, is
                // passed on unchecked.
                m_GroupName = value;
            }
            get
            {
                return m_GroupName;
            }
        }

        /// <summary>
        /// 通道选择改变
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">附加信息</param>
        private void m_CameraTableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 comes from programmatic resets and is ignored so it cannot change the send
            // mode.
            if (-1 != m_CameraTableComboBox.SelectedIndex)
            {
                // NONE + 1 is 1, so this branch runs only when the combo holds exactly one item,
                // which is treated as a group choice.
                if (((int)MLSelectChannel.NONE) + 1 == m_CameraTableComboBox.Items.Count)
                {
                    this.m_SendNum = 0;
                    m_IsSendGroup = true;
                    m_SendButton.BtnEnabled = false;
                    if (this.UpdateSendToCameraBtnStateEvent != null)
                    {
                        // 底色控制按钮也可选
                        this.UpdateSendToCameraBtnStateEvent(true);
                    }
                    m_IsSendGroup = true;
                }
                else
                {
                    // With the five designer items, index i maps to table number i + 1; for
                    // example index 2 sends table 3. The auto-send checkbox and version gate are
                    // not re-evaluated here.
                    m_SendNum = m_CameraTableComboBox.SelectedIndex + 1;
                    m_IsSendGroup = false;
                    this.m_SendButton.BtnEnabled = true;
                    if (this.UpdateSendToCameraBtnStateEvent != null)
                    {
                        this.UpdateSendToCameraBtnStateEvent(false);
                    }
                    m_IsSendGroup = false;
                }
            }
        }

        /// <summary>
        /// 获取摄影机版本信息
        /// </summary>
        /// <param name="fileName">参数</param>
        private void GetCameraVersionInfo(String fileName)
        {
            // The wrapper's value is cast to float and replaces the -1 sentinel.
            this.m_CameraVersionInfor = (float)CommonControlWrapper.GetCameraVersion_Method();
            return;

        }

        /// <summary>
        /// 界面大小变化时执行
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void MLSendPanelX_SizeChanged(object sender, EventArgs e)
        {
            // 规定发送区域长度
            this.Height = 24;
        }
        #region GuiLib Button Collection
        #region  Component Designer generated code

        /// <summary>
        /// Holds the tooltip, which is created with this container in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SendGammaFileBtn.SendGammaFileBtn m_SendButton;
        private System.Windows.Forms.CheckBox m_CheckBoxAutoSend;
        /// <summary>
        /// Filled with five resource strings; indexes 0 to 4 correspond to table numbers 1 to 5.
        /// </summary>
        private Sony.CamEditorX.GUI.GuiLib.CameraTableCombo m_CameraTableComboBox;
        private System.Windows.Forms.Label m_MLUTTableLabel;
        private System.Windows.Forms.Label m_AutoSendLabel;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The tooltip is disposed and nulled after the base call whatever the disposing flag
            // is.
            if (null != m_ToolTip)
            {
                m_ToolTip.Dispose();
                m_ToolTip = null;
            }
            // Forces a full garbage collection every time the panel is disposed.
            GC.Collect();
        }
		
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLSendPanelX));
			this.m_CheckBoxAutoSend = new System.Windows.Forms.CheckBox();
			this.m_MLUTTableLabel = new System.Windows.Forms.Label();
			this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_CameraTableComboBox = new Sony.CamEditorX.GUI.GuiLib.CameraTableCombo();
			this.m_SendButton = new SendGammaFileBtn.SendGammaFileBtn();
			this.m_AutoSendLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            		// 
			// m_CheckBoxAutoSend
			// 
			this.m_CheckBoxAutoSend.BackgroundImage = global::Sony.CamEditorX.GUI.MLNetWorkComp.Properties.Resources.ToolBarBack;
			resources.ApplyResources(this.m_CheckBoxAutoSend, "m_CheckBoxAutoSend");
			this.m_CheckBoxAutoSend.ForeColor = System.Drawing.Color.White;
			this.m_CheckBoxAutoSend.Name = "m_CheckBoxAutoSend";
			this.m_CheckBoxAutoSend.TabStop = false;
			this.m_ToolTip.SetToolTip(this.m_CheckBoxAutoSend, resources.GetString("m_CheckBoxAutoSend.ToolTip"));
			this.m_CheckBoxAutoSend.UseVisualStyleBackColor = true;
			this.m_CheckBoxAutoSend.CheckedChanged += new System.EventHandler(this.checkBoxAutoSend_CheckedChanged);
			// 
			// m_MLUTTableLabel
			// 
			resources.ApplyResources(this.m_MLUTTableLabel, "m_MLUTTableLabel");
			this.m_MLUTTableLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_MLUTTableLabel.ForeColor = System.Drawing.Color.White;
			this.m_MLUTTableLabel.Name = "m_MLUTTableLabel";
			this.m_ToolTip.SetToolTip(this.m_MLUTTableLabel, resources.GetString("m_MLUTTableLabel.ToolTip"));
			// 
			// m_CameraTableComboBox
			// 
			resources.ApplyResources(this.m_CameraTableComboBox, "m_CameraTableComboBox");
			this.m_CameraTableComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_CameraTableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_CameraTableComboBox.FormattingEnabled = true;
			this.m_CameraTableComboBox.ItemDropDownFlag = false;
			this.m_CameraTableComboBox.Items.AddRange(new object[] {
            resources.GetString("m_CameraTableComboBox.Items"),
            resources.GetString("m_CameraTableComboBox.Items1"),
            resources.GetString("m_CameraTableComboBox.Items2"),
            resources.GetString("m_CameraTableComboBox.Items3"),
            resources.GetString("m_CameraTableComboBox.Items4")});
			this.m_CameraTableComboBox.Name = "m_CameraTableComboBox";
			this.m_ToolTip.SetToolTip(this.m_CameraTableComboBox, resources.GetString("m_CameraTableComboBox.ToolTip"));
			this.m_CameraTableComboBox.SelectedIndexChanged += new System.EventHandler(this.m_CameraTableComboBox_SelectedIndexChanged);
			// 
			// m_SendButton
			// 
			resources.ApplyResources(this.m_SendButton, "m_SendButton");
			this.m_SendButton.BtnEnabled = false;
			this.m_SendButton.ButtonEnable = false;
			this.m_SendButton.FlatAppearance.BorderSize = 0;
			this.m_SendButton.Name = "m_SendButton";
			this.m_SendButton.TabStop = false;
			this.m_ToolTip.SetToolTip(this.m_SendButton, resources.GetString("m_SendButton.ToolTip"));
			this.m_SendButton.UseVisualStyleBackColor = true;
			this.m_SendButton.Click += new System.EventHandler(this.sendButton_Click);
			// 
			// m_AutoSendLabel
			// 
			resources.ApplyResources(this.m_AutoSendLabel, "m_AutoSendLabel");
			this.m_AutoSendLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_AutoSendLabel.ForeColor = System.Drawing.Color.White;
			this.m_AutoSendLabel.Name = "m_AutoSendLabel";
			this.m_ToolTip.SetToolTip(this.m_AutoSendLabel, resources.GetString("m_AutoSendLabel.ToolTip"));
			this.m_AutoSendLabel.Click += new System.EventHandler(this.m_AutoSendLabel_Click);
			// 
			// MLSendPanelX
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
			this.BackgroundImage = global::Sony.CamEditorX.GUI.MLNetWorkComp.Properties.Resources.ToolBarBack;
			this.Controls.Add(this.m_AutoSendLabel);
			this.Controls.Add(this.m_MLUTTableLabel);
			this.Controls.Add(this.m_CameraTableComboBox);
			this.Controls.Add(this.m_CheckBoxAutoSend);
			this.Controls.Add(this.m_SendButton);
			this.DoubleBuffered = true;
			this.Name = "MLSendPanelX";
			this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.SizeChanged += new System.EventHandler(this.MLSendPanelX_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        #endregion

    }
}
