using System.Drawing;
using System.Windows.Forms;

namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// The message box for messages that hold a file path: the box grows to the width of the
    /// text, so that a path is not broken at its separators.
    /// </summary>
    public class MessageBoxB : MessageBox
    {
        #region Methods

        /// <summary>
        /// Shows a message with the given caption, buttons and icon.
        /// </summary>
        public static new DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (MessageBoxB box = new MessageBoxB())
            {
                box.MaxTextWidth = Screen.PrimaryScreen.WorkingArea.Width - 100;
                return box.ShowBox(null, text, caption, buttons, icon);
            }
        }

        #endregion
    }
}
