/*
 * A flat 24×24 button that starts on a normal resource image and swaps among the normal, pushed
 * and hovered images as the mouse moves, through four handlers wired by the designer.
 */
using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Properties;


namespace NewUserGammaButton
{
	public partial class NewUserGammaBtn : CamEditorButton
    {
        #region Properties
        /// <summary>
        /// Both accessors forward to the base, and nothing in this class reacts to the value.
        /// </summary>
        public override bool ButtonEnable
        {
            get
            {
                return base.ButtonEnable;
            }

            set
            {
                base.ButtonEnable = value;
            }
        }
        #endregion

        #region Constructors

        public NewUserGammaBtn()
        {
            InitializeComponent();
            this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_new_User_gamma;
        }

        #endregion

        #region Events
        /// <summary>
        /// No handler here checks ButtonEnable, so the pushed and hover images appear even when the
        /// flag is false.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = Resources.btn_new_User_gamma_push;
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = Resources.btn_new_User_gamma;
        }

        private void OnMouseHover(object sender, System.EventArgs e)
        {
            this.BackgroundImage = Resources.btn_new_User_gamma_mouseOver;
        }

        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            this.BackgroundImage = Resources.btn_new_User_gamma;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The image is released only on an explicit dispose with a non-null container, while
            // the handler removal below runs on every call.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();	// Release resources
                    this.BackgroundImage = null;
                }
            }

            this.MouseLeave -= new EventHandler(this.OnMouseLeave);
            this.MouseDown -= new MouseEventHandler(this.OnMouseDown);
            this.MouseHover -= new EventHandler(this.OnMouseHover);
            this.MouseUp -= new MouseEventHandler(this.OnMouseUp);
            base.Dispose(disposing);
            // A full garbage collection follows every dispose of this button.
            System.GC.Collect();
        }
    }
}
