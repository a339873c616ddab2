/*
 * Small 16 by 16 image button whose background comes from a four-entry image list loaded from
 * resources, with entry 3 as the disabled picture. BtnEnabled is the entry point: it stores its
 * own copy of the value and calls SetBtnEnableStatus, which sets the picture and the inherited
 * ButtonEnable flag that every mouse handler checks. While that flag is false, any press, release,
 * hover or leave shows entry 3; otherwise press shows 1, hover 2, and release or leave 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sony.CamEditorX.GUI.GuiLib;

namespace SelectGammaDataButton
{
    public class SelGammaDataBtn : CamEditorButton
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Written only by the BtnEnabled setter; calling SetBtnEnableStatus directly changes
        /// ButtonEnable without updating this copy.
        /// </summary>
        private bool m_BtnEnabled;
        private System.Windows.Forms.ImageList m_SelGammaDataBtnImageList;
        public bool BtnEnabled
        {
            get { return m_BtnEnabled; }
            set
            {
                m_BtnEnabled = value;
                if (this != null)
                {
                    SetBtnEnableStatus(value);
                }
            }
        }

        /// <summary>
        /// Setting BtnEnabled after InitializeComponent gives the starting normal picture and turns
        /// ButtonEnable on.
        /// </summary>
        public SelGammaDataBtn()
        {
            InitializeComponent();
            BtnEnabled = true;
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[1];
            }
            else
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[3];
            }
        }

        private void OnMouseHover(object sender, EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[2];
            }
            else
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[3];
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[3];
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[3];
            }
        }

        public void SetBtnEnableStatus(bool flag)
        {
            if (flag)
            {
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[0];
            }
            else
            {
                //3 Disable Image
                this.BackgroundImage = m_SelGammaDataBtnImageList.Images[3];
            }
            base.ButtonEnable = flag;           
        }

        /// <summary>
        /// Changes the picture only. ButtonEnable keeps its value, so if it is true the next mouse
        /// event replaces the disabled picture.
        /// </summary>
        public void SetDisableImage()
        {
            this.BackgroundImage = m_SelGammaDataBtnImageList.Images[3];
        }

        /// <summary>
        /// The image list and the background image are disposed only when disposing is true and
        /// components was created; handlers are detached on either path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                     if (m_SelGammaDataBtnImageList != null)
                    {
                        m_SelGammaDataBtnImageList.Dispose();
                        m_SelGammaDataBtnImageList = null;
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

        /// <summary>
        /// Constructing the image list with components adds it to that container, so
        /// components.Dispose also releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelGammaDataBtn));
            this.m_SelGammaDataBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_SelGammaDataBtnImageList
            // 
            this.m_SelGammaDataBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_SelGammaDataBtnImageList.ImageStream")));
            this.m_SelGammaDataBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_SelGammaDataBtnImageList.Images.SetKeyName(0, "");
            this.m_SelGammaDataBtnImageList.Images.SetKeyName(1, "");
            this.m_SelGammaDataBtnImageList.Images.SetKeyName(2, "");
            this.m_SelGammaDataBtnImageList.Images.SetKeyName(3, "select gamma data clear _dis.png");
            // 
            // SelGammaDataBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_SelGammaDataBtnImageList;
            this.Size = new System.Drawing.Size(16, 16);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);
        }

    }
}
