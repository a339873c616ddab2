/*
 * Implements a flat 24×24 button whose background image follows the pointer and the enabled flag,
 * using four resource images: normal, pushed, hovered and disabled. The designer wires the four
 * mouse handlers, and each one checks ButtonEnable and shows the disabled image whenever it is
 * false, so a disabled button keeps one look under the mouse. SetBtnEnableStatus changes the flag
 * and the image together.
 */
using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib.Properties;

namespace ExportToMsButton
{
	public partial class ExportToMsBtn : CamEditorButton
    {
        #region Properties
        /// <summary>
        /// Both accessors only forward to the base, so setting this directly changes the flag
        /// without touching the image, while SetBtnEnableStatus does both.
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

        public ExportToMsBtn()
        {
            InitializeComponent();
            this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_export_to_MS;
        }

        #endregion

        #region Events
        /// <summary>
        /// Pressing shows the pushed image, and MouseUp and MouseLeave both return to the normal
        /// one.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Resources.btn_export_to_MS_push;
            }
            else
            {
                this.BackgroundImage = Resources.btn_export_to_MS_dis;
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Resources.btn_export_to_MS;
            }
            else
            {
                this.BackgroundImage = Resources.btn_export_to_MS_dis;
            }
        }

        /// <summary>
        /// MouseHover fires only after the pointer rests over the button for the system hover time,
        /// so the hover image appears after a pause rather than on entry.
        /// </summary>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Resources.btn_export_to_MS_mouseOver;
            }
            else
            {
                this.BackgroundImage = Resources.btn_export_to_MS_dis;
            }
        }

        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Resources.btn_export_to_MS;
            }
            else
            {
                this.BackgroundImage = Resources.btn_export_to_MS_dis;
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Set Button Enable Status.
        /// </summary>
        /// <param name="flag">flag</param>
        public void SetBtnEnableStatus(bool flag)
        {
            // The image is picked from flag before the flag is stored, and later mouse handlers
            // read the stored ButtonEnable, so image and flag agree.
            if (flag)
            {
                this.BackgroundImage = Resources.btn_export_to_MS;
            }
            else
            {
                this.BackgroundImage = Resources.btn_export_to_MS_dis;
            }

            ButtonEnable = flag;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached and the current image released only on an explicit dispose
            // with a non-null container.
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
