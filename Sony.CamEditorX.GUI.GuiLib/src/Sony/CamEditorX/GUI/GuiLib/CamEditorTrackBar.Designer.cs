using System.Windows.Forms;
namespace Sony.CamEditorX.GUI.GuiLib
{
    public class CamEditorTrackBar : TrackBar
    {
        #region User Code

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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary> 
        /// 用户代码
        /// </summary>
        public CamEditorTrackBar()
        {
            InitializeComponent();
            TickStyle = TickStyle.None;
        }
        public bool m_MouseDownFlag;
        private bool MouseDownFlag
        {
            get { return m_MouseDownFlag; }
            set { m_MouseDownFlag = value; }
        }
        protected override void OnScroll(System.EventArgs e)
        {
            if (!MouseDownFlag)
                return;
            base.OnScroll(e);            
            TickStyle = TickStyle.None;            
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!MouseDownFlag)
                return;            
            base.OnMouseMove(e);            
        }
        protected override void OnLeave(System.EventArgs e)
        {
            if (MouseDownFlag)
            {
                MouseDownFlag = false;
            }
            base.OnLeave(e);
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            MouseDownFlag = true;
            base.OnMouseDown(e);            
        }
        protected override void OnLostFocus(System.EventArgs e)
        {
            if (MouseDownFlag)
            {
                MouseDownFlag = false;
            }
            base.OnLostFocus(e);
        }
        protected override void OnValueChanged(System.EventArgs e)
        {
            if (!MouseDownFlag)
                return;

            base.OnValueChanged(e);
        }
        #endregion
    }

}
