using System;

namespace RedoButton
{
    /// <summary>
    /// Redo button of the editor toolbars; the twin of UndoButton.UndoBtn with the redo images.
    /// </summary>
    public class RedoBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_RedoBtnImageList != null)
                {
                    m_RedoBtnImageList.Dispose();
                    m_RedoBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
            this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
            this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover -= new System.EventHandler(this.OnMouseHover);
            this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            base.Dispose(disposing);
            GC.Collect();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RedoBtn));
            this.m_RedoBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_RedoBtnImageList
            // 
            this.m_RedoBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_RedoBtnImageList.ImageStream")));
            this.m_RedoBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_RedoBtnImageList.Images.SetKeyName(0, "btn redo.png");
            this.m_RedoBtnImageList.Images.SetKeyName(1, "btn redo_push.png");
            this.m_RedoBtnImageList.Images.SetKeyName(2, "btn redo_mouseOver.png");
            this.m_RedoBtnImageList.Images.SetKeyName(3, "btn redo_disable.png");
            // 
            // RedoBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_RedoBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        //
        // User GUI code
        //
        private System.Windows.Forms.ImageList m_RedoBtnImageList;

        /// <summary>
        /// Shows the normal or the disabled image and sets ButtonEnable to match.
        /// </summary>
        public bool BtnEnabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                SetBtnEnabledStatus(value);
                this.Refresh();
            }
        }
        private bool m_Enabled = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public RedoBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mouse down: the pushed image, or the disabled one.
        /// </summary>
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BackgroundImage = m_RedoBtnImageList.Images[ButtonEnable ? 1 : 3];
        }

        /// <summary>
        /// Mouse up: the normal image, or the disabled one.
        /// </summary>
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BackgroundImage = m_RedoBtnImageList.Images[ButtonEnable ? 0 : 3];
        }

        /// <summary>
        /// Hover: the mouse-over image, or the disabled one.
        /// </summary>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            this.BackgroundImage = m_RedoBtnImageList.Images[ButtonEnable ? 2 : 3];
        }

        /// <summary>
        /// Leave: the normal image, or the disabled one.
        /// </summary>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            this.BackgroundImage = m_RedoBtnImageList.Images[ButtonEnable ? 0 : 3];
        }

        /// <summary>
        /// Sets the image of the enabled state and ButtonEnable.
        /// </summary>
        private void SetBtnEnabledStatus(bool flag)
        {
            this.BackgroundImage = m_RedoBtnImageList.Images[flag ? 0 : 3];
            this.ButtonEnable = flag;
        }
    }
}
