using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GuiLib
{
    partial class CameraTableCombo : CamEditorCombox
    {
        #region Components.

        private IContainer components;
        private ImageList m_BtnImageList;
        private ImageList m_TextImageList;
        private Point m_ImageLoc = new Point(19, 0);
        private bool m_IsMouseDown;
        private bool m_IsMouseOver;

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CameraTableCombo));
            this.m_BtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_TextImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_BtnImageList
            // 
            this.m_BtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_BtnImageList.ImageStream")));
            this.m_BtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_BtnImageList.Images.SetKeyName(0, "pulldown_selectcamera_n.png");
            this.m_BtnImageList.Images.SetKeyName(1, "pulldown_selectcamera_o.png");
            this.m_BtnImageList.Images.SetKeyName(2, "pulldown_selectcamera_p.png");
            this.m_BtnImageList.Images.SetKeyName(3, "pulldown_selectcamera_d.png");
            // 
            // m_TextImageList
            // 
            this.m_TextImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_TextImageList.ImageStream")));
            this.m_TextImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_TextImageList.Images.SetKeyName(0, "pulldown_base.png");
            // 
            // CameraTableCombo
            // 
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;            
            this.Font = new System.Drawing.Font("Arial", 7.8F);
            this.ItemHeight = 16;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(36, 22);

            this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CameraTableCombo_DrawItem);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CameraTableCombo_MouseUp);
            this.MouseEnter += new System.EventHandler(this.CameraTableCombo_MouseEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CameraTableCombo_MouseDown);
            this.MouseLeave += new System.EventHandler(this.CameraTableCombo_MouseLeave);
            this.DropDownClosed += new System.EventHandler(this.CameraTableCombo_DropDownClosed);
            this.ResumeLayout(false);
        }

        #region Constructor
        public CameraTableCombo() : base()
        {
            InitializeComponent();
            if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                this.Font = new Font("MS UI Gothic", 7.8F);
            }
            else
            {
                this.Font = new Font("Arial", 7.8F);
            }

        }
        #endregion

        #region Methond
        #region Event
        private void CameraTableCombo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_IsMouseDown = true;
            DrawBMP(2);
        }

        private void CameraTableCombo_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_IsMouseDown = false;
            DrawBMP(1);
		}

        private void CameraTableCombo_MouseEnter(object sender, System.EventArgs e)
        {
            m_IsMouseOver = true;
            DrawBMP(1);
        }

        private void CameraTableCombo_MouseLeave(object sender, System.EventArgs e)
        {
            m_IsMouseOver = false;
            DrawBMP(0);
        }

        private void CameraTableCombo_DropDownClosed(object sender, System.EventArgs e)
        {
            m_IsMouseOver = false;
            DrawBMP(0);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0xf) // WM_PAINT
            {
                IntPtr hDC = NativeMethod.GetWindowDC(m.HWnd);
                if (hDC.ToInt32() == 0) return;
                Graphics drawimg = Graphics.FromHdc(hDC);
                Rectangle borderRect = new Rectangle(0, 0, 36, 22);
                ControlPaint.DrawBorder(drawimg, borderRect, Color.DarkGray, ButtonBorderStyle.Solid);
                drawimg.Dispose();
                drawimg = null;
                NativeMethod.ReleaseDC(m.HWnd, hDC);
                int imgIndex = 0;
                if (m_IsMouseOver)
                {
                    imgIndex = 1;
                }
                if (m_IsMouseDown)
                {
                    imgIndex = 2;
                }
                if (this.Enabled == false) imgIndex = 3;
                DrawBMP(imgIndex);
            }
        }

        private void DrawString(Graphics gc)
        {
            string text = string.Empty;
            if (-1 != this.SelectedIndex)
            {
                text = this.SelectedItem.ToString();
            }
            if (this.Enabled == false) text = string.Empty;
            try
            {
                Font font = null;
                if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
                {
                    font = new Font("MS UI Gothic", 7.8F);
                }
                else
                {
                    font = new Font("Arial", 7.8F);
                }
                SizeF size = gc.MeasureString(text, font);
                PointF pointF;
                Size ImgSize = m_TextImageList.ImageSize;
                pointF = new PointF((ImgSize.Width - size.Width) / 2f, (m_TextImageList.ImageSize.Height - size.Height) / 2f);
                gc.DrawString(text, font, new SolidBrush(Color.Black), pointF);
            }
            catch { }
        }

        #region Event
        /// <summary>
        /// Draw Item.
        /// </summary>
        private void CameraTableCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (-1 != e.Index)
            {
                // Center Draw string
                try
                {
                    Font font = null;
                    if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
                    {
                        font = new Font("MS UI Gothic", 7.8F);
                    }
                    else
                    {
                        font = new Font("Arial", 7.8F);
                    }
                    string item = this.Items[e.Index].ToString();
                    SizeF size = e.Graphics.MeasureString(item, font);
                    Point pan;
                    pan = new Point(e.Bounds.Left + (int)(e.Bounds.Width - size.Width) / 2,
                                                            e.Bounds.Top + (int)(e.Bounds.Height - size.Height + 1) / 2);
                    e.Graphics.DrawString(item, font, new SolidBrush(e.ForeColor), pan);
                }
                catch { }
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Draw Background
        /// </summary>
        /// <param name="imgIndex">
        /// 0_normal
        /// 1_over
        /// 2_push
        /// 3_disable
        /// </param>
        private void DrawBMP(int imgIndex)
        {
            Graphics gc = this.CreateGraphics();
            gc.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gc.CompositingQuality = CompositingQuality.HighSpeed;
            gc.DrawImage(m_TextImageList.Images[0], Point.Empty);
            gc.DrawImage(m_BtnImageList.Images[imgIndex], m_ImageLoc);

            DrawString(gc);
            gc.Dispose();
            gc = null;
        }
        #endregion
        #endregion
        #endregion
    }
}
