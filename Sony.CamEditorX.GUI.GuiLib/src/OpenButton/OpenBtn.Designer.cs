namespace OpenButton
{
    partial class OpenBtn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Image list holding the button's state images.
        /// </summary>
        private System.Windows.Forms.ImageList m_OpenBtnImageList;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

                if (m_OpenBtnImageList != null)
                {
                    m_OpenBtnImageList.Dispose();
                    m_OpenBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }

            }

            this.MouseLeave -= new System.EventHandler(OnMouseLeave);
            this.MouseDown -= new System.Windows.Forms.MouseEventHandler(OnMouseDown);
            this.MouseHover -= new System.EventHandler(OnMouseHover);
            this.MouseUp -= new System.Windows.Forms.MouseEventHandler(OnMouseUp);


            base.Dispose(disposing);
            System.GC.Collect();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenBtn));
            this.m_OpenBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_OpenBtnImageList
            // 
            this.m_OpenBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_OpenBtnImageList.ImageStream")));
            this.m_OpenBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_OpenBtnImageList.Images.SetKeyName(0, "btn open.png");
            this.m_OpenBtnImageList.Images.SetKeyName(1, "btn open_push.png");
            this.m_OpenBtnImageList.Images.SetKeyName(2, "btn open_mouseOver.png");
            // 
            // btn OpenFile
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_OpenBtnImageList;

            #region BeseButton Variable
            this.Size = new System.Drawing.Size(24, 24);
            this.MouseLeave += new System.EventHandler(OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(OnMouseDown);
            this.MouseHover += new System.EventHandler(OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUp);
            #endregion

            this.ResumeLayout(false);

        }

        #endregion
    }
}
