/*
 * A flat button that shows the FTP connection state with background images looked up by name in
 * its own resource file. Setting Status first invokes NetworkIconSettingEvent with the new value,
 * then calls ChangeStatus, which swaps the image and records in IsConnectButtonON whether the
 * connected look is on. When Status is set from a non-UI thread, ChangeStatus posts itself back
 * with BeginInvoke. The mouse press, release, hover and leave handlers each choose a Press, Normal
 * or MouseOver image from that flag. The control paints itself, cannot take focus and draws no
 * focus cues.
 */
using Sony.CamEditor.GUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sony.CamEditor.GUI.UIStudio
{
    public class ConnectionStatus : Button
    {
        /// <summary>
        /// This is a public delegate field rather than an event, so assigning to it replaces any
        /// handler already there; the Status setter calls it when it is not null.
        /// </summary>
        public NetworkIconSettingEventHandler NetworkIconSettingEvent;

        private FTPConnection m_status = FTPConnection.DisConnected;
        private bool m_NetworkSearching;
        /// <summary>
        /// Chooses which image family is shown, Connect or Disconnect; ChangeStatus writes it and
        /// the mouse handlers read it.
        /// </summary>
        private bool m_IsConnectButtonON;
        /// <summary>
        /// コンポーネント設計者による変数
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Each image name, such as "Connect_Normal", is looked up through this manager, which is
        /// bound to the ConnectionStatus type.
        /// </summary>
        public ComponentResourceManager m_MyResources;

        #region プロパティ

        /// <summary>
        /// ネットワーク検索　プロパティ
        /// 
        /// </summary>
        /// <returns>ネットワーク</returns>
        public bool XNetworkSearching
        {
            get
            {
                return m_NetworkSearching;
            }
            set
            {
                m_NetworkSearching = value;
            }
        }

        /// <summary>
        /// ネットワークボタン　プロパティ
        /// 
        /// </summary>
        /// <returns>ネットワークボタン</returns>
        public bool IsConnectButtonON
        {
            get
            {
                return m_IsConnectButtonON;
            }
            set
            {
                m_IsConnectButtonON = value;
            }
        }

        /// <summary>
        /// ネットワークステータス　プロパティ
        /// 
        /// </summary>
        /// <returns>ネットワークステータス</returns>
        public FTPConnection Status
        {
            get { return m_status; }
            set 
            {
                // Handlers run before ChangeStatus and before m_status is assigned, so a handler
                // that reads Status still gets the previous value.
                if (NetworkIconSettingEvent != null)
                    NetworkIconSettingEvent((FTPConnection)value);

                // Off the UI thread this only queues the image change, so m_status can hold the
                // new value before the image matches it.
                ChangeStatus(value);
                m_status = value;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ConnectionStatus()
        {
            // InitializeComponent clears BackgroundImage, so the disconnected image has to be set
            // after it, at the end of the constructor.
            InitializeComponent();
            m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionStatus));
            this.SetStyle(ControlStyles.UserPaint, true);
            // A button that is not selectable does not take focus from clicks or Tab.
            this.SetStyle(ControlStyles.Selectable, false);
            this.UpdateStyles();
            // Disconnected here matches IsConnectButtonON starting as false and the
            // Disconnect_Normal image set on the next line.
            m_status = FTPConnection.DisConnected;
            base.BackgroundImage = (Image)m_MyResources.GetObject("Disconnect_Normal");
        }


        /// <summary>
        /// ネットワークステータス　変更
        /// 
        /// </summary>
        /// <param name="status">新ネットワークステータス[ FTPConnection ]</param>
        /// <returns>None</returns>
        private void ChangeStatus(FTPConnection status)
        {

            // BeginInvoke returns at once without waiting, so the caller goes on before the image
            // changes.
            if (this.InvokeRequired)
            {
                SetConnectionStatusCallback callback = new SetConnectionStatusCallback(ChangeStatus);
                this.BeginInvoke(callback, new object[] { status });
                return;
            }
           
            // Any value other than these two leaves the image and the flag unchanged, while the
            // Status setter still stores it.
            switch (status)
            {
                case FTPConnection.Connected:

                    // The image is replaced only when the flag actually flips. For example, a
                    // repeated Connected while the mouse hovers keeps Connect_MouseOver on screen.
                    if (!IsConnectButtonON)
                        this.BackgroundImage = (Image)m_MyResources.GetObject("Connect_Normal");

                    IsConnectButtonON = true;
                    break;

                case FTPConnection.DisConnected:
                   
                    if (IsConnectButtonON)
                        this.BackgroundImage = (Image)m_MyResources.GetObject("Disconnect_Normal");
                    
                    IsConnectButtonON = false;
                    break;
            }
        }

        /// <summary>
        /// ボタンを滲み出し
        /// 
        /// </summary>
        /// <param name="mevent">マウスイベント[ MouseEventArgs ]</param>
        /// <returns>None</returns>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button changes the image and reaches base.OnMouseDown, so MouseDown
            // handlers never see right or middle presses.
            if (mevent.Button == MouseButtons.Left)
            {

                if (IsConnectButtonON)
                    this.BackgroundImage = (Image)m_MyResources.GetObject("Connect_Press");
                else
                    this.BackgroundImage = (Image)m_MyResources.GetObject("Disconnect_Press");

                base.OnMouseDown(mevent);
            }
        }

        /// <summary>
        /// ボタンを滲み出し、命令実行
        /// 
        /// </summary>
        /// <param name="mevent">マウスイベント[ MouseEventArgs ]</param>
        /// <returns>None</returns>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // The left-button release restores the Normal image of the current family and passes
            // the release on to the base Button.
            if (mevent.Button == MouseButtons.Left)
            {
                if (IsConnectButtonON)
                    this.BackgroundImage = (Image)m_MyResources.GetObject("Connect_Normal");
                else
                    this.BackgroundImage = (Image)m_MyResources.GetObject("Disconnect_Normal");
                
                base.OnMouseUp(mevent);
            }
        }

        /// <summary>
        /// MouseClick subscribers only ever see left-button clicks.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                base.OnMouseClick(e);
            }
        }

        /// <summary>
        /// Returning false stops the focus rectangle from being drawn.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ボタンを追従する、明るくする
        /// 
        /// </summary>
        /// <param name="e">送られてきた情報[ EventArgs ]</param>
        /// <returns>None</returns>
        protected override void OnMouseHover(EventArgs e)
        {
            // Hover swaps in the MouseOver image of the current family; OnMouseLeave below puts
            // back the Normal one.
            if (IsConnectButtonON)
                this.BackgroundImage = (Image)m_MyResources.GetObject("Connect_MouseOver");

            else
                this.BackgroundImage = (Image)m_MyResources.GetObject("Disconnect_MouseOver");

            base.OnMouseHover(e);
        }

        /// <summary>
        /// ボタンを離して、背景を暗くする
        /// 
        /// </summary>
        /// <param name="e">送られてきた情報[ EventArgs ]</param>
        /// <returns>None</returns>
        protected override void OnMouseLeave(EventArgs e)
        {           
            if (IsConnectButtonON) this.BackgroundImage = (Image)m_MyResources.GetObject("Connect_Normal");
            else this.BackgroundImage = (Image)m_MyResources.GetObject("Disconnect_Normal");

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Has the same signature as ChangeStatus so that the method can be passed to BeginInvoke.
        /// </summary>
        private delegate void SetConnectionStatusCallback(FTPConnection status);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Forces a garbage collection after each Dispose call, whatever the value of
            // disposing.
            System.GC.Collect();
        }

        #region コンポーネント デザイナによって生成されたメソッド

        /// <summary>
        /// デザイナをサポートするために必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionStatus));
            this.SuspendLayout();
            // 
            // connectStatus
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.BackgroundImage = null;
            this.FlatAppearance.BorderSize = 0;
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
