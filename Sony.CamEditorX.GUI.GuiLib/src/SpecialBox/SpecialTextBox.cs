using System;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib.Properties;

namespace SpecialBox
{
    /// <summary>
    /// One row of the selected gamma / monitor LUT views: a number image (LabelImageIndex, LabelNo)
    /// and five text columns whose left edges are the separator positions. A row is "clicked"
    /// (highlighted) or not; clicks on its texts are passed on through the Special* delegates.
    /// </summary>
    public class SpecialTextBox : UserControl
    {
        #region Delegates
        /// <summary>
        /// Called when a text of the row is clicked (the designer code assigns null, so these are
        /// delegate fields, not events).
        /// </summary>
        public SpecialClickEventHandler SpecialClickEvent;
        /// <summary>
        /// Called when a text of the row is double-clicked.
        /// </summary>
        public SpecialDbClickEventHandler SpecialDbClickEvent;
        /// <summary>
        /// Called on a mouse press on a text of the row: true for the left button.
        /// </summary>
        public SpecialTextLeftClickEventHandler LeftClickEvent;
        #endregion

        #region Members
        private static readonly Color CLICKED_BACKCOLOR = Color.FromArgb(178, 204, 255);
        private const string ELLIPSIS = "...";

        private Label m_NoLabel;
        private Label[] m_Columns = new Label[5];
        private int[] m_SepPositions = new int[4];
        private int m_LabelImageIndex;
        private bool m_IsClicked;
        private bool m_RecalculateLength = true;
        private string m_Comment2RealStr = string.Empty;
        #endregion

        public SpecialTextBox()
        {
            m_NoLabel = new Label();
            m_NoLabel.ImageAlign = ContentAlignment.MiddleCenter;
            m_NoLabel.TextAlign = ContentAlignment.MiddleCenter;
            AttachHandlers(m_NoLabel);
            this.Controls.Add(m_NoLabel);
            for (int i = 0; i < m_Columns.Length; i++)
            {
                m_Columns[i] = new Label();
                m_Columns[i].AutoSize = false;
                m_Columns[i].AutoEllipsis = true;
                m_Columns[i].TextAlign = ContentAlignment.MiddleLeft;
                m_Columns[i].BackColor = Color.Transparent;
                AttachHandlers(m_Columns[i]);
                this.Controls.Add(m_Columns[i]);
            }
            SetLabelImage();
            LayoutColumns();
        }

        #region Properties
        public string ColumnOne
        {
            get { return m_Columns[0].Text; }
            set { m_Columns[0].Text = value; }
        }

        public string ColumnTwo
        {
            get { return m_Columns[1].Text; }
            set { m_Columns[1].Text = value; }
        }

        public string ColumnThree
        {
            get { return m_Columns[2].Text; }
            set { m_Columns[2].Text = value; }
        }

        /// <summary>
        /// The comment column. While RecalculateLength is on, the value is kept in Comment2RealStr
        /// and shown cut to the column width with "..."; the getter returns the text shown.
        /// </summary>
        public string ColumnFour
        {
            get { return m_Columns[3].Text; }
            set
            {
                if (m_RecalculateLength)
                {
                    m_Comment2RealStr = value;
                    m_Columns[3].Text = FitText(value, m_Columns[3].Width);
                }
                else
                {
                    m_Columns[3].Text = value;
                }
            }
        }

        public string ColumnFive
        {
            get { return m_Columns[4].Text; }
            set { m_Columns[4].Text = value; }
        }

        /// <summary>
        /// The whole text last given to ColumnFour while RecalculateLength was on.
        /// </summary>
        public string Comment2RealStr
        {
            get { return m_Comment2RealStr; }
            set { m_Comment2RealStr = value; }
        }

        /// <summary>
        /// Whether ColumnFour cuts its text to the column width.
        /// </summary>
        public bool RecalculateLength
        {
            set { m_RecalculateLength = value; }
        }

        /// <summary>
        /// Text shown on the number image.
        /// </summary>
        public string LabelNo
        {
            set { m_NoLabel.Text = value; }
        }

        /// <summary>
        /// Row number image: 0 to 4 for gamma_table_*_1 to _5.
        /// </summary>
        public int LabelImageIndex
        {
            set
            {
                m_LabelImageIndex = value;
                SetLabelImage();
            }
        }

