#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
    /// <summary>
    /// This definition is used for R button control.
    /// </summary>
    public partial class ChannelRBtn : CamEditorButton
    {
        private ComponentResourceManager m_MyResources;

        private bool m_Holded;

        /// <summary>
        /// Set the button to "Holded = true" to show the hold image.
        /// </summary>
        public bool Holded
        {
            get
            {
                return m_Holded;
            }
            set
            {
                // Setting Holded repaints at once. When disabled, the disabled image is shown
                // whatever the value.
                m_Holded = value;
                if (this != null)
                {
                    if (ButtonEnable)
                    {
                        if (Holded)
                        {
                            this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_hold");
                        }
                        else
                        {
                            this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_normal");
                        }
                    }
                    else
                    {
                        this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_disabled");
                    }

                }
            }
        }

        private bool m_Enabled = true;

        /// <summary>
        /// Control the appearance of the Button when Button.Enable = true/false.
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
                    SetBtnEnabledStatus(value);
                    Refresh();
                }
            }
        }

		/// <summary>
        /// R button control constructor networks.
        /// </summary>
        public ChannelRBtn()
        {
            InitializeComponent();

            //
            // Add a picture on the button.
            //
            m_MyResources = new ComponentResourceManager(typeof(ChannelRBtn));
            this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_normal");            
        }
        
		/// <summary>
        /// This method listens to mouse down events in the R button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="mevent">Mouse event parameters</param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_push");
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_disabled");
            }
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// This method listens to mouse up events in the R button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="mevent">Mouse event parameters</param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                // Release shows the hold image without setting Holded. Leave goes back to normal
                // unless the owner has set Holded true.
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_hold");
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_disabled");
            }
            base.OnMouseUp(mevent);

        }
        
        /// <summary>
        /// This method listens to mouse Hover events in the R button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="e">Event parameters</param>
        protected override void OnMouseHover(EventArgs e)
        {
            if (ButtonEnable)
            {
                // A held button keeps its hold image under the pointer instead of the mouse-over
                // image.
                if (Holded)
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_hold");
                }
                else
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_mouseover");
                }
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_disabled");
            }
            base.OnMouseHover(e);
        }

        /// <summary>
        /// This method listens to mouse leave events in the R button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="e">Event parameters</param>
        protected override void OnMouseLeave(EventArgs e)
        {

            if (ButtonEnable)
            {
                if (Holded)
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_hold");
                }
                else
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_normal");
                }
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_disabled");
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Set button to normal status.
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            // Clears the hold through the setter. The next line shows the normal image even when
            // the button is disabled.
            Holded = false;
            this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_normal");
        }

        private void SetBtnEnabledStatus(bool flag)
        {

            if (flag)
            {
                // A Holded value set while disabled appears here as the hold image once the button
                // is enabled again.
                if (Holded)
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_hold");
                }
                else
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_normal");
                }
            }
            else
            {
                // Disabling clears the hold through the field, skipping the setter's image change.
                // Re-enabling then shows the normal image.
                m_Holded = false;
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn_R_disabled");
            }
            // Changed last, so the Holded setter would still see the old value if called above.
            base.ButtonEnable = flag;
        }
    }
}
