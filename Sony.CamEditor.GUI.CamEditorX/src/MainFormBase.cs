using System.Drawing;
using System.Windows.Forms;

namespace Sony.CamEditor.GUI.CamEditorX
{
    /// <summary>
    /// Base of the editor's frame: holds the status bar that shows whether a camera is connected.
    /// MainForm's network thread sets IsConnect every 1.5 s.
    /// </summary>
    public class MainFormBase : Form
    {
        #region Fields

        private const string CONNECTED_TEXT = "Camera connected";
        private const string DISCONNECTED_TEXT = "Camera not connected";

        private StatusStrip m_StatusBar;
        private ToolStripStatusLabel m_CameraStatusLabel;
        private bool m_IsConnect;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the frame with its status bar.
        /// </summary>
        public MainFormBase()
        {
            this.m_CameraStatusLabel = new ToolStripStatusLabel(DISCONNECTED_TEXT);
            this.m_StatusBar = new StatusStrip();
            this.m_StatusBar.BackColor = Color.FromArgb(65, 67, 69);
            this.m_StatusBar.ForeColor = SystemColors.Control;
            this.m_StatusBar.Items.Add(this.m_CameraStatusLabel);
            this.Controls.Add(this.m_StatusBar);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether the network search found the camera; may be set from any thread.
        /// </summary>
        public bool IsConnect
        {
            set
            {
                if (value == this.m_IsConnect)
                {
                    return;
                }
                this.m_IsConnect = value;
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(this.ShowCameraStatus));
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the connection state in the status bar.
        /// </summary>
        private void ShowCameraStatus()
        {
            this.m_CameraStatusLabel.Text = this.m_IsConnect ? CONNECTED_TEXT : DISCONNECTED_TEXT;
        }

        #endregion
    }
}
