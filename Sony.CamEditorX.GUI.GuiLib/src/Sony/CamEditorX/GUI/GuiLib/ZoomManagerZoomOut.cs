/*
 * Implements a 20x20 flat zoom button that shows one of five bitmaps from the library's
 * Properties.Resources: btn_small_n, btn_small_push, btn_small_mouseover, btn_small_hold and
 * btn_zoom_small_disable. InitializeComponent hooks the four mouse handlers. Each handler, and the
 * Holded setter, picks a bitmap from the base class's ButtonEnable flag and the local held flag,
 * and the disable bitmap wins whenever ButtonEnable is false. The constructor sets BtnEnabled to
 * true. That runs SetBtnEnabledStatus, which clears the held flag, shows btn_small_n and stores
 * the flag in the base class.
 */
using System;

namespace Sony.CamEditorX.GUI.GuiLib {
    public class ZoomManagerZoomOut : CamEditorButton {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Changed only through Holded. The mouse-up handler shows btn_small_hold without setting
        /// it.
        /// </summary>
        private bool m_Holded;

        #region Override functions.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                this.MouseLeave += new System.EventHandler(this.ZoomManagerZoomIn_MouseLeave);
                this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomManagerZoomIn_MouseDown);
                this.MouseHover += new System.EventHandler(this.ZoomManagerZoomIn_MouseHover);
                this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomManagerZoomIn_MouseUp);
                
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

        #region InitializeComponent.
        /// <summary>
        /// Initialize components.
        /// </summary>
        private void InitializeComponent() {
              this.SuspendLayout();
              // 
              // ZoomManagerZoomOut
              // 
              this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
              this.FlatAppearance.BorderSize = 0;
              this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
              this.Margin = new System.Windows.Forms.Padding(0);
              this.Size = new System.Drawing.Size(20, 20);
              this.MouseLeave += new System.EventHandler(this.ZoomManagerZoomIn_MouseLeave);
              this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomManagerZoomIn_MouseDown);
              this.MouseHover += new System.EventHandler(this.ZoomManagerZoomIn_MouseHover);
              this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomManagerZoomIn_MouseUp);
              this.ResumeLayout(false);
        }
        #endregion InitializeComponent.

        #region Properties.
        /// <summary>
        /// Gets / sets holding status of this button.
        /// </summary>
        public bool Holded
        {
            get { return m_Holded; }
            set
            {
                // Stores the flag, then shows btn_small_hold or btn_small_n while the base reports
                // enabled, and btn_zoom_small_disable otherwise.
                m_Holded = value;

                if (this != null)
                {
                    if (base.ButtonEnable)
                    {
                        if (this.Holded)
                        {
                            base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_hold;
                        }
                        else
                        {
                            base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_n;
                        }
                    }
                    else
                    {
                        base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_small_disable;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the last value given to BtnEnabled. Bitmap choice reads base.ButtonEnable instead.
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
                    // Runs on every assignment, even an unchanged one, so setting BtnEnabled
                    // always clears the held flag and resets the bitmap.
                    SetBtnEnabledStatus(value);
                }
            }
        }
        #endregion Properties.

        /// <summary>
        /// The button has no bitmap until the BtnEnabled assignment after InitializeComponent gives
        /// it btn_small_n.
        /// </summary>
        public ZoomManagerZoomOut()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // Set this zoom button to enable status.
            this.BtnEnabled = true;
        }

        #region Member functions
        /// <summary>
        /// Sets enabling status of this button.
        /// </summary>
        /// <param name="flag"></param>
        private void SetBtnEnabledStatus(bool flag)
        {
            // This runs while ButtonEnable still has its old value, so it first picks a bitmap for
            // the old state. Example: enabling a disabled button briefly sets
            // btn_zoom_small_disable, then btn_small_n below.
            this.Holded = false;

            if (flag)
            {
                base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_n;
            }
            else
            {
                base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_small_disable;
            }
            
            // Stored last so the base flag matches the bitmap just chosen.
            base.ButtonEnable = flag;
        }
        #endregion Member functions

        #region Mouse operations
        /// <summary>
        /// A press shows btn_small_push while enabled.
        /// </summary>
        private void ZoomManagerZoomIn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (base.ButtonEnable)
            {
                base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_push;
            }
            else
            {
                base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_small_disable;
            }
        }

        /// <summary>
        /// Release shows btn_small_hold regardless of Holded and leaves m_Holded unchanged. A later
        /// mouse leave with Holded false therefore returns to btn_small_n.
        /// </summary>
        private void ZoomManagerZoomIn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (base.ButtonEnable)
            {
                base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_hold;
            }
            else
            {
                base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_small_disable;
            }
        }

        private void ZoomManagerZoomIn_MouseHover(object sender, System.EventArgs e)
        {
            if (base.ButtonEnable)
            {
                // A held button keeps btn_small_hold on hover instead of the mouse-over bitmap.
                if (this.Holded)
                {
                    base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_hold;
                }
                else
                {
                    base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_mouseover;
                }
            }
            else
            {
                base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_small_disable;
            }
        }

        private void ZoomManagerZoomIn_MouseLeave(object sender, System.EventArgs e)
        {
            if (base.ButtonEnable)
            {
                // Leaving restores btn_small_hold or btn_small_n from the Holded flag.
                if (this.Holded)
                {
                    base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_hold;
                }
                else
                {
                    base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_small_n;
                }
            }
            else
            {
                base.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_zoom_small_disable;
            }
        }
        #endregion Mouse operations
    }
}
