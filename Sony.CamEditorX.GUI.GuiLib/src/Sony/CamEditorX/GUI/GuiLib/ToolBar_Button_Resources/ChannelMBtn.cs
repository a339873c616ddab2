/*
 * Toolbar button with a held state, whose pictures are looked up by name in the class resources on
 * every state change. Mouse overrides pick push, hold, mouse-over, normal or disabled pictures
 * from the inherited ButtonEnable and from Holded, then call the base so the normal mouse events
 * still fire. BtnEnabled stores its value and goes through SetBtnEnabledStatus, which updates the
 * picture and ButtonEnable and drops the held state when disabling.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
	/// <summary>
	/// Summary for ChannelMBtn.
	/// </summary>
	public class ChannelMBtn : CamEditorButton
	{ 
        /// <summary>
        /// Created in the constructor after InitializeComponent and used for every later picture
        /// lookup.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_MyResources;
        /// <summary>
        /// Set only by the Holded setter, SetBtnToNormalStatus and disabling; releasing the mouse
        /// shows the hold picture without setting it.
        /// </summary>
        private bool m_Holded;
        private bool m_Enabled=true;

        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();                    
                }
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelMBtn));
            this.SuspendLayout();
            // 
            // ChannelMBtn
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Designer resources are applied before the first normal picture is assigned.
        /// </summary>
        public ChannelMBtn()
		{
            this.InitializeComponent();
            m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelMBtn));
            this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_normal")));
		}

        /// <summary>
        /// The new value takes effect on the picture at once: disabled when ButtonEnable is false,
        /// otherwise hold for true and normal for false.
        /// </summary>
        public bool Holded
        {
            get { return m_Holded; }
            set
            {
                m_Holded = value;
                if (this != null)
                {
                    if (ButtonEnable)
                    {
                        if (this.Holded)
                        {
                            this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_hold")));
                        }
                        else
                        {
                            this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_normal")));
                        }
                    }
                    else
                    {
                        this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_M_disabled");
                    }
                }
            }
        }

        /// <summary>
        /// After SetBtnEnabledStatus sets the picture and ButtonEnable, Refresh repaints the button
        /// immediately.
        /// </summary>
        public bool BtnEnabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;

                    if (this != null)
                    {
                        this.SetBtnEnabledStatus(value);
                        this.Refresh();
                    }
            }

        }


        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_push")));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_M_disabled");
            }
            base.OnMouseDown(mevent);
            
        }

        /// <summary>
        /// While enabled, release shows the hold picture regardless of Holded.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_hold")));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_M_disabled");
            }
            base.OnMouseUp(mevent);
        }

        /// <summary>
        /// While held, hovering keeps the hold picture rather than the mouse-over one.
        /// </summary>
        protected override void OnMouseHover(System.EventArgs e)
        {
            if (ButtonEnable)
            {
                if (this.Holded)
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_hold")));
                }
                else
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_mouseover")));
                }
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_M_disabled");
            }
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (ButtonEnable)
            {
                if (this.Holded)
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_hold")));
                }
                else
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_normal")));
                }
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_M_disabled");
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The second assignment makes the normal picture appear even when ButtonEnable is false,
        /// where the Holded setter alone would show the disabled one.
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            Holded = false;
            this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_normal")));
        }

        /// <summary>
        /// On disable, m_Holded is cleared without going through the setter, so a later enable
        /// shows the normal picture. For example, held, then disabled, then enabled ends as normal.
        /// </summary>
        private void SetBtnEnabledStatus(bool flag)
        {
            if (flag)
            {
                if (Holded)
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_hold")));
                }
                else
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_M_normal")));
                }
            }
            else
            {
                m_Holded = false;
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_M_disabled");
            }
            base.ButtonEnable = flag; 
        }

    }
}
