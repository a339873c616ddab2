using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
	/// <summary>
	/// Image button that swaps normal, mouseover and push images from its own embedded resources.
	/// </summary>
	public class ImportMonitorLUTBtn : CamEditorButton
	{
		private System.ComponentModel.IContainer components;

		#region Cleanup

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

		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportMonitorLUTBtn));
		    SuspendLayout();
			// 
			// btn_ImportMonitorLUT
			// 
			resources.ApplyResources(this, "$this");
            ResumeLayout(false);
		}
        #endregion

        #region GetterSetters

        /// <summary>
        /// Gets/Sets this button enabled or not.
        /// </summary>
        public override bool ButtonEnable
        {
            // Only forwards to the base; changing it does not swap the image.
            get { return base.ButtonEnable; }
            set { base.ButtonEnable = value; }
        }

        #endregion

        #region Public Methods

		public ImportMonitorLUTBtn()
		{
			InitializeComponent();
			// Kept for the control's lifetime because every mouse event looks up an image by name.
			m_MyResources = new ComponentResourceManager(typeof(ImportMonitorLUTBtn));
			this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_ImportMonitorLUT_normal");
		}

		#endregion

		#region Private variables
		private ComponentResourceManager m_MyResources;
		#endregion
        #region Mouse Event methods

		//The delegate fuction for mouse down event
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
            //To program button images
            this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_ImportMonitorLUT_push");
			// The push image is set before the base filter, so it shows for any mouse button and
			// even when ButtonEnable is false.
			base.OnMouseDown(mevent);
		}				

		//The delegate fuction for mouse up event
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
            //To program button images
            this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_ImportMonitorLUT_normal");
			// Release goes back to normal rather than mouseover, even while the pointer is still
			// over the button.
			base.OnMouseUp(mevent);
		}

		//The delegate fuction for mouse Hover event
		protected override void OnMouseHover(EventArgs e)
		{  
			//To program button images
            this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_ImportMonitorLUT_mouseover");
			base.OnMouseHover(e);
		}
		
		//The delegate fuction for mouse leave event
		protected override void OnMouseLeave(EventArgs e)
		{
            //To program button images
            this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_ImportMonitorLUT_normal");
			base.OnMouseLeave(e);
		}
		#endregion
	}
}
