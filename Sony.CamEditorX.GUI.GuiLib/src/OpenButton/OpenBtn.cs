using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Properties;

namespace OpenButton
{
    /// <summary>
    /// This program defines an open button control.
    /// </summary>
    public partial class OpenBtn : CamEditorButton
    {
        /// <summary>
        /// Open button control constructor networks.
        /// </summary>
        public OpenBtn()
        {
            //
            // Call the relevant method and initializes the button control.
            //
            InitializeComponent();

            //
            // Add a picture on the button.
            //
            this.BackgroundImage = m_OpenBtnImageList.Images[0];

        }

        /// <summary>
        /// This method listens to mouse down events in the Open button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Mouse event parameters</param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // This button has no enabled state, so every event picks its image regardless of
            // ButtonEnable. Indices follow the key names in InitializeComponent: 0 normal, 1 push,
            // 2 mouse-over.
            this.BackgroundImage = m_OpenBtnImageList.Images[1];
        }

        /// <summary>
        /// This method listens to mouse up events in the Open button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Mouse event parameters</param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Release and leave both restore index 0. The mouse-over image returns only on the
            // next MouseHover, which fires after the pointer rests.
            this.BackgroundImage = m_OpenBtnImageList.Images[0];
        }

        /// <summary>
        /// This method listens to mouse Hover events in the Open button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void OnMouseHover(object sender, EventArgs e)
        {
            this.BackgroundImage = m_OpenBtnImageList.Images[2];
        }

        /// <summary>
        /// This method listens to mouse leave events in the Open button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = m_OpenBtnImageList.Images[0];
        }
    }
}
