/*
 * A 24 by 24 flat button that shows one of three bitmaps from an ImageList loaded from embedded
 * resources: index 0 at rest, 1 while pressed and 2 on hover. InitializeComponent fills the list
 * and wires four mouse handlers, and the constructor then shows the resting image. Each handler
 * swaps BackgroundImage without checking any enabled state. Dispose detaches the handlers before
 * releasing the list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Sony.CamEditorX.GUI.GuiLib;

namespace ImportLibraryButton
{
    public class ImportLibraryBtn : CamEditorButton
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Button images
        /// </summary>
        private System.Windows.Forms.ImageList m_ImportLibraryBtnImageList;

        /// <summary>
        /// DIspose the resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The handlers are removed before the list is disposed and set to null below,
                // because each handler indexes it.
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);


                // The container owns the ImageList, which was created with it in
                // InitializeComponent; the explicit dispose below also clears the field.
                components.Dispose();
                if (m_ImportLibraryBtnImageList != null)
                {
                    m_ImportLibraryBtnImageList.Dispose();
                    m_ImportLibraryBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }


             }
    
          
            base.Dispose(disposing);
            GC.Collect();

        }

        /// <summary>
        /// Only forwards to the base property. The mouse handlers here never read it, so a disabled
        /// button still changes image on mouse events.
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

        #region Control Event

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportLibraryBtn()
            : base()
        {
            // The list exists only after InitializeComponent, so the starting image is set
            // afterwards.
            InitializeComponent();

            this.BackgroundImage = m_ImportLibraryBtnImageList.Images[0];
        }

        /// <summary>
        /// Mouse down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image; OnMouseUp and OnMouseLeave both return to index 0.
            this.BackgroundImage = m_ImportLibraryBtnImageList.Images[1];
        }

        /// <summary>
        /// mouse up event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {

            this.BackgroundImage = m_ImportLibraryBtnImageList.Images[0];
        }

        /// <summary>
        /// Mouse Hover event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, EventArgs e)
        {
            // Hover image, replaced by index 0 on leave or by index 1 on a press.
            this.BackgroundImage = m_ImportLibraryBtnImageList.Images[2];
        }

        /// <summary>
        /// mouse leave event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, EventArgs e)
        {

            // Leaving always returns to the resting image, even if the button is still held down.
            this.BackgroundImage = m_ImportLibraryBtnImageList.Images[0];
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager lm_ResManager = new ComponentResourceManager(typeof(ImportLibraryBtn));
            this.m_ImportLibraryBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();

            // 
            // m_ImportLibraryBtnImageList
            // 
            this.m_ImportLibraryBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(lm_ResManager.GetObject("m_ImportLibraryBtnImageList.ImageStream")));
            this.m_ImportLibraryBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImportLibraryBtnImageList.Images.SetKeyName(0, "btn import library.png");
            this.m_ImportLibraryBtnImageList.Images.SetKeyName(1, "btn import library_push.png");
            this.m_ImportLibraryBtnImageList.Images.SetKeyName(2, "btn import library_mouseOver.png");
            //
            // this
            //
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_ImportLibraryBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);

            //
            // attach the events to the methods
            //
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
