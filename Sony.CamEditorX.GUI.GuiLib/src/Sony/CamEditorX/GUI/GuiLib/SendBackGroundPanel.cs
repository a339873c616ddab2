/*
 * Provides a 282x350 panel in a fixed grey color whose visible area is clipped to a rounded
 * rectangle. The constructor runs InitializeComponent to fix the size and color, then builds the
 * outline from four 4x4 corner arcs. It turns the outline into the control's Region and disposes
 * the path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class SendBackGroundPanel : Panel
    {
        #region Fields.
        private System.ComponentModel.IContainer components;
        private GraphicsPath path;
        private Rectangle topLeftArc;
        private Rectangle topRightArc;
        private Rectangle buttomLeftArc;
        private Rectangle buttomRightArc;
        #endregion Fields.
        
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
        #endregion Override functions.

        #region InitializeComponent.
        /// <summary>
        /// Initialize components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SendBackGroundPanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(106)))), ((int)(((byte)(102)))));
            this.Name = "SendBackGroundPanel";
            this.Size = new System.Drawing.Size(282, 350);
            this.ResumeLayout(false);
        }
        #endregion InitializeComponent.

        #region Constructor.
        public SendBackGroundPanel()
        {
            this.InitializeComponent();
            
            // Get ready for drawing a new border.
            path = new GraphicsPath();
            
            // Initialize arcs on 4 points.
            topLeftArc = new Rectangle(new Point(0, 0), new Size(4, 4));
            // Corner boxes are placed from the size set in InitializeComponent, so this must run
            // after it. Example: 282x350 puts the bottom-right box at (278, 346). The region is
            // built only here and is not rebuilt when the panel is resized.
            topRightArc = new Rectangle(new Point(this.Width - 4, 0), new Size(4, 4));
            buttomLeftArc = new Rectangle(new Point(0, this.Height - 4), new Size(4, 4));
            buttomRightArc = new Rectangle(new Point(this.Width - 4, this.Height - 4), new Size(4, 4));

            // Start point and connect all arcs.
            path.AddArc(topLeftArc, 180, 90);
            // Arcs are added clockwise from the top left, and the path draws a straight edge
            // between each arc and the next.
            path.AddArc(topRightArc, 270, 90);
            path.AddArc(buttomRightArc, 0, 90);
            path.AddArc(buttomLeftArc, 90, 90);

            // End point.
            path.CloseFigure();
            
            // The path is disposed once the region has been built from it.
            this.Region = new Region(path);
            
            path.Dispose();
            path = null;
        }
        #endregion Constructor.
    }
}
