/*
 * Implements a flat 24×24 button whose background image comes from a four-entry image list: 0
 * normal, 1 pushed, 2 hovered and 3 disabled. Setting BtnEnabled stores the value in m_Enabled and
 * calls SetBtnEnabledStatus, which shows image 0 or 3 and copies the value into the base
 * ButtonEnable. The mouse handlers read ButtonEnable, not m_Enabled, to choose between the live
 * image and image 3. The constructor sets no background image, so none shows until BtnEnabled is
 * set or a mouse event fires.
 */
using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

namespace FukkiButton
{
	public partial class FukkiBtn : CamEditorButton
    {
        #region Properties

        /// <summary>
        /// The getter returns only the last value given here, so a direct change to ButtonEnable is
        /// not reflected in it.
        /// </summary>
        public bool BtnEnabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                if (this != null)
                    SetBtnEnabledStatus(value);
            }
        }

        private bool m_Enabled = true;

        #endregion

        #region Constructors
        public FukkiBtn()
        {
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Unlike the container dispose above, handler removal and image release here run
            // whether or not disposing is true.
            this.MouseLeave -= new EventHandler(this.OnMouseLeave);
            this.MouseDown -= new MouseEventHandler(this.OnMouseDown);
            this.MouseHover -= new EventHandler(this.OnMouseHover);
            this.MouseUp -= new MouseEventHandler(this.OnMouseUp);
            if (m_FukkiBtnImageList != null)
            {
                m_FukkiBtnImageList.Dispose();
                m_FukkiBtnImageList = null;
            }
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();	// Release resources
                this.BackgroundImage = null;
            }
            base.Dispose(disposing);
            System.GC.Collect();
        }

        #region Events
        /// <summary>
        /// Example: while enabled, a press shows 1, a release shows 0, a hover shows 2 and leaving
        /// shows 0; while disabled, all four show 3.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (this.ButtonEnable)
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[1];
            }
            else
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[3];
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (this.ButtonEnable)
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[3];
            }
        }

        private void OnMouseHover(object sender, System.EventArgs e)
        {
            if (this.ButtonEnable)
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[2];
            }
            else
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[3];
            }
        }

        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (this.ButtonEnable)
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[3];
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Set Button Enabled Status.
        /// </summary>
        /// <param name="flag">flag</param>
        private void SetBtnEnabledStatus(bool flag)
        {
            // The image is set first and the base flag second, and passing the current value still
            // resets the image, so a pushed or hovered image is replaced.
            if (flag)
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = this.m_FukkiBtnImageList.Images[3];
            }

            ButtonEnable = flag;
        }
        #endregion
    }


}
