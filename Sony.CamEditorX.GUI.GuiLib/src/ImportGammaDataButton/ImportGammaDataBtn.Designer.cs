using System;

namespace ImportGammaDataButton
{
    public class ImportGammaDataBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        #region auto code here

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);

                components.Dispose();
                if (this.m_ImportGammaDataBtnImageList != null)
                {
                    this.m_ImportGammaDataBtnImageList.Dispose();
                    m_ImportGammaDataBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportGammaDataBtn));
            this.m_ImportGammaDataBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_ImportGammaDataBtnImageList
            // 
            this.m_ImportGammaDataBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImportGammaDataBtnImageList.ImageStream")));
            this.m_ImportGammaDataBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImportGammaDataBtnImageList.Images.SetKeyName(0, "btn import gamma data.png");
            this.m_ImportGammaDataBtnImageList.Images.SetKeyName(1, "btn import gamma data_push.png");
            this.m_ImportGammaDataBtnImageList.Images.SetKeyName(2, "btn import gamma data_mouseOver.png");
            // 
            // ImportGammaDataBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_ImportGammaDataBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region User Code

        private System.Windows.Forms.ImageList m_ImportGammaDataBtnImageList;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ImportGammaDataBtn()
        {
            InitializeComponent();
            this.BackgroundImage = m_ImportGammaDataBtnImageList.Images[0];
        }

        /// <summary>
        /// 按下按钮的事件
        /// </summary>
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this .BackgroundImage = m_ImportGammaDataBtnImageList.Images[1];
        }
        
        /// <summary>
        /// 按钮弹起的事件
        /// </summary>
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this .BackgroundImage = m_ImportGammaDataBtnImageList.Images[0];
        }

        /// <summary>
        /// 悬浮按钮的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseHover(object sender, System.EventArgs e)
        {
            this.BackgroundImage = m_ImportGammaDataBtnImageList.Images[2];
        }

        /// <summary>
        /// 鼠标离开按钮的事件
        /// <param name="sender">按钮本身</param>
        /// <param name="e">鼠标动作函数本身</param>
        /// </summary>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            this.BackgroundImage = m_ImportGammaDataBtnImageList.Images[0];
        }

        /// <summary>
        /// 写入Gamma数据Button的是否开关
        /// </summary>
        public override bool ButtonEnable
        {
            get
            {
                return base.ButtonEnable;
            }
            set
            {
                base.ButtonEnable = value;
            }
        }
        #endregion
    }
}
