/*
 * Toolbar button with a held state, whose pictures are fetched by name from the class resources
 * each time the state changes. Every mouse override chooses the picture from the inherited
 * ButtonEnable flag, and for hover and leave also from Holded. Each then calls the base, so the
 * usual mouse events are still raised. BtnEnabled records the value and calls SetBtnEnabledStatus,
 * which sets the picture and ButtonEnable and clears the held state on disable.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
	/// <summary>
	/// Summary for ChannelGBtn.
	/// </summary>
	public class ChannelGBtn : CamEditorButton
    {
        private bool m_Enabled = true;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Separate from the manager used in InitializeComponent; it serves all later picture
        /// lookups.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_MyResources;
        /// <summary>
        /// Changes only through Holded, SetBtnToNormalStatus and disabling. OnMouseUp shows the
        /// hold picture but does not set this flag.
        /// </summary>
        private bool m_Holded;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelGBtn));
            this.SuspendLayout();
            // 
            // ChannelGBtn
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent applies the designer resources first, then the normal picture is
        /// set.
        /// </summary>
        public ChannelGBtn()
        {
            this.InitializeComponent();
            m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelGBtn));
            this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_normal")));
        }

        /// <summary>
        /// Setting picks the picture at once: disabled if ButtonEnable is false, otherwise hold or
        /// normal according to the new value.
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
                            this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_hold")));
                        }
                        else
                        {
                            this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_normal")));
                        }
                    }
                    else
                    {
                        this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_G_disabled");
                    }
                }
            }
        }

        /// <summary>
        /// Refresh repaints right away after SetBtnEnabledStatus has set the new picture.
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
                this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_push")));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_G_disabled");
            }
            base.OnMouseDown(mevent);

        }

        /// <summary>
        /// When enabled, release always shows the hold picture, whatever Holded is.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_hold")));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_G_disabled");
            }
            base.OnMouseUp(mevent);
        }

        /// <summary>
        /// A held button keeps its hold picture under the pointer instead of the mouse-over
        /// picture.
        /// </summary>
        protected override void OnMouseHover(System.EventArgs e)
        {
            if (ButtonEnable)
            {
                if (this.Holded)
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_hold")));
                }
                else
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_mouseover")));
                }
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_G_disabled");
            }
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (ButtonEnable)
            {
                if (this.Holded)
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_hold")));
                }
                else
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_normal")));
                }
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_G_disabled");
            }
            base.OnMouseLeave(e);
        }


        /// <summary>
        /// Holded = false already shows the normal picture when enabled. The next line sets it
        /// again, so it is shown even while ButtonEnable is false.
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            Holded = false;
            this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_normal")));
        }

        /// <summary>
        /// Disabling sets m_Holded directly, without the setter's picture change, so re-enabling
        /// shows the normal picture. For example, a held button that is disabled and then enabled
        /// comes back as normal, not held.
        /// </summary>
        private void SetBtnEnabledStatus(bool flag)
        {
            if (flag)
            {
                if (Holded)
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_hold")));
                }
                else
                {
                    this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_G_normal")));
                }
            }
            else
            {
                m_Holded = false;
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_G_disabled");
            }
            base.ButtonEnable = flag;
            
        }

    }
}
