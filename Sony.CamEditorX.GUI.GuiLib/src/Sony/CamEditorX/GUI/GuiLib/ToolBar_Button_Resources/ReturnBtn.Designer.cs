namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
    public class ReturnBtn : System.Windows.Forms.Button
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.ComponentResourceManager m_MyResources;
        private bool m_Enabled;
        private bool m_ButtonEnable;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnBtn));
            this.SuspendLayout();
            // 
            // ReturnBtn
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        #region User code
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
                this.Refresh();
            }
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
        public ReturnBtn()
        {
            InitializeComponent();
            this.Enabled = true;
            ButtonEnable = true;
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
            this.UpdateStyles();
            this.TabStop = false;

            m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnBtn));

            this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_normal");
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mevent)
        {
            if (mevent.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (ButtonEnable == true)
                {
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_push");
                }
                else
                {
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_disable");
                }
                base.OnMouseDown(mevent);
            }
        }
        
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
        {
            if (mevent.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (ButtonEnable == true)
                {
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_normal");
                }
                else
                {
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_disable");
                }
                
                base.OnMouseUp(mevent);
            }
        }

        protected override void OnMouseHover(System.EventArgs e)
        {
            if (ButtonEnable == true)
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_mouseover");
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_disable");
            }
            
            base.OnMouseHover(e);
        }
        
        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (ButtonEnable == true)
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_normal");
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_disable");
            }
            
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// 设置按钮开关状态
        /// </summary>
        private void SetBtnEnabledStatus(bool flag)
        {
            if (flag == true)
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_normal");
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_Return_disable");
            }

            this.ButtonEnable = flag;
        }
        public bool ButtonEnable
        {
            get
            {
                return m_ButtonEnable;
            }
            set
            {
                m_ButtonEnable = value;
            }
        }
        protected override void OnClick(System.EventArgs e)
        {
            if (ButtonEnable == true)
            {
                base.OnClick(e);
            }
        }
        #endregion
    }
}
