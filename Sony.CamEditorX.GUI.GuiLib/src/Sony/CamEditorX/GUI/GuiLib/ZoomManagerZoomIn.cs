/*
 * A flat 20x20 zoom-in button with no margin, whose background comes from the library's resource
 * images: normal, pushed, mouse-over, held and disabled. The mouse handlers and the Holded and
 * BtnEnabled setters each choose the image from the inherited ButtonEnable flag and, where it
 * matters, the Holded flag. BtnEnabled clears Holded and then sets ButtonEnable. The constructor
 * enables the button after InitializeComponent, so the button starts with the normal image.
 */
namespace Sony.CamEditorX.GUI.GuiLib
{
    public class ZoomManagerZoomIn : CamEditorButton
    {
        /// <summary>
        /// Holds the last value given to BtnEnabled; the image choices read the inherited
        /// ButtonEnable flag instead.
        /// </summary>
        private bool m_Enabled = true;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool m_Holded;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.MouseLeave += ZoomManagerZoomIn_MouseLeave;
                this.MouseDown += ZoomManagerZoomIn_MouseDown;
                this.MouseHover += ZoomManagerZoomIn_MouseHover;
                this.MouseUp += ZoomManagerZoomIn_MouseUp;
                components.Dispose();
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            System.GC.Collect();
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(20, 20);
            this.MouseLeave += ZoomManagerZoomIn_MouseLeave;
            this.MouseDown += ZoomManagerZoomIn_MouseDown;
            this.MouseHover += ZoomManagerZoomIn_MouseHover;
            this.MouseUp += ZoomManagerZoomIn_MouseUp;
            this.ResumeLayout(false);
        }
        public bool Holded
        {
            get
            {
                return m_Holded;
            }
            set
            {
                // The field is stored before the image branch, which reads it back; a disabled
                // button shows the disabled image whatever the value.
                m_Holded = value;
                if (this != null)
                {
                    if (this.ButtonEnable)
                    {
                        if (this.Holded)
                        {
                            this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_hold;
                        }
                        else
                        {
                            this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_n;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_largel_disable;
                    }
                }
            }
        }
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

        public ZoomManagerZoomIn() : base()
        {
            this.InitializeComponent();
            this.BtnEnabled = true;
        }
        private void SetBtnEnabledStatus(bool flag)
        {
            // Holded is cleared while ButtonEnable still has its previous value, and the image it
            // picks is then replaced by the one for flag. For example, enabling a disabled, held
            // button first shows the disabled image, then the normal one, and only then sets
            // ButtonEnable to true.
            this.Holded = false;
            if (flag)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_n;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_largel_disable;
            }
            this.ButtonEnable = flag;
        }
        /// <summary>
        /// Pressing shows the push image whether or not the button is held.
        /// </summary>
        private void ZoomManagerZoomIn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ButtonEnable)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_push;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_largel_disable;
            }
        }
        private void ZoomManagerZoomIn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing shows the held image whenever the button is enabled, without setting
            // Holded; if Holded is still false, the next MouseLeave switches back to the normal
            // image.
            if (this.ButtonEnable)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_hold;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_largel_disable;
            }
        }
        private void ZoomManagerZoomIn_MouseHover(object sender, System.EventArgs e)
        {
            if (this.ButtonEnable)
            {
                // While the button is held, hovering keeps the held image instead of showing the
                // mouse-over one.
                if (this.Holded)
                {
                    this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_hold;
                }
                else
                {
                    this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_mouseover;
                }
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_largel_disable;
            }
        }
        private void ZoomManagerZoomIn_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving restores the held or normal image from the Holded flag, replacing any
            // mouse-over or push image.
            if (this.ButtonEnable)
            {
                if (this.Holded)
                {
                    this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_hold;
                }
                else
                {
                    this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_largel_n;
                }
            }
            else {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_largel_disable;
            }
        }
    }
}
