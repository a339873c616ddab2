/*
 * A narrow panel that paints a vertical column of small dark dots over a stretched toolbar
 * background image. InitializeComponent sets a 6x12 size, and the constructor then changes it to
 * 6x22 with a dark gray back color. Each paint draws the base background first, then the dots. Any
 * exception during painting is swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib.Properties;

namespace PointsPanel
{
    public class PointsPanel : Panel
    {
        private System.ComponentModel.IContainer components;

        public PointsPanel()
        {
            InitializeComponent();
            // These values override the 6x12 size set in InitializeComponent.
            this.Width = 6;
            this.Height = 22;
            this.BackColor = Color.FromArgb(85, 88, 90);
        }

        #region 方法
        #region protected override void OnPaint(PaintEventArgs e)
        /// <summary>
        /// 覆盖OnPaint方法，实现区域背景样式
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Every exception from painting is swallowed, so a failure leaves a partly drawn panel
            // and raises no error.
            try
            {
                base.OnPaint(e);
                DrawPoints(e.Graphics);
            }
            catch { }
        }
        #endregion

        #region private void DrawPoints(Graphics gc)
        /// <summary>
        /// 绘制点状背景
        /// </summary>
        /// <param name="gc"></param>
        private void DrawPoints(Graphics gc)
        {
            int i = 0;

            int offset = 0;
            // One dot for every 4 pixels of height; for example, a height of 22 gives 22/4 = 5
            // dots at y = 0, 4, 8, 12 and 16.
            int pointCount = this.Height / 4;
            // The width is forced back to 6 on every paint, so the dot column at x = 3 stays in
            // the middle.
            this.Width = 6;
            Point[] points = new Point[2];
            // A 2-pixel pen drawing a 1-pixel vertical line makes each dot about 2x2 pixels.
            using (Pen pen = new Pen(Color.FromArgb(59, 59, 59), 2))
            {
                for (i = 0; i < pointCount; i++)
                {
                    points[0] = new Point(3, offset);
                    points[1] = new Point(3, offset + 1);

                    gc.DrawLine(pen, points[0], points[1]);
                    // A 4-pixel step leaves a gap between dots of about 2 pixels.
                    offset += 4;
                }
            }
        }
        #endregion
        #endregion

        #region IDisposable Members
        /// <summary>
        /// 销毁
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            GC.Collect();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PointsPanel
            // 
            this.BackgroundImage = global::Sony.CamEditorX.GUI.GuiLib.Properties.Resources.ToolBarBackGround;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Size = new System.Drawing.Size(6, 12);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
