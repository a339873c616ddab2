 /*
  * A Windows Forms button whose background picture follows the pointer (pressed, hovered, resting)
  * and two view states, H and N, chosen by ViewH, with one shared picture for the disabled state.
  * The constructor builds the resource manager that every picture is read from, so it must run
  * before any handler or public method. The mouse handlers read ButtonEnable and ViewH and replace
  * the picture, disposing the one they replace. The public methods set ViewH and show the matching
  * resting picture straight away, so later mouse events keep to that state.
  */
 using System;
using System.Windows.Forms;
using System.Drawing;

namespace ViewButton
{
    partial class ViewButton
    {
        #region Constructors

        public ViewButton()
        {
            InitializeComponent();
            // Created after InitializeComponent. Every GetObject call in the handlers and public
            // methods goes through this field.
            this.m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(ViewButton));
            // Starts in normal view status with ViewH false.
            this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view N");

        }

        #endregion
        

        #region Events
        /// <summary>
        /// Each handler picks H or N by ViewH when enabled and the disable picture otherwise.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // The current picture is kept and disposed only after the new one is assigned, so the
            // control never shows a disposed image.
            Image oldImage = this.BackgroundImage;
            if (ButtonEnable)
            {
                if (ViewH)
                {
                    this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view H push");
                }
                else
                {
                    this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view N push");
                }
            }
            else
            {
                this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view disable");
            }
            // Disposing here frees the picture that was just replaced.
            if (oldImage != null) oldImage.Dispose();

        }

        /// <summary>
        /// Only the hover picture differs from the resting one. Example: enabled with ViewH true
        /// gives "btn view H mouseOver".
        /// </summary>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            Image oldImage = this.BackgroundImage;
            if (ButtonEnable)
            {
                if (ViewH)
                {
                    this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view H mouseOver");
                }
                else
                {
                    this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view N mouseOver");
                }
            }
            else
            {
                this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view disable");
            }
            if (oldImage != null) oldImage.Dispose();
        }

        /// <summary>
        /// Leaving restores the same resting picture as OnMouseUp.
        /// </summary>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            Image oldImage = this.BackgroundImage;
            if (ButtonEnable)
            {
                if (ViewH)
                {
                    this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view H");
                }
                else
                {
                    this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view N");
                }
            }
            else
            {
                this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view disable");
            }
            if (oldImage != null) oldImage.Dispose();
        }

        /// <summary>
        /// Example: enabled with ViewH true, a press shows "btn view H push" and the release goes
        /// back to "btn view H".
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            Image oldImage = this.BackgroundImage;
            if (ButtonEnable)
            {
                if (ViewH)
                {
                    this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view H");
                }
                else
                {
                    this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view N");
                }
            }
            else
            {
                this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view disable");
            }
            if (oldImage != null) oldImage.Dispose();
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Shows the disable picture but leaves ButtonEnable as it is, so a later mouse event can
        /// replace it.
        /// </summary>
        public void SetBtnToDisableStatus()
        {
            // ViewH is cleared as well, so once the button is enabled again, mouse events show N
            // pictures until SetViewBtnToEditStatus is called.
            ViewH = false;
            this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view disable");
        }

        /// <summary>
        /// Clears ViewH so later mouse events use the N pictures.
        /// </summary>
        public void SetViewBtnToNormalStatus()
        {
            this.ViewH = false;
            this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view N");
        }

        /// <summary>
        /// Sets ViewH so later mouse events use the H pictures.
        /// </summary>
        public void SetViewBtnToEditStatus()
        {
            // From here on, enabled mouse events use the H pictures.
            this.ViewH = true;
            this.BackgroundImage = (Bitmap)m_MyResources.GetObject("btn view H");
        }
        #endregion

    }
}