        public int SepPosition1
        {
            set { m_SepPositions[0] = value; LayoutColumns(); }
        }

        public int SepPosition2
        {
            set { m_SepPositions[1] = value; LayoutColumns(); }
        }

        public int SepPosition3
        {
            set { m_SepPositions[2] = value; LayoutColumns(); }
        }

        public int SepPosition4
        {
            set { m_SepPositions[3] = value; LayoutColumns(); }
        }

        /// <summary>
        /// Whether the row is highlighted as the clicked one.
        /// </summary>
        public bool IsClicked
        {
            get { return m_IsClicked; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Highlights the row; the caller refreshes it.
        /// </summary>
        public void SetControlToClickStatus()
        {
            m_IsClicked = true;
            SetStatusColors();
        }

        /// <summary>
        /// Shows the row unhighlighted; the caller refreshes it.
        /// </summary>
        public void ResetControlStatus()
        {
            m_IsClicked = false;
            SetStatusColors();
        }

        /// <summary>
        /// Empties the five columns and the kept comment.
        /// </summary>
        public void ClearContent()
        {
            for (int i = 0; i < m_Columns.Length; i++)
            {
                m_Columns[i].Text = string.Empty;
            }
            m_Comment2RealStr = string.Empty;
        }
        #endregion

        #region Private Methods
        private void AttachHandlers(Label label)
        {
            label.Click += new EventHandler(this.OnTextClick);
            label.DoubleClick += new EventHandler(this.OnTextDoubleClick);
            label.MouseDown += new MouseEventHandler(this.OnTextMouseDown);
        }

        private void OnTextClick(object sender, EventArgs e)
        {
            if (null != SpecialClickEvent)
            {
                SpecialClickEvent(this, e);
            }
        }

        private void OnTextDoubleClick(object sender, EventArgs e)
        {
            if (null != SpecialDbClickEvent)
            {
                SpecialDbClickEvent(this, e);
            }
        }

        private void OnTextMouseDown(object sender, MouseEventArgs e)
        {
            if (null != LeftClickEvent)
            {
                LeftClickEvent(MouseButtons.Left == e.Button);
            }
        }

        private void SetStatusColors()
        {
            Color back = m_IsClicked ? CLICKED_BACKCOLOR : Color.Transparent;
            for (int i = 0; i < m_Columns.Length; i++)
            {
                m_Columns[i].BackColor = back;
            }
            SetLabelImage();
        }

        private void SetLabelImage()
        {
            string name = string.Format("gamma_table_{0}_{1}", m_IsClicked ? "select" : "normal", m_LabelImageIndex + 1);
            m_NoLabel.Image = (Image)Resources.ResourceManager.GetObject(name);
        }

        /// <summary>
        /// Number image as wide as the row is high, then the columns from separator to separator;
        /// the fifth column runs to the right edge.
        /// </summary>
        private void LayoutColumns()
        {
            int height = this.ClientSize.Height;
            m_NoLabel.SetBounds(0, 0, height, height);
            int left = height;
            for (int i = 0; i < m_Columns.Length; i++)
            {
                int right = (i < m_SepPositions.Length) ? m_SepPositions[i] : this.ClientSize.Width;
                m_Columns[i].SetBounds(left, 0, Math.Max(0, right - left), height);
                left = right;
            }
        }

        /// <summary>
        /// The text cut at the end, with "...", to the width given.
        /// </summary>
        private string FitText(string text, int width)
        {
            if (string.IsNullOrEmpty(text) || TextRenderer.MeasureText(text, this.Font).Width <= width)
            {
                return text;
            }
            int length = text.Length;
            while (length > 0 && TextRenderer.MeasureText(text.Substring(0, length) + ELLIPSIS, this.Font).Width > width)
            {
                length--;
            }
            return text.Substring(0, length) + ELLIPSIS;
        }
        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            LayoutColumns();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Separator lines at the column edges.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                for (int i = 0; i < m_SepPositions.Length; i++)
                {
                    e.Graphics.DrawLine(pen, m_SepPositions[i] - 1, 0, m_SepPositions[i] - 1, this.Height);
                }
            }
        }
    }
}
