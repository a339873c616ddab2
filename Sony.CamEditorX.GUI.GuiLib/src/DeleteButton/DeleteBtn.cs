/*
 * A flat 24×24 button that changes its background image with mouse state and enabled state, using
 * four images from an image list loaded out of the class resources. The mouse handlers are wired
 * in InitializeComponent. When ButtonEnable is true they show index 1 on press, 2 on hover and 0
 * on release or leave; when it is false they always show index 3. SetBtnEnableStatus changes the
 * image and the flag together. The button is marked non-selectable in the constructor and again on
 * every ButtonEnable set, so it does not take focus. Dispose detaches the handlers before it
 * releases the image list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Sony.CamEditorX.GUI.GuiLib;
using System.Resources;

namespace DeleteButton
{
    public class DeleteBtn : CamEditorButton
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The handlers index this list directly, so it must hold at least four images, or the
        /// lookups of index 3 throw.
        /// </summary>
        private ImageList m_DeleteBtnImageList;

        /// <summary>
        /// Setting the flag here leaves the current image unchanged; SetBtnEnableStatus is the path
        /// that updates both.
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
                SetStyle(ControlStyles.Selectable, false);
                UpdateStyles();
            }
        }

        public DeleteBtn()
        {
            // This must run first, because it creates the image list that the next line indexes.
            InitializeComponent();

            BackgroundImage = m_DeleteBtnImageList.Images[0];
            // The button starts enabled, which matches image 0 shown above.
            base.ButtonEnable = true;

            SetStyle(ControlStyles.Selectable, false);
            UpdateStyles();
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[1];
            }
            else
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[3];
            }
        }

        /// <summary>
        /// MouseHover fires once, after the pointer rests on the control, so the hover image
        /// appears after a delay rather than on entry.
        /// </summary>
        private void OnMouseHover(object sender, EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[2];
            }
            else
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[3];
            }
        }

        /// <summary>
        /// The button goes back to image 0 on release even while the pointer is still over it.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[3];
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[3];
            }
        }

        /// <summary>
        /// For example, false shows image 3, and every later mouse event keeps showing image 3
        /// until this is called with true.
        /// </summary>
        public void SetBtnEnableStatus(bool flag)
        {
            if (flag)
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_DeleteBtnImageList.Images[3];
            }

            base.ButtonEnable = flag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.MouseLeave -= new EventHandler(OnMouseLeave);
                this.MouseDown -= new MouseEventHandler(OnMouseDown);
                this.MouseHover -= new EventHandler(OnMouseHover);
                this.MouseUp -= new MouseEventHandler(OnMouseUp);

                components.Dispose();

                if (m_DeleteBtnImageList != null)
                {
                    m_DeleteBtnImageList.Dispose();
                    m_DeleteBtnImageList = null;
                }

                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    BackgroundImage = null;
                }
            }

            base.Dispose(disposing);
            GC.Collect();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteBtn));
            this.m_DeleteBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_DeleteBtnImageList
            // 
            this.m_DeleteBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_DeleteBtnImageList.ImageStream")));
            this.m_DeleteBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_DeleteBtnImageList.Images.SetKeyName(0, "btn delete.png");
            this.m_DeleteBtnImageList.Images.SetKeyName(1, "btn delete_push.png");
            this.m_DeleteBtnImageList.Images.SetKeyName(2, "btn delete_mouseOver.png");
            this.m_DeleteBtnImageList.Images.SetKeyName(3, "btn delete_dis.png");
            // 
            // DeleteBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_DeleteBtnImageList;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(24, 24);

            this.MouseLeave += new EventHandler(OnMouseLeave);
            this.MouseDown += new MouseEventHandler(OnMouseDown);
            this.MouseHover += new EventHandler(OnMouseHover);
            this.MouseUp += new MouseEventHandler(OnMouseUp);
            this.ResumeLayout(false);
        }
    }
}
