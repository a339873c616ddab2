#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

#endregion

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
	/// <summary>
	/// This definition is used for UserGammaTab button control.
	/// </summary>
	public partial class UserGammaTabBtn : CamEditorButton
	{

		/// <summary>
		/// Set the button to "Holded = true" to show the hold image.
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
				// A disabled tab shows the normal image whatever Holded is, since this tab has no
				// disabled image.
				if (this != null)
				{
					if (ButtonEnable)
					{
						if (Holded)
						{
							this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_hold");
						}
						else
						{
							this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");
						}
					}
					else
					{
						this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");
					}
				}
			}
		}

		private bool m_Holded;

		/// <summary>
		/// Xml reader of multilingual resourcesInterface.
		/// </summary>
		private ComponentResourceManager m_MyResources;

		/// <summary>
		/// Store this member variable have been pressed or not.
		/// </summary>
		private bool m_MouseDownFlag = false;

		/// <summary>
		/// The Char Text of button
		/// </summary>
		private string m_BtnText = "  Gamma";

		/// <summary>
		/// Define the unpressed state of  there text color font.
		/// </summary>
		private StringFormat m_TabTextStringFormat = new StringFormat();
		private Font m_TabTextFont = new Font("Arial", 9F, FontStyle.Regular);
		private Font m_TabTextFontJp = new Font("MS UI Gothic", 9F, FontStyle.Regular);

		/// <summary>
		/// Brushes for the normal and selected text.
		/// </summary>
		private SolidBrush m_NormalTextBrush = new SolidBrush(Color.White);
		private SolidBrush m_SelectedTextBrush = new SolidBrush(Color.Black);

		private bool m_Enabled = true;
		
		/// <summary>
		/// UserGammaTab button control constructor networks.
		/// </summary>
		public UserGammaTabBtn()
		{
			InitializeComponent();

			// Selectable lets the tab receive focus.
			this.SetStyle(ControlStyles.Selectable, true);

			m_TabTextStringFormat.Alignment = StringAlignment.Near;
			m_TabTextStringFormat.LineAlignment = StringAlignment.Center;
			// These flags turn the label vertical. Alignment then places it along the tab's
			// length, and LineAlignment Center centres it across the width.
			m_TabTextStringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft
				| StringFormatFlags.DirectionVertical;

			//
			// Add a picture on the button.
			//
			m_MyResources = new ComponentResourceManager(typeof(UserGammaTabBtn));
			// A new tab starts with the hold image while Holded is false. The first leave changes
			// it to normal, and the first hover changes it to mouse-over.
			this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_hold");
		}
		

		/// <summary>
		/// Control the appearance of the Button when Button.Enable = true/false.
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
				if (this != null)
				{
					SetBtnEnabledStatus(value);
					Refresh();
				}
			}
		}
		
		/// <summary>
		/// Mouse down events earphone that will change the background of the image.
		/// </summary>
		/// <param name="mevent">event</param>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			if (ButtonEnable)
			{
				// Set only while enabled. OnPaint uses it to draw a held tab's label in white
				// while it is pressed.
				m_MouseDownFlag = true;
				this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_push");
			}
			else
			{
				this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");
			}
			base.OnMouseDown(mevent);
		}

		/// <summary>
		/// Mouse up events earphone that will change the background of the image.
		/// </summary>
		/// <param name="mevent">event</param>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			// Cleared before the check, so a release on a disabled tab also ends the pressed
			// state.
			this.m_MouseDownFlag = false;

			if (ButtonEnable)
			{
				// Release shows the hold image but does not set Holded. Leave and hover keep the
				// hold image only if Holded is already true.
				this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_hold");
			}

			else
			{
				this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");

			}
			base.OnMouseUp(mevent);
		}

		/// <summary>
		/// Mouse Hover events earphone that will change the background of the image.
		/// </summary>
		/// <param name="e">Data events must be empty</param>
		protected override void OnMouseHover(EventArgs e)
		{
			// Hover also clears the pressed flag, so a press that is not released over the tab
			// does not leave white text.
			this.m_MouseDownFlag = false;

			if (ButtonEnable)
			{
				if (Holded)
				{
					this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_hold");
				}
				else
				{
					this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_mouseover");
				}
			}

			else
			{
				this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");

			}
			base.OnMouseHover(e);
		}

		/// <summary>
		/// Mouse Leave events earphone that will change the background of the image.
		/// </summary>
		/// <param name="e">Data events must be empty</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			this.m_MouseDownFlag = false;
			if (ButtonEnable)
			{
				if (Holded)
				{
					this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_hold");
				}
				else
				{
					this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");
				}
			}
			else
			{
				this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");

			}
			base.OnMouseLeave(e);
		}

		public void SetBtnToNormalStatus()
		{
			this.m_MouseDownFlag = false;
			Holded = false;
			this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");
		}

		private void SetBtnEnabledStatus(bool flag)
		{
			this.m_MouseDownFlag = false;
			// Any change of enabled state drops the hold and the pressed flag. Both branches show
			// the normal image, because this tab has no disabled image.
			Holded = false;
			if (flag)
			{
				this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");
			}
			else
			{
				this.BackgroundImage = (Image)m_MyResources.GetObject("tab_UserGamma_normal");
			}
			base.ButtonEnable = flag;
		}

		/// <summary>
		/// Overload OnPaint method and add some methods to control the button.
		/// </summary>
		/// <param name="pevent">Event parameters</param>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			// The base paints the background image first, and the label is drawn over it.
			base.OnPaint(pevent);
			Graphics myGraphics = pevent.Graphics;

			// The text is black only for a held tab that is not being pressed. It is white in
			// every other case, including a press on a held tab.
			if (Holded)
			{
				if (!this.m_MouseDownFlag)
				{
					myGraphics.DrawString(m_BtnText, m_TabTextFont, m_SelectedTextBrush, this.ClientRectangle, m_TabTextStringFormat);
				}
				else
				{
					myGraphics.DrawString(m_BtnText, m_TabTextFont, m_NormalTextBrush, this.ClientRectangle, m_TabTextStringFormat);
				}
			}

			else
			{
				myGraphics.DrawString(m_BtnText, m_TabTextFont, m_NormalTextBrush, this.ClientRectangle, m_TabTextStringFormat);

			}


		}



		/// <summary>
		/// Release unused resources at any time when this button control managed object not over.
		/// </summary>
		/// <param name="m">Unsafe memory management pointer</param>
		protected override void WndProc(ref Message m)
		{
			// The base handles the message first. The drawing objects are released only when the
			// window is destroyed and not re-created. RecreatingHandle is read first: Mono's base
			// handling of WM_DESTROY re-creates the handle and clears the flag before it returns.
			bool recreating = RecreatingHandle;
			base.WndProc(ref m);
			if (m.Msg == WM_DESTROY && !recreating)
			{
				m_TabTextFont.Dispose();
				m_TabTextFontJp.Dispose();
				m_NormalTextBrush.Dispose();
				m_SelectedTextBrush.Dispose();
				m_TabTextStringFormat.Dispose();
			}
		}

	}
}
