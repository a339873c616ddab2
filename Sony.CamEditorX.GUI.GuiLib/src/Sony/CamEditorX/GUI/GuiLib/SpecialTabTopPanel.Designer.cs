using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Sony.CamEditorX.GUI.GuiLib
{
    public class SpecialTabTopPanel : Panel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 标签外形路径
        /// </summary>
        private GraphicsPath FormPath;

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
            GC.Collect();
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // SpecialTabTopPanel 
            // 
            this.BackColor = System.Drawing.Color.FromArgb(130, 130, 130);
            this.Name = "SpecialTabTopPanel";
            this.Size = new System.Drawing.Size(476, 117);
            this.ResumeLayout(false);

        }

        #endregion
        

        #region User code
        /// <summary>
        /// 绘制边框宽度
        /// </summary>
        private float m_BoundWith = 1f;
        
        /// <summary>
        /// 标签面板构造函数 
        /// </summary>
        public SpecialTabTopPanel()
        {
            InitializeComponent();
            FormPath = new GraphicsPath();
            RectangleF rect = new RectangleF(0, 0, Width, Height);
            CalculateFormPath(rect, 3);
            //前一个---标签宽度，后一个---标签边角半径
        }
        /// <summary>
        /// 绘制样式
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
		}

        /// <summary>
        /// 建立Form路径，用于实现弧形边框
        /// </summary>
        /// <param name="rect">Panel大小</param>
        /// <param name="radius">弧形边框半径</param>
        private void CalculateFormPath(RectangleF rect, int radius)
        {
            int diameter = radius;
            RectangleF arc;
            PointF tempLocPointF;

            //第一页面弧形边角
            tempLocPointF = rect.Location;
            arc = new RectangleF(new PointF(tempLocPointF.X + m_BoundWith, rect.Location.Y + m_BoundWith), new SizeF(diameter, diameter));
            if (FormPath != null)
            {
                FormPath.Dispose();
                FormPath = null;
            }
            FormPath = new GraphicsPath();
            FormPath.AddArc(arc, 180, 90);
            arc.X = arc.X + 66 - m_BoundWith;
            FormPath.AddArc(arc, 270, 45);
            FormPath.AddLine(new PointF(80 - m_BoundWith - 0.5f, 18), new PointF(84, 18));

            //第二页面弧形边角
            tempLocPointF = rect.Location;
            arc = new RectangleF(new PointF(tempLocPointF.X + 84 + m_BoundWith, rect.Location.Y + m_BoundWith), new SizeF(diameter, diameter));
            FormPath.AddArc(arc, 180, 90);
            arc.X = arc.X + 66;
            FormPath.AddArc(arc, 270, 45);
            FormPath.AddLine(new PointF(164 - m_BoundWith - 0.5f, 18), new PointF(168, 18));

            //第三页面弧形边角
            tempLocPointF = rect.Location;
            arc = new RectangleF(new PointF(tempLocPointF.X + 168 + m_BoundWith, rect.Location.Y + m_BoundWith), new SizeF(diameter, diameter));
            FormPath.AddArc(arc, 180, 90);
            arc.X = arc.X + 66;
            FormPath.AddArc(arc, 270, 45);
            FormPath.AddLine(new PointF(248 - m_BoundWith - 0.5f, 18), new PointF(252, 18));

            //第四页面弧形边角
            tempLocPointF = rect.Location;
            arc = new RectangleF(new PointF(tempLocPointF.X + 252 + m_BoundWith, rect.Location.Y + m_BoundWith), new SizeF(diameter, diameter));
            FormPath.AddArc(arc, 180, 90);
            arc.X = arc.X + 66;
            FormPath.AddArc(arc, 270, 45);
            FormPath.AddLine(new PointF(332 - m_BoundWith - 0.5f, 18), new PointF(336, 18));

            tempLocPointF = rect.Location;
            arc = new RectangleF(new PointF(tempLocPointF.X, rect.Location.Y), new SizeF(diameter, diameter));
            arc.X = Width - diameter;
            arc.Y = arc.Y + 18;            
            FormPath.AddArc(arc, 270, 90);

            arc.Y = rect.Bottom - diameter;
            FormPath.AddArc(arc, 0 , 90);

            arc.X = rect.Left;
            FormPath.AddArc(arc, 90, 90);
            FormPath.CloseFigure();            
            this.Region = new Region(FormPath);
        }        
        #endregion
    }    
}
