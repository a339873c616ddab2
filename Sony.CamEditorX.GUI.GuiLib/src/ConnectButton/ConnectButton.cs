/*
 * Shows a two-state connection indicator as a flat, borderless 24×13 button. It swaps its
 * background image between two entries of an image list loaded from the class resources: index 0
 * for disconnected and index 1 for connected. It starts disconnected, and callers switch state
 * through the two public methods.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using Sony.CamEditorX.GUI.GuiLib;

namespace ConnectButton
{
	public partial class ConnectButton : CamEditorButton
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public ConnectButton()
        {
            InitializeComponent();
            // The designer assigns the image list but no BackgroundImage, so this line gives the
            // button its first, disconnected look.
            this.BackgroundImage = m_ConnectBtnImageList.Images[0];
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Set Button To Connect Status.
        /// </summary>
        public void SetBtnToConnectStatus()
        {
            this.BackgroundImage = m_ConnectBtnImageList.Images[1];
        }

        /// <summary>
        /// Set Button To DisConnect Status.
        /// </summary>
        public void SetBtnToDisConnectStatus()
        {
            this.BackgroundImage = m_ConnectBtnImageList.Images[0];
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on an explicit dispose with a non-null container,
            // while the base dispose and the forced collection run in both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_ConnectBtnImageList != null)
                {
                    m_ConnectBtnImageList.Dispose();
                    m_ConnectBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();	// Release resources
                    this.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            System.GC.Collect();
        }
    }
}
