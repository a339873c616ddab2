using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// Description of CamEditorButton.
    /// </summary>
    public class CamEditorButton : Button
    {
        #region GetterSetter

        private bool m_ButtonEnable;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ButtonEnable is kept apart from Enabled, which the constructor leaves true. The control
        /// therefore still gets hover and leave events while "disabled", so subclasses can show
        /// their own disabled image, while mouse down, mouse up and click are gated here.
        /// </summary>
        public virtual bool ButtonEnable
        {
            get { return m_ButtonEnable;  }
            set { m_ButtonEnable = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the control should display focus rectangles. 
        /// On Windows 98 and the Windows NT operating system, this property always returns false.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // Always false, so no dotted focus rectangle is drawn over the button images.
                return false;
            }
        }
        
        #endregion
        
        public CamEditorButton()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            
            this.Enabled = true;
            ButtonEnable = true;
            // Not selectable and no tab stop, so the button never takes focus from other controls.
            this.SetStyle(ControlStyles.Selectable, false);
            this.TabStop = false;
        }

        //Avoid other buttons event in button like right and middle.
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            //Left click is only affective
            if ((ButtonEnable) &&
                (mevent.Button == MouseButtons.Left))
            {
                base.OnMouseDown(mevent);
            }
        }

        //Avoid other buttons event in button like right and middle.
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            //Left click is only affective
            if ((ButtonEnable) &&
                (mevent.Button == MouseButtons.Left))
            {
                base.OnMouseUp(mevent);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Gates every route to Click, including mouse clicks and PerformClick.
            if (ButtonEnable)
            {
                base.OnClick(e);
            }

        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Space and Enter are dropped here and in ProcessCmdKey, so the keyboard cannot click
            // the button.
            if ((e.KeyCode == Keys.Space) ||
                (e.KeyCode == Keys.Enter))
            {
                //Do nothing and prevent input.
            }
            else
            {
                base.OnPreviewKeyDown(e);
            }
        }
        
	    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
	    {
		    if((keyData == Keys.Space) || (keyData == Keys.Enter))
		    {
			    // Returning true marks the key handled, so no further processing sees it.
			    return(true);
		    }

		    return base.ProcessCmdKey(ref msg, keyData);
	    }

        #region Cleanup
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Is the resources be disposed or not.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

            // Intriduced to test whether this UserControl is fully released of not
            GC.Collect();
        }

        #endregion

        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
