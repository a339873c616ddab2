/*
 * Draws a 24x24 flat button whose stretched background image is swapped among five pictures from
 * an embedded image list, keyed btn large, push, mouseOver, hold and disable (indices 0 to 4).
 * InitializeComponent loads the list and hooks the four mouse handlers. Each handler, and the
 * Holded setter, picks an image from the base class's ButtonEnable flag and the local held flag.
 * Index 4 wins whenever ButtonEnable is false. BtnEnabled goes through SetBtnEnabledStatus, which
 * clears the held flag and then stores the new state in the base class, and the setter repaints
 * afterwards.
 */
using System;

namespace LargeButton
{
    public class LargeBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        #region Override functions.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached and the image list and shown image are released only on an
            // explicit dispose. A finalizer pass (disposing false) goes straight to the base.
            if(disposing && (components != null)) {
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);

                components.Dispose();
                if (m_LargeBtnImageList != null)
                {
                    m_LargeBtnImageList.Dispose();
                    m_LargeBtnImageList = null;
                }

                // The shown image comes from the list, so disposing it and clearing the property
                // leaves the button with no picture while the base finishes its cleanup.
                if ( base.BackgroundImage != null )
                {
                    base.BackgroundImage.Dispose();
                    base.BackgroundImage = null;
                }
            }

            base.Dispose(disposing);
            // Forces a full garbage collection after every dispose, whichever path called it.
            GC.Collect();
        }
        #endregion Override functions.

        #region Windows Form Designer generated code
        /// <summary> 
        /// Initialize member variables.
        /// </summary>
        private void InitializeComponent() {
              this.components = new System.ComponentModel.Container();
              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LargeBtn));
              this.m_LargeBtnImageList = new System.Windows.Forms.ImageList(this.components);
              this.SuspendLayout();
              // 
              // m_LargeBtnImageList
              // 
              this.m_LargeBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_LargeBtnImageList.ImageStream")));
              this.m_LargeBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
              this.m_LargeBtnImageList.Images.SetKeyName(0, "btn large.png");
              this.m_LargeBtnImageList.Images.SetKeyName(1, "btn large_push.png");
              this.m_LargeBtnImageList.Images.SetKeyName(2, "btn large_mouseOver.png");
              this.m_LargeBtnImageList.Images.SetKeyName(3, "btn large_hold.png");
              this.m_LargeBtnImageList.Images.SetKeyName(4, "btn large_disable.png");
              // 
              // LargeBtn
              // 
              this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
              this.FlatAppearance.BorderSize = 0;
              this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
              this.ImageList = this.m_LargeBtnImageList;
              this.Size = new System.Drawing.Size(24, 24);
              this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
              this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
              this.MouseHover += new System.EventHandler(this.OnMouseHover);
              this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
              this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList m_LargeBtnImageList;
        /// <summary>
        /// Changed only through Holded. OnMouseUp shows the held picture without setting this flag,
        /// so a later mouse leave returns to index 0 unless a caller has set Holded.
        /// </summary>
        private bool m_Holded;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets / sets holding status of this button.
        /// </summary>
        public bool Holded
        {
            get { return m_Holded; }
            // Stores the flag first, so the getter used below reads the new value. The setter then
            // shows index 3 or 0 while enabled, and index 4 otherwise.
            set
            {
                m_Holded = value;

                if (this != null)
                {
                    if (ButtonEnable)
                    {
                        if (this.Holded)
                        {
                            this.BackgroundImage = this.m_LargeBtnImageList.Images[3];
                        }
                        else
                        {
                            this.BackgroundImage = this.m_LargeBtnImageList.Images[0];
                        }
                    }
                    else
                    {
                        this.BackgroundImage = this.m_LargeBtnImageList.Images[4];
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the last value given to BtnEnabled. Image choice reads base.ButtonEnable
        /// instead, which SetBtnEnabledStatus sets to the same value.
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

                if (this != null )
                {
                    // SetBtnEnabledStatus swaps the image and the base flag, and Refresh then
                    // repaints immediately instead of waiting for the next paint message.
                    SetBtnEnabledStatus(value);
                    Refresh();
                }
            }
        }
        #endregion Properties

        #region Constructor
        public LargeBtn()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }
        #endregion Constructor

        #region Mouse operations
        /// <summary>
        /// Mouse down.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Pressed picture while enabled. A disabled button shows index 4 on every mouse event.
            if (base.ButtonEnable)
            {
                base.BackgroundImage = m_LargeBtnImageList.Images[1];
            }
            else
            {
                base.BackgroundImage = m_LargeBtnImageList.Images[4];
            }
        }

        void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Release shows the held picture whether or not Holded is set, and leaves m_Holded
            // untouched.
            if (base.ButtonEnable)
            {
                base.BackgroundImage = m_LargeBtnImageList.Images[3];
            }
            else
            {
                base.BackgroundImage = m_LargeBtnImageList.Images[4];
            }
        }

        void OnMouseHover(object sender, System.EventArgs e)
        {
            if (base.ButtonEnable)
            {
                // A held button keeps its held picture on hover instead of switching to
                // mouse-over.
                if (this.Holded)
                {
                    base.BackgroundImage = m_LargeBtnImageList.Images[3];
                }
                else
                {
                    base.BackgroundImage = m_LargeBtnImageList.Images[2];
                }
            }
            else
            {
                base.BackgroundImage = m_LargeBtnImageList.Images[4];
            }
        }

        void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (base.ButtonEnable)
            {
                // Leaving restores the held or normal picture from the Holded flag, so the look
                // left by OnMouseUp lasts only until the pointer exits.
                if (this.Holded)
                {
                    base.BackgroundImage = m_LargeBtnImageList.Images[3];
                }
                else
                {
                    base.BackgroundImage = m_LargeBtnImageList.Images[0];
                }
            }
            else
            {
                base.BackgroundImage = m_LargeBtnImageList.Images[4];
            }
        }
        #endregion Mouse operations

        #region Member functions
        public void SetBtnToNormalStatus()
        {
            // Holded=false already shows index 0 when enabled or index 4 when disabled. The next
            // line forces index 0 in both cases, so a disabled button shows the normal picture
            // after this call.
            this.Holded = false;
            this.BackgroundImage = m_LargeBtnImageList.Images[0];
        }

        /// <summary>
        /// Sets enabling status of this button.
        /// </summary>
        /// <param name="flag"></param>
        private void SetBtnEnabledStatus(bool flag)
        {
            // This runs before ButtonEnable changes, so the Holded setter picks an image for the
            // old state and the branch below overwrites it. Example: enabling a disabled button
            // shows index 4 first, then index 0, then stores true.
            this.Holded = false;
            if (flag)
            {
                this.BackgroundImage = m_LargeBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_LargeBtnImageList.Images[4];
            }
            
            // Storing the flag last keeps the base state matching the image chosen just above.
            base.ButtonEnable = flag;
        }
        #endregion Member functions
    }
}
