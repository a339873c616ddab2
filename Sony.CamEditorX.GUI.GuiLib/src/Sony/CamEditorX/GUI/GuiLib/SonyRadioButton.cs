/*
 * Makes a 26 by 26 image button clipped to a 16 pixel circle, which acts as one radio option whose
 * look is an index into an image list. The Checked and ButtonStyle setters, the click and mouse
 * handlers and the two public reset methods each write ImageIndex directly, so the image shown is
 * whatever was written last. A click marks the button checked, and only ReSetButtonStatus or an
 * assignment to Checked clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;

namespace Sony.CamEditorX.GUI.GuiLib
{
	public class SonyRadioButton : Button
	{
		private System.Windows.Forms.ImageList m_ImageList;
		private System.ComponentModel.IContainer components;
		private CheckStyle m_Checked;
		/// <summary>
		/// Shows index 2 when True and index 1 for any other value, whatever ButtonStyle is.
		/// </summary>
		public CheckStyle Checked
		{
			get
			{
				return m_Checked;
			}
			set
			{
				m_Checked = value;
				if( m_Checked == CheckStyle.True )
				{
					this.ImageIndex = 2;
				}
				else
				{
					this.ImageIndex = 1;
				}				 
			}
		}
		private ButtonStyles m_ButtonStyle;
		/// <summary>
		/// NormalStyle shows index 0, and every other style shows index 1.
		/// </summary>
		public ButtonStyles ButtonStyle
		{
			get
			{
				return m_ButtonStyle;
			}
			set
			{
				m_ButtonStyle = value;
				if(m_ButtonStyle == ButtonStyles.NormalStyle)
				{
					this.ImageIndex = 0;
				}
				else
				{
					this.ImageIndex = 1;
				}				
			}
		}
		/// <summary>
		/// Circle used as the clip; it is built once and reused by OnPaint.
		/// </summary>
		private GraphicsPath ClientPath;

		private Rectangle BoundRect;
		public SonyRadioButton()
		{
			Checked = CheckStyle.False;
			ButtonStyle = ButtonStyles.NormalStyle;
			ClientPath = new GraphicsPath();
			// A 16 by 16 box at (5,5) centres the circle in the 26 by 26 button, with 5 pixels on
			// each side.
			BoundRect = new Rectangle(5,5,16,16);
			this.Size = new Size(26,26);
			this.Text = string.Empty;
			InitializeComponent();
			ClientPath.AddEllipse(BoundRect);
			// Replaces the index left by the setters above, so a new button starts on image 0.
			this.ImageIndex = 0;
			this.Region = new Region(ClientPath);
		}
		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			// Size and Region are forced again on every paint, so any other size set by layout
			// reverts at the next paint.
			this.Size = new Size(26,26);
			this.Region = new Region(ClientPath);
		}
		/// <summary>
		/// Click follows MouseUp, so a click ends on index 2 through the Checked setter.
		/// </summary>
		private void OnRadioBtnClicked(object sender, EventArgs e)
		{
			Checked = CheckStyle.True;
		}


		/// <summary>
		/// A press shows index 3 on an unchecked button and index 4 on a checked one.
		/// </summary>
		private void OnRadioBtnMouseDown(object sender, MouseEventArgs e)
		{
			if(Checked == CheckStyle.False)
			{
				this.ImageIndex = 3;
			}
			else
			{
				this.ImageIndex = 4;
			}
		}

		private void OnRadioBtnMouseUp(object sender, MouseEventArgs e)
		{
			this.ImageIndex = 2;
		}
		/// <summary>
		/// Clearing Checked sets index 1, which the style check below then replaces with 0 for
		/// NormalStyle.
		/// </summary>
		public void ReSetButtonStatus()
		{
			Checked = CheckStyle.False;
			if(ButtonStyle == ButtonStyles.NormalStyle)
			{
				this.ImageIndex = 0;
			}
			else
			{
				this.ImageIndex = 1;
			}
			
		}

		/// <summary>
		/// Both lines give index 2, because the Checked setter writes the same index.
		/// </summary>
		public void SetBtnToDownStatus()
		{
			this.ImageIndex = 2;
			this.Checked = CheckStyle.True;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Detaches the press and release handlers before components releases the image list.
			if( disposing && components != null )
			{
				this.MouseDown -= new MouseEventHandler(this.OnRadioBtnMouseDown);
				this.MouseUp -= new MouseEventHandler(this.OnRadioBtnMouseUp);
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SonyRadioButton));
			this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_ImageList
			// 
			this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
			this.m_ImageList.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(225)), ((System.Byte)(224)));
			this.m_ImageList.Images.SetKeyName(0, "Normal.bmp");
			this.m_ImageList.Images.SetKeyName(1, "UserGamma.bmp");
			this.m_ImageList.Images.SetKeyName(2, "MouseDown.bmp");
			this.m_ImageList.Images.SetKeyName(3, "NormalDown.bmp");
			this.m_ImageList.Images.SetKeyName(4, "MouseDown2.bmp");
			// 
			// SonyRadioButton
			// 
			this.ImageIndex = 0;
			this.ImageList = this.m_ImageList;
			this.Click += new System.EventHandler(this.OnRadioBtnClicked);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnRadioBtnMouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnRadioBtnMouseUp);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
