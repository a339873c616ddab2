/*
 * A flat 24x24 select button that shows one of five images from a resource image list as its
 * background: normal, pushed, mouse-over, held and disabled. The images sit in that index order,
 * by their key names. The mouse handlers and the Holded and BtnEnabled setters each pick the image
 * from the inherited ButtonEnable flag and the Holded flag, so the picture follows whichever
 * changed last. InitializeComponent must run before either property is set, because both read the
 * image list. Dispose unhooks the handlers that InitializeComponent attached.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

namespace SelectButton
{
    public class SelectBtn : CamEditorButton
    {
        private IContainer components;
        /// <summary>
        /// Holds the last value given to BtnEnabled; the image choices read the inherited
        /// ButtonEnable flag instead.
        /// </summary>
        private bool m_Enabled;
        private bool m_Holded;
        /// <summary>
        /// Indices 0 to 4 hold the normal, push, mouse-over, hold and disable images, and every
        /// handler addresses them by number, so reordering the resource changes every image choice.
        /// </summary>
        private ImageList m_SelectBtnImageList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_SelectBtnImageList != null)
                {
                    m_SelectBtnImageList.Dispose();
                    m_SelectBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }

            this.MouseLeave -= OnMouseLeave;
            this.MouseDown -= OnMouseDown;
            this.MouseHover -= OnMouseHover;
            this.MouseUp -= OnMouseUp;

            base.Dispose(disposing);
            System.GC.Collect();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectBtn));
            this.m_SelectBtnImageList = new ImageList(this.components);
            base.SuspendLayout();

            this.m_SelectBtnImageList.ImageStream = (ImageListStreamer)resources.GetObject("m_SelectBtnImageList.ImageStream");
            this.m_SelectBtnImageList.TransparentColor = Color.Transparent;
            this.m_SelectBtnImageList.Images.SetKeyName(0, "btn select.png");
            this.m_SelectBtnImageList.Images.SetKeyName(1, "btn select_push.png");
            this.m_SelectBtnImageList.Images.SetKeyName(2, "btn select_mouseOver.png");
            this.m_SelectBtnImageList.Images.SetKeyName(3, "btn select_hold.png");
            this.m_SelectBtnImageList.Images.SetKeyName(4, "btn select_disable.png");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.ImageList = this.m_SelectBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);
            this.MouseLeave += OnMouseLeave;
            this.MouseDown += OnMouseDown;
            this.MouseHover += OnMouseHover;
            this.MouseUp += OnMouseUp;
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
                // The field is stored before the image is chosen because the branch below reads it
                // back through the getter; a disabled button shows the disabled image whatever the
                // value.
                m_Holded = value;

                if (this != null)
                {
                    if (ButtonEnable)
                    {
                        if (this.Holded)
                        {
                            this.BackgroundImage = m_SelectBtnImageList.Images[3];
                        }
                        else
                        {
                            this.BackgroundImage = m_SelectBtnImageList.Images[0];
                        }
                    }
                    else
                    {
                        this.BackgroundImage = m_SelectBtnImageList.Images[4];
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

        public SelectBtn()
            : base()
        {
            this.InitializeComponent();
            // Setting BtnEnabled to true clears Holded and shows the normal image, so a new button
            // never starts without a background.
            this.BtnEnabled = true;
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                BackgroundImage = m_SelectBtnImageList.Images[1];
            }
            else
            {
                BackgroundImage = m_SelectBtnImageList.Images[4];
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                // Releasing the mouse does not change Holded; it only restores the image that
                // matches the current held state.
                if (Holded)
                {
                    BackgroundImage = m_SelectBtnImageList.Images[3];
                }
                else
                {
                    BackgroundImage = m_SelectBtnImageList.Images[0];
                }
            }
            else
            {
                BackgroundImage = m_SelectBtnImageList.Images[4];
            }
        }

        private void OnMouseHover(object sender, System.EventArgs e)
        {
            if (ButtonEnable)
            {
                if (Holded)
                {
                    BackgroundImage = m_SelectBtnImageList.Images[3];
                }
                else
                {
                    BackgroundImage = m_SelectBtnImageList.Images[2];
                }
            }
            else
            {
                BackgroundImage = m_SelectBtnImageList.Images[4];
            }
        }

        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (ButtonEnable)
            {
                if (Holded)
                {
                    BackgroundImage = m_SelectBtnImageList.Images[3];
                }
                else
                {
                    BackgroundImage = m_SelectBtnImageList.Images[0];
                }
            }
            else
            {
                BackgroundImage = m_SelectBtnImageList.Images[4];
            }
        }

        /// <summary>
        /// Clears Holded and then forces the normal image; on a disabled button the Holded setter
        /// first shows the disabled image, which the next assignment replaces.
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            this.Holded = false;
            BackgroundImage = m_SelectBtnImageList.Images[0];

        }

        private void SetBtnEnabledStatus(bool flag)
        {
            // Holded is cleared while ButtonEnable still has its old value, and ButtonEnable is
            // set last. For example, disabling a held button shows the normal image, then the
            // disabled one, and only then sets ButtonEnable to false.
            this.Holded = false;
            if (flag)
            {
                BackgroundImage = m_SelectBtnImageList.Images[0];
            }
            else
            {
                BackgroundImage = m_SelectBtnImageList.Images[4];
            }

            ButtonEnable = flag;
        }
    }
}
