using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

namespace Sony.CamEditorX.GUI.MLUTEditor.CustomControl
{
    /// <summary>
    /// Saturation button of the CDL preview grid: a bar filled to SatValue / MaxSatValue, the value
    /// when ShowParamFlag is set, and a mark when the saturation is not the default.
    /// </summary>
    public class CDLSatEditButton : CamEditorButton
    {
        #region field
        private IContainer components;
        private bool m_IsModified;
        private bool m_ShowParamFlag;
        private string m_ParamValue = string.Empty;
        private float m_SatValue = 1f;
        private float m_MaxSatValue = 2f;
        private Font m_ValueFont = new Font(FontFamily.GenericSansSerif, 6f);
        #endregion

        public CDLSatEditButton()
        {
            InitializeComponent();
        }

        #region property
        protected override bool ShowFocusCues
        {
            get { return false; }
        }

        /// <summary>
        /// Enable flag of the button; a disabled button is drawn dimmed and ignores clicks.
        /// </summary>
        public bool BtnEnabled
        {
            get { return ButtonEnable; }
            set
            {
                ButtonEnable = value;
                Invalidate();
            }
        }

        /// <summary>
        /// True when the saturation differs from its default value.
        /// </summary>
        public bool IsModified
        {
            get { return m_IsModified; }
            set
            {
                m_IsModified = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Upper end of the bar.
        /// </summary>
        public float MaxSatValue
        {
            get { return m_MaxSatValue; }
            set
            {
                m_MaxSatValue = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Saturation value as text.
        /// </summary>
        public string ParamValue
        {
            get { return m_ParamValue; }
            set
            {
                m_ParamValue = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Saturation value the bar is filled to.
        /// </summary>
        public float SatValue
        {
            get { return m_SatValue; }
            set
            {
                m_SatValue = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Whether the bar and the value are drawn.
        /// </summary>
        public bool ShowParamFlag
        {
            get { return m_ShowParamFlag; }
            set
            {
                m_ShowParamFlag = value;
                Invalidate();
            }
        }
        #endregion

        #region paint
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            Color back = ButtonEnable ? Color.FromArgb(220, 221, 222) : Color.FromArgb(120, 122, 125);
            using (SolidBrush backBrush = new SolidBrush(back))
            {
                g.FillRectangle(backBrush, ClientRectangle);
            }
            using (Pen framePen = new Pen(m_IsModified ? Color.FromArgb(255, 160, 0) : Color.FromArgb(58, 60, 63), m_IsModified ? 2 : 1))
            {
                g.DrawRectangle(framePen, 0, 0, Width - 1, Height - 1);
            }
            if (m_ShowParamFlag && m_MaxSatValue > 0f)
            {
                // The bar stands in the 24 x 24 square the parameter buttons draw their curves in.
                float ratio = Math.Max(0f, Math.Min(1f, m_SatValue / m_MaxSatValue));
                int barHeight = (int)(24 * ratio);
                using (SolidBrush barBrush = new SolidBrush(Color.FromArgb(90, 90, 200)))
                {
                    g.FillRectangle(barBrush, 5, 5 + 24 - barHeight, 24, barHeight);
                }
                TextRenderer.DrawText(g, m_ParamValue, m_ValueFont, new Rectangle(0, Height - 12, Width, 12), Color.Black, TextFormatFlags.HorizontalCenter);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_ValueFont != null)
                {
                    m_ValueFont.Dispose();
                    m_ValueFont = null;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
