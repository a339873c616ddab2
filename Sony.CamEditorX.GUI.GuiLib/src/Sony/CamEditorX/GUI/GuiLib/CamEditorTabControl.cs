/*
 * A tab control drawn by hand on a dark background. After the base class handles each paint
 * message, every tab is outlined as a polygon with its two left corners cut off, and its caption
 * is drawn vertically and centred. The selected tab is filled in a light colour with a black
 * caption; the others get only an outline and a white caption. The caption font is picked once in
 * the constructor from the UI language. The drawing objects live as long as the instance and are
 * released when the window is destroyed for good.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using System.Security.Permissions;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public class CamEditorTabControl : TabControl
    {
        private const int WM_PAINT = 0x0F;
        private const int WM_DESTROY = 2;

        private Brush m_BGBrush = new SolidBrush(Color.FromArgb(57, 58, 59));
        private Brush m_NormalTextBrush = new SolidBrush(Color.White);
        private Brush m_SelectedTextBrush = new SolidBrush(Color.Black);
        private Font m_TabTextFont;
        private StringFormat m_TabTextStringFormat = new StringFormat();

        /// <summary>
        /// Reused for every tab on every paint; it has seven points because the last one repeats
        /// the first to close the outline.
        /// </summary>
        Point[] OuterBoundPt = new Point[7];

        private System.ComponentModel.IContainer components;

        public CamEditorTabControl()
            : base()
        {
            this.InitializeComponent();
            // Together these styles give buffered painting, skip separate background erasing and
            // repaint the whole control on each resize.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // string.Compare here is case-sensitive and culture-aware, so only a name comparing
            // equal to ja-JP selects the Japanese font; every other language gets Arial.
            if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                m_TabTextFont = new Font("MS UI Gothic", 9.5f, FontStyle.Regular);
            }
            else
            {
                m_TabTextFont = new Font("Arial", 9.5f, FontStyle.Regular);
            }
            m_TabTextStringFormat.Alignment = StringAlignment.Center;
            m_TabTextStringFormat.LineAlignment = StringAlignment.Center;
            // The two direction flags lay the caption out vertically, and centring on both axes
            // places it in the middle of the tab rectangle.
            m_TabTextStringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical;
        }

        private void Draw(Graphics g)
        {
            // The whole client area is painted dark first, covering what the base painted, and
            // then the tabs are drawn on top.
            g.FillRectangle(m_BGBrush, this.ClientRectangle);
            Rectangle TabRect = new Rectangle();
            // fill the tab area
            for (int i = 0; i < this.TabPages.Count; i++)
            {
                TabRect = this.GetTabRect(i);
                // For a tab rectangle at (0,0), 20 wide and 80 high, the points are (3,0), (0,3),
                // (0,77), (3,80), (20,80), (20,0), (3,0): the left corners are cut by 3 pixels and
                // the right ones stay square.
                OuterBoundPt[0] = new Point(TabRect.Left + 3, TabRect.Top);
                OuterBoundPt[1] = new Point(TabRect.Left, TabRect.Top + 3);
                OuterBoundPt[2] = new Point(TabRect.Left, TabRect.Bottom - 3);
                OuterBoundPt[3] = new Point(TabRect.Left + 3, TabRect.Bottom);
                OuterBoundPt[4] = new Point(TabRect.Right, TabRect.Bottom);
                OuterBoundPt[5] = new Point(TabRect.Right, TabRect.Top);
                OuterBoundPt[6] = new Point(TabRect.Left + 3, TabRect.Top);

                if (i == this.SelectedIndex)
                {
                    g.FillPolygon(SystemBrushes.Control, OuterBoundPt);
                    g.DrawPolygon(SystemPens.ControlLightLight, OuterBoundPt);
                    g.DrawString(this.TabPages[i].Text, m_TabTextFont, m_SelectedTextBrush, TabRect, m_TabTextStringFormat);
                }
                else
                {
                    // Unselected tabs are not filled, so the dark background shows through under
                    // their white text.
                    g.DrawPolygon(SystemPens.ControlDark, OuterBoundPt);
                    g.DrawString(this.TabPages[i].Text, m_TabTextFont, m_NormalTextBrush, TabRect, m_TabTextStringFormat);
                }
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // The base handles the message first, so the custom drawing lands on top of whatever
            // it painted. RecreatingHandle is read first: Mono's base handling of WM_DESTROY
            // re-creates the handle and clears the flag before it returns.
            bool recreating = this.RecreatingHandle;
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                // The message carries no PaintEventArgs, so a Graphics is created from the control
                // for each paint and disposed right after.
                using (Graphics g = this.CreateGraphics())
                {
                    g.CompositingQuality = CompositingQuality.HighSpeed;
                    this.Draw(g);
                }
            }
            // The fonts, brushes and string format are released when the window is destroyed and
            // not being recreated, because Dispose here does not release them.
            if (m.Msg == WM_DESTROY && !recreating)
            {
                m_TabTextFont.Dispose();
                m_BGBrush.Dispose();
                m_NormalTextBrush.Dispose();
                m_SelectedTextBrush.Dispose();
                m_TabTextStringFormat.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets owner-draw mode with fixed-size tabs; the captions and outlines are then produced
        /// by Draw after each paint message.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            DrawMode = TabDrawMode.OwnerDrawFixed;
            this.ResumeLayout(false);
        }
    }
}
