using System.Drawing;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// Main form of the gamma screens as the sub forms (CESubForm) see it.
    /// </summary>
    public class GammaMainForm : Form
    {
        private string m_CommandLineGammaName = string.Empty;

        /// <summary>
        /// Name of the gamma file given on the command line; empty when none was given.
        /// </summary>
        public string CommandLineGammaName
        {
            get { return m_CommandLineGammaName; }
            set { m_CommandLineGammaName = value; }
        }

        /// <summary>
        /// Centre on which a sub form is placed: the centre of the form that owns it, or of the
        /// working area of its screen when no form owns it.
        /// </summary>
        public static Point GetCenterLocation(Form form)
        {
            Rectangle bounds = (null != form.Owner) ? form.Owner.Bounds : Screen.FromControl(form).WorkingArea;
            return new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
        }
    }
}
