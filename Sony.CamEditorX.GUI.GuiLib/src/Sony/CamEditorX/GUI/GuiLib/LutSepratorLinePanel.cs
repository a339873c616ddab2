/*
 * Renders a one-pixel horizontal separator: on every paint the panel forces its height to 1 and
 * its back color to a fixed gray, so the background fill itself forms the line.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Sony.CamEditorX.GUI.GuiLib
{
    public partial class LutSepratorLinePanel : Panel
    {
        private Color m_SepratorColor = Color.FromArgb(158, 162, 165);
        private Point m_StartPoint;
        private Point m_EndPoint;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public LutSepratorLinePanel()
        {
            InitializeComponent();
            m_StartPoint = new Point(0, 1);
            // The end point is taken from the width at construction time and is not recomputed
            // when the panel resizes.
            m_EndPoint = new Point(this.Width - 1, 1);
        }

        /// <summary>
        /// Override OnPaint method.
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.Height = 1;
            this.BackColor = m_SepratorColor;

            base.OnPaint(e);
        }
    }
}
