using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class CamEditorPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Public Properties

        /// <summary>
        /// Get or Set Control’s special size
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
        /// Get or Set Control’s border
        /// </summary>
        public ControlBorder FormBorder
        {
            get
            {
                return m_FormBorder;
            }
            set
            {
                m_FormBorder = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Get or Set Control’s style,which is decided by the special size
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
                CalculateFormPath(rect, (int)8);
            }
        }
        #endregion

        #region Private Property

        /// <summary>
        ///  The control’s style
        /// </summary>
        private ControlStyle m_FormStyle = ControlStyle.LeftBottom;
        /// <summary>
        /// Recorde Client's graphics path
        /// </summary>
        private GraphicsPath FormPath;
        /// <summary>
        /// Recorde radius rect
        /// </summary>
        private Rectangle arcRect = new Rectangle();
        /// <summary>
        /// Recorde top-left color
        /// </summary>
        private Color m_TopLeftColor = new Color();
        /// <summary>
        /// Recorde bottom-right color
        /// </summary>
        private Color m_BottomRightColor = new Color();
        /// <summary>
        /// Recorde light color
        /// </summary>
        private Color m_LightColor = new Color();
        /// <summary>
        /// Recorde border
        /// </summary>
        private ControlBorder m_FormBorder;
        /// <summary>
        /// Recorde bound width,defaut is 1.3
        /// </summary>
        private float m_BoundWith = 1.3f;
        /// <summary>
        /// Special size,default is 97*33
        /// </summary>
        private Size m_SpecialSize = new Size(97, 33);

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public CamEditorPanel()
        {
            //Set color
            m_TopLeftColor = Color.FromArgb(172, 172, 172);
            m_BottomRightColor = Color.FromArgb(77, 77, 77);
            m_LightColor = Color.FromArgb(172, 172, 172);
            //Create graphics path object
            FormPath = new GraphicsPath();
            //Set default rect
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            //Calculate path
            CalculateFormPath(rect, (int)10);

            InitializeComponent();
            this.Margin = new Padding(0, 0, 0, 0);
        }

        /// <summary>
        /// painted event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                this.DoubleBuffered = true;
                base.OnPaint(e);
                Graphics gc = e.Graphics;

                if (ControlBorder.HasBorder == FormBorder)
                {
                    DrawBound(gc);
                }

            }
            catch
            {
                //nothing to do,just avoid exception
            }
        }

        /// <summary>
        /// Calcuate form path
        /// </summary>
        private void CalculateFormPath(Rectangle rect, int radius)
        {
            int d = radius;
            arcRect = new Rectangle(new Point(rect.Location.X, rect.Location.Y), new Size(d, d));
            FormPath = new GraphicsPath();

                if (m_FormStyle == ControlStyle.LeftBottom)
                {
                    Rectangle SpecialRect = new Rectangle(new Point(rect.Location.X + SpecialSize.Width, rect.Location.Y), new Size(rect.Width - SpecialSize.Width, SpecialSize.Height));
                    Rectangle LeftBottomRect = new Rectangle(new Point(rect.Location.X, rect.Location.Y + SpecialSize.Height), new Size(rect.Width, rect.Height - SpecialSize.Height));
                    FormPath.AddRectangle(SpecialRect);
                    FormPath.AddRectangle(LeftBottomRect);
                }
                else
                {
                    FormPath.AddRectangle(rect);
                }

                this.Region = new Region(FormPath);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            CalculateFormPath(rect, (int)8);
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Draw button's bound
        /// </summary>
        /// <param name="gc"></param>
        /// <returns></returns>
        private Graphics DrawBound(Graphics gc)
        {
            Pen TopLeftLinePen = new Pen(m_TopLeftColor, m_BoundWith);
            Pen BottomRightLinePen = new Pen(m_BottomRightColor, m_BoundWith);

            

                if (m_FormStyle == ControlStyle.LeftBottom)
                {
                    //main part
                    PointF[] LeftTopPoints;
                    PointF[] RightBottomPoints;
                    
                    //inner part
                    PointF[] InnerRightTopPoints;
                    PointF[] InnerLeftBottomPoints;
                    LeftTopPoints = new PointF[3];
                    RightBottomPoints = new PointF[3];
                    
                    InnerRightTopPoints = new PointF[5];
                    InnerLeftBottomPoints = new PointF[3];

                    gc.DrawLine(TopLeftLinePen, new PointF(0, (float)this.Height), new PointF(0, (float)SpecialSize.Height));

                    LeftTopPoints[0] = new PointF(SpecialSize.Width, SpecialSize.Height);
                    LeftTopPoints[1] = new PointF(SpecialSize.Width, 0);
                    LeftTopPoints[2] = new PointF(Width, 0);

                    gc.DrawLines(TopLeftLinePen, LeftTopPoints);

                    using (Pen SpecialPen = new Pen(m_LightColor, m_BoundWith))
                    {
                        gc.DrawLine(SpecialPen, new Point(0, SpecialSize.Height), LeftTopPoints[0]);
                    }

                    RightBottomPoints[0] = new PointF(Width - 1, 0);
                    RightBottomPoints[1] = new PointF(Width - 1, Height - 1);
                    RightBottomPoints[2] = new PointF(0, Height - 1);

                    gc.DrawLines(BottomRightLinePen, RightBottomPoints);

                    InnerRightTopPoints[0] = new PointF(m_BoundWith, Height + m_BoundWith);
                    InnerRightTopPoints[1] = new PointF(m_BoundWith, SpecialSize.Height + m_BoundWith);
                    InnerRightTopPoints[2] = new PointF(SpecialSize.Width + m_BoundWith, SpecialSize.Height + m_BoundWith);
                    InnerRightTopPoints[3] = new PointF(SpecialSize.Width + m_BoundWith, m_BoundWith);
                    InnerRightTopPoints[4] = new PointF(Width - m_BoundWith, m_BoundWith);

                    gc.DrawLines(BottomRightLinePen, InnerRightTopPoints);

                    InnerLeftBottomPoints[0] = new PointF(Width - m_BoundWith - 1, 0);
                    InnerLeftBottomPoints[1] = new PointF(Width - m_BoundWith - 1, Height - m_BoundWith - 1);
                    InnerLeftBottomPoints[2] = new PointF(m_BoundWith, Height - m_BoundWith - 1);

                    gc.DrawLines(TopLeftLinePen, InnerLeftBottomPoints);

                }
                else
                {
                    //main part
                    PointF[] LeftTopPoints;
                    PointF[] RightBottomPoints;

                    //inner part
                    PointF[] InnerLeftBottomPoints;
                    PointF[] InnerRightTopPoints;
                   
                    LeftTopPoints = new PointF[3];
                    RightBottomPoints = new PointF[3];
                    InnerLeftBottomPoints = new PointF[3];
                    InnerRightTopPoints = new PointF[3];
                    

                    LeftTopPoints[0] = new PointF(0, Height);
                    LeftTopPoints[1] = new PointF(0, 0);
                    LeftTopPoints[2] = new PointF(Width, 0);

                    gc.DrawLines(TopLeftLinePen, LeftTopPoints);

                    RightBottomPoints[0] = new PointF(Width - 1, 0);
                    RightBottomPoints[1] = new PointF(Width - 1, Height - 1);
                    RightBottomPoints[2] = new PointF(0, Height - 1);

                    gc.DrawLines(BottomRightLinePen, RightBottomPoints);

                    InnerLeftBottomPoints[0] = new PointF(m_BoundWith, Height - m_BoundWith);
                    InnerLeftBottomPoints[1] = new PointF(m_BoundWith, m_BoundWith);
                    InnerLeftBottomPoints[2] = new PointF(Width - 2 * m_BoundWith, m_BoundWith);

                    gc.DrawLines(BottomRightLinePen, InnerLeftBottomPoints);

                    InnerRightTopPoints[0] = new PointF(Width - m_BoundWith - 1, 0);
                    InnerRightTopPoints[1] = new PointF(Width - m_BoundWith - 1, Height - m_BoundWith - 1);
                    InnerRightTopPoints[2] = new PointF(m_BoundWith, Height - m_BoundWith - 1);

                    gc.DrawLines(TopLeftLinePen, InnerRightTopPoints);
                }
                

            
            TopLeftLinePen.Dispose();
            TopLeftLinePen = null;
            BottomRightLinePen.Dispose();
            BottomRightLinePen = null;
            return gc;
        }

        private void CamEditorPanel_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            GC.Collect();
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
            // CamEditorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(60, 30);
            this.Name = "CamEditorPanel";
            this.Size = new System.Drawing.Size(433, 160);
            this.Load += new System.EventHandler(this.CamEditorPanel_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
