namespace ImportFormMSButton
{
    partial class ImportFormMSBtn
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
                this.MouseLeave -= new System.EventHandler(OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(OnMouseDown);
                this.MouseHover -= new System.EventHandler(OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(OnMouseUp);
                components.Dispose();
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
            this.SuspendLayout();
            // 
            // btn ImportFrom MS
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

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
