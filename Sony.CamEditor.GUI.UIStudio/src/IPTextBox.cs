using System.Windows.Forms;

namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Text box for an IPv4 address: it takes only digits and dots, up to "255.255.255.255".
    /// </summary>
    public class IPTextBox : TextBox
    {
        #region Constructor

        /// <summary>
        /// Creates the box with the length of the longest address.
        /// </summary>
        public IPTextBox()
        {
            this.MaxLength = 15;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Refuses every character but digits, dots and editing keys.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && '.' != e.KeyChar && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        #endregion
    }
}
