using System;

namespace SaveButton
{
    public class SaveBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList m_SaveBtnImageList;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_SaveBtnImageList != null)
                {
                    m_SaveBtnImageList.Dispose();
                    m_SaveBtnImageList = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveBtn));
            this.m_SaveBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_SaveBtnImageList
            // 
            this.m_SaveBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_SaveBtnImageList.ImageStream")));
            this.m_SaveBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_SaveBtnImageList.Images.SetKeyName(0, "btn save.png");
            this.m_SaveBtnImageList.Images.SetKeyName(1, "btn save_push.png");
            this.m_SaveBtnImageList.Images.SetKeyName(2, "btn save_mouseOver.png");
            this.m_SaveBtnImageList.Images.SetKeyName(3, "btn save_dis.png");
            // 
            // SaveBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_SaveBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        #region user seciton

        /// <summary>
        /// 构造函数
        /// </summary>
        public SaveBtn()
        {
            InitializeComponent();
            this.Enabled = true;
            this.ButtonEnable = true;
            //default button background
            BackgroundImage = m_SaveBtnImageList.Images[0];
        }

        /// <summary>
        /// 按下按钮的事件
        /// </summary>
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ButtonEnable == true)
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[1];
            }
            else// 灰色,Disable
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[3];
            }
        }
        
        /// <summary>
        /// 按钮弹起的事件
        /// </summary>
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ButtonEnable == true)
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[0];
            }
            else// 灰色,Disable
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[3];
            }
        }

        /// <summary>
        /// 悬浮按钮的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            if (this.ButtonEnable == true)
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[2];
            }
            else// 灰色,Disable
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[3];
            }
        }
 
        /// <summary>
        /// 鼠标离开按钮的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            if (this.ButtonEnable == true)
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[0];
            }
            else// 灰色,Disable
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[3];
            }
        }

        /// <summary>
        /// 设置按钮开关状态
        /// </summary>
        public void SetBtnEnableStatus(bool flag)
        {
            if (flag == true)
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[0];
            }
            else// 灰色,Disable
            {
                this.BackgroundImage = m_SaveBtnImageList.Images[3];
            }
            this.ButtonEnable = flag;
        }

        #endregion
    }
}
