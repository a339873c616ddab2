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
        private int m_MaxTextWidth;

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
            this.StartPosition = FormStartPosition.CenterScreen;

            this.m_IconBox = new PictureBox();
            this.m_IconBox.Size = new Size(32, 32);
            this.m_IconBox.Location = new Point(12, 12);

            this.m_TextLabel = new Label();
            this.m_TextLabel.Location = new Point(56, 12);

            this.m_ButtonPanel = new FlowLayoutPanel();
            this.m_ButtonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.m_ButtonPanel.WrapContents = false;
            this.m_MaxTextWidth = MAX_TEXT_WIDTH;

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
            this.m_IconBox.Visible = (null != this.m_IconBox.Image);
            if (null == this.m_IconBox.Image)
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
            this.ActiveControl = (Control)this.AcceptButton;
            Size textSize = TextRenderer.MeasureText(text, this.m_TextLabel.Font, new Size(this.m_MaxTextWidth, 0), TextFormatFlags.WordBreak);
            this.m_TextLabel.Size = new Size(textSize.Width + 4, Math.Max(textSize.Height, 32));
            int buttonsWidth = results.Length * 81 + 6;
            int width = Math.Max(this.m_TextLabel.Right + 12, buttonsWidth + 24);
            this.m_ButtonPanel.Size = new Size(buttonsWidth, 32);
            this.m_ButtonPanel.Location = new Point(width - buttonsWidth - 12, Math.Max(this.m_TextLabel.Bottom, this.m_IconBox.Bottom) + 12);
            this.ClientSize = new Size(width, this.m_ButtonPanel.Bottom + 8);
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
        /// How wide the message may grow before it wraps.
        /// </summary>
        protected int MaxTextWidth
        {
            get { return this.m_MaxTextWidth; }
            set { this.m_MaxTextWidth = value; }
        }

        #endregion
    }
}
