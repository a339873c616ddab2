/*
 * A toolbar button that fetches its normal, push and mouseover images by resource name on each
 * mouse event, then calls the base method so the event is still raised. The handlers ignore
 * ButtonEnable, so the images change even while the button is disabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources;

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
    public class NewMonitorLUTBtn : CamEditorButton
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created after InitializeComponent and kept so that every handler can look up images by
        /// name.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_MyResources;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMonitorLUTBtn));
            this.SuspendLayout();

            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The value is only forwarded to the base class; it has no effect on the images.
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

        public NewMonitorLUTBtn()
        {
            InitializeComponent();
            m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(NewMonitorLUTBtn));

            this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_NewMonitorLUT_normal"));
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // The image is set before base.OnMouseDown, so MouseDown subscribers see the pressed
            // image.
            this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_NewMonitorLUT_push"));

            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// The button shows the normal image on release even while the pointer is over it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_NewMonitorLUT_normal"));

            base.OnMouseUp(mevent);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_NewMonitorLUT_mouseover"));

            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_NewMonitorLUT_normal"));

            base.OnMouseLeave(e);
        }
    }
}
