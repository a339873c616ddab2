/*
 * A vertical tab button labelled "  MLUT" whose background switches among the normal, push, hold
 * and mouseover resource images. Three flags drive it: Holded, m_MouseDownFlag, and the base
 * ButtonEnable that SetBtnEnabledStatus writes. When enabled, a press shows the push image and
 * sets the flag, a release shows the hold image, and hover or leave show hold if Holded and
 * otherwise mouseover or normal. A disabled button always shows the normal image. OnPaint draws
 * the label in black when held and not pressed, and in white otherwise. The font, brushes and
 * string format are created with the control and released in WndProc on a final WM_DESTROY, not in
 * Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
    public class MonitorLUTTabBtn : CamEditorButton
    {
        /// <summary>
        /// The Win32 message a window receives while it is being destroyed.
        /// </summary>
        private const int WM_DESTROY = 0x0002;

        private ComponentResourceManager m_MyResources;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These GDI objects live as long as the window and are freed only by the WM_DESTROY branch
        /// in WndProc.
        /// </summary>
        private StringFormat m_TabTextStringFormat = new StringFormat();
        private Font m_TabTextFont = new Font("Arial", 9.0f, FontStyle.Regular);
        private Font m_TabTextFontJp = new Font("MS UI Gothic", 9.0f, FontStyle.Regular);
        private SolidBrush m_NormalTextBrush = new SolidBrush(Color.White);
        private SolidBrush m_SelectedTextBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// The leading spaces set the label back from the start edge of the vertical text.
        /// </summary>
        private string m_BtnText = "  MLUT";
        private bool m_Enabled = true;
        private bool m_MouseDownFlag = false;
        private bool m_Holded = false;

        /// <summary>
        /// MonitorLUTTabBtn构造函数
        /// </summary>
        public MonitorLUTTabBtn()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.Selectable, true);

            m_TabTextStringFormat.Alignment = StringAlignment.Near;
            m_TabTextStringFormat.LineAlignment = StringAlignment.Center;
            // DirectionVertical rotates the label to run along the tab. LineAlignment Center
            // centers it across the tab's narrow side.
            m_TabTextStringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical;

            this.m_MyResources = new ComponentResourceManager(typeof(MonitorLUTTabBtn));
            this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");

        }

        /// <summary>
        /// 按钮HOLD状态
        /// </summary>
        public bool Holded
        {
            set
            {
                m_Holded = value;
                if (null != this)
                {
                    // A hold image shows only when the button is enabled and the value is true. A
                    // disabled button shows the normal image even when Holded is true.
                    if (base.ButtonEnable)
                    {
                        if (Holded)
                        {
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_hold");
                        }
                        else
                        {
                            this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
                        }
                    }
                    else
                    {
                        this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
                    }
                }
            }
            get
            {
                return m_Holded;
            }
        }

        /// <summary>
        /// 按钮使能性
        /// </summary>
        public bool BtnEnabled
        {
            set
            {
                this.m_Enabled = value;
                if (null != this)
                {
                    // SetBtnEnabledStatus clears Holded, so any change to enabling also drops the
                    // held state. Refresh then redraws the label text at once.
                    this.SetBtnEnabledStatus(value);
                    this.Refresh();
                }
            }
            get
            {
                return m_Enabled;
            }
        }

        #region OnMouseDown
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (base.ButtonEnable)
            {
                // The flag makes OnPaint draw white text while the button is pressed, even if it
                // is held.
                this.m_MouseDownFlag = true;
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_push");
            }
            else
            {
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
            }
            // base.OnMouseDown runs in both branches, so MouseDown subscribers hear about presses
            // on a disabled button too.
            base.OnMouseDown(mevent);
        }
        #endregion // OnMouseDown

        #region OnMouseUp
        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            this.m_MouseDownFlag = false;
            if (base.ButtonEnable)
            {
                // A release shows the hold image without reading or setting Holded; the owner sets
                // Holded itself.
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_hold");
            }
            else
            {
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
            }
            base.OnMouseUp(mevent);

        }
        #endregion // OnMouseUp

        #region OnMouseHover
        /// <summary>
        /// 鼠标悬停
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseHover(EventArgs e)
        {
            // Hover clears the press flag, so a press that never got a matching release no longer
            // affects text color.
            this.m_MouseDownFlag = false;
            if (base.ButtonEnable)
            {
                if (Holded)
                {
                    this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_hold");
                }
                else
                {
                    this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_mouseover");
                }
            }
            else
            {
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
            }
            base.OnMouseHover(e);

        }
        #endregion // OnMouseHover

        #region OnMouseLeave
        /// <summary>
        /// 鼠标移出
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            this.m_MouseDownFlag = false;
            if (base.ButtonEnable)
            {
                if (Holded)
                {
                    this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_hold");
                }
                else
                {
                    this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
                }
            }
            else
            {
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
            }
            base.OnMouseLeave(e);

        }
        #endregion // OnMouseLeave

        #region SetBtnToNormalStatus
        /// <summary>
        /// 将按钮设置成正常状态
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            this.m_MouseDownFlag = false;
            this.Holded = false;
            // Holded = false has already chosen the normal image; this line sets it again whatever
            // the enabled state.
            this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
        }
        #endregion // SetBtnToNormalStatus

        #region SetBtnEnabledStatus
        /// <summary>
        /// 设置按钮使能
        /// </summary>
        /// <param name="flag"></param>
        private void SetBtnEnabledStatus(bool flag)
        {
            // Holded is cleared while ButtonEnable still has its old value. With a false value the
            // setter shows the normal image either way.
            this.Holded = false;
            if (flag)
            {
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
            }
            else
            {
                this.BackgroundImage = (Image)this.m_MyResources.GetObject("tab_MonitorLUT_normal");
            }
            // ButtonEnable is written last, after the image and hold state are reset.
            this.ButtonEnable = flag;
        }
        #endregion // SetBtnEnabledStatus

        #region OnPaint
        /// <summary>
        /// 画图函数
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;

            // Held and not pressed gives black text over the hold image. Pressed, or not held,
            // gives white text.
            if (this.Holded)
            {
                if (false == this.m_MouseDownFlag)
                {
                    g.DrawString(this.m_BtnText, this.m_TabTextFont, this.m_SelectedTextBrush, this.ClientRectangle, this.m_TabTextStringFormat);
                }
                else
                {
                    g.DrawString(this.m_BtnText, this.m_TabTextFont, this.m_NormalTextBrush, this.ClientRectangle, this.m_TabTextStringFormat);
                }
            }
            else
            {
                g.DrawString(this.m_BtnText, this.m_TabTextFont, this.m_NormalTextBrush, this.ClientRectangle, this.m_TabTextStringFormat);
            }
        }
        #endregion // OnPaint

        #region WndProc
        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base handles the message first, then the GDI objects are freed unless the
            // handle is only being re-created. RecreatingHandle is read first: Mono's base
            // handling of WM_DESTROY re-creates the handle and clears the flag before it returns.
            bool recreating = this.RecreatingHandle;
            base.WndProc(ref m);
            switch (m.Msg)
            {
                // Only a final destroy, not a handle re-creation, reaches the disposal lines
                // below.
                case WM_DESTROY:
                    if (recreating)
                    {
                        break;
                    }
                    this.m_TabTextFont.Dispose();
                    this.m_TabTextFontJp.Dispose();
                    this.m_NormalTextBrush.Dispose();
                    this.m_SelectedTextBrush.Dispose();
                    this.m_TabTextStringFormat.Dispose();
                    break;
            }
        }
        #endregion // WndProc

        #region Dispose
        /// <summary>
        /// 资源释放函数
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion //Dispose

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorLUTTabBtn));
            this.SuspendLayout();
            // 
            // MonitorLUTTabBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
    }
}
