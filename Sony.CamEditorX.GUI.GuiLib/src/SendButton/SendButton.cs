/*
 * Implements a flat send button whose background image is looked up by name from the class's
 * resources on each mouse event. It uses btn_send_to_camera_p on press, _o on hover, _n on leave
 * and release, and _d whenever the base class's ButtonEnable flag is false. InitializeComponent
 * applies the resource layout, clears the background image and hooks the four mouse handlers. The
 * constructor then creates the resource manager used for lookups and sets BtnEnabled to true.
 * SetBtnEnabledStatus changes the image only on a real enable transition, then stores the flag in
 * the base class.
 */
using System;

namespace SendButton
{
    public class SendButton : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        #region Override functions.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed and the image currently shown is released and cleared only on
            // an explicit dispose.
            if (disposing && (components != null)) {
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);

                components.Dispose();

                if ( base.BackgroundImage != null )
                {
                    base.BackgroundImage.Dispose();
                    base.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            // Forces a full garbage collection after each dispose.
            GC.Collect();
        }
        #endregion Override functions.

        #region Windows Form Designer generated code
        /// <summary> 
        /// Initialize member variables.
        /// </summary>
        private void InitializeComponent() {
              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendButton));
              this.SuspendLayout();
              // 
              // SendButton
              // 
              this.AccessibleDescription = null;
              this.AccessibleName = null;
              resources.ApplyResources(this, "$this");
              this.BackgroundImage = null;
              this.FlatAppearance.BorderSize = 0;
              this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
              this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
              this.MouseHover += new System.EventHandler(this.OnMouseHover);
              this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
              this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Fields
        /// <summary>
        /// Kept for the control's lifetime so the handlers can fetch images by name.
        /// InitializeComponent's own resource manager is only a local variable.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_MyResources;
        private System.ComponentModel.IContainer components;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Holds the last value given to BtnEnabled. Image choice reads base.ButtonEnable instead.
        /// </summary>
        private bool m_Enabled = true;
        /// <summary>
        /// Gets / sets enabling status of this button.
        /// </summary>
        public bool BtnEnabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;

                if (this != null)
                {
                    // SetBtnEnabledStatus compares against base.ButtonEnable, so the image changes
                    // only when the enable state actually flips.
                    SetBtnEnabledStatus(value);
                }
            }
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Initialize SendButton.
        /// </summary>
        public SendButton()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            
            // Must exist before BtnEnabled is set on the next line, because a state change there
            // reads an image through it.
            this.m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(SendButton));
            // If the base class starts with ButtonEnable false, this loads the _n image. If it is
            // already true, no image is loaded and BackgroundImage stays at the null
            // InitializeComponent assigned until a mouse event sets one.
            this.BtnEnabled = true;
        }
        #endregion Constructor

        #region Mouse operations
        /// <summary>
        /// Mouse down.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Pressed image while enabled, _d otherwise. Every handler below follows the same
            // enabled test.
            if (base.ButtonEnable)
            {
                this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_p");
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_d");
            }
        }

        /// <summary>
        /// Mouse on hover.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            if (base.ButtonEnable)
            {
                this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_o");
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_d");
            }
        }

        /// <summary>
        /// Mouse leave.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (base.ButtonEnable)
            {
                // Leaving returns to the _n image while enabled.
                this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_n");
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_d");
            }
        }

        /// <summary>
        /// Mouse up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (base.ButtonEnable)
            {
                // Release goes straight back to _n, so no held look remains after a click.
                this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_n");
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_d");
            }
        }
        #endregion Mouse operations

        #region Member functions
        /// <summary>
        /// Sets enabling status of this button.
        /// </summary>
        /// <param name="flag"></param>
        private void SetBtnEnabledStatus(bool flag)
        {
            // Only a transition changes the image: enabling a disabled button loads _n, and
            // disabling an enabled one loads _d. Repeating the current state leaves whatever image
            // is shown, such as a hover image, in place.
            if (flag)
            {
                if (!base.ButtonEnable)
                {
                    this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_n");
                }
            }
            else
            {
                if (base.ButtonEnable)
                {
                    this.BackgroundImage = (System.Drawing.Image)this.m_MyResources.GetObject("btn_send_to_camera_d");
                }
            }

            // The flag is stored after the comparison above, which relied on its old value.
            base.ButtonEnable = flag;
        }
        #endregion Member functions
    }
}
