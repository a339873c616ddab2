/*
 * Gives a flat, borderless 16x45 move-up button whose background image follows the mouse:
 * mouse-over on hover, pushed on press, normal on release and leave, and a disabled picture in
 * every case while disabled. The constructor wires the handlers in InitializeComponent, then sets
 * BtnEnabled to true. BtnEnabled stores its value in m_Enabled for the getter and forwards it to
 * SetBtnEnableStatus, which picks the image and writes the base class ButtonEnable flag that the
 * handlers test. Layout is suspended for the whole of InitializeComponent here, including the size
 * and style settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MoveUpBtn
{
    /// <summary>
    /// Relies on the base class ButtonEnable flag for all image decisions.
    /// </summary>
    public class MoveUpBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Returned by the BtnEnabled getter; SetBtnEnableStatus called on its own does not update
        /// it.
        /// </summary>
        private Boolean m_Enabled;
        public MoveUpBtn()
        {
            // Must precede BtnEnabled so the enabled image is set on a control that already has
            // its handlers and size.
            InitializeComponent();
            // Loads the normal move-up image and marks the button active.
            BtnEnabled = true;
        }
        /// <summary>
        /// 释放非托管资源和托管资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The cleanup inside runs only when disposing explicitly and components is non-null;
            // otherwise only the base disposal runs.
            if (disposing && (components != null))
            {
                //在button释放的时候解绑事件
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);


                components.Dispose();

                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    // The property is cleared so the control no longer refers to the disposed
                    // image.
                    this.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        /// <summary>
        /// 初始化组件方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            FlatAppearance.BorderSize = 0;

            //绑定window基础事件
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);

          
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(16, 45);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 根据传进来的值判断按钮是否有效
        /// </summary>
        public Boolean BtnEnabled
        {
            set
            {
                // Saved first so the getter matches the value passed on to SetBtnEnableStatus.
                m_Enabled = value;
                if (this != null)
                {
                    //根据传进来的外界的值判断是否有效
                    SetBtnEnableStatus(value);
                }
            }
            get
            {
                return m_Enabled;
            }
        }

        /// <summary>
        /// 鼠标按下时按钮的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // A disabled button shows the disabled picture even while pressed.
            if (ButtonEnable == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up_push;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up_disable_new;
            }
        }
        /// <summary>
        /// 鼠标放松时的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Release brings back the plain move-up image rather than the mouse-over image.
            if (ButtonEnable == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up;

            }
            else 
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up_disable_new;
            }
        }
        /// <summary>
        /// 鼠标在按钮上面时的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, EventArgs e)
        {          
            // Mouse-over image appears only after the pointer rests on the button, since
            // MouseHover is not raised on entry.
            if (ButtonEnable == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up_mouseOver;

            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up_disable_new;
            }    
        }
        /// <summary>
        /// 鼠标离开按钮时的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (ButtonEnable == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up_disable_new;
            }    
        }
        /// <summary>
        /// 根据传进来的值判断按钮是否有效
        /// </summary>
        /// <param name="flag"></param>
        public void SetBtnEnableStatus(Boolean flag)
        {
            // Chooses the image from flag alone, before the state flag is written.
            if (flag == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up;

            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_up_disable_new;
            }   

            // Written last; all later mouse events read this value to choose their images.
            this.ButtonEnable = flag;


        }



    }
}
