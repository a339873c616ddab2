/*
 * A flat 24×24 button that cycles through three images from a resource image list: index 0 for
 * normal, 1 on press and 2 on hover. It returns to 0 on release or leave. No handler checks
 * ButtonEnable, and there is no disabled image, so the button looks the same whether it is enabled
 * or not. The handlers are attached in InitializeComponent and detached in Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Sony.CamEditorX.GUI.GuiLib;
using System.Resources;

namespace NewGammaDataButton
{
    public class NewGammaDataBtn : CamEditorButton
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only indexes 0 to 2 are named and used here.
        /// </summary>
        private ImageList m_NewGammaDataBtnImageList;

        public override bool ButtonEnable
        {
            get
            {
                return base.ButtonEnable;
            }
            set
            {
                // The setter only forwards the value; the image is not changed.
                base.ButtonEnable = value;
            }
        }

        public NewGammaDataBtn()
        {
            InitializeComponent();

            // InitializeComponent must run before this line, because it creates the list indexed
            // here.
            BackgroundImage = m_NewGammaDataBtnImageList.Images[0];
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = m_NewGammaDataBtnImageList.Images[1];
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = m_NewGammaDataBtnImageList.Images[0];
        }

        private void OnMouseHover(object sender, EventArgs e)
        {
            this.BackgroundImage = m_NewGammaDataBtnImageList.Images[2];
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = m_NewGammaDataBtnImageList.Images[0];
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

                if (m_NewGammaDataBtnImageList != null)
                {
                    m_NewGammaDataBtnImageList.Dispose();
                    m_NewGammaDataBtnImageList = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGammaDataBtn));
            this.m_NewGammaDataBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_NewGammaDataBtnImageList
            // 
            this.m_NewGammaDataBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_NewGammaDataBtnImageList.ImageStream")));
            this.m_NewGammaDataBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_NewGammaDataBtnImageList.Images.SetKeyName(0, "btn new gammadata.png");
            this.m_NewGammaDataBtnImageList.Images.SetKeyName(1, "btn new gammadata_push.png");
            this.m_NewGammaDataBtnImageList.Images.SetKeyName(2, "btn new gammadata_mouseOver.png");
            // 
            // NewGammaDataBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_NewGammaDataBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);

            this.MouseLeave += new EventHandler(OnMouseLeave);
            this.MouseDown += new MouseEventHandler(OnMouseDown);
            this.MouseHover += new EventHandler(OnMouseHover);
            this.MouseUp += new MouseEventHandler(OnMouseUp);
            this.ResumeLayout(false);
        }
    }
}
