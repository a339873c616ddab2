/*
 * Shows a two-state switch button whose background image and tooltip follow CustomActived and the
 * inherited ButtonEnable flag. Images are read from the resource manager by name in two families,
 * custom and para. The _n image shows after construction, release and leave, _p on press, _o on
 * hover, and para_d whenever ButtonEnable is false. The tooltip text is one of two localized
 * strings read in the constructor, and only the CustomActived setter changes it. BtnEnabled
 * repaints through SetBtnEnabledStatus and then updates ButtonEnable, which every handler checks
 * first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Sony.CamEditorX.GUI.GuiLib;

namespace SwitchToCustomEditBtn
{
	public class CustomSwitchBtn : CamEditorButton
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent inside components; the constructor shortens its delay and
        /// the CustomActived setter sets its text.
        /// </summary>
        private System.Windows.Forms.ToolTip m_ToolTip;
        /// <summary>
        /// Source of every background image, looked up by name each time an image is needed.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_MyResources;
        /// <summary>
        /// Starts true, but the constructor sets it to false, so a new button shows the para image
        /// and the parameter tooltip.
        /// </summary>
        private bool m_CustomActived = true;
		/// <summary>
		/// Repaints and retitles at once: custom_n with the custom tooltip when true and para_n
		/// with the parameter tooltip when false, or para_d with the parameter tooltip while
		/// disabled, whatever the value.
		/// </summary>
		public bool CustomActived
		{
			get
			{
				return m_CustomActived;
			}
			set
			{
				m_CustomActived = value;
				if(this != null)
				{
					if(ButtonEnable)
					{
						if(m_CustomActived)
						{
							this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_custom_n")));
                            m_ToolTip.SetToolTip(this, this.m_SwitchToCustomStr);
						}
						else
						{
							this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_n")));
                            m_ToolTip.SetToolTip(this, this.m_SwitchToParameterStr);
						}
					}
					else
					{
						this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_d")));
                        m_ToolTip.SetToolTip(this, this.m_SwitchToParameterStr);
					}
				}				
			}
		}
		private bool m_BtnEnabled;
		/// <summary>
		/// Stores the flag and repaints through SetBtnEnabledStatus, which also updates
		/// ButtonEnable.
		/// </summary>
		public bool BtnEnabled
		{
			get
			{
				return m_BtnEnabled;
			}
			set
			{
				m_BtnEnabled = value;
				if(this != null)
				{
					SetBtnEnabledStatus(value);
				}
			}
		}
		/// <summary>
		/// Order matters: the tooltip, resource manager and tooltip strings must exist before
		/// BtnEnabled and CustomActived read them.
		/// </summary>
		public CustomSwitchBtn()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // 200 ms sets the tooltip's show, hide and reshow delays together.
            m_ToolTip.AutomaticDelay = 200;
			m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSwitchBtn));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSwitchBtn));
            m_SwitchToCustomStr = resources.GetString("m_SwitchToCustom.ToolTip");
            m_SwitchToParameterStr = resources.GetString("m_SwitchToParameter.ToolTip"); 
			// Enabling sets para_n and ButtonEnable to true; CustomActived then sees an enabled
			// button and picks para_n with the parameter tooltip.
			BtnEnabled = true;
			CustomActived = false;
		}
		/// <summary>
		/// These initializers run before the constructor body, so both strings are empty until the
		/// constructor reads the resources.
		/// </summary>
		private string m_SwitchToCustomStr = string.Empty;
		private string m_SwitchToParameterStr = string.Empty;

		

		/// <summary>
		/// Always uses a para image, whatever CustomActived is, and leaves the tooltip alone; the
		/// custom image returns only on the next mouse event or CustomActived assignment.
		/// </summary>
		private void SetBtnEnabledStatus(bool flag)
		{
			if(flag)
			{
				this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_n")));
			}
			else
			{
				this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_d")));				
			}
			// ButtonEnable changes after the image, so the handlers see the new state only once
			// the image matches it.
			ButtonEnable = flag;
		}
		/// <summary>
		/// A press shows the _p image of the active family, or para_d when disabled.
		/// </summary>
		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(ButtonEnable)
			{
				if(CustomActived)
				{
					this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_custom_p")));
				}
				else
				{
					this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_p")));
				}
			}
			else
			{
				this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_d")));
			}
			
		}

		/// <summary>
		/// Hover shows the _o image of the active family, or para_d when disabled.
		/// </summary>
		private void OnMouseHover(object sender, System.EventArgs e)
		{
			if(ButtonEnable)
			{
				if(CustomActived)
				{
					this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_custom_o")));
				}
				else
				{
					this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_o")));
				}
			}
			else
			{
                this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_d")));
			}
			
		}

		/// <summary>
		/// Release restores the _n image of the active family, replacing the _p image from a press.
		/// </summary>
		private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(ButtonEnable)
			{
				if(CustomActived)
				{
					this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_custom_n")));
				}
				else
				{
					this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_n")));
				}
			}
			else
			{
                this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_d")));
			}
			
		}

		/// <summary>
		/// Leaving restores the same _n image as release, so a hover image does not stay after the
		/// pointer goes.
		/// </summary>
		private void OnMouseLeave(object sender, System.EventArgs e)
		{
			if(ButtonEnable)
			{
				if(CustomActived)
				{
					this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_custom_n")));
				}
				else
				{
					this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_n")));
				}
			}
			else
			{
                this.BackgroundImage = ((System.Drawing.Image)(m_MyResources.GetObject("btn_switch_to_para_d")));
			}
			
		}		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container depends on disposing; the handler removal, background
			// image and tooltip below are released on every call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
			this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.MouseHover -=new System.EventHandler(this.OnMouseHover);
			this.MouseUp -=new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);			
			if(this.BackgroundImage != null)
			{
				this.BackgroundImage.Dispose();
				this.BackgroundImage = null;
			}
            if(m_ToolTip != null)
            {
                m_ToolTip.Dispose();
                m_ToolTip = null;
            }

			base.Dispose( disposing );
			System.GC.Collect();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSwitchBtn));
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.FlatAppearance.BorderSize = 0;
            this.Font = null;
            this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.MouseHover +=new System.EventHandler(this.OnMouseHover);
			this.MouseUp +=new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);			
			this.ResumeLayout(false);

		}
		#endregion
	}
}
