/*
 * A 24x24 flat button that swaps its background among images from a five-image list as the mouse
 * moves over it, presses it and leaves it, and as its enabled state changes. InitializeComponent
 * loads the image list from the class resources and attaches the four mouse handlers. The
 * constructor then sets BtnEnabled to true, which shows the normal image. Each handler reads
 * base.ButtonEnable and picks image 0 (normal) or 1 (push) when it is set, and image 4 (disabled)
 * when it is not. Dispose detaches the handlers and releases the image list and the current
 * background image.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Media;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;

namespace DelPointsButton
{
    /// <summary>
    /// Title：DelPointsButton
    /// File Name：DelPointsButton.cs
    /// Description：Del Bar Point Button
    /// </summary>
    public class DelPointsButton : CamEditorButton
    {
        #region 成员变量
        private bool m_Holded = false;
        /// <summary>
        /// Backing field for BtnEnabled; the mouse handlers read base.ButtonEnable, which
        /// SetBtnEnabledStatus keeps equal to it.
        /// </summary>
        private bool m_Enabled = true;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds five images keyed in InitializeComponent: 0 normal, 1 push, 2 mouseOver, 3 hold, 4
        /// dis; this class only ever selects indices 0, 1 and 4.
        /// </summary>
        private System.Windows.Forms.ImageList m_DelPointsBtnImageList;
        #endregion // 成员变量

        #region 属性
        /// <summary>
        /// 设置按钮是否处于被hold的状态
        /// </summary>
        public bool Holded
        {
            get
            {
                return m_Holded;
            }
            set
            {
                m_Holded = value;
            }
        }

        /// <summary>
        /// 设置或返回按钮使能状态
        /// </summary>
        public bool BtnEnabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                // The field is stored first, then SetBtnEnabledStatus writes base.ButtonEnable and
                // changes the visible image at once.
                this.m_Enabled = value;
                if (null != this)
                {
                    SetBtnEnabledStatus(value);
                }
            }
        }
        #endregion // 属性

        #region 构造函数
        /// <summary>
        /// DelPointsButton构造函数
        /// </summary>
        public DelPointsButton()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because SetBtnEnabledStatus indexes
            // m_DelPointsBtnImageList, which is only created there; before that the field is null.
            this.BtnEnabled = true;
        }
        #endregion // 构造函数

        #region 事件处理
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (base.ButtonEnable)
            {
                // While pressed and enabled the button shows image 1, the push image.
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[1];
            }
            else
            {
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[4];
            }
        }

        /// <summary>
        /// 鼠标悬停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, EventArgs e)
        {
            if (base.ButtonEnable)
            {
                // Hovering shows the same image 1 as a press; image 2 is not used here.
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[1];
            }
            else
            {
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[4];
            }
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (this.ButtonEnable)
            {
                // Leaving the button returns an enabled button to image 0, the normal image.
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[4];
            }
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (base.ButtonEnable)
            {
                // Releasing the mouse also returns to image 0, so press and release pair up as
                // push and normal.
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[4];
            }
        }
        #endregion // 事件处理

        #region 方法
        /// <summary>
        /// 设置button是否可用
        /// </summary>
        private void SetBtnEnabledStatus(bool flag)
        {
            // ButtonEnable is written before the image so that later mouse events, which read it,
            // agree with the image chosen here.
            base.ButtonEnable = flag;
            if (flag)
            {
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[0]; ;
            }
            else
            {
                this.BackgroundImage = this.m_DelPointsBtnImageList.Images[4];
            }
        }
        #endregion // 方法

        #region IDisposable Members
        /// <summary>
        /// 销毁
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is always created in InitializeComponent, so the cleanup runs whenever
            // disposing is true.
            if (disposing && components != null)
            {
                //移除事件关联
                this.MouseLeave -= OnMouseLeave;
                // The handlers are removed before the image list and background image are
                // released, so that no mouse event swaps in an image after this point.
                this.MouseDown -= OnMouseDown;
                this.MouseHover -= OnMouseHover;
                this.MouseUp -= OnMouseUp;

                //销毁资源
                components.Dispose();
                if (null != m_DelPointsBtnImageList)
                {
                    m_DelPointsBtnImageList.Dispose();
                    m_DelPointsBtnImageList = null;
                }
                // The current background image came from the image list and is released
                // separately.
                if (null != this.BackgroundImage)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            GC.Collect();
        }
        #endregion // IDisposable Members

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelPointsButton));
            this.m_DelPointsBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_DelPointsBtnImageList
            // 
            this.m_DelPointsBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_DelPointsBtnImageList.ImageStream")));
            this.m_DelPointsBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_DelPointsBtnImageList.Images.SetKeyName(0, "btn del points n.png");
            this.m_DelPointsBtnImageList.Images.SetKeyName(1, "btn del points push.png");
            this.m_DelPointsBtnImageList.Images.SetKeyName(2, "btn del points mouseOver.png");
            this.m_DelPointsBtnImageList.Images.SetKeyName(3, "btn del points hold.png");
            this.m_DelPointsBtnImageList.Images.SetKeyName(4, "btn del points dis.png");
            // 
            // DelPointsButton
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_DelPointsBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }
        #endregion // Windows Form Designer generated code
    }
}
