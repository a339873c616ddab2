/*
 * Builds a composite control with a numeric text box and an MButton.MButton on one panel, used to
 * enter a vertical move distance next to a toggle button. The distance is kept in m_MoveYValue:
 * the MoveYValue setter fills it from a string, and pressing Enter in the box parses the text,
 * raises TextChangedEvent with the number, then stores and reformats it. Holded forwards to the
 * button and enables or clears the text box in step, and a click on the button raises
 * ButtonClickedEvent. Both the KeyDown and TextChanged handlers keep at most m_DecDigitsLimit
 * digits after the decimal point.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Sony.CamEditor.GUI.UIStudio;

using System.Resources;

namespace Sony.CamEditorX.GUI.GuiLib.Button_Resources
{
    /// <summary>
    /// A UserControl, so the panel, box and button are laid out from the resource file in
    /// InitializeComponent.
    /// </summary>
    public class MoveToolButton : UserControl
    {
        #region Event Definition
        /// <summary>
        /// Event handle
        /// </summary>
        /// <param name="value"></param>
        public delegate void TextChangedEventHandler(float moveYValue );
        /// <summary>
        /// Carries no arguments; subscribers read Holded or MoveYValue themselves after a click.
        /// </summary>
        public delegate void ButtonClickedEventHandler();

        /// <summary>
        /// Raised only from the Enter key path, with the parsed value, before m_MoveYValue takes it
        /// over.
        /// </summary>
        public event TextChangedEventHandler TextChangedEvent;
        /// <summary>
        /// Raised at the end of each button click, after the text box colour has been refreshed.
        /// </summary>
        public event ButtonClickedEventHandler ButtonClickedEvent;

        #endregion


        public MoveToolButton()
        {
            // Must run first because m_ToolTip is created there; the 200 ms AutomaticDelay then
            // sets the tooltip's initial, reshow and auto-pop delays together.
            InitializeComponent();
            //提示框的显示延迟
            m_ToolTip.AutomaticDelay = 200;         
        }

        /// <summary>
        /// 设置按钮到接受状态时图片正常
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            //设置按钮为not hold
            m_Button.SetBtnToNormalStatus();
        }
        /// <summary>
        /// 自动选中文本框内容
        /// </summary>
        public void AutoSelectText()
        {
            // Focus comes first so the selection is visible; selecting the whole text lets the
            // next keystroke replace the value.
            m_InputTextBox.Focus();
            m_InputTextBox.SelectionStart = 0;
            m_InputTextBox.SelectionLength = m_InputTextBox.Text.Length;
        }

        /// <summary>
        /// 设置Move Button is enabled or not
        /// </summary>
        /// <param name="flag"></param>
        public void SetMoveBtnEnableStatus(Boolean flag)
        {
            // Changes only the button's enabled look and state; the text box is left as it is.
            m_Button.BtnEnabled = flag;
        }

        /// <summary>
        /// 当上下按钮HOLD或非Hold时TEXT文本框也做相应的变化
        /// </summary>
        public Boolean Holded
        {
            // The button state is written before the text box is switched, so holding enables
            // editing and releasing greys and clears the box.
            set
            {
                //set的时候给button属性赋值，gettter的时候获取的时候获取button里的值
                m_Button.Holded = value;
                TextBoxEnabled = value;
            }
            get
            {
                // No local copy is kept; the value always comes from the button.
                return m_Button.Holded;
            }
        }




        /// <summary>
        /// 上下按钮移动的动距设置与获取接口
        /// </summary>
        public string MoveYValue
        {
            get
            {
                // Returns the stored float, not the box text, so typed but unconfirmed input is
                // not reported.
                return m_MoveYValue.ToString();
            }
            set
            {
                //对输入框里的数值进行转换
                //得到固定格式的float数值
                try
                {
                    // Any parse failure, including null or empty input, falls into the catch and
                    // resets the distance to zero.
                    m_MoveYValue = float.Parse(value);
                    // Assigning Text raises the box's TextChanged, so the utility and decimal
                    // truncation in m_InputTextBox_TextChanged also run on this value.
                    m_InputTextBox.Text = UIStudioUtility.FloatValueToUIString(m_MoveYValue, m_TextLengthLimit, m_DecDigitsLimit);
                    UIStudioUtility.handleTextBox_TextChanged(m_InputTextBox, m_TextLengthLimit, true, true);
                    // Repaints at once so the reformatted number shows even before the message
                    // loop runs.
                    m_InputTextBox.Refresh();
                }
                //得到错误固定的数值，输入框显示为空
                catch
                {
                    m_MoveYValue = 0.0f;
                    // Empty text here means the stored zero is not displayed until a new value is
                    // entered.
                    m_InputTextBox.Text = String.Empty;
                }
            }
        
        }
        /// <summary>
        /// 文本框是否可编辑
        /// </summary>
        public Boolean TextBoxEnabled
        {
            get
            {
                return m_InputTextBox.Enabled;
            }
            set
            {
                // Disabling clears the content as well as greying the box, so a later enable
                // starts from an empty field.
                if (false == value)
                {
                    m_InputTextBox.BackColor = Color.Silver;
                    m_InputTextBox.Clear();
                }
                else
                {
                    m_InputTextBox.BackColor = Color.White;
                }
                // Enabled is set last, after the colour and content changes above.
                m_InputTextBox.Enabled = value;
            }
        }
        /// <summary>
        /// 按钮点击响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Button_Click(object sender, System.EventArgs e)
        {
            //根据文本框是否可编辑设置背景色
            if (false == m_InputTextBox.Enabled)
            {
                // The colour is recomputed on each click from the box's current enabled state,
                // which Holded may have changed.
                m_InputTextBox.BackColor = Color.Silver;
                m_InputTextBox.Clear();
            }
            else
            {
                m_InputTextBox.BackColor = Color.White;
            }

            // The event is raised only when someone has subscribed, so a click with no subscribers
            // has no further effect.
            if (null != ButtonClickedEvent)
            {
                ButtonClickedEvent();
            }
        }
        /// <summary>
        /// 文本框内容改变响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_InputTextBox_TextChanged(object sender, System.EventArgs e)
        {
            //which is used by the control
            base.OnTextChanged(e);
            // Runs after the control's own TextChanged is raised, passing the 6-character limit to
            // the shared utility.
            UIStudioUtility.handleTextBox_TextChanged(m_InputTextBox, m_TextLengthLimit, true, true);

            //如果有小数点并且小数点后已经超过一位数的时候截掉多余的数字。
            string strText = m_InputTextBox.Text;
            int Index = strText.IndexOf(".");
            // With m_DecDigitsLimit 1 and text 12.345, Index is 2 and the length 6 exceeds 2 + 1 +
            // 1 = 4, so the text is cut to 12.3.
            if (-1 != Index && strText.Length > Index + m_DecDigitsLimit + 1)
            {
                strText = strText.Substring(0, Index + m_DecDigitsLimit + 1);
                // This assignment raises TextChanged again; the second pass finds nothing to cut
                // and stops.
                m_InputTextBox.Text = strText;
            }

        }
        /// <summary>
        /// 文本框上的按下响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_InputTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Raises the user control's own KeyDown with the same arguments before the box rules
            // are applied.
            base.OnKeyDown(e);

            UIStudioUtility.handleNumberTextBox_KeyDown(m_InputTextBox, e);


            //如果有小数点并且小数点后已经有一位数的时候不能输入数字。
            int Index = m_InputTextBox.Text.IndexOf(".");  


            // True when the text already has exactly m_DecDigitsLimit digits after the point; for
            // 12.3, Index 2 gives 2 + 1 + 1 = 4, matching the length.
            if (Index != -1 && m_InputTextBox.Text.Length == Index + m_DecDigitsLimit + 1)
            {
                // Only a caret after the point is restricted, so digits can still be added to the
                // integer part.
                if (m_InputTextBox.SelectionStart > Index)
                { 
                    //只有在没有选择数据的时候才能进行判断
                    if (m_InputTextBox.SelectionLength == 0)
                    { 
                        //屏蔽数字键盘和主键盘的数字输入
                        if ((int)e.KeyCode >= 96 && (int)e.KeyCode <= 105)
                        {
                            // Key codes 96 to 105 are Keys.NumPad0 to Keys.NumPad9;
                            // SuppressKeyPress keeps the character out of the box.
                            e.SuppressKeyPress = true;
                        }
                        // Key codes 48 to 57 are Keys.D0 to Keys.D9 on the main keyboard.
                        if ((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57)
                        {
                            e.SuppressKeyPress = true;
                        }
                    }           
                
                }    
            
            }

            //按下回车时确定文本框里的值
            if (Keys.Return == e.KeyCode)
            {
                //判定文本框里的值是否正确
                try
                {
                    //文本框里的数值
                    float InputValue = float.Parse(m_InputTextBox.Text.ToString());

                    //有订阅者时通知
                    if (null != TextChangedEvent)
                    {
                        //将文本框的数值传进去
                        TextChangedEvent(InputValue);
                    }          
                  
                    //将文本框里面的值传进去
                    m_MoveYValue = InputValue;
                    // m_MoveYValue is updated only after subscribers run, so MoveYValue read
                    // inside a TextChangedEvent handler still returns the previous distance; the
                    // box then shows the value in the standard format.
                    m_InputTextBox.Text = UIStudioUtility.FloatValueToUIString(m_MoveYValue, m_TextLengthLimit, m_DecDigitsLimit);
                    
                }
                //文本框中的值错误
                catch
                {
                    // Reached when the text does not parse, for example an empty box, or when a
                    // subscriber throws; the box goes back to the last accepted value.
                    m_InputTextBox.Text = UIStudioUtility.FloatValueToUIString(m_MoveYValue, m_TextLengthLimit, m_DecDigitsLimit);
                    
                    // Passes the Enter key arguments through the numeric key filter once more
                    // after the text is restored.
                    UIStudioUtility.handleNumberTextBox_KeyDown(m_InputTextBox, e);
                    m_InputTextBox.Refresh();
                }
                //设置输入光标的位置以及字符串的全部被选择
                m_InputTextBox.SelectionStart = 0;
                // Whether the value was accepted or restored, the whole text ends up selected for
                // the next entry.
                m_InputTextBox.SelectionLength = m_InputTextBox.Text.Length;
            
            }



        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // m_ToolTip was created inside components, so disposing the container also disposes
            // it.
            if (disposing && (components != null))
            {             
                components.Dispose();
            }

            // This check runs whatever the disposing flag is, and nulling the field keeps Dispose
            // from reaching the tooltip twice.
            if (m_ToolTip != null)
            {
                m_ToolTip.Dispose();
                m_ToolTip = null;
            }
            

            base.Dispose(disposing);
            System.GC.Collect();
        }

        /// <summary>
        /// C#绘制界面的时候常用的初始化整个窗口的方法，在该方法中设置窗口中的一些常用属性
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveToolButton));
            this.m_MoveTooPanel = new System.Windows.Forms.Panel();
            this.m_InputTextBox = new System.Windows.Forms.TextBox();
            this.m_Button = new MButton.MButton();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);

            this.m_MoveTooPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MoveTooPanel
            // 
            this.m_MoveTooPanel.Controls.Add(this.m_InputTextBox);
            this.m_MoveTooPanel.Controls.Add(this.m_Button);
            resources.ApplyResources(this.m_MoveTooPanel, "m_MoveTooPanel");
            this.m_MoveTooPanel.Name = "m_MoveTooPanel";
            // 
            // m_InputTextBox
            // 
            this.m_InputTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_InputTextBox, "m_InputTextBox");
            this.m_InputTextBox.Name = "m_InputTextBox";
            this.m_ToolTip.SetToolTip(this.m_InputTextBox, resources.GetString("m_InputTextBox.ToolTip"));
            this.m_InputTextBox.TextChanged += new System.EventHandler(this.m_InputTextBox_TextChanged);
            this.m_InputTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_InputTextBox_KeyDown);
            // 
            // m_Button
            // 
            resources.ApplyResources(this.m_Button, "m_Button");
            this.m_Button.BtnEnabled = false;
            this.m_Button.ButtonEnable = false;
            this.m_Button.FlatAppearance.BorderSize = 0;
            this.m_Button.Holded = false;
            this.m_Button.Name = "m_Button";

            this.m_Button.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_Button, resources.GetString("m_Button.ToolTip"));
            this.m_Button.UseVisualStyleBackColor = true;
            //事件绑定
            this.m_Button.Click += new System.EventHandler(this.m_Button_Click);
            // 
            // MoveToolButton
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_MoveTooPanel);
            this.Name = "MoveToolButton";
            this.m_MoveTooPanel.ResumeLayout(false);
            this.m_MoveTooPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        private Point m_MouseDownPosition = Point.Empty;
        /// <summary>
        /// Last accepted distance; the Enter failure path rebuilds the box text from it.
        /// </summary>
        private float m_MoveYValue = 0.0f;
        /// <summary>
        /// Passed to the formatting and text-change utilities as the length limit.
        /// </summary>
        private int m_TextLengthLimit = 6;
        /// <summary>
        /// Both the TextChanged truncation and the KeyDown digit block use it, so 1 allows values
        /// such as 12.3 but not 12.34.
        /// </summary>
        private int m_DecDigitsLimit = 1;
        //提示标签
        private ToolTip m_ToolTip;
        //组件容器
        private System.ComponentModel.IContainer components;



        /// <summary>
        /// 按键的组件
        /// </summary>
        private MButton.MButton m_Button;
        /// <summary>
        /// 面板
        /// </summary>
        private Panel m_MoveTooPanel;
        /// <summary>
        /// 输入框
        /// </summary>
        private TextBox m_InputTextBox;
    }
}
