/*
 * Builds a fixed-size modal About dialog that shows the program name in bold above the running
 * assembly's version. Its OK button closes it with DialogResult.OK.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditor.GUI.CamEditorX
{
    /// <summary>
    /// The About box of the Help menu: the program's name and version.
    /// </summary>
    public class CamEditorAboutForm : Form
    {
        #region Fields

        private Label m_NameLabel;
        private Label m_VersionLabel;
        private Button m_OKButton;

        #endregion

        #region Constructor

        /// <summary>
        /// Lays out the box.
        /// </summary>
        public CamEditorAboutForm()
        {
            this.m_NameLabel = new Label();
            this.m_NameLabel.Text = UIStudioUtility.VER41_SOFTWARE_NAME;
            this.m_NameLabel.Font = new Font(this.Font, FontStyle.Bold);
            this.m_NameLabel.Location = new Point(16, 16);
            this.m_NameLabel.Size = new Size(260, 20);

            this.m_VersionLabel = new Label();
            this.m_VersionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            this.m_VersionLabel.Location = new Point(16, 40);
            this.m_VersionLabel.Size = new Size(260, 20);

            this.m_OKButton = new Button();
            this.m_OKButton.Text = "OK";
            // With DialogResult set, a click closes a modally shown form and ShowDialog returns
            // OK, with no Click handler.
            this.m_OKButton.DialogResult = DialogResult.OK;
            this.m_OKButton.Location = new Point(200, 72);

            // The caption takes SOFTWARE_NAME, while the bold label above takes
            // VER41_SOFTWARE_NAME.
            this.Text = "About " + UIStudioUtility.SOFTWARE_NAME;
            this.ClientSize = new Size(292, 108);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // Enter presses OK as well.
            this.AcceptButton = this.m_OKButton;
            this.Controls.Add(this.m_NameLabel);
            this.Controls.Add(this.m_VersionLabel);
            this.Controls.Add(this.m_OKButton);
        }

        #endregion
    }
}
