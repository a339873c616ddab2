/*
 * Draws a flat, borderless image button whose look comes from five images in one image list, keyed
 * in InitializeComponent as normal (0), push (1), mouse (2), hold (3) and disabled (4). The Holded
 * setter, BtnEnabled and the four mouse handlers each write BackgroundImage directly, so the image
 * shown is whichever of them ran last. While the inherited ButtonEnable flag is false, the
 * handlers and the Holded setter show index 4. While the button is held, hover, release and leave
 * show index 3 instead of their usual image.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Sony.CamEditorX.GUI.GuiLib;

namespace MButton
{
	public class MButton : CamEditorButton
	{
		private System.Windows.Forms.ImageList m_MBtnImageList;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private bool m_Holded;
		/// <summary>
		/// Setting Holded repaints at once: index 3 when held and 0 when not, or index 4 whenever
		/// ButtonEnable is false, whatever value was set.
		/// </summary>
		public bool Holded
		{
			get
			{
				return m_Holded;
			}
			set
			{
				m_Holded = value;
				if(this != null)
				{
					if(ButtonEnable)
					{
						if(Holded)
						{
							this.BackgroundImage = m_MBtnImageList.Images[3];
						}
						else
						{
							this.BackgroundImage = m_MBtnImageList.Images[0];
						}
					}
					else
					{
						this.BackgroundImage = m_MBtnImageList.Images[4];
					}
				}				
			}
		}
		private bool m_Enabled;
		/// <summary>
		/// Stores the flag and passes it to SetBtnEnabledStatus, which repaints and then updates
		/// the inherited ButtonEnable that the handlers test.
		/// </summary>
		public bool BtnEnabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
				if(this != null)
				{
					SetBtnEnabledStatus(value);
				}
			}
		}
		public MButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent because SetBtnEnabledStatus reads m_MBtnImageList;
			// the button starts enabled on image 0.
			BtnEnabled = true;
		}
		/// <summary>
		/// A press shows the push image even on a held button; OnMouseUp then puts the hold image
		/// back.
		/// </summary>
		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(ButtonEnable)
			{
				this.BackgroundImage = m_MBtnImageList.Images[1];
			}
			else
			{
				this.BackgroundImage = m_MBtnImageList.Images[4];
			}
			
		}

		/// <summary>
		/// Only an unheld button gets the mouse image, so a held button keeps its hold image while
		/// the pointer rests on it.
		/// </summary>
		private void OnMouseHover(object sender, System.EventArgs e)
		{
			if(ButtonEnable)
			{
				if(Holded)
				{
					this.BackgroundImage = m_MBtnImageList.Images[3];
				}
				else
				{
					this.BackgroundImage = m_MBtnImageList.Images[2];
				}
			}
			else
			{
				this.BackgroundImage = m_MBtnImageList.Images[4];
			}
			
		}

		/// <summary>
		/// Release restores image 3 for a held button and 0 otherwise, replacing the push image set
		/// by OnMouseDown.
		/// </summary>
		private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(ButtonEnable)
			{
				if(Holded)
				{
					this.BackgroundImage = m_MBtnImageList.Images[3];
				}
				else
				{
					this.BackgroundImage = m_MBtnImageList.Images[0];
				}
			}
			else
			{
				this.BackgroundImage = m_MBtnImageList.Images[4];
			}
			
		}

		private void OnMouseLeave(object sender, System.EventArgs e)
		{
			if(ButtonEnable)
			{
				if(Holded)
				{
					this.BackgroundImage = m_MBtnImageList.Images[3];
				}
				else
				{
					this.BackgroundImage = m_MBtnImageList.Images[0];
				}
			}
			else
			{
				this.BackgroundImage = m_MBtnImageList.Images[4];
			}
			
		}

		/// <summary>
		/// Clears the hold, then sets image 0 directly, so the normal image shows even when
		/// ButtonEnable is false and the Holded setter had chosen image 4.
		/// </summary>
		public void SetBtnToNormalStatus()
		{
			Holded = false;
			this.BackgroundImage = m_MBtnImageList.Images[0];
		}
		private void SetBtnEnabledStatus(bool flag)
		{
			if(flag)
			{
				this.BackgroundImage = m_MBtnImageList.Images[0];
			}
			else
			{
				// ButtonEnable still has its old value here, so the Holded setter may paint image
				// 0 before the next line sets image 4.
				Holded = false;
				this.BackgroundImage = m_MBtnImageList.Images[4];
			}
			// ButtonEnable changes last, so the handlers see the new state only once the matching
			// image is in place.
			ButtonEnable = flag;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Detaching the four mouse handlers and disposing the image list and current
			// background image happen only when disposing is true and components is set.
			if( disposing && components != null )
			{
				this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
				this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
				this.MouseHover-=new System.EventHandler(this.OnMouseHover);
				this.MouseUp-=new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
				components.Dispose();
				if(m_MBtnImageList!=null)
				{
					m_MBtnImageList.Dispose();
					m_MBtnImageList=null;
				}

				if(this.BackgroundImage != null)
				{
				    this.BackgroundImage.Dispose();
				    this.BackgroundImage = null;
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MButton));
			this.m_MBtnImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_MBtnImageList
			// 
			this.m_MBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_MBtnImageList.ImageStream")));
			this.m_MBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_MBtnImageList.Images.SetKeyName(0, "btn_move-normal.png");
			this.m_MBtnImageList.Images.SetKeyName(1, "btn_move-push.png");
			this.m_MBtnImageList.Images.SetKeyName(2, "btn_move-mouse.png");
			this.m_MBtnImageList.Images.SetKeyName(3, "btn_move-hold.png");
			this.m_MBtnImageList.Images.SetKeyName(4, "btn_move-dis.png");
			// 
			// MButton
			// 
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.FlatAppearance.BorderSize = 0;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ImageList = this.m_MBtnImageList;

			this.Size = new System.Drawing.Size(69, 24);
			this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.MouseHover+=new System.EventHandler(this.OnMouseHover);
			this.MouseUp+=new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
