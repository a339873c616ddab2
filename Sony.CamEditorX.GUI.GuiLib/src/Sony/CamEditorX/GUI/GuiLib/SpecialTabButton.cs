/*
 * A panel clipped to a tab shape, with TabText drawn near its middle in TextColor. The constructor
 * builds FormPath from a rectangle starting at the origin with a 3-pixel corner. Each paint turns
 * FormPath into the control's Region and draws the text in 8 pt Arial. The TabText and TextColor
 * setters do not invalidate, so new values appear on the next paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class SpecialTabButton : Panel
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Built once in the constructor and used as the clip shape on every paint.
        /// </summary>
        private GraphicsPath FormPath;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SpecialTabButton
            // 
            this.Name = "SpecialTabButton";
            this.Size = new System.Drawing.Size(84, 18);
            this.ResumeLayout(false);
        }
        #endregion // Windows Form Designer generated code

        #region IDisposable Members
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // IDisposable

        #region 成员变量
        /// <summary>
        /// Inset in pixels applied to the arc positions and the bottom line.
        /// </summary>
        private float m_BoundWith = 1;
        #endregion

        #region 属性方法
        public string TabText
        {
            get
            {
                return this.m_ButtonText;
            }
            set
            {
                this.m_ButtonText = value;
            }
        }

        private string m_ButtonText = string.Empty;

        public Color TextColor
        {
            get
            {
                return this.m_TextColor;
            }
            set
            {
                this.m_TextColor = value;
            }
        }

        private Color m_TextColor = Color.White;
        #endregion // 属性方法

        #region 构造函数
        /// <summary>
        /// SpecialTabButton构造函数
        /// </summary>
        public SpecialTabButton()
        {
            this.InitializeComponent();
            this.FormPath = new GraphicsPath();
            RectangleF frmFrameRect = new RectangleF(0, 0, this.Width, 18);
            this.CalculateFormPath(frmFrameRect, 3);
        }
        #endregion // 构造函数

        #region 覆盖函数
        /// <summary>
        /// 重写绘制方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // A new Region is made from the path on every paint.
                this.Region = new Region(FormPath);
                Font buttonFont = new Font("Arial", 8f);
                SizeF tmpSize = e.Graphics.MeasureString(this.m_ButtonText, buttonFont);
                using (System.Drawing.SolidBrush fontBrush = new SolidBrush(this.m_TextColor))
                {
                    // The int cast applies to the difference, which is then divided with integer
                    // division. With a width of 84 and text 30 wide, x = (84 - 30 - 10)/2 = 22;
                    // the text sits 2 pixels from the top.
                    e.Graphics.DrawString(this.m_ButtonText, buttonFont, fontBrush, (int)(this.Width - tmpSize.Width - 10) / 2, 2);
                }
                buttonFont.Dispose();
                buttonFont = null;
            }
            catch { }
        }
        #endregion // 覆盖函数

        #region 成员方法
        /// <summary>
        /// 绘制单独的区域
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        private void CalculateFormPath(RectangleF rect, int radius)
        {
            // The radius is used directly as the arc box size, so the corner box is 3x3.
            int diameter = radius;
            RectangleF arcRect;

            PointF RectLoc = rect.Location;
            // The first arc box starts at the rect origin plus the 1-pixel inset, which is (1,1)
            // for the constructor's rectangle.
            arcRect = new RectangleF(new PointF(RectLoc.X + m_BoundWith, rect.Location.Y + m_BoundWith), new SizeF(diameter, diameter));

            FormPath = new GraphicsPath();

            FormPath.AddArc(arcRect, 180, 90);

            // Moves the box to x = 1 + 66 - 1 = 66 for the right-hand arc, which sweeps only 45
            // degrees. These coordinates are fixed and do not follow the control's width.
            arcRect.X = arcRect.X + 66f - m_BoundWith;
            FormPath.AddArc(arcRect, 270, 45);

            // The bottom edge runs from (79.5, 17) back to (0, 17). CloseFigure then joins it to
            // the start of the first arc.
            FormPath.AddLine(new PointF(80f - m_BoundWith - 0.5f, 17f), new PointF(0f, 17f));
            FormPath.CloseFigure();
        }
        #endregion // 成员方法
    }
}
