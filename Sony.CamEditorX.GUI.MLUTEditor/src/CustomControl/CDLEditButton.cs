using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib;

namespace Sony.CamEditorX.GUI.MLUTEditor.CustomControl
{
    /// <summary>
    /// One CDL parameter button of the preview grid: it draws a miniature of the parameter's curve
    /// for the current MLUT, its value when ShowParamFlag is set, and a mark when the value is not
    /// the default.
    /// </summary>
    public class CDLEditButton : CamEditorButton
    {
        #region field
        private IContainer components;
        private CDLCurveDraw m_CurveDraw;
        private CDLParaType m_CDLType = CDLParaType.CDL_NONE;
        private IntPtr m_CfeIntPtr = IntPtr.Zero;
        private bool m_IsModified;
        private bool m_ShowParamFlag;
        private string m_ParamValue = string.Empty;
        private Font m_ValueFont = new Font(FontFamily.GenericSansSerif, 6f);
        #endregion

        public CDLEditButton()
        {
            InitializeComponent();
            m_CurveDraw = new CDLCurveDraw();
        }

        #region property
        /// <summary>
        /// No focus rectangle is drawn over the curve.
        /// </summary>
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
        /// The CDL parameter whose curve the button shows.
        /// </summary>
        public CDLParaType CDLType
        {
            get { return m_CDLType; }
            set
            {
                m_CDLType = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Engine handle the curve values are read from.
        /// </summary>
        public IntPtr Cfe
        {
            get { return m_CfeIntPtr; }
            set
            {
                m_CfeIntPtr = value;
                m_CurveDraw.Cfe = value;
                Invalidate();
            }
        }

        /// <summary>
        /// True when the parameter differs from its default value.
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
        /// Parameter value as shown under the curve and in the tool tip.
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
        /// Whether the curve and the value are drawn (off for Quantel LUTs and without an MLUT).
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
            if (m_ShowParamFlag && IntPtr.Zero != m_CfeIntPtr)
            {
                m_CurveDraw.DrawCDLPreviewCurve(g, this, m_CDLType, m_CfeIntPtr);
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
                if (m_CurveDraw != null)
                {
                    m_CurveDraw.Dispose();
                    m_CurveDraw = null;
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
