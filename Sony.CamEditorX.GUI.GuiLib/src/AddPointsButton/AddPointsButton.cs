using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Properties;

namespace AddPointsButton
{
    /// <summary>
    /// This program defines an add points button control.
    /// </summary>
    public partial class AddPointsButton : CamEditorButton
    {
        #region MyRegion

        /// <summary>
        /// Get whether the Button was Hold or not like Click.
        /// </summary>
        public bool Holded
        {
            // Setting Holded only stores the value; no image changes.
            get
            {
                return m_Holded;
            }
            set
            {
                m_Holded = value;
            }
        }

        private bool m_Holded;
        #endregion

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
                }
            }
        }

        /// <summary>
        /// Add points button control constructor networks.
        /// </summary>
        public AddPointsButton()
        {
            //
            // Call the relevant method and initializes the button control.
            //
            InitializeComponent();
            // InitializeComponent sets no BackgroundImage, so this call supplies the first one
            // (index 0) and sets ButtonEnable to true.
            BtnEnabled = true;
        }



        /// <summary>
        /// This method listens to mouse down events in the add points button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Mouse event parameters</param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                // Indices follow the key names set in InitializeComponent: 0 normal, 1 push, 2
                // mouse-over, 3 hold, 4 disabled.
                this.BackgroundImage = m_AddPointsBtnImageList.Images[1];
            }
            else
            {
                this.BackgroundImage = m_AddPointsBtnImageList.Images[4];
            }
        }

        /// <summary>
        /// This method listens to mouse Hover events in the add points button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void OnMouseHover(object sender, EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_AddPointsBtnImageList.Images[2];
            }
            else
            {
                this.BackgroundImage = m_AddPointsBtnImageList.Images[4];
            }
        }

        /// <summary>
        /// This method listens to mouse leave events in the add points button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void OnMouseLeave(object sender, EventArgs e)
        {

            if (ButtonEnable)
            {
                this.BackgroundImage = m_AddPointsBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_AddPointsBtnImageList.Images[4];
            }
        }

        /// <summary>
        /// This method listens to mouse up events in the add points button control 
        /// and transforms the BackgroundImage.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Mouse event parameters</param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                // Release and leave both restore index 0. The mouse-over image returns only on the
                // next MouseHover.
                this.BackgroundImage = m_AddPointsBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_AddPointsBtnImageList.Images[4];
            }
        }
        private void SetBtnEnabledStatus(bool flag)
        {
            // ButtonEnable is set before the image. Neither step reads the other, so the order
            // does not change the result.
            this.ButtonEnable = flag;

            if (flag)
            {
                this.BackgroundImage = m_AddPointsBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_AddPointsBtnImageList.Images[4];
            }
        }

        /// <summary>
        /// Set button to normal status.
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            // Only the image is reset. ButtonEnable stays as it is, so a disabled button gets the
            // disabled image back on its next mouse event.
            this.BackgroundImage = m_AddPointsBtnImageList.Images[0];
        }
    }
}
