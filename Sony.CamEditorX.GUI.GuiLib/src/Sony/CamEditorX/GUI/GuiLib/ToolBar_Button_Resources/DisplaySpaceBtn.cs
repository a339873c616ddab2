/*
 * A toolbar button whose background image is fetched by resource name on each state change. It
 * starts with the disabled image, and callers set its state through BtnEnabled. That setter stores
 * the value, swaps to the normal or disabled image, sets base.ButtonEnable and repaints. The mouse
 * overrides choose the push, mouseover or normal image when ButtonEnable is true and the disable
 * image otherwise, then call the base method so the matching event is still raised. ShowFocusCues
 * returns false, so no focus rectangle is drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources;

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
    public class DisplaySpaceBtn : CamEditorButton
    {
        /// <summary>
        /// Kept for the life of the button so that every mouse event can look up images by name.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_MyResources;
        /// <summary>
        /// Only the BtnEnabled setter writes this, so setting ButtonEnable directly leaves the
        /// getter's result unchanged.
        /// </summary>
        private bool m_Enabled;
        private System.ComponentModel.IContainer components;

        public bool BtnEnabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                // The stored value, the image and base.ButtonEnable are all updated before Refresh
                // repaints.
                m_Enabled = value;
                if (this != null)
                {
                    SetBtnEnabledStatus(value);
                }
                Refresh();
            }
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        public DisplaySpaceBtn()
        {
            InitializeComponent();
            m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(DisplaySpaceBtn));

            // The disabled image stays until a caller assigns BtnEnabled.
            this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_disable"));

            // The status of the button is controlled from outside
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                // The image is set before base.OnMouseDown, so MouseDown subscribers already see
                // the pressed image.
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_push"));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_disable"));
            }
            base.OnMouseDown(mevent);
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_normal"));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_disable"));
            }
            base.OnMouseUp(mevent);
        }
        /// <summary>
        /// Hover arrives only after the pointer rests on the button.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_mouseover"));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_disable"));
            }
            base.OnMouseHover(e);
        }

        /// <summary>
        /// Leaving the button always restores the normal image while enabled, even if the mouse was
        /// pressed.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_normal"));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_disable"));
            }
            base.OnMouseLeave(e);
        }

        private void SetBtnEnabledStatus(bool flag)
        {
            if (flag == true)
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_normal"));
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)(m_MyResources.GetObject("btn_DisplaySpace_disable"));
            }
            // The image is swapped first, then the base flag that the mouse overrides read.
            base.ButtonEnable = flag;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplaySpaceBtn));
            this.SuspendLayout();
            // 
            // DisplaySpaceBtn
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
    }
}
