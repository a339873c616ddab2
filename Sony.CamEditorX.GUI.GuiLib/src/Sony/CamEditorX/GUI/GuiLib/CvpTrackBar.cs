/*
 * Draws a horizontal slider from bitmap resources and lets the user drag its thumb to pick an
 * integer from zero to MaxBarValue. A resize lays out the end caps, the middle strip and an
 * eleven-tick scale. UpdateTrackBarPos turns the value into the thumb's x position using pixels
 * per value, and OnPaint draws from those cached rectangles. A press on the thumb starts a drag,
 * and each mouse move turns the pixel delta into value steps and raises UpdateTrackValueEvent when
 * the value changes. FinishChangeValueEvent fires when the drag ends with a changed value, when it
 * hits a limit, or when focus leaves mid-drag.
 */
namespace Sony.CamEditorX.GUI.GuiLib
{
    using Sony.CamEditorX.GUI.GuiLib.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class CvpTrackBar : UserControl
    {
        private IContainer components;
        /// <summary>
        /// The backing delegates are null while nobody subscribes, so every raise checks them
        /// first.
        /// </summary>
        private UpdateTrackValueEventHandler updateTrackValueHandler;
        private FinishChangeValueEventHandler finishChangeValueHandler;
        private int m_BarValue;
        private int m_BarLength;
        /// <summary>
        /// Pixels per value step, found by dividing m_BarLength by m_MaxBarValue; it is used both
        /// to place the thumb and to turn drag distance into steps.
        /// </summary>
        private float m_LenPerValue;
        private bool m_Sliding;
        /// <summary>
        /// Value saved when a press on the thumb starts a drag; MouseUp and Leave compare against
        /// it to decide whether to raise FinishChangeValueEvent.
        /// </summary>
        private int m_ValueBeforeDrag;
        /// <summary>
        /// Set by the Value setter when the assigned number was clamped to a limit; MouseMove reads
        /// it to end the drag.
        /// </summary>
        private bool m_InvalidOperation;
        private int m_MaxBarValue = 0x7d0;
        /// <summary>
        /// Size of each end-cap image. Its width is subtracted from the control width to give the
        /// bar length, and its height is the y at which the scale is drawn.
        /// </summary>
        private Size m_SatBarSideSize = new Size(0x18, 0x1a);
        /// <summary>
        /// Thumb bounds, used for hit testing, invalidation and drawing; only its Location is
        /// recomputed.
        /// </summary>
        private Rectangle m_TrackBarRect = new Rectangle(Point.Empty, new Size(15, 0x17));
        private Point m_SatBarLeftLoc = Point.Empty;
        private Rectangle m_SatBarMidRect = Rectangle.Empty;
        private Point m_SatBarRightLoc = Point.Empty;
        private Point m_SatScaleLeftLoc = Point.Empty;
        private Point m_SatScaleRightLoc = Point.Empty;
        private Color m_NormalUpColor = Color.Black;
        private Color m_NormalDownColor = Color.White;
        /// <summary>
        /// Reference point for drag deltas; it is reset to the mouse position on every drag move,
        /// so each move adds only the distance since the previous one.
        /// </summary>
        private Point m_MouseDownPos = Point.Empty;

        public event UpdateTrackValueEventHandler UpdateTrackValueEvent
        {
            // The synchronized accessors lock on the instance while combining delegates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.updateTrackValueHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.updateTrackValueHandler -= value;
            }
        }

