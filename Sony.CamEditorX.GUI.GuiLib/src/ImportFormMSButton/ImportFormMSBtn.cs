using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Properties;

namespace ImportFormMSButton
{
    /// <summary>
    /// This program defines an import from MS button control.
    /// </summary>
    public partial class ImportFormMSBtn : CamEditorButton
    {
        /// <summary>
        /// ImportFrom MS button control constructor networks.
        /// </summary>
        public ImportFormMSBtn()
        {
            //
            // Call the relevant method and initializes the button control.
            //
            InitializeComponent();

            //
            // Add a picture on the button.
            //
            this.BackgroundImage = Resources.btn_import_from_MS;

        }

        /// <summary>
        /// This method listens to mouse down events in the ImportFrom MS button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Mouse event parameters</param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // ButtonEnable, not Control.Enabled, picks the image. The else branch runs while the
            // control still gets mouse events, so every handler repeats the disabled image;
            // otherwise a press would show the pushed look on a button set off.
            if (ButtonEnable)
            {
                this.BackgroundImage = Resources.btn_import_from_MS_push;
            }
            else
            {
                this.BackgroundImage = Resources.btn_import_from_MS_dis;
            }
        }

        /// <summary>
        /// This method listens to mouse up events in the ImportFrom MS button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Mouse event parameters</param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Release goes back to the normal image, not the mouse-over one, even while the
            // pointer is still over the button.
            if (ButtonEnable)
            {
                this.BackgroundImage = Resources.btn_import_from_MS;
            }
            else
            {
                this.BackgroundImage = Resources.btn_import_from_MS_dis;
            }
        }

        /// <summary>
        /// This method listens to mouse Hover events in the ImportFrom MS button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void OnMouseHover(object sender, EventArgs e)
        {
            // MouseHover fires only after the pointer rests on the button, so the mouse-over image
            // appears after a short delay rather than on entry.
            if (ButtonEnable)
            {
                this.BackgroundImage = Resources.btn_import_from_MS_mouseOver;
            }
            else
            {
                this.BackgroundImage = Resources.btn_import_from_MS_dis;
            }
        }

        /// <summary>
        /// This method listens to mouse leave events in the ImportFrom MS button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Resources.btn_import_from_MS;
            }
            else
            {
                this.BackgroundImage = Resources.btn_import_from_MS_dis;
            }
        }

        /// <summary>
        /// Set whether the button's IsEnabled property is true or false, 
        /// and if the button is forbidden then set to grey.
        /// </summary>
        /// <param name="flag">Whether this button's IsEnabled property is true</param>
        public void SetbtnEnableStatus(bool flag)
        {
            // Only the image and ButtonEnable change here. The handlers above read ButtonEnable on
            // every later press, release, hover or leave, so they keep the matching look.
            if (flag)
            {
                this.BackgroundImage = Resources.btn_import_from_MS;
            }
            else
            {
                this.BackgroundImage = Resources.btn_import_from_MS_dis;
            }
            this.ButtonEnable = flag;
        }
    }
}
