/*
 * Provides a 224x24 Panel that owns a component container and paints through the base Panel,
 * dropping any exception raised while painting. DrawLines fills a given Graphics with repeating
 * three-row bands of dark grey one-pixel horizontal lines, one band per three pixels of height,
 * followed by a partial band for any leftover rows. OnPaint itself only delegates to base.OnPaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace LinePanel
{
    public class LinePanel : Panel
    {
        private System.ComponentModel.IContainer components;

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public LinePanel()
        {
            // InitializeComponent runs first so the container exists before the default size
            // replaces the base Panel's own.
            this.InitializeComponent();
            
            //Default size of panel
            this.Size = new System.Drawing.Size(224, 24);
        }
        #endregion Constructor

        #region Override functions.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the container. GC.Collect then forces a full
            // collection on every call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            GC.Collect();
        }
        #endregion Override functions

        #region Initialize.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Override function
        /// <summary>
        /// Override paint function
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Exceptions from the base paint are caught and discarded, so a failed paint
                // leaves the screen as it was rather than propagating.
                base.OnPaint(e);
            }
            catch
            { }
        }

        /// <summary>
        /// Draw 8 unequal lines on panel
        /// </summary>
        /// <param name="gc"></param>
        private void DrawLines(Graphics gc)
        {
            // Height splits into whole three-row bands plus a remainder of 0, 1 or 2 rows.
            // Example: Height 25 gives lineCount 8 (rows 0 to 23) and remainNum 1 (row 24). Height
            // 24 gives the eight bands the comment below mentions.
            int remainNum = Height % 3;
            int height = 0;
            int lineCount = Height / 3; //8 lines in one panel
            int yPos = 0;
            Pen line1 = null, line2 = null, line3 = null;

            try
            {
                line1 = new Pen(Color.FromArgb(61, 63, 65));
                line2 = new Pen(Color.FromArgb(75, 77, 79));
                line3 = new Pen(Color.FromArgb(65, 67, 69));

                Point[] CurrentPoint = new Point[2];
                Point[] CurrentPoint2 = new Point[2];
                Point[] CurrentPoint3 = new Point[2];

                // Each pass draws three rows in three colors. The first runs from x=0 to Width-2,
                // the second from x=1 to Width-1, and the third from 0 to Width-1. yPos advances
                // one row after each line.
                for (height = 0; height < lineCount; height++)
                {
                    CurrentPoint[0] = new Point(0, yPos);
                    CurrentPoint[1] = new Point(Width - 2, yPos);
                    gc.DrawLine(line1, CurrentPoint[0], CurrentPoint[1]);
                    yPos++;
                    CurrentPoint2[0] = new Point(1, yPos);
                    CurrentPoint2[1] = new Point(Width - 1, yPos);
                    gc.DrawLine(line2, CurrentPoint2[0], CurrentPoint2[1]);
                    yPos++;
                    CurrentPoint3[0] = new Point(0, yPos);
                    CurrentPoint3[1] = new Point(Width - 1, yPos);
                    gc.DrawLine(line3, CurrentPoint3[0], CurrentPoint3[1]);
                    yPos++;
                }
                // Leftover rows continue the pattern. One extra row uses the first color across 0
                // to Width-1. Two extra rows repeat a band's first two rows, with the second row
                // starting at x=0 here.
                if (1 == remainNum)
                {
                    CurrentPoint[0] = new Point(0, yPos);
                    CurrentPoint[1] = new Point(Width - 1, yPos);
                    gc.DrawLine(line1, CurrentPoint[0], CurrentPoint[1]);
                }
                else if (2 == remainNum)
                {
                    CurrentPoint[0] = new Point(0, yPos);
                    CurrentPoint[1] = new Point(Width - 2, yPos);
                    gc.DrawLine(line1, CurrentPoint[0], CurrentPoint[1]);
                    yPos++;
                    CurrentPoint2[0] = new Point(0, yPos);
                    CurrentPoint2[1] = new Point(Width - 1, yPos);
                    gc.DrawLine(line2, CurrentPoint2[0], CurrentPoint2[1]);
                }
            }
            catch
            { }
            finally
            {
                // The pens are released in finally, so they are freed even when drawing throws and
                // the catch above swallows the error.
                line1.Dispose();
                line2.Dispose();
                line3.Dispose();
                line1 = null;
                line2 = null;
                line3 = null;
            }
        }

        #endregion
    }
}
