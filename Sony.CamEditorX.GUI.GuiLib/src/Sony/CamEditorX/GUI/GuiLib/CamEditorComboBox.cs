/*
 * Drop-down list of camera models that, while closed, shows a generation label instead of the
 * chosen model. The label is inserted into Items at m_FinalIndex when the model is set through
 * TCameraDetailType or picked by the user, and OnDropDown removes all labels so the open list
 * holds only models and the separator line. m_CameraDetailType keeps the chosen model,
 * m_CameraVersion the label on display, and m_LastSelectedType the last item that was not the
 * separator. Keys are swallowed while the list is closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class CamEditorComboBox : ComboBox
    {
        protected static long m_SelectNo = 1;
        private const string m_Type3String = "Type 3.0";
        private const string m_Type2String = "Type 2.0";
        private const string m_TypeEmptyString = "";
        private string m_CameraVersion = m_Type3String;
        /// <summary>
        /// Put back into Text when the separator line is selected, so the separator does not stay
        /// as the shown text.
        /// </summary>
        private string m_LastSelectedType = m_F23_F35;
        private const string m_SRW9000 = "3.0  SRW-9000";
        private const string m_F23_F35 = "3.0  F23/F35";
        private const string m_HDC1000Serial = "3.0  HDC1000 Series";
        private const string m_HDC1000Serial_J = "3.0  HDC1000 シリーズ";
        private const string m_HDWF900 = "2.0  HDW-F900R/F900";
        private const string m_HDCF950 = "2.0  HDC-F950/950";
        private const string m_GENESIS = "2.0  GENESIS";
        private const string m_SeparateLine = "--------------------------";
        private string m_CameraDetailType = m_F23_F35;
        private const int m_FinalIndex = 6;

        /// <summary>
        /// True only between OnDropDown and OnDropDownClosed; OnKeyDown discards every key while it
        /// is false.
        /// </summary>
        private bool ItemDropDownFlag = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Setting a model name finds its position and picks the label from it: 0 to 2 give Type
        /// 3.0 and 4 to 6 give Type 2.0. Position 3 or a name missing from Items changes the label
        /// only when the name equals m_TypeEmptyString. Text becomes the label, not the model name.
        /// </summary>
        public string TCameraDetailType
        {
            get
            {
                return m_CameraDetailType;
            }
            set
            {
                m_CameraDetailType = value;
                m_LastSelectedType = value;
                int detailTypeIndex = Items.IndexOf(value);
                // A generation label already inserted at m_FinalIndex does not count as a model position.
                if (detailTypeIndex > m_FinalIndex)
                {
                    object labelItem = Items[m_FinalIndex];
                    if (m_Type3String.Equals(labelItem) || m_Type2String.Equals(labelItem) || m_TypeEmptyString.Equals(labelItem))
                    {
                        // For example, a model at index 7 with a label at index 6 counts as
                        // position 6 and so selects Type 2.0.
                        detailTypeIndex--;
                    }
                }
                if (3 > detailTypeIndex && 0 <= detailTypeIndex)
                {
                    if (-1 == Items.IndexOf(m_Type3String))
                    {
                        Items.Insert(m_FinalIndex, m_Type3String);
                    }
                    m_CameraVersion = m_Type3String;
                }
                else if (3 < detailTypeIndex && 7 > detailTypeIndex)
                {
                    if (-1 == Items.IndexOf(m_Type2String))
                    {
                        Items.Insert(m_FinalIndex, m_Type2String);
                    }
                    m_CameraVersion = m_Type2String;
                }
                else if (m_TypeEmptyString == m_CameraDetailType)
                {
                    if (-1 == Items.IndexOf(m_TypeEmptyString))
                    {
                        Items.Insert(m_FinalIndex, m_TypeEmptyString);
                    }
                    m_CameraVersion = m_TypeEmptyString;
                }

                if (string.Compare(Text, m_CameraVersion) != 0)
                {
                    Text = m_CameraVersion;
                }
            }
        }

        public CamEditorComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picking a label does nothing and raises no SelectionChangeCommitted event. Picking the
        /// separator reinserts and shows the current label, also without the event. Any other item
        /// becomes the chosen model, the event is raised, and the display switches to that model's
        /// label.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if (null != SelectedItem)
            {
                string strCurSelectedString = SelectedItem.ToString();
                if (0 == string.Compare(strCurSelectedString, m_Type2String) ||
                    0 == string.Compare(strCurSelectedString, m_Type3String) ||
                    0 == string.Compare(strCurSelectedString, m_TypeEmptyString))
                {
                    return;
                }

                if (0 == string.Compare(strCurSelectedString, m_SeparateLine))
                {
                    Items.Insert(m_FinalIndex, m_CameraVersion);
                    Text = m_CameraVersion;
                    return;
                }
                m_CameraDetailType = strCurSelectedString;
                base.OnSelectionChangeCommitted(e);
                ChangeTypeDisplayByCameraName(m_CameraDetailType);
            }
        }

        /// <summary>
        /// Labels are removed before the base raises DropDown, so the list opens with models and
        /// the separator only.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            ItemDropDownFlag = true;
            Items.Remove(m_Type3String);
            Items.Remove(m_Type2String);
            Items.Remove(m_TypeEmptyString);
            base.OnDropDown(e);
        }

        /// <summary>
        /// Four names map to Type 3.0 and three to Type 2.0. Any other name leaves curType as
        /// string.Empty, which is then inserted and shown like a label.
        /// </summary>
        private void ChangeTypeDisplayByCameraName(string cameraName)
        {
            string curType = string.Empty;
            switch (cameraName)
            {
                case m_SRW9000:
                case m_F23_F35:
                case m_HDC1000Serial:
                case m_HDC1000Serial_J:
                    curType = m_Type3String;
                    break;
                case m_HDWF900:
                case m_HDCF950:
                case m_GENESIS:
                    curType = m_Type2String;
                    break;
                default:
                    break;
            }

            if (-1 == Items.IndexOf(curType))
            {
                Items.Insert(m_FinalIndex, curType);
            }
            
            Text = curType;
            m_CameraVersion = curType;
        }

        /// <summary>
        /// After the base raises DropDownClosed, the remembered model's label is put back and shown
        /// even if nothing was picked. When no item is selected, the current label is also checked
        /// into Items and Text.
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            ItemDropDownFlag = false;
            base.OnDropDownClosed(e);
            ChangeTypeDisplayByCameraName(m_CameraDetailType);
            if (null == SelectedItem)
            {
                if (-1 == Items.IndexOf(m_CameraVersion))
                {
                    Items.Insert(m_FinalIndex, m_CameraVersion);
                }
                if (string.Compare(Text, m_CameraVersion) != 0)
                {
                    Text = m_CameraVersion;
                }
            }
        }

        /// <summary>
        /// With no selected item, the base is not called and SelectedIndexChanged is not raised.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (null != SelectedItem)
            {
                if (string.Compare(SelectedItem.ToString(), m_SeparateLine) == 0)
                {
                    Text = m_LastSelectedType;
                }
                else
                {
                    m_LastSelectedType = SelectedItem.ToString();
                }
                base.OnSelectedIndexChanged(e);
            }
        }

        /// <summary>
        /// While the list is open, Down or Right at index 2 jumps to the m_HDWF900 entry and Up or
        /// Left at index 4 jumps to index 2, so arrow keys skip index 3. Other keys are left to the
        /// ComboBox default handling. base.OnKeyDown is not called on any path, so KeyDown
        /// subscribers are not notified.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!ItemDropDownFlag)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }

            if (Keys.Up == e.KeyCode || Keys.Down == e.KeyCode || Keys.Right == e.KeyCode || Keys.Left == e.KeyCode)
            {
                if (2 == SelectedIndex)
                {
                    if (Keys.Down == e.KeyCode || Keys.Right == e.KeyCode)
                    {
                        SelectedItem = m_HDWF900;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        return;
                    }
                }

                if (4 == SelectedIndex)
                {
                    if (Keys.Up == e.KeyCode || Keys.Left == e.KeyCode)
                    {
                        SelectedIndex = 2;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            System.GC.Collect();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CamEditorComboBox
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(221, 21);
            this.ResumeLayout(false);
        }
    }
}
