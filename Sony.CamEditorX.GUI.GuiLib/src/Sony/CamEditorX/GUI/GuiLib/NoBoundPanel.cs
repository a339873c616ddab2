/*
 * Clips a panel's Region to a rectangle inset in steps of 1.3 pixels, with FormStyle choosing
 * which edges are pulled in. Top, Bottom, Left and Right each inset the named edge and the two
 * edges beside it and leave the opposite edge flush; Fill insets all four, and any other value is
 * treated as Fill. CalculateFormPath disposes the previous GraphicsPath, builds a new one from the
 * current size and sets the Region from it. The constructor, every size change and every FormStyle
 * assignment call it, and SpecialSize is only stored.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class NoBoundPanel : Panel
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fill until FormStyle is set; CalculateFormPath reads this to pick the insets.
        /// </summary>
        private ControlStyle m_FormStyle = ControlStyle.Fill;
        private RectangleF arcRect = new RectangleF();
        /// <summary>
        /// Base inset unit: an edge is pulled in by 2 units (2.6 pixels), and a dimension loses 4
        /// units (5.2) when both of its edges are inset.
        /// </summary>
        private float m_BoundWith = 1.3F;
        private Size m_SpecialSize = new Size(65, 30);

        /// <summary>
        /// Stored and returned only; nothing here uses it for layout or clipping.
        /// </summary>
        public Size SpecialSize
        {
            get 
            {
                return m_SpecialSize;
            }
            set
            {
                m_SpecialSize = value;
            }
        }
        /// <summary>
        /// Disposes and clears the old path before rebuilding at the current size;
        /// CalculateFormPath accepts a null path.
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
                FormPath = null;
                CalculateFormPath(rect, 8);
            }
        }

        /// <summary>
        /// The first clip uses the default size; the Size set in InitializeComponent raises
        /// OnSizeChanged, which rebuilds it for 199 by 30 when the size changed.
        /// </summary>
        public NoBoundPanel()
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

        private void CalculateFormPath(Rectangle rect,int radius)
        {
            // The previous path is released before a new one is created, so repeated resizes do
            // not keep old paths alive.
            if (FormPath != null)
            {
                FormPath.Dispose();
                FormPath = null;
            }
            FormPath = new GraphicsPath();
            // Example for Top at 199 by 30: the clip starts at (2.6, 2.6) and is 193.8 by 27.4, so
            // it reaches the bottom edge.
            switch (m_FormStyle)
            {
                case ControlStyle.Top:
                    arcRect = new RectangleF(new PointF(rect.Location.X + 2 * m_BoundWith, rect.Location.Y + 2 * m_BoundWith),
                    new SizeF(rect.Width - 4 * m_BoundWith, rect.Height - 2 * m_BoundWith));
                    break;
                case ControlStyle.Bottom:
                    arcRect = new RectangleF(new PointF(rect.Location.X + 2 * m_BoundWith, rect.Location.Y),
                    new SizeF(rect.Width - 4 * m_BoundWith, rect.Height - 2 * m_BoundWith));
                    break;
                case ControlStyle.Left:
                    arcRect = new RectangleF(new PointF(rect.Location.X + 2 * m_BoundWith, rect.Location.Y + 2 * m_BoundWith),
                    new SizeF(rect.Width - 2 * m_BoundWith, rect.Height - 4 * m_BoundWith));
                    break;
                case ControlStyle.Right:
                    arcRect = new RectangleF(new PointF(rect.Location.X, rect.Location.Y + 2 * m_BoundWith),
                    new SizeF(rect.Width - 2 * m_BoundWith, rect.Height - 4 * m_BoundWith));
                    break;
                // Unlisted styles fall through to Fill; at 199 by 30 Fill gives (2.6, 2.6) sized
                // 193.8 by 24.8.
                default:
                case ControlStyle.Fill:
                    arcRect = new RectangleF(new PointF(rect.Location.X + 2 * m_BoundWith, rect.Location.Y + 2 * m_BoundWith),
                    new SizeF(rect.Width - 4 * m_BoundWith, rect.Height - 4 * m_BoundWith));
                    break;

            } 
            this.FormPath.AddRectangle(arcRect);
            this.Region = new Region(this.FormPath);
        }

        /// <summary>
        /// The clip is rebuilt before the base call raises SizeChanged, so handlers see the new
        /// Region.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            Rectangle rect = new Rectangle(0,0,this.Width,this.Height);
            CalculateFormPath(rect,8);
              base.OnSizeChanged(e);
        }

        protected override void Dispose( bool disposing )
	    {	
            // The path is released here only when disposing is true and components is non-null.
            if (disposing && components != null)
            {
                components.Dispose();
                if (FormPath != null)
                {
                    FormPath.Dispose();
                    FormPath = null;
                }
            }
            base.Dispose(disposing);
            System.GC.Collect();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NoBoundPanel
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Size = new System.Drawing.Size(199, 30);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Path behind the current Region; replaced on every recompute and null only briefly inside
        /// the FormStyle setter.
        /// </summary>
        private GraphicsPath FormPath;

    }
}
