/*
 * Panel cut to a tab-like outline. CalculateFormPath builds one path that becomes the control's
 * Region and a second, slightly inset path that DrawBound strokes as a border. Both are rebuilt
 * from the current size in the constructor and in OnSizeChanged. Painting draws the path chosen
 * for ShowChannel, which is m_RGBPath for Channel.RGB.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Sony.CamEditorX.GUI.GuiLib
{
	/// <summary>
	/// Summary for SpecialTabControl.
	/// </summary>
	public class SpecialTabControl : System.Windows.Forms.Panel
    {
        private System.ComponentModel.IContainer components;
        private GraphicsPath FormPath;
        private GraphicsPath m_RGBPath;
        private Color m_BoundColor;
        /// <summary>
        /// Pen width of the border, and also how much the right and bottom corner arcs of m_RGBPath
        /// are shrunk so the stroke stays inside the Region.
        /// </summary>
        private float m_BoundWith = 1.8f;
        private Channel m_Channel;
        private GraphicsPath m_UsingDrawPath = new GraphicsPath();
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            System.GC.Collect();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SpecialTabControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(130)), ((byte)(130)), ((byte)(130)));
            this.Name = "SpecialTabControl";
            this.Size = new System.Drawing.Size(604, 354);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A repeated value returns without repainting. Only Channel.RGB selects a path; any other
        /// value keeps the path used before.
        /// </summary>
        public Channel ShowChannel
        {
            get
            {
                return m_Channel;
            }
            set
            {
                if (value == m_Channel)
                {
                    return;
                }
                m_Channel = value;
                switch (m_Channel)
                {
                    case Channel.RGB:
                        m_UsingDrawPath = m_RGBPath;
                        break;
                }
                this.Refresh();
            }
        }
        /// <summary>
        /// InitializeComponent sets the 604 by 354 size first, so the first paths are built from
        /// that size.
        /// </summary>
        public SpecialTabControl()
		{
            this.InitializeComponent();
            RectangleF rect = new RectangleF(0, 0, this.Width, this.Height);
            CalculateFormPath(rect, 4);

            m_BoundColor = Color.FromArgb(110,131,147);
            m_UsingDrawPath = m_RGBPath;
		}

        /// <summary>
        /// Any exception from base painting or from drawing the border is caught and ends that
        /// paint pass quietly.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;

                DrawBound(g);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// radius is used directly as the size of each arc box. Both paths share the top-left
        /// corner, an arc 66 pixels to the right, and a step line from (80,18) to (84,18), then run
        /// down the right and bottom edges with the top-right corner 18 pixels lower. m_RGBPath
        /// uses boxes smaller by m_BoundWith at the same positions: with Width 604 and radius 4,
        /// the right corner box spans X 600 to 604 for the Region but 600 to 602.2 for the border.
        /// </summary>
        private void CalculateFormPath(RectangleF rect, int radius)
        {            
            int diameter = radius;
            RectangleF arcRectangle = new RectangleF(new PointF(rect.Location.X, rect.Location.Y), new SizeF(diameter, diameter));        
            FormPath = new GraphicsPath();
            m_RGBPath = new GraphicsPath();

            FormPath.AddArc(arcRectangle, 180, 90);
            m_RGBPath.AddArc(arcRectangle, 180, 90);

            arcRectangle.X = arcRectangle.X + 66;            
            FormPath.AddArc(arcRectangle, 270, 45);
            m_RGBPath.AddArc(arcRectangle, 270, 45);

            FormPath.AddLine(new PointF(80, 18), new PointF(84, 18));
            m_RGBPath.AddLine(new PointF(80, 18), new PointF(84, 18));

            arcRectangle = new RectangleF(new PointF(rect.Location.X, rect.Location.Y), new SizeF(diameter, diameter));
            RectangleF secondArcRectangle = new RectangleF(new PointF(rect.Location.X, rect.Location.Y), new SizeF(diameter - m_BoundWith, diameter - m_BoundWith));

            arcRectangle.X = this.Width - diameter;
            arcRectangle.Y = arcRectangle.Y + 18;

            FormPath.AddArc(arcRectangle, 270, 90);

            secondArcRectangle.X = this.Width - diameter;
            secondArcRectangle.Y = secondArcRectangle.Y + 18;

            m_RGBPath.AddArc(secondArcRectangle, 270, 90);

            arcRectangle.Y = rect.Bottom - diameter;
            FormPath.AddArc(arcRectangle, 0, 90);

            secondArcRectangle.Y = rect.Bottom - diameter;
            m_RGBPath.AddArc(secondArcRectangle, 0, 90);

            arcRectangle.X = rect.Left;
            FormPath.AddArc(arcRectangle, 90, 90);

            secondArcRectangle.X = rect.Left;
            m_RGBPath.AddArc(secondArcRectangle, 90, 90);

            FormPath.CloseFigure();
            m_RGBPath.CloseFigure();
            if (FormPath != null)
            {
                this.Region = new Region(FormPath);

            }
        }

        /// <summary>
        /// The channel switch repeats the choice made in ShowChannel, so the drawn path matches
        /// m_Channel at paint time.
        /// </summary>
        private void DrawBound(Graphics gc)
        {
            using (Pen p = new Pen(m_BoundColor, m_BoundWith))
            {
                switch (m_Channel)
                {
                    case Channel.RGB:
                        m_UsingDrawPath = m_RGBPath;
                        break;
                }

                gc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                gc.CompositingQuality = CompositingQuality.HighQuality;
                gc.DrawPath(p, m_UsingDrawPath);
            }
        }

        /// <summary>
        /// The paths are rebuilt and repainted before the base raises SizeChanged, so handlers
        /// already see the new Region.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            RectangleF rect = new RectangleF(0, 0, this.Width, this.Height);
            CalculateFormPath(rect, 4);

            this.Refresh();
            base.OnSizeChanged(e);
        }
    }
}
