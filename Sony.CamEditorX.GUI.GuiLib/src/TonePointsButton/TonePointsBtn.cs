/*
 * Implements a 24x24 flat button that switches between two picture sets from an embedded image
 * list. Indices 0 to 2 (keys btn_tone_*) are used when ToneActive is true and 4 to 6 (keys
 * btn_gamma_*) when it is false. Index 3 is shown whenever the base class's ButtonEnable flag is
 * false. Each mouse handler picks the resting, pushed or hover picture of the current set.
 * ToneActive shows its resting picture on assignment. BtnEnabled runs SetBtnEnabledStatus, which
 * forces ToneActive back to true when enabling. The constructor enables the button and then
 * activates tone.
 */
using System;

namespace TonePointsButton
{
    public class TonePointsBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        #region Fields
        /// <summary>
        /// Selects the picture set. It is false until the constructor assigns true.
        /// </summary>
        private bool m_ToneActive;
        private bool m_Holded;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList m_TonePointsImageList;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets / sets tone activation of this button.
        /// </summary>
        public bool ToneActive
        {
            get { return m_ToneActive; }
            set
            {
                // Example: with the button enabled, ToneActive=false shows index 4. With it
                // disabled, index 3 shows whatever the value.
                m_ToneActive = value;

                if (this != null)
                {
                    if (ButtonEnable)
                    {
                        if (this.ToneActive)
                        {
                            this.BackgroundImage = m_TonePointsImageList.Images[0];
                        }
                        else
                        {
                            this.BackgroundImage = m_TonePointsImageList.Images[4];
                        }
                    }
                    else
                    {
                        this.BackgroundImage = m_TonePointsImageList.Images[3];
                    }
                }
            }
        }

        /// <summary>
        /// Gets / sets holding status of this button.
        /// </summary>
        public bool Holded
        {
            get { return m_Holded; }
            set
            {
                // Only stores the flag. Unlike ToneActive, this setter changes no image.
                m_Holded = value;
            }
        }

