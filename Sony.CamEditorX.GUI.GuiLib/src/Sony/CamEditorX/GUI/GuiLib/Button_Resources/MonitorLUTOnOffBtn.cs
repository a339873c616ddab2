/*
 * A button that shows the monitor LUT state as one of several resource images, chosen from two
 * inputs: the connection Status and CameraMlutState. Setting either property calls ChangeStatus.
 * ChangeStatus moves to the UI thread with BeginInvoke when needed, then picks the normal ON or
 * OFF image when the connection is Connected, and the disable image otherwise. m_IconChangeAble is
 * cleared on left-button press and on hover, and set again on left-button release and on leave.
 * While it is cleared, ChangeStatus leaves the pressed or hover image alone. Each mouse handler
 * recomputes its image from the current fields, so a skipped update shows up on the next mouse
 * event. Only left-button presses, releases and clicks reach the base handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GuiLib.Button_Resources
{
    public class MonitorLUTOnOffBtn : CamEditorButton
    {
        /// <summary>
        /// Used by every image lookup. It is created in the constructor after InitializeComponent,
        /// and all later state changes read from it.
        /// </summary>
        public ComponentResourceManager m_MyResources;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts as DisConnected, which together with DISABLE matches the disable image set in the
        /// constructor.
        /// </summary>
        private FTPConnection m_NetworkStatus = FTPConnection.DisConnected;
        public FTPConnection Status
        {
            set
            {
                // The setter is safe to call from any thread, because ChangeStatus marshals the
                // image change to the UI thread.
                this.m_NetworkStatus = value;
                this.ChangeStatus();
            }
            get
            {
                return this.m_NetworkStatus;
            }
        }

        private CAMERAMLUTSTATE m_CameraMlutState = CAMERAMLUTSTATE.DISABLE;

        public CAMERAMLUTSTATE CameraMlutState
        {
            set
            {
                this.m_CameraMlutState = value;
                this.ChangeStatus();
            }
            get
            {
                return this.m_CameraMlutState;
            }
        }

        /// <summary>
        /// Set to false while the button shows a press or hover image, so that ChangeStatus does
        /// not overwrite that image.
        /// </summary>
        private bool m_IconChangeAble = true;
        /// <summary>
        /// 记录设置Mlut按钮状态的函数指针
        /// </summary>
        private delegate void SetMLUTBtnStatusCallback();

        private void ChangeStatus()
        {
            if (this.InvokeRequired)
            {
                SetMLUTBtnStatusCallback callback = new SetMLUTBtnStatusCallback(this.ChangeStatus);
                // BeginInvoke returns at once, so the image may change only after the property
                // setter has returned.
                this.BeginInvoke(callback);
                return;
            }
            // A change that arrives while this is false is not queued. The image catches up when a
            // mouse-up or mouse-leave recomputes it from the fields.
            if (this.m_IconChangeAble)
            {
                // Any connection value other than Connected shows the disable image, whatever the
                // LUT state.
                if (FTPConnection.Connected == this.m_NetworkStatus)
                {
                    switch (this.m_CameraMlutState)
                    {
                        case CAMERAMLUTSTATE.ON:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-ON_normal");
                            break;
                        case CAMERAMLUTSTATE.OFF:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-OFF_normal");
                            break;
                        // LUT states other than ON and OFF, such as DISABLE, also fall back to the
                        // disable image.
                        default:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
                            break;
                    }
                }
                else
                {
                    this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
                }
            }
        }

        public MonitorLUTOnOffBtn()
        {
            InitializeComponent();
            this.m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorLUTOnOffBtn));
            // UserPaint makes the control draw itself, including the background image chosen here.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.UpdateStyles();
            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Presses with other buttons change nothing and are not passed to base, so MouseDown
            // subscribers see only left presses.
            if (MouseButtons.Left == mevent.Button)
            {
                if (FTPConnection.Connected == this.m_NetworkStatus)
                {
                    switch (this.m_CameraMlutState)
                    {
                        case CAMERAMLUTSTATE.ON:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-ON_push");
                            break;
                        case CAMERAMLUTSTATE.OFF:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-OFF_push");
                            break;
                        default:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
                            break;
                    }
                }
                else
                {
                    this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
                }
                // Cleared after the push image is chosen, so that a status change during the press
                // cannot replace it.
                this.m_IconChangeAble = false;
                base.OnMouseDown(mevent);
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (MouseButtons.Left == mevent.Button)
            {
                if (FTPConnection.Connected == this.m_NetworkStatus)
                {
                    switch (this.m_CameraMlutState)
                    {
                        case CAMERAMLUTSTATE.ON:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-ON_normal");
                            break;
                        case CAMERAMLUTSTATE.OFF:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-OFF_normal");
                            break;
                        default:
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
                            break;
                    }
                }
                else
                {
                    this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
                }
                // Set again once the normal image has been restored, so later status changes
                // repaint right away.
                this.m_IconChangeAble = true;
                base.OnMouseUp(mevent);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Right and middle clicks are dropped here, so Click handlers run only for the left
            // button.
            if (MouseButtons.Left == e.Button)
            {
                base.OnMouseClick(e);
            }
        }


        /// <summary>
        /// Returning false keeps a focus rectangle from being drawn over the images.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            // Hover locks the icon until the pointer leaves or the left button is released.
            this.m_IconChangeAble = false;
            if (FTPConnection.Connected == this.m_NetworkStatus)
            {
                switch (this.m_CameraMlutState)
                {
                    case CAMERAMLUTSTATE.ON:
                        this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-ON_mouseover");
                        break;
                    case CAMERAMLUTSTATE.OFF:
                        this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-OFF_mouseover");
                        break;
                    default:
                        this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
                        break;
                }
            }
            else
            {
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
            }
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (FTPConnection.Connected == this.m_NetworkStatus)
            {
                switch (this.m_CameraMlutState)
                {
                    case CAMERAMLUTSTATE.ON:
                        this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-ON_normal");
                        break;
                    case CAMERAMLUTSTATE.OFF:
                        this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT-OFF_normal");
                        break;
                    default:
                        this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
                        break;
                }
            }
            else
            {
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("btn_MonitorLUT_disable");
            }
            base.OnMouseLeave(e);
            // Set only after base.OnMouseLeave has run, so the unlock comes after the leave
            // event's subscribers.
            this.m_IconChangeAble = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MonitorLUTOnOffBtn
            // 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorLUTOnOffBtn));
            resources.ApplyResources(this, "$this");
            this.FlatAppearance.BorderSize = 0;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
