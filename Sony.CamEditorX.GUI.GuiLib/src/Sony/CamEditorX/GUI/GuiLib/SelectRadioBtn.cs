/*
 * Draws a round, image-based toggle for selection: an ImageList loaded from resources holds
 * pictures for unchecked and checked in normal, pushed and mouse-over forms plus a disabled one,
 * and each mouse event or state change picks one as the background image. The choice depends on
 * two states, m_Checked set through Checked and the base class ButtonEnable flag set through
 * BtnEnabled or SetBtnEnabledStatus. Every paint resets the size to 26x26 and clips the control to
 * a 16-pixel circle, so only that circle is drawn and receives the mouse. Nothing in this class
 * changes Checked on a click; it only reflects the value set from outside.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// ButtonEnable, inherited from CamEditorButton, is the flag every image decision below tests.
    /// </summary>
    public class SelectRadioBtn : CamEditorButton 
    {
        //Image res-resource
        private System.Windows.Forms.ImageList m_SelectRadioBtnImageList;
        /// <summary>
        /// Owns the image list, so disposing it also releases the images.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Checked writes this only after choosing the image, so that choice can compare with the
        /// old value.
        /// </summary>
        private CheckStyle m_Checked;
        /// <summary>
        /// Exists only inside DrawBound; it is null between paints.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath ClientPath;
        /// <summary>
        /// Fixed square whose inscribed ellipse becomes the control's region.
        /// </summary>
        private System.Drawing.Rectangle BoundRect;
        /// <summary>
        /// Backs the BtnEnabled getter; the images follow ButtonEnable instead.
        /// </summary>
        private bool m_Enabled = true;
        public SelectRadioBtn()
        {
            // A 16x16 square at (5,5) in a 26x26 control leaves 5 pixels on each side (5 + 16 + 5
            // = 26), so the circle is centred.
            BoundRect = new Rectangle(5, 5, 16, 16);
            this.Size = new Size(26, 26);
            // Creates the image list, which BtnEnabled and Checked need before they can pick
            // images.
            InitializeComponent();
            // Runs before Checked so the Checked setter sees the enabled state when choosing
            // between enabled and disabled images.
            BtnEnabled = true;
            // Setting False here changes the image only if m_Checked was already True; otherwise
            // the image from BtnEnabled stays.
            Checked = CheckStyle.False;
        }
        /// <summary>
        /// 释放非托管资源和托管资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Handler removal and the release of the image list and background happen only on an
            // explicit dispose with a container present.
            if (disposing && (components != null))
            {
                //在button释放的时候解绑事件
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);


                components.Dispose();
                if (m_SelectRadioBtnImageList != null)
                {
                    m_SelectRadioBtnImageList.Dispose();
                    // The list was created inside components, so it is already disposed above;
                    // this only clears the field.
                    m_SelectRadioBtnImageList = null;
                }

                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    // Cleared after disposal so the control holds no released image.
                    this.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRadioBtn));
            this.m_SelectRadioBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // 初始化图像
            // 
            this.m_SelectRadioBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_SelectRadioBtnImageList.ImageStream")));
            this.m_SelectRadioBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_SelectRadioBtnImageList.Images.SetKeyName(0, "select-table-OFF.png");
            this.m_SelectRadioBtnImageList.Images.SetKeyName(1, "select-table-OFF-Push.png");
            this.m_SelectRadioBtnImageList.Images.SetKeyName(2, "select-table-OFF-mouseOver.png");
            this.m_SelectRadioBtnImageList.Images.SetKeyName(3, "select-table-ON.png");
            this.m_SelectRadioBtnImageList.Images.SetKeyName(4, "select-table-ON-Push.png");
            this.m_SelectRadioBtnImageList.Images.SetKeyName(5, "select-table-ON-mouseOver.png");
            this.m_SelectRadioBtnImageList.Images.SetKeyName(6, "select-table-OFF_dis.png");

            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            FlatAppearance.BorderSize = 0;
            this.ImageList = this.m_SelectRadioBtnImageList;
            
            //绑定window基础事件
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// 根据外界传进来的值判断按钮是否有效
        /// </summary>
        public Boolean BtnEnabled
        {
            set
            {
                // Stored first; SetBtnEnabledStatus then updates the image and ButtonEnable from
                // the same value.
                m_Enabled = value;
                if (this != null)
                {
                    //对于当前是否外界传进来的值判断，图片会进行改变
                    SetBtnEnabledStatus(value);
                }
            }
            get
            {
                return m_Enabled;
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public CheckStyle Checked
        {
            set
            {
                if (this != null)
                {
                    // While disabled, the disabled image is shown whatever check state is being
                    // set.
                    if (ButtonEnable == true)
                    {           
                        if (CheckStyle.True == value)
                        {
                            // Index 3 is the resting checked image.
                            this.BackgroundImage = m_SelectRadioBtnImageList.Images[3];

                        }
                        else if (CheckStyle.True == m_Checked)
                        {              
                            // Only a change from True to False switches to the unchecked image 0;
                            // setting False when already False keeps the current image, such as a
                            // hover picture.
                            this.BackgroundImage = m_SelectRadioBtnImageList.Images[0];
                        }          
                    }
                    else
                    { 
                        this.BackgroundImage = m_SelectRadioBtnImageList.Images[6];
                    }    
                }

                // Stored after the image choice because the branch above compares with the
                // previous value.
                this.m_Checked = value;
                // Forces an immediate repaint, which also runs DrawBound and reapplies the
                // circular region.
                this.Refresh();
            }
            get
            {
                return this.m_Checked;
            }
        }

        /// <summary>
        /// 绘制图型的过程
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            try
            {
                // The circular region is set before base painting so the button draws inside it.
                DrawBound();
                base.OnPaint(pevent);
            }
            catch(Exception)
            {

            }
        }
        /// <summary>
        /// 绘制过程
        /// </summary>
        private void DrawBound()
        {
            //初始化set尺寸
            this.Size = new Size(26, 26);

            //释放之前的路径
            if(ClientPath != null)
            {
                // Any path left from an earlier pass is released before a new one is built.
                ClientPath.Dispose();
                ClientPath = null;
            }

            //创建按钮的母版
            ClientPath = new GraphicsPath();
            // An ellipse in a square is a circle 16 pixels across.
            ClientPath.AddEllipse(BoundRect);
            // The region clips both drawing and mouse hit testing to the circle.
            this.Region = new Region(this.ClientPath);
            ClientPath.Dispose();
            // Released right after use, so no path is held between paints.
            ClientPath = null;
         }

        /// <summary>
        /// 鼠标按下去时按钮的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            //如果有效
            if (ButtonEnable == true)
            {               
                // Pushed image: index 4 when checked, 1 when unchecked.
                if (Checked == CheckStyle.True)
                {
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[4];
                }
                else
                { 
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[1];
                }
            }
            else 
            {
                // Disabled image 6 for every mouse event while disabled.
                this.BackgroundImage = m_SelectRadioBtnImageList.Images[6];
            }
        }
        /// <summary>
        /// 鼠标放在按钮上时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, EventArgs e)
        {
            // Mouse-over image: index 5 when checked, 2 when unchecked.
            if (ButtonEnable == true)
            {
                if (Checked == CheckStyle.True)
                {
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[5];
                }
                else
                { 
                    //鼠标悬停时的图片
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[2];
                }
            }
            else
            {
                this.BackgroundImage = m_SelectRadioBtnImageList.Images[6];
            }
        }
        /// <summary>
        /// 等鼠标离想按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            // Leaving returns to the resting image for the current state, 3 or 0.
            if (ButtonEnable == true)
            { 
                if (Checked == CheckStyle.True)
                {
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[3];
                }
                else
                {
                    //鼠标离开按钮时的图片
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[0];
                }
            }
            else
            {
                this.BackgroundImage = m_SelectRadioBtnImageList.Images[6];
            }
        }
        /// <summary>
        /// 鼠标松开按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Release shows the resting image, not the hover one, even while the pointer is still
            // over the control.
            if (ButtonEnable == true)
            { 
                if (Checked == CheckStyle.True)
                {
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[3];
                }
                else
                {
                    //鼠标松开按钮时的图片
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[0];
                }
            }
            else
            {
                this.BackgroundImage = m_SelectRadioBtnImageList.Images[6];
            }
        }

        /// <summary>
        /// 根据外界的传值判断按钮是否有效
        /// </summary>
        /// <param name="flag"></param>
        public void SetBtnEnabledStatus(Boolean flag)
        {
            // The image changes only on a real transition: enabling a disabled control shows 3 if
            // checked or 0 if not, and disabling an enabled one shows 6; repeating the same flag
            // keeps the current image.
            if (flag == true)
            {
                if (ButtonEnable == false)
                {
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[m_Checked == CheckStyle.True ? 3 : 0];
                }
            }
            else
            {
                if (ButtonEnable == true)
                { 
                    this.BackgroundImage = m_SelectRadioBtnImageList.Images[6];
                }
            }

            // Written last because both branches above test the old value.
            this.ButtonEnable = flag;


        }
        //响应事件
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only left clicks reach base.OnMouseClick, so MouseClick subscribers never see right
            // or middle clicks.
            if (e.Button == MouseButtons.Left)
            {
                base.OnMouseClick(e);
            }
        }









    }
}
