/*
 * A 25x24 label that paints a warning glyph, a black "!" over a background chosen by
 * BackgroundType, and hides itself a short time after it is shown. Show makes the control visible
 * and restarts a one-shot System.Timers.Timer. When the timer elapses on a worker thread,
 * ShowTimer_Elapsed calls SetControlVisableStatus, which marshals to the UI thread with Invoke,
 * stops the timer and hides the control. Hide stops the timer at once. DelayTime sets the timer
 * interval; the constructor sets it to 200 ms, in place of the field's initial 1000. Each paint
 * forces the size back to 25x24, draws the background and the "!", and clears Text.
 */
using System;
using Sony.CamEditor.GUI.UIStudio;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Media;
using System.Windows.Forms.VisualStyles;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class PromptTimerControl : Label
    {
        #region 自定义全局量
        /// <summary>
        /// Applied in the constructor and again on every paint, so callers cannot resize the
        /// control.
        /// </summary>
        private static readonly Size CONTROLSIZE = new Size(25, 24);
        private static readonly string FORESTRING = "!";
        private static readonly Color TRIANGLECOLOR = Color.FromArgb(255, 153, 0);
        private static readonly Color RECTANGLECOLOR = Color.FromArgb(255, 255, 0);
        #endregion
        #region 成员变量
        private PromptType m_BackgroundType;

        public PromptType BackgroundType
        {
            get { return m_BackgroundType; }
            set
            {
                m_BackgroundType = value;
                // Refresh repaints at once, so a new type shows without waiting for invalidation.
                this.Refresh();
            }
        }

        /// <summary>
        /// 1000ms 显示时间
        /// </summary>
        private double m_DelayTime = 1000;
        public double DelayTime
        {
            get
            {
                return m_DelayTime;
            }
            set
            {
                m_DelayTime = value;
                // Writes through to the timer, so ShowTimer must exist before this setter runs.
                this.ShowTimer.Interval = value;
            }
        }

        /// <summary>
        /// 定时器
        /// </summary>
        private System.Timers.Timer ShowTimer;

        private System.ComponentModel.IContainer components;
        #endregion//成员变量

        #region 自定义资源类
        /// <summary>
        /// This font is replaced on every paint by DrawForeString, which picks a bold font for the
        /// current language.
        /// </summary>
        Font m_AlertFont = new Font("Arial", 20.0f);
        #endregion

        #region 构造函数
        public PromptTimerControl()
        {
            InitializeComponent();
            // SupportsTransparentBackColor must be set before the transparent BackColor below,
            // since WinForms rejects a transparent BackColor without it.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
            // Alpha 0 makes the area around the triangle see-through.
            this.BackColor = Color.FromArgb(0, TRIANGLECOLOR);
            this.Size = CONTROLSIZE;
            this.AutoSize = false;

            this.BackgroundType = PromptType.Triangle;

            ShowTimer = new System.Timers.Timer();
            // AutoReset false makes the timer fire only once per Show.
            ShowTimer.AutoReset = false;
            // Set after the timer is created, because the DelayTime setter writes
            // ShowTimer.Interval.
            this.DelayTime = 200;
            ShowTimer.Elapsed += new System.Timers.ElapsedEventHandler(ShowTimer_Elapsed);
        }
        #endregion

        #region 自定义函数
        #region 定时器响应函数
        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch the control directly.
        /// </summary>
        private void ShowTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            SetControlVisableStatus(false);
        }
        #endregion//定时器响应函数

        #region 显示函数
        delegate void SetControlVisableCallback(bool bVisable);

        private void SetControlVisableStatus(bool bVisible)
        {
            // Invoke waits for the UI thread, so the timer thread blocks until the control is
            // hidden.
            if (this.InvokeRequired)
            {
                SetControlVisableCallback callback = new SetControlVisableCallback(this.SetControlVisableStatus);
                this.Invoke(callback, new object[] { bVisible });
                return;
            }

            // Whatever bVisible holds, this stops the timer and hides the control.
            ShowTimer.Enabled = false;
            this.Visible = false;
        }
        #endregion//显示函数

        #region 显示隐藏函数
        public new void Show()
        {
            // Turning the timer off and then on restarts the countdown. Calling Show 150 ms into a
            // 200 ms delay keeps the prompt up for a further 200 ms.
            ShowTimer.Enabled = false;
            this.Visible = true;

            ShowTimer.Enabled = true;
        }

        public new void Hide()
        {
            this.Visible = false;
            ShowTimer.Enabled = false;
        }

        #endregion//显示隐藏函数
        #endregion//自定义函数

        #region 自定义函数

        #region 绘制界面
        /// <summary>
        /// 绘制背景
        /// </summary>
        /// <param name="gc"></param>
        private void DrawBackGround(Graphics gc)
        {
            // The triangle's points are the apex (Width/2, 1), bottom-left (0, H-1) and
            // bottom-right (W-1, H-1). pt[3] repeats the apex so DrawLines closes the outline. At
            // 25x24 this gives (12,1), (0,23) and (24,23).
            Point[] pt = new Point[4];
            Rectangle rt = new Rectangle(0, 0, this.Width, this.Height);

            pt[0].X = this.Width / 2;
            pt[0].Y = 1;
            pt[1].X = 0;
            pt[1].Y = this.Height - 1;

            pt[2].X = this.Width - 1;
            pt[2].Y = this.Height - 1;
            pt[3] = pt[0];

            gc.SmoothingMode = SmoothingMode.HighQuality;

            switch (this.BackgroundType)
            {
                case PromptType.Triangle:
                    using (Brush tbackBrush = new SolidBrush(TRIANGLECOLOR))
                    {
                        using (Pen linePen = new Pen(Color.Black))
                        {
                            gc.FillPolygon(tbackBrush, pt);
                            gc.DrawLines(linePen, pt);
                        }
                    }
                    break;
                case PromptType.RedBack:
                    using (Brush redBrush = new SolidBrush(Color.Red))
                    {
                        gc.FillRectangle(redBrush, rt);
                    }
                    break;
                // Rectangle and YellowBack share the same yellow fill. Any other type draws no
                // background but still draws the "!".
                case PromptType.Rectangle:
                case PromptType.YellowBack:
                    using (Brush rbackBrush = new SolidBrush(RECTANGLECOLOR))
                    {
                        gc.FillRectangle(rbackBrush, rt);
                    }
                    break;
            }

            this.DrawForeString(gc, this.BackgroundType);
        }

        /// <summary>
        /// 输出提示文字
        /// </summary>
        /// <param name="gc"></param>
        private void DrawForeString(Graphics gc, PromptType promptType)
        {
            float y = 0.0f;
            float x = -1.5f;

            // The previous font is disposed before a new one is made, so each paint replaces
            // rather than piles up fonts.
            if (null != this.m_AlertFont)
            {
                this.m_AlertFont.Dispose();
            }
            if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                this.m_AlertFont = new Font("MS UI Gothic", 20.0f, FontStyle.Bold);
            }
            else
            { 
                this.m_AlertFont = new Font("Arial", 20.0f, FontStyle.Bold);
            }

            // At width 25 the text starts at x = 25/4 - 1.5 = 4.75, y = 0.
            PointF pt = new PointF(this.Width / 4.0f + x, y);
            using (Brush foreBrush = new SolidBrush(Color.Black))
            {
                gc.DrawString(FORESTRING, this.m_AlertFont, foreBrush, pt);
            }
        }
        #endregion//绘制界面

        #region protected override void OnPaint(PaintEventArgs e)
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // The size is reset before drawing, so the geometry in DrawBackGround always uses
                // 25x24.
                this.Size = CONTROLSIZE;
                base.OnPaint(e);
                DrawBackGround(e.Graphics);
                // Text is cleared so that the label's own text drawing adds nothing to the glyph.
                this.Text = "";
            }
            catch { }
        }
        #endregion

        #region 析构函数
        /// <summary>
        /// 销毁时调用的函数
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The timer handler is detached before the timer is disposed, so no elapsed event
                // reaches a disposed control.
                this.m_AlertFont.Dispose();
                this.m_AlertFont = null;
                this.ShowTimer.Elapsed -= new System.Timers.ElapsedEventHandler(ShowTimer_Elapsed);
                this.ShowTimer.Dispose();
                this.ShowTimer = null;
                components.Dispose();
            }
            base.Dispose(disposing);
            GC.Collect();
        }
        #endregion
        #endregion//自定义函数

        #region Windows Form Designer generated code
		/// <summary>
		/// The 24x24 size set here is replaced by CONTROLSIZE in the constructor.
		/// </summary>
		private void InitializeComponent() 
		{
            this.SuspendLayout();

            this.FlatStyle = FlatStyle.Flat;
            if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                this.Font = new Font("MS UI Gothic", 20f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte) (134)));
            }
            else
            { 
                this.Font = new Font("Arial", 20f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte) (134)));
            }
            
            this.Margin = new Padding(0, 0, 0, 0);
            this.Size = new Size(24, 24);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.ResumeLayout(false);
        }
        #endregion // Windows Form Designer generated code
    }
}
