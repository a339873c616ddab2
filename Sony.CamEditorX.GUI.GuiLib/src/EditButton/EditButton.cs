/*
 * Shows one of two looks on a flat button, normal or highlighted, each with resting, hover and
 * pressed images, plus a disabled image. All images are read by key from the class's embedded
 * resources through the ComponentResourceManager field. The ViewH flag picks the look: the three
 * public Set methods change the flag and the shown image together. The four mouse handlers read
 * ViewH and the inherited ButtonEnable to choose the image for each event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Sony.CamEditorX.GUI.GuiLib;

namespace EditButton
{
    public class EditButton : CamEditorButton
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// DIspose the resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
               
 
                components.Dispose();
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
        /// When true, the mouse handlers use the highlighted image set. Only SetEditBtnToEditStatus
        /// sets it, and the other two Set methods clear it. It starts false, so a new button uses
        /// the normal set.
        /// </summary>
        private bool ViewH;
        /// <summary>
        /// Kept for the button's lifetime because every handler calls GetObject again for each
        /// event rather than caching the bitmaps.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_MyResources;

       
        /// <summary>
        /// Constructor
        /// </summary>
        public EditButton()
            : base()
        {
            // Runs before the starting image is assigned, because InitializeComponent sets
            // BackgroundImage to null.
            InitializeComponent();
            m_MyResources = new ComponentResourceManager(typeof(EditButton));
            // Resting image of the normal look, matching ViewH's default of false.
            this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit n");
        }

        #region Control Event

        /// <summary>
        /// Mouse down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {

            // A press on a disabled button still sets an image, the disabled one, so the disabled
            // look stays.
            if (ButtonEnable == true)
            {
                // Example: after SetEditBtnToEditStatus, ViewH is true, so a press shows "btn edit
                // H push" and the release in OnMouseUp returns to "btn edit H".
                if (ViewH == false)
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit n push");
                }
                else
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit H push");
                }
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit disable");
            }
         

        }

        /// <summary>
        /// Mouse Hover event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, EventArgs e)
        {

            // Hover makes the same two-level choice as a press: ButtonEnable first, then ViewH for
            // the normal or highlighted variant.
            if (ButtonEnable == true)
            {
                if (ViewH == false)
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit N mouseOver");
                }
                else
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit H mouseOver");
                }
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit disable");
            }
        }

        /// <summary>
        /// mouse leave event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the resting image of the current look, undoing any hover or pressed
            // image.
            if (ButtonEnable == true)
            {
                if (ViewH == false)
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit n");
                }
                else
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit H");
                }
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit disable");
            }
        }

        /// <summary>
        /// mouse up event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {

            // Restores the same resting images as OnMouseLeave, so a click ends on the look chosen
            // by ViewH.
            if (ButtonEnable == true)
            {
                if (ViewH == false)
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit n");
                    
                }
                else
                {
                    this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit H");

                }
            }
            else
            {
                this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit disable");
            }
        }

        /// <summary>
        /// set edit status to normal 
        /// </summary>
        public void SetEditBtnToNormalStatus()
        {
            ViewH = false;
            this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit n");
        }

        /// <summary>
        /// set edit status to edit
        /// </summary>
        public void SetEditBtnToEditStatus()
        {
            // Later hover, press and release images come from the highlighted set until another
            // Set method clears ViewH.
            ViewH = true;
            this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit H");
        }

        /// <summary>
        /// set edit button's status to disable
        /// </summary>
        public void SetBtnToDisableStatus()
        {
            // Only ViewH and the image change here; ButtonEnable is not touched. While
            // ButtonEnable is still true, the next mouse event replaces the disabled image with a
            // normal one.
            ViewH = false;
            this.BackgroundImage = (Image)m_MyResources.GetObject("btn edit disable");
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager lm_ResManager = new ComponentResourceManager(typeof(EditButton));
            this.SuspendLayout();

            //
            // this
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            lm_ResManager.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.FlatAppearance.BorderSize = 0;
            this.Font = null;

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