        /// <summary>
        /// Holds the last value given to BtnEnabled. Image choice reads base.ButtonEnable instead.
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
                    // Runs on every assignment, so setting true again also restores ToneActive to
                    // true and shows index 0.
                    SetBtnEnabledStatus(value);
                }
            }
        }
        #endregion Properties


        #region Constructor
        public TonePointsBtn()
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();

            // BtnEnabled comes first so ButtonEnable is already true when the ToneActive setter
            // chooses index 0.
            this.BtnEnabled = true;
            this.ToneActive = true;
        }
        #endregion Constructor

        #region Mouse operations
        /// <summary>
        /// Mouse down.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Pushing shows index 1 in the tone set or 5 in the other, and index 3 when disabled.
            if (base.ButtonEnable)
            {
                if (this.ToneActive)
                {
                    this.BackgroundImage = this.m_TonePointsImageList.Images[1];
                }
                else
                {
                    this.BackgroundImage = this.m_TonePointsImageList.Images[5];
                }
            }
            else
            {
                this.BackgroundImage = this.m_TonePointsImageList.Images[3];
            }
        }

        /// <summary>
        /// Mouse on hover.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            // Hovering shows index 2 or 6 by set, and index 3 when disabled.
            if (base.ButtonEnable)
            {
                if (this.ToneActive)
                {
                    this.BackgroundImage = this.m_TonePointsImageList.Images[2];
                }
                else
                {
                    this.BackgroundImage = this.m_TonePointsImageList.Images[6];
                }
            }
            else
            {
                this.BackgroundImage = this.m_TonePointsImageList.Images[3];
            }
        }

        /// <summary>
        /// Mouse leave.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            // Leaving shows the current set's resting picture, index 0 or 4.
            if (base.ButtonEnable)
            {
                if (this.ToneActive)
                {
                    this.BackgroundImage = this.m_TonePointsImageList.Images[0];
                }
                else
                {
                    this.BackgroundImage = this.m_TonePointsImageList.Images[4];
                }
            }
            else
            {
                this.BackgroundImage = this.m_TonePointsImageList.Images[3];
            }
        }

        /// <summary>
        /// Mouse up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Release also returns to the resting picture rather than a held one.
            if (base.ButtonEnable)
            {
                if (this.ToneActive)
                {
                    this.BackgroundImage = this.m_TonePointsImageList.Images[0];
                }
                else
                {
                    this.BackgroundImage = this.m_TonePointsImageList.Images[4];
                }
            }
            else
            {
                this.BackgroundImage = this.m_TonePointsImageList.Images[3];
            }
        }
        #endregion Mouse operations

        #region Member functions
        /// <summary>
        /// Sets enabling status of this button.
        /// </summary>
        /// <param name="flag"></param>
        private void SetBtnEnabledStatus(bool flag)
        {
            // This only stores the flag and changes no image.
            this.Holded = false;

            if (flag)
            {
                // When enabling, index 0 is set only on a disabled-to-enabled change. ButtonEnable
                // is stored before ToneActive=true so its setter sees the button enabled. Example:
                // enabled with ToneActive false, then BtnEnabled=true shows no transition image,
                // and the ToneActive setter switches to index 0.
                if (!base.ButtonEnable)
                {
                    this.BackgroundImage = m_TonePointsImageList.Images[0];
                }

                base.ButtonEnable = flag;
                this.ToneActive = true;
            }
            else
            {
                // Disabling loads index 3 only if the button was enabled. ToneActive keeps its
                // value, but re-enabling later resets it to true.
                if (base.ButtonEnable)
                {
                    this.BackgroundImage = m_TonePointsImageList.Images[3];
                }
            }

            // Stores the flag in both branches, repeating the earlier assignment when enabling.
            base.ButtonEnable = flag;
        }


        public void SetBtnToNormalStatus()
        {
            // Shows index 0 unconditionally, even while disabled or with ToneActive false, and
            // leaves ToneActive unchanged.
            this.Holded = false;
            this.BackgroundImage = this.m_TonePointsImageList.Images[0];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
                this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover += new EventHandler(OnMouseHover);
                this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);

                components.Dispose();

                // The image list and the image currently shown are released and their references
                // cleared.
                if (this.m_TonePointsImageList != null)
                {
                    this.m_TonePointsImageList.Dispose();
                    this.m_TonePointsImageList = null;
                }
                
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
        #endregion Member functions
        

        #region Windows Form Designer generated code
        /// <summary> 
        /// Initialize member variables.
        /// </summary>
        private void InitializeComponent() {
              this.components = new System.ComponentModel.Container();
              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TonePointsBtn));
              this.m_TonePointsImageList = new System.Windows.Forms.ImageList(this.components);
              this.SuspendLayout();
              // 
              // m_TonePointsImageList
              // 
              this.m_TonePointsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_TonePointsImageList.ImageStream")));
              this.m_TonePointsImageList.TransparentColor = System.Drawing.Color.Transparent;
              this.m_TonePointsImageList.Images.SetKeyName(0, "btn_tone_n.png.png");
              this.m_TonePointsImageList.Images.SetKeyName(1, "btn_tone_push.png");
              this.m_TonePointsImageList.Images.SetKeyName(2, "btn_tone_mouse.png");
              this.m_TonePointsImageList.Images.SetKeyName(3, "btn_tone_dis.png");
              this.m_TonePointsImageList.Images.SetKeyName(4, "btn_gamma_n.png");
              this.m_TonePointsImageList.Images.SetKeyName(5, "btn_gamma_push.png");
              this.m_TonePointsImageList.Images.SetKeyName(6, "btn_gamma_mouse.png");
              // 
              // TonePointsBtn
              // 
              this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
              this.FlatAppearance.BorderSize = 0;
              this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
              this.ImageList = this.m_TonePointsImageList;
              this.Size = new System.Drawing.Size(24, 24);
              this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
              this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
              this.MouseHover += new System.EventHandler(this.OnMouseHover);
              this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
              this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
