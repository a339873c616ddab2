using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
	/// <summary>
	/// Toggle-style button. Holded chooses between the hold and normal images, and every image
	/// choice falls back to disabled when ButtonEnable is false.
	/// </summary>
	public class ChannelBBtn : CamEditorButton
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
		    ComponentResourceManager resources = new ComponentResourceManager(typeof(ChannelBBtn));
		    SuspendLayout();
			// 
			// btn_CacheMode
			// 
			resources.ApplyResources(this, "$this");
            ResumeLayout(false);
		}
        #endregion

		#region Private variables
		private ComponentResourceManager m_MyResources;
		private bool m_Holded;
        #endregion

		public bool Holded
		{
			get { return m_Holded; }
			set 
			{ 
				// The flag is stored even while disabled; the image then stays disabled until
				// re-enabled.
				m_Holded = value; 

				if (this != null)
				{
					if (ButtonEnable)
					{
						if (Holded)
						{
							this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_hold");
						}
						else
						{
							this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_normal");
						}
					}
					else 
					{
						this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_disabled");
					}
				}
				return;

			}
		}

		private bool m_Enabled = true;
		public bool BtnEnabled
		{
			get { return m_Enabled; }
			set 
			{ 	
				// Default true. SetBtnEnabledStatus pushes the value into ButtonEnable, then
				// Refresh repaints at once.
				m_Enabled = value;
				if (this != null)
				{
					SetBtnEnabledStatus(value);
					this.Refresh();
				}
			}
		}

		public ChannelBBtn()
		{		
			InitializeComponent();
			m_MyResources = new ComponentResourceManager(typeof(ChannelBBtn));
            this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_normal");
		}
        #region Mouse Event methods
		//The delegate fuction for mouse down event
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
            //To program button images
			{
				//No image scheming was documented for this case.
				if (base.ButtonEnable)
				{
                    // The image is chosen before the base call, so right and middle presses also
                    // show push.
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_push");
				}
				else 
				{
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_disabled");
				}
			}
			base.OnMouseDown(mevent);
		}

		//The delegate fuction for mouse up event
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
            //To program button images
			{
				//No image scheming was documented for this case.
				if (base.ButtonEnable)
				{
                    // Release shows hold but does not set Holded. Unless a caller sets it, the
                    // next leave reverts to normal.
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_hold");
				}
				else 
				{
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_disabled");
				}
			}
			base.OnMouseUp(mevent);
		}

		//The delegate fuction for mouse Hover event
		protected override void OnMouseHover(EventArgs e)
		{  
			//To program button images
			if (base.ButtonEnable)
			{
				if (Holded)
				{
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_hold");
				}
				else
				{
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_mouseover");
				}
			}
			else 
			{
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_disabled");
			}

			base.OnMouseHover(e);
		}

		//The delegate fuction for mouse leave event
		protected override void OnMouseLeave(EventArgs e)
		{
            //To program button images
			if (base.ButtonEnable)
			{
				if (Holded)
				{
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_hold");
				}
				else
				{
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_normal");
				}
			}
			else 
			{
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_disabled");
			}
			base.OnMouseLeave(e);
		}
		#endregion

        /// <summary>
        /// Set the button to original normal status.
        /// There are 3 kind of statuses of the button. Normal, MouseOver and MouseDown.
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            Holded = false;
            // The Holded setter shows disabled when ButtonEnable is false; this line then forces
            // normal anyway.
            this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_normal");
        }

		private void SetBtnEnabledStatus(bool flag)
		{
			if (flag)
			{
				if (Holded)
				{
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_hold");
				}
				else
				{
                    this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_normal");
				}
			}
			else
			{
				// Sets the field directly, so the setter does not pick an image. Disabling drops
				// the hold, so re-enabling shows normal.
				m_Holded = false;
                this.BackgroundImage = (System.Drawing.Image)m_MyResources.GetObject("btn_B_disabled");
			}
			// Set last; the images above are chosen from flag, not from the previous ButtonEnable.
			base.ButtonEnable = flag;
		}
	}
}
