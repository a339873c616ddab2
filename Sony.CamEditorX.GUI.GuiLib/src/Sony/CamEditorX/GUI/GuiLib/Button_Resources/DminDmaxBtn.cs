#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Sony.CamEditorX.GUI.GuiLib.Button_Resources
{
    /// <summary>
    /// This definition is used for DminDmax button control.
    /// </summary>
    public partial class DminDmaxBtn : CamEditorButton
    {
        /// <summary>
        /// Xml reader of multilingual resourcesInterface.
        /// </summary>
        private ComponentResourceManager m_MyResources;
        /// <summary>
        /// Only echoes the last BtnEnabled value. The mouse overrides read ButtonEnable, which
        /// SetBtnEnabledStatus sets.
        /// </summary>
        private bool m_Enabled = true;

		/// <summary>
        /// DminDmax button control constructor networks.
        /// </summary>
        public DminDmaxBtn()
        {
            InitializeComponent();

            //
            // Add a picture on the button.
            //
            m_MyResources = new ComponentResourceManager(typeof(DminDmaxBtn));
            // Images are fetched by key from this class's resources on every state change. A key
            // missing from them gives null and leaves the button without a background.
            this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_normal");            
        }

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
                    // Repaints at once, so the new state shows without waiting for a mouse event.
                    Refresh();
                }
            }
        }

		/// <summary>
        /// This method listens to mouse down events in the DminDmax button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="mevent">Mouse event parameters</param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_pushed");
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_disabled");
            }
            // The image is set before the base raises MouseDown, so handlers of that event already
            // see the pushed look.
            base.OnMouseDown(mevent);
        }

		/// <summary>
        /// This method listens to mouse up events in the DminDmax button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="mevent">Mouse event parameters</param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_normal");
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_disabled");
            }
            base.OnMouseUp(mevent);
        }

		/// <summary>
        /// This method listens to mouse Hover events in the DminDmax button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="e">Event parameters</param>
        protected override void OnMouseHover(EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_mouseover");                
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_disabled");
            }
            base.OnMouseHover(e);
        }

		/// <summary>
        /// This method listens to mouse leave events in the DminDmax button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="e">Event parameters</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_normal");                
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_disabled");
            }
            base.OnMouseLeave(e);
        }

		/// <summary>
        /// Set button to normal status.
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            // Resets only the image. ButtonEnable is left as it is, so on a disabled button the
            // next mouse event brings the disabled image back.
            this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_normal");            
        }

        private void SetBtnEnabledStatus(bool flag)
        {
            if (flag)
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_normal");
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("button_Dmin-Dmax_disabled");
            }
            // Set after the image. The mouse overrides read this value on every later event.
            base.ButtonEnable = flag;
        }
    }
}
