/*
 * Provides a flat, borderless move-down button that swaps its background image from the library
 * resources as the mouse hovers, presses, releases and leaves. InitializeComponent attaches the
 * four mouse handlers and sets the 16x45 size, and the constructor then enables the button through
 * BtnEnabled. Enabled state is held in two places: m_Enabled backs the BtnEnabled getter, while
 * the base class flag ButtonEnable, written by SetBtnEnableStatus, is what every mouse handler
 * reads. While ButtonEnable is false, every mouse event shows the disabled image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MoveDownBtn
{
    /// <summary>
    /// Derives from CamEditorButton, whose ButtonEnable flag decides between the active and the
    /// disabled picture in each handler below.
    /// </summary>
    public class MoveDownBtn : Sony.CamEditorX.GUI.GuiLib.CamEditorButton
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Written only by the BtnEnabled setter, so calling SetBtnEnableStatus directly changes
        /// the images but leaves this value and the getter unchanged.
        /// </summary>
        private Boolean m_Enabled;
        public MoveDownBtn()
        {
            // Runs first so the handlers are attached and the stretch layout and size are in place
            // before the first image is assigned.
            InitializeComponent();
            // Starts enabled, which also loads the normal move-down image through
            // SetBtnEnableStatus.
            BtnEnabled = true;
        }
        /// <summary>
        /// 释放非托管资源和托管资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Handler removal, container disposal and image release happen only on an explicit
            // dispose with a non-null container; base disposal runs in every case.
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
                    // Clearing the property after disposing stops the control from holding the
                    // released image.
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
            this.ResumeLayout(false);
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(16, 45);
        }

        /// <summary>
        /// 根据传进来的值判断按钮是否有效
        /// </summary>
        public Boolean BtnEnabled
        {
            set
            {
                // Stored before SetBtnEnableStatus runs, so the getter already returns the new
                // value while the image and ButtonEnable are being updated.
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
            // Shows the pushed image only while enabled; a disabled button keeps the disabled
            // image on press.
            if (ButtonEnable == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down_push;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down_disable_new;
            }
        }
        /// <summary>
        /// 鼠标在按钮上面时的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseHover(object sender, EventArgs e)
        {
            // MouseHover fires once the pointer rests on the control, not on entry, so the
            // mouse-over image appears after a short pause.
            if (ButtonEnable == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down_mouseOver;

            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down_disable_new;
            }
        }
        /// <summary>
        /// 鼠标放松时的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {          
            // Release returns to the normal image, not the mouse-over one, even while the pointer
            // is still over the button.
            if (ButtonEnable == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down_disable_new;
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
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down_disable_new;
            }   
        }
        /// <summary>
        /// 根据传进来的值判断按钮是否有效
        /// </summary>
        /// <param name="flag"></param>
        public void SetBtnEnableStatus(Boolean flag)
        {
            // The image depends only on flag, so it is correct even though ButtonEnable is updated
            // afterwards.
            if (flag == true)
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down;
            }
            else
            {
                this.BackgroundImage = Sony.CamEditorX.GUI.GuiLib.Properties.Resources.btn_move_down_disable_new;
            }   

            // Sets the flag the mouse handlers read, so later hover, press, release and leave
            // events use the matching image set.
            this.ButtonEnable = flag;


        }



    }
}
