/*
 * Implements a flat 27×85 button with zero margin that swaps among four resource images, normal,
 * pressed, hovered and disabled, as the mouse moves and as the button is enabled or disabled. It
 * starts on the normal image. The enabled state is set either through BtnEnabled, which stores
 * m_Enabled and then calls SetBtnEnabledStatus, or by calling that public method directly. Either
 * way, the mouse handlers read the base ButtonEnable to choose the live image or the disabled one.
 */
using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

namespace MoveBtn
{
	public partial class MoveBtn : CamEditorButton
    {
        #region Properties

        /// <summary>
        /// The getter returns m_Enabled, which a direct call to SetBtnEnabledStatus leaves
        /// unchanged, so after such a call the two values can differ.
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
        public MoveBtn()
        {
            InitializeComponent();
            this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnNormal;
        }
        #endregion

        #region Events
        /// <summary>
        /// Each handler shows the disabled image when ButtonEnable is false, so pressing or
        /// hovering a disabled button does not change its look.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnDown;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnDisable;
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnNormal;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnDisable;
            }
        }

        private void OnMouseHover(object sender, System.EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnMouseOver;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnDisable;
            }
        }

        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnNormal;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnDisable;
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Set Button Enabled Status.
        /// </summary>
        /// <param name="flag">flag</param>
        public void SetBtnEnabledStatus(bool flag)
        {
            // The image is replaced only on a real state change, judged against the old
            // ButtonEnable before it is overwritten. Example: flag true while already enabled
            // keeps whatever image is showing, such as the hovered one, while flag false on an
            // enabled button switches to the disabled image.
            if (flag)
            {
                if (this.ButtonEnable == false)
                    this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnNormal;
            }
            else
            {
                if (this.ButtonEnable == true)
                    this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.MoveBtnDisable;
            }

            ButtonEnable = flag;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Handler removal and image release happen only on an explicit dispose with a non-null
            // container.
            if (disposing && (components != null))
            {
                this.MouseLeave -= new EventHandler(this.OnMouseLeave);
                this.MouseDown -= new MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new EventHandler(this.OnMouseHover);
                this.MouseUp -= new MouseEventHandler(this.OnMouseUp);
                components.Dispose();
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();	// Release resources
                    this.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            System.GC.Collect();
        }
    }
}
