using System;

namespace UndoButton
{
    public class UndoBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_UndoBtnImageList != null)
                {
                    m_UndoBtnImageList.Dispose();
                    m_UndoBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
            this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
            this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover -= new System.EventHandler(this.OnMouseHover);
            this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            base.Dispose(disposing);
            GC.Collect();
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UndoBtn));
            this.m_UndoBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_UndoBtnImageList
            // 
            this.m_UndoBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_UndoBtnImageList.ImageStream")));
            this.m_UndoBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_UndoBtnImageList.Images.SetKeyName(0, "btn undo.png");
            this.m_UndoBtnImageList.Images.SetKeyName(1, "btn undo_push.png");
            this.m_UndoBtnImageList.Images.SetKeyName(2, "btn undo_mouseOver.png");
            this.m_UndoBtnImageList.Images.SetKeyName(3, "btn undo_disable.png");
            // 
            // UndoBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_UndoBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        //
        // User GUI code
        //
        private System.Windows.Forms.ImageList m_UndoBtnImageList;

        public bool BtnEnabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                if(this != null) 
                {
                    SetBtnEnabledStatus(value);
                }
                this.Refresh();
            }
        }
        private bool m_Enabled = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UndoBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置背景图片并释放旧图片
        /// </summary>
        private void SetBackground(System.Drawing.Image image)
        {
            System.Drawing.Image old = this.BackgroundImage;
            this.BackgroundImage = image;
            if (old != null && old != image)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// 按下按钮的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (ButtonEnable == true)
            {
                SetBackground(m_UndoBtnImageList.Images[1]);
            }
            else
            {
                SetBackground(m_UndoBtnImageList.Images[3]);
            }
        }
        
        /// <summary>
        /// 按钮弹起的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (ButtonEnable == true)
            {
                SetBackground(m_UndoBtnImageList.Images[0]);
            }
            else
            {
                SetBackground(m_UndoBtnImageList.Images[3]);
            }
        }

        /// <summary>
        /// 悬浮按钮的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            if (ButtonEnable == true)
            {
                SetBackground(m_UndoBtnImageList.Images[2]);
            }
            else
            {
                SetBackground(m_UndoBtnImageList.Images[3]);
            }
        }

        /// <summary>
        /// 鼠标离开按钮的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (ButtonEnable == true)
            {
                SetBackground(m_UndoBtnImageList.Images[0]);
            }
            else
            {
                SetBackground(m_UndoBtnImageList.Images[3]);
            }
        }

        /// <summary>
        /// 设置按钮开关状态
        /// </summary>
        private void SetBtnEnabledStatus(bool flag )
        {
            if (flag == true)
            {
                SetBackground(m_UndoBtnImageList.Images[0]);
            }
            else
            {
                SetBackground(m_UndoBtnImageList.Images[3]);
            }
            this.ButtonEnable = flag;
        }
    }
}
