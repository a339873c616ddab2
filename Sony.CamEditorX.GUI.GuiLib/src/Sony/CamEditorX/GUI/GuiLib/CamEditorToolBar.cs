/*
 * Makes a tool strip whose window Region is clipped to a rectangle inset from its edges, so
 * nothing outside it is drawn or hit-tested. CalculateFormPath rebuilds the path and Region from
 * the current width and height, and the constructor, every size change and every FormStyle
 * assignment call it. The clip shape depends only on the size, so it comes out the same for every
 * FormStyle value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class CamEditorToolBar : ToolStrip
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Path behind the current Region; each CalculateFormPath call replaces it with a new one.
        /// </summary>
        private GraphicsPath FormPath;

        /// <summary>
        /// The background image loaded in InitializeComponent is released after base.Dispose, on
        /// both the disposing and the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {    
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            if(this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            System.GC.Collect();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CamEditorToolBar));
            this.SuspendLayout();
            // 
            // CamEditorToolBar
            //
            this.AutoSize = false;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Size = new System.Drawing.Size(606, 27);
            this.ResumeLayout(false);

        }

        #endregion

        
        /// <summary>
        /// Last computed clip rectangle, kept in floating point because the insets are multiples of
        /// 1.3.
        /// </summary>
        private RectangleF arcRect = new RectangleF();
        private Size m_SpecialSize = new Size(102, 32);

        private ControlStyle m_FormStyle = ControlStyle.LeftBottom;
        /// <summary>
        /// Assigning a style disposes the current path and rebuilds the clip at the current size.
        /// </summary>
        public ControlStyle FormStyle
        {
            get
            {
               return m_FormStyle;
            }
            set
            {
                m_FormStyle = value;
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                FormPath.Dispose();
                CalculateFormPath(rect,8);
            }
        }

        /// <summary>
        /// Insets in pixels: 3 at top and bottom; with the 1.3 factor the left edge moves in 2.6
        /// and the width loses 6.5, leaving 3.9 on the right.
        /// </summary>
        private int m_TopBound = 3;
        private int m_BottomBound = 3;
        private float m_BoundWith = 1.3F;
        /// <summary>
        /// The first clip uses the default size; the Size set in InitializeComponent raises
        /// OnSizeChanged, which rebuilds it for 606 by 27 when the size changed.
        /// </summary>
        public CamEditorToolBar()
        {
            FormPath = new GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            CalculateFormPath(rect,10);
             InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
		}

        private void CalculateFormPath(Rectangle rect, int radius)
        {
            // Example: at 606 by 27 the clip starts at (2.6, 3) and is 599.5 wide and 21 high.
            arcRect = new RectangleF(new PointF(rect.Location.X + 2 * m_BoundWith, rect.Location.Y + m_TopBound),
                    new SizeF(rect.Width  - 5 * m_BoundWith, rect.Height - m_TopBound - m_BottomBound));
            this.FormPath = new GraphicsPath();
            this.FormPath.AddRectangle(arcRect);
            this.Region = new Region(this.FormPath);
        }

        /// <summary>
        /// The clip is rebuilt before the base call raises SizeChanged, so handlers already see the
        /// new Region.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            CalculateFormPath(rect,8);
              base.OnSizeChanged(e);
        }
    }
}
