/*
 * Image button whose background picture follows the mouse and an enable flag. Four images are
 * loaded from the resource stream into an image list, and mouse handlers that InitializeComponent
 * attaches and Dispose detaches swap them in. Every handler first checks the inherited
 * ButtonEnable; while it is false, any mouse event shows the disabled image. SetBtnEnableStatus
 * switches that flag and the picture together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sony.CamEditorX.GUI.GuiLib;

namespace SaveAsButton
{
    public class SaveAsBtn : CamEditorButton
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Indexed by position as the handlers use it: 0 normal, 1 pushed, 2 mouse over, 3
        /// disabled, matching the key names set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList m_SaveAsBtnImageList;
        /// <summary>
        /// The image list and the current background image are released only on the disposing path
        /// and only when components exists. The four mouse handlers are detached on both paths
        /// before the base class disposes.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {                
                if (components != null)
                {
                    components.Dispose();                 
                    if (m_SaveAsBtnImageList != null)
                    {
                        m_SaveAsBtnImageList.Dispose();
                        m_SaveAsBtnImageList = null;
                    }
                    if (this.BackgroundImage != null)
                    {
                        this.BackgroundImage.Dispose();
                        this.BackgroundImage = null;
                    }
                }
            }

            this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
            this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover -= new System.EventHandler(this.OnMouseHover);
            this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);

            base.Dispose(disposing);
            System.GC.Collect();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsBtn));
            this.m_SaveAsBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_SaveAsBtnImageList
            // 
            this.m_SaveAsBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_SaveAsBtnImageList.ImageStream")));
            this.m_SaveAsBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_SaveAsBtnImageList.Images.SetKeyName(0, "btn save as.png");
            this.m_SaveAsBtnImageList.Images.SetKeyName(1, "btn save as_push.png");
            this.m_SaveAsBtnImageList.Images.SetKeyName(2, "btn save as_mouseOver.png");
            this.m_SaveAsBtnImageList.Images.SetKeyName(3, "btn save as_dis.png");
            // 
            // SaveAsBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_SaveAsBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent must run first because it creates the image list that the first
        /// background image is taken from.
        /// </summary>
        public SaveAsBtn()
        {
            InitializeComponent();
            Enabled = true;
            ButtonEnable = true;
            this.BackgroundImage = m_SaveAsBtnImageList.Images[0];
        }
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[1];
            }
            else
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[3];
            }
        }

        /// <summary>
        /// Release returns to the normal image rather than the mouse-over one, even if the pointer
        /// is still on the button.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[3];
            }
        }

        private void OnMouseHover(object sender, EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[2];
            }
            else
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[3];
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[3];
            }
        }

        /// <summary>
        /// The picture is changed before ButtonEnable so both stay in step. Enabled is left
        /// untouched, so the control still receives mouse events and shows image 3 for them while
        /// the flag is false.
        /// </summary>
        public void SetBtnEnableStatus(bool flag)
        {
            if (flag)
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_SaveAsBtnImageList.Images[3];
            }
            ButtonEnable = flag;  
        }
    }
}
