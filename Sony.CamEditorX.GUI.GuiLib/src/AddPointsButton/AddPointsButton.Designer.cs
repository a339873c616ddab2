namespace AddPointsButton
{
    partial class AddPointsButton
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Image list holding the button's state images.
        /// </summary>
        private System.Windows.Forms.ImageList m_AddPointsBtnImageList;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.MouseLeave -= new System.EventHandler(OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(OnMouseDown);
                this.MouseHover -= new System.EventHandler(OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(OnMouseUp);
                components.Dispose();
                if (this.m_AddPointsBtnImageList != null)
                {
                    this.m_AddPointsBtnImageList.Dispose();
                    this.m_AddPointsBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPointsButton));
            this.m_AddPointsBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_AddPointsBtnImageList
            // 
            this.m_AddPointsBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_AddPointsBtnImageList.ImageStream")));
            this.m_AddPointsBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_AddPointsBtnImageList.Images.SetKeyName(0, "btn add points n.png");
            this.m_AddPointsBtnImageList.Images.SetKeyName(1, "btn add points push.png");
            this.m_AddPointsBtnImageList.Images.SetKeyName(2, "btn add points mouseover.png");
            this.m_AddPointsBtnImageList.Images.SetKeyName(3, "btn add points hold.png");
            this.m_AddPointsBtnImageList.Images.SetKeyName(4, "btn add points dis.png");
            // 
            // AddPointsButton
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_AddPointsBtnImageList;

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
