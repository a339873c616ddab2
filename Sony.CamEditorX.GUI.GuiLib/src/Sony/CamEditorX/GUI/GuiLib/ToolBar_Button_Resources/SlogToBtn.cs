/*
 * Draws a toolbar button whose face is a resource image chosen by its state. The constructor
 * creates the resource manager and starts on the disabled image. Setting BtnEnabled swaps to the
 * normal or disabled image, copies the flag into the inherited ButtonEnable and repaints. Each
 * mouse override then reads ButtonEnable to pick the push, mouseover or normal image, or the
 * disabled image when it is off, before passing the event on to the base class.
 */
#region Using
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
#endregion
namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
    public class SlogToBtn : CamEditorButton
    {
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.ComponentResourceManager m_MyResources;
        /// <summary>
        /// Starts false to match the disabled image the constructor shows.
        /// </summary>
        private bool m_Enabled = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlogToBtn));
            this.SuspendLayout();
            // 
            // SlogToBtn
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// The getter returns the last value set here, which can differ from ButtonEnable if that
        /// flag is changed some other way.
        /// </summary>
        public bool BtnEnabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                if (this != null)
                {
                    SetBtnEnabledStatus(value);
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Returning false keeps the focus rectangle from being drawn over the image.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
        public SlogToBtn()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            
            this.UpdateStyles();

            // This must exist before any mouse event or BtnEnabled set, because every image lookup
            // goes through it.
            m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(SlogToBtn));

            this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_disable");
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (ButtonEnable)
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_push");
            else
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_disable");
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Releasing returns to the normal image, not the mouseover one, even while the pointer is
        /// still over the button.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (ButtonEnable)
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_normal");
            else
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_disable");
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            if (ButtonEnable)
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_mouseover");
            else
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_disable");
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (ButtonEnable)
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_normal");
            else
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_disable");
            base.OnMouseLeave(e);
        }

        private void SetBtnEnabledStatus(bool flag)
        {
            if (flag)
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_normal");
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_SlogTo_disable");
            }
            // Keeps the inherited flag, which the mouse overrides read, in step with the image
            // just chosen.
            ButtonEnable = flag;
        }
    }
}
