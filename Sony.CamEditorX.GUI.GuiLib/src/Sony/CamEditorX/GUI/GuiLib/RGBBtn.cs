/*
 * Implements an 80x18 flat tab-style button that starts disabled, clips itself to a custom outline
 * and draws its own caption. The constructor builds the outline path and shows the disable image.
 * OnPaint sets that path as the control's Region on each paint, then centers TabText horizontally
 * in TextColor with a font chosen from the current UI language. The mouse handlers swap among the
 * list's four images only while Enabled is true. SetBtnToEnableStatus changes Enabled together
 * with its matching image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class RGBBtn : System.Windows.Forms.Button
    {
        #region Fields
        /// <summary>
        /// Inset in pixels for the outline's first arc in CalculateFormPath.
        /// </summary>
        private float m_BoundWith = 1.0f;
        /// <summary>
        /// Height the outline is built for. It matches the 18-pixel height set in
        /// InitializeComponent, and the path's bottom edge lies on row 17.
        /// </summary>
        private const int BUTTON_HEIGHT = 18;
        private string m_ButtonText = string.Empty;
        private Color m_TextColor = Color.White;
        /// <summary>
        /// DividingStrip path drawer
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath FormPath;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList m_RGBBtnImageList;
        #endregion

        #region Properties.
        /// <summary>
        /// Gets / sets controls' caption text.
        /// </summary>
        public string TabText
        {
            get { return m_ButtonText; }
            // Setting the text does not repaint, so the new caption appears at the next paint. The
            // same holds for TextColor.
            set { m_ButtonText = value; }
        }

        /// <summary>
        /// Sets foreground color of controls' caption.
        /// </summary>
        public System.Drawing.Color TextColor
        {
            get { return m_TextColor; }
            set { m_TextColor = value; }
        }
        #endregion     

        #region Contructor
        /// <summary>
        /// Contructor.
        /// </summary>
        public RGBBtn()
        {
            //Initial components
            this.InitializeComponent();

            FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            // CalculateFormPath reads only this rectangle's origin and uses fixed x offsets, so
            // the outline does not follow the control's width.
            RectangleF rect = new RectangleF(0, 0, this.Width, BUTTON_HEIGHT);

            //DividingStrip
            CalculateFormPath(rect, 3);
            // Index 3 is the image keyed tab disable, matching the disabled state set on the next
            // line.
            this.BackgroundImage = m_RGBBtnImageList.Images[3];
            
            // The button starts disabled. Callers enable it through SetBtnToEnableStatus so that
            // the image follows.
            this.Enabled = false;
        }
        #endregion

        #region Override Functions
        /// <summary>
        /// Draw tab button text with defined color
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception during painting, including font creation or measuring, is caught and
            // dropped. The caption is then simply not drawn.
            try
            {
                base.OnPaint(e);

                //DividingStrip
                base.Region = new Region(FormPath);

                Font ButtonTextFont = null;
                // String.Compare is case-sensitive here, so only exactly ja-JP selects the first
                // font. Any other name, null included, gets the second font. Both fonts are 8
                // points.
                if (String.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
                {
                    ButtonTextFont = new Font("MS UI Gothic", 8.0f);
                }
                else
                {
                    ButtonTextFont = new Font("Arial", 8.0f);
                }
                // Example: Width 80 and text 41.5 wide give (int)38.5 = 38, and integer halving
                // gives x = 19. y is fixed at 2 pixels.
                SizeF size = e.Graphics.MeasureString(m_ButtonText, ButtonTextFont);
                using (SolidBrush s = new SolidBrush(m_TextColor))
                {
                    e.Graphics.DrawString(m_ButtonText, ButtonTextFont, s,
                                          (int)(this.Width - size.Width) / 2, 2);
                }
                ButtonTextFont.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the image list created with it. Unlike the
            // other controls here, this class does not force a collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion       

        #region Windows Form Designer generated code
        /// <summary> 
        /// Initialize member variables.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RGBBtn));
            this.m_RGBBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_RGBBtnImageList
            // 
            this.m_RGBBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_RGBBtnImageList.ImageStream")));
            this.m_RGBBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_RGBBtnImageList.Images.SetKeyName(0, "tab normal.png");
            this.m_RGBBtnImageList.Images.SetKeyName(1, "tab hold.png");
            this.m_RGBBtnImageList.Images.SetKeyName(2, "tab mouseOver.png");
            this.m_RGBBtnImageList.Images.SetKeyName(3, "tab disable.png");
            // 
            // RGBBtn
            // 
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(80, 18);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Mouse Event
        /// <summary>
        /// Events handler for MouseDown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Each handler acts only while Enabled is true. Otherwise the image last set by the
            // constructor or SetBtnToEnableStatus stays.
            if (this.Enabled)
            {
                // Pressing shows index 1, keyed tab hold.
                this.BackgroundImage = m_RGBBtnImageList.Images[1];
            }
        }

        /// <summary>
        /// Events handler for MouseHover event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                // Hovering shows index 2, keyed tab mouseOver.
                this.BackgroundImage = m_RGBBtnImageList.Images[2];
            }
        }

        /// <summary>
        /// Events handler for MouseLeave event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                // Leaving and releasing both return to index 0, so no held look lasts after a
                // click.
                this.BackgroundImage = m_RGBBtnImageList.Images[0];
            }
        }

        /// <summary>
        /// Events handler for MouseUp event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                this.BackgroundImage = m_RGBBtnImageList.Images[0];
            }
        }
        #endregion

        #region Member Function
        /// <summary>
        /// Sets controls' enable status.
        /// </summary>
        /// <param name="isEnabled">Controls' enable status(true:enabled, false:disabled).</param>
        public void SetBtnToEnableStatus(bool isEnabled)
        {
            // Enabled is set before the image so the handlers see the new state. true shows index
            // 0 and false shows index 3.
            this.Enabled = isEnabled;
            if (isEnabled)
            {
                this.BackgroundImage = m_RGBBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = m_RGBBtnImageList.Images[3];
            }
        }

        //DividingStrip
        private void CalculateFormPath(RectangleF rect, int radius)
        {
            // radius is used as the arc box size, so the 3 passed by the constructor gives 3x3 arc
            // boxes.
            int diameter = radius;
            RectangleF arcRect;
            PointF rectLocation = rect.Location;

            // With the default inset of 1, the first box sits at (1,1) and draws the top-left
            // quarter circle from 180 to 270 degrees.
            arcRect = new RectangleF(new PointF(rectLocation.X + this.m_BoundWith, rect.Location.Y + this.m_BoundWith),
                                    new SizeF(diameter, diameter));
            FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            FormPath.AddArc(arcRect, 180, 90);

            // The box moves to x = 1 + 66 - 1 = 66 for an eighth-circle arc from 270 to 315
            // degrees. Its end joins a straight line to (78.5, 17), then runs along the bottom to
            // (0, 17).
            arcRect.X = arcRect.X + 66 - this.m_BoundWith;
            FormPath.AddArc(arcRect, 270, 45);

            FormPath.AddLine(new PointF(80 - this.m_BoundWith - 0.5f, BUTTON_HEIGHT - 1), new PointF(0, BUTTON_HEIGHT - 1));
            // CloseFigure joins (0, 17) back to the first arc's start, forming the left edge.
            FormPath.CloseFigure();
        }
        #endregion
    }
}
