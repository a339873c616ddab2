using System;

namespace SendGammaFileBtn
{
    public class SendGammaFileBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        #region Designer



        #region Dispose
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.ComponentResourceManager m_MyResources;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
                components.Dispose();

                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            GC.Collect();
        }



        #endregion



        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendGammaFileBtn));
            this.SuspendLayout();
            // 
            // SendGammaFileBtn
            // 
            resources.ApplyResources(this, "$this");
            this.FlatAppearance.BorderSize = 0;

            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion



        #region GUI interface

        #region 按钮开关状态接口
        /// <summary>
        /// Set send gamma file button switcher status
        /// </summary>
        public bool BtnEnabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                if (this != null)
                {
                    SetBtnEnabledStatus(value);
                }
            }
        }
        private bool m_Enabled = true;
        #endregion

        #endregion



        #region User Code
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendGammaFileBtn()
        {
            InitializeComponent();
            m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(SendGammaFileBtn));
            this.BtnEnabled = true;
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
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_p");
            }
            else
            {
                this .BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_d");
            }
        }

        /// <summary>
        /// 悬浮按钮的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            if (this .ButtonEnable == true)
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_o");
            }
            else
            {
                this .BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_d");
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
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_n");
            }
            else
            {
                this .BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_d");
            }
        }

        /// <summary>
        /// 按钮弹起的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ButtonEnable == true)
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_n");
            }
            else
            {
                this .BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_d");
            }
        }

        /// <summary>
        /// 设置按钮开关状态
        /// </summary>
        private void SetBtnEnabledStatus(bool flag)
        {
            if (flag == true)
            {
                if (this.ButtonEnable != true)
                {
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_n");
                }
            }
            else
            {
                if (this.ButtonEnable == true)
                {
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_send_to_camera2_d");
                }
            }
            ButtonEnable = flag;
        }

        #endregion
    }
}