        public event FinishChangeValueEventHandler FinishChangeValueEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.finishChangeValueHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.finishChangeValueHandler -= value;
            }
        }

        public CvpTrackBar()
        {
            this.InitializeComponent();
            // The SizeChanged handler is subscribed after InitializeComponent sets the size, so it
            // does not run for the initial size. The bar length is therefore derived here, while
            // the cap, strip and scale positions keep their empty defaults until the next size
            // change.
            this.m_BarLength = this.Width - this.m_SatBarSideSize.Width;
            this.UpdateTrackBarPos();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DrawTracker(Graphics g, int nValue)
        {
            // The image depends only on the drag state, and both bitmaps are drawn at the thumb's
            // top-left corner.
            if (this.m_Sliding)
            {
                g.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_selected, this.m_TrackBarRect.X, this.m_TrackBarRect.Y);
            }
            else
            {
                g.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_normal, this.m_TrackBarRect.X, this.m_TrackBarRect.Y);
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.DoubleBuffered = true;
            base.Name = "CvpTrackBar";
            base.Size = new Size(0x173, 0x2e);
            base.Leave += new EventHandler(this.TrackBar_Leave);
            base.MouseClick += new MouseEventHandler(this.TrackBar_MouseClick);
            base.MouseDown += new MouseEventHandler(this.TrackBar_MouseDown);
            base.MouseLeave += new EventHandler(this.TrackBar_MouseLeave);
            base.MouseMove += new MouseEventHandler(this.TrackBar_MouseMove);
            base.MouseUp += new MouseEventHandler(this.TrackBar_MouseUp);
            base.SizeChanged += new EventHandler(this.TrackBar_SizeChanged);
            base.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // The middle strip is drawn first so the end caps drawn after it cover its two-pixel
            // overlap at each end. The thumb is drawn last so it sits above the scale.
            graphics.Clear(Color.FromArgb(0xef, 0xef, 0xef));
            graphics.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_bkg_center, this.m_SatBarMidRect);
            graphics.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_bkg_left, this.m_SatBarLeftLoc);
            graphics.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_bkg_right, this.m_SatBarRightLoc);
            Point empty = Point.Empty;
            for (int i = 0; i <= 10; i++)
            {
                // Ticks are a tenth of the scale width apart, truncated to whole pixels; with a
                // 371-pixel width the scale spans 0 to 347, so tick 5 lands at 173.
                empty = new Point((int) (((((float) (this.m_SatScaleRightLoc.X - this.m_SatScaleLeftLoc.X)) / 10f) * i) + this.m_SatScaleLeftLoc.X), this.m_SatBarSideSize.Height);
                switch (i)
                {
                    // Both ends and the middle tick get their own bitmaps, and the other eight
                    // ticks share one.
                    case 0:
                        graphics.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_scale_0, empty);
                        break;

                    case 5:
                        graphics.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_scale_5, empty);
                        break;

                    case 10:
                        graphics.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_scale_10, empty);
                        break;

                    default:
                        graphics.DrawImage(Sony.CamEditorX.GUI.GuiLib.Properties.Resources.SaturationTrackbar_scale_other, empty);
                        break;
                }
            }
            this.DrawTracker(graphics, this.Value);
        }

        private void TrackBar_Leave(object sender, EventArgs e)
        {
            base.Invalidate(this.m_TrackBarRect);
            // Focus leaving in the middle of a drag counts as finishing it when the value has
            // moved.
            if ((this.m_Sliding && (this.m_ValueBeforeDrag != this.Value)) && (this.finishChangeValueHandler != null))
            {
                this.finishChangeValueHandler();
            }
        }

        private void TrackBar_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click ends any drag, resets the cursor and repaints the whole control.
            if (MouseButtons.Left == e.Button)
            {
                base.Cursor = Cursors.Default;
                this.m_Sliding = false;
                base.Invalidate();
            }
        }

        private void TrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // Only a press inside the thumb starts a drag; pressing elsewhere on the track
                // does not move the value.
                if (this.m_TrackBarRect.Contains(e.Location))
                {
                    this.m_MouseDownPos = e.Location;
                    this.m_ValueBeforeDrag = this.Value;
                    base.Cursor = Cursors.Hand;
                    this.m_Sliding = true;
                    base.Invalidate();
                }
                else
                {
                    this.m_Sliding = false;
                    base.Cursor = Cursors.Default;
                }
            }
        }

        private void TrackBar_MouseLeave(object sender, EventArgs e)
        {
            base.Invalidate(this.m_TrackBarRect);
        }

        private void TrackBar_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && this.m_Sliding)
            {
                int steps = 0;
                if (e.X > this.m_MouseDownPos.X)
                {
                    // Divides the pixel delta by pixels per value and rounds half away from zero.
                    // With 0.1735 pixels per value, a 3-pixel move gives 17.29 + 0.5, truncated to
                    // 17, and -3 gives -17. A zero delta takes the else branch, where -0.5
                    // truncates to 0.
                    steps = (int) (((float) (e.X - this.m_MouseDownPos.X)) / this.m_LenPerValue + 0.5f);
                }
                else
                {
                    steps = (int) (((float) (e.X - this.m_MouseDownPos.X)) / this.m_LenPerValue - 0.5f);
                }
                this.m_MouseDownPos = e.Location;
                int oldValue = this.Value;
                this.Value += steps;
                // The clamp flag is copied before the handler runs, because a handler that assigns
                // Value would reset it.
                bool invalidOperation = this.m_InvalidOperation;
                if ((oldValue != this.Value) && (this.updateTrackValueHandler != null))
                {
                    this.updateTrackValueHandler(this.Value);
                }
                // Reaching zero or the maximum ends the drag at once and reports it as finished.
                if (invalidOperation)
                {
                    this.m_InvalidOperation = false;
                    if (this.finishChangeValueHandler != null)
                    {
                        this.finishChangeValueHandler();
                    }
                    this.m_Sliding = false;
                }
            }
            else
            {
                // Any move without a left-button drag clears the sliding state; with no button
                // held, the cursor shows a hand over the thumb.
                this.m_Sliding = false;
                if (MouseButtons.None == e.Button)
                {
                    if (this.m_TrackBarRect.Contains(e.Location))
                    {
                        base.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        base.Cursor = Cursors.Default;
                    }
                }
            }
        }

        private void TrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_Sliding = false;
            base.Invalidate();
            // Compares with the value saved at the last press on the thumb.
            if ((this.m_ValueBeforeDrag != this.Value) && (this.finishChangeValueHandler != null))
            {
                this.finishChangeValueHandler();
            }
        }

        private void TrackBar_SizeChanged(object sender, EventArgs e)
        {
            this.m_BarLength = this.Width - this.m_SatBarSideSize.Width;
            this.m_SatBarLeftLoc = new Point(0, 0);
            // The middle strip starts two pixels inside the left cap and reaches two pixels into
            // the right one. At width 371 it starts at x 22 and is 327 pixels wide, and the right
            // cap starts at 347.
            this.m_SatBarMidRect = new Rectangle(this.m_SatBarSideSize.Width - 2, 0, (this.Width - (2 * this.m_SatBarSideSize.Width)) + 4, this.m_SatBarSideSize.Height);
            this.m_SatBarRightLoc = new Point(this.Width - this.m_SatBarSideSize.Width, 0);
            this.m_SatScaleLeftLoc = new Point(0, this.m_SatBarSideSize.Height);
            this.m_SatScaleRightLoc = new Point(this.m_SatBarRightLoc.X, this.m_SatBarSideSize.Height);
            this.UpdateTrackBarPos();
        }

        private void UpdateTrackBarPos()
        {
            // At the default width of 371 and maximum of 2000, the bar length is 347 and each
            // value step is 0.1735 pixels.
            this.m_LenPerValue = ((float) this.m_BarLength) / ((float) this.m_MaxBarValue);
            // Places the thumb's left edge at the value's position minus half the thumb width plus
            // half a cap width, using the integer halves 7 and 12. Value 1000 gives 173.5 - 7 +
            // 12, truncated to 178. The y offset is fixed at 4.
            this.m_TrackBarRect.Location = new Point((int) (((this.m_BarValue * this.m_LenPerValue) - (this.m_TrackBarRect.Width / 2)) + (this.m_SatBarSideSize.Width / 2)), 4);
            // Refresh repaints synchronously, so every Value or MaxBarValue assignment redraws the
            // control at once.
            this.Refresh();
        }

        public int Value
        {
            get
            {
                return this.m_BarValue;
            }
            set
            {
                // Out-of-range values are clamped to 0 or m_MaxBarValue rather than rejected, and
                // the flag records that a clamp happened.
                this.m_InvalidOperation = false;
                if (0 > value)
                {
                    this.m_InvalidOperation = true;
                    value = 0;
                }
                else if (value > this.m_MaxBarValue)
                {
                    this.m_InvalidOperation = true;
                    value = this.m_MaxBarValue;
                }
                this.m_BarValue = value;
                this.UpdateTrackBarPos();
            }
        }

        public int MaxBarValue
        {
            get
            {
                return this.m_MaxBarValue;
            }
            set
            {
                // Only the step size and thumb position are recomputed; the current value is kept
                // as it is.
                this.m_MaxBarValue = value;
                this.UpdateTrackBarPos();
            }
        }

        /// <summary>
        /// True only while a left-button drag that started on the thumb is in progress.
        /// </summary>
        public bool Sliding
        {
            get
            {
                return this.m_Sliding;
            }
        }

        public delegate void FinishChangeValueEventHandler();

        public delegate void UpdateTrackValueEventHandler(int value);
    }
}
