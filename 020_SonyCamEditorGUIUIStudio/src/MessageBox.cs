using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// The editor's own message box: a modal dialog with an icon, the message and the buttons
    /// that MessageBoxButtons names; Show returns the DialogResult of the button pressed.
    /// </summary>
    public class MessageBox : Form
    {
        #region Fields

        /// <summary>
        /// Widest message line before the text wraps.
        /// </summary>
        private const int MAX_TEXT_WIDTH = 400;

        private PictureBox m_IconBox;
        private Label m_TextLabel;
        private FlowLayoutPanel m_ButtonPanel;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates an empty box; Show fills it.
        /// </summary>
        public MessageBox()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(12);

            this.m_IconBox = new PictureBox();
            this.m_IconBox.Size = new Size(32, 32);
            this.m_IconBox.Location = new Point(12, 12);

            this.m_TextLabel = new Label();
            this.m_TextLabel.AutoSize = true;
            this.m_TextLabel.MaximumSize = new Size(MAX_TEXT_WIDTH, 0);
            this.m_TextLabel.Location = new Point(56, 20);

            this.m_ButtonPanel = new FlowLayoutPanel();
            this.m_ButtonPanel.AutoSize = true;
            this.m_ButtonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.m_ButtonPanel.WrapContents = false;

            this.Controls.Add(this.m_IconBox);
            this.Controls.Add(this.m_TextLabel);
            this.Controls.Add(this.m_ButtonPanel);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the box with the editor's name as caption.
        /// </summary>
        public DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return this.ShowBox(null, text, UIStudioUtility.SOFTWARE_NAME, buttons, icon);
        }

        /// <summary>
        /// Shows a message with an OK button.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return Show(null, text, UIStudioUtility.SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Shows a message and caption with an OK button.
        /// </summary>
        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Shows a message with the given caption, buttons and icon.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows a message in front of the owner (the active form when null).
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (MessageBox box = new MessageBox())
            {
                return box.ShowBox(owner, text, caption, buttons, icon);
            }
        }

        /// <summary>
        /// Lays out the message, the icon and the buttons and shows the box modally.
        /// </summary>
        protected DialogResult ShowBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.Text = caption;
            this.m_TextLabel.Text = text;
            this.m_IconBox.Image = IconOf(icon);
            this.m_IconBox.Visible = (this.m_IconBox.Image != null);
            if (!this.m_IconBox.Visible)
            {
                this.m_TextLabel.Left = 12;
            }
            this.m_ButtonPanel.Controls.Clear();
            DialogResult[] results = ResultsOf(buttons);
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button();
                button.Text = results[i].ToString();
                button.DialogResult = results[i];
                this.m_ButtonPanel.Controls.Add(button);
                if (0 == i)
                {
                    this.AcceptButton = button;
                }
                if (DialogResult.Cancel == results[i] || DialogResult.No == results[i] && 1 == i && 2 == results.Length)
                {
                    this.CancelButton = button;
                }
            }
            this.m_ButtonPanel.Location = new Point(12, Math.Max(this.m_TextLabel.Bottom, this.m_IconBox.Bottom) + 16);
            return this.ShowDialog(owner);
        }

        /// <summary>
        /// The results of the buttons, in the order they are shown.
        /// </summary>
        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// The system image of the icon, or null for none.
        /// </summary>
        private static Image IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information.ToBitmap();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Lets a derived box change how wide the message may grow.
        /// </summary>
        protected Label TextLabel
        {
            get { return this.m_TextLabel; }
        }

        #endregion
    }
}
