using System;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib
{
	/// <summary>
	/// Combo box that ignores keys while its list is closed, so arrow keys or typing cannot change
	/// a value by accident.
	/// </summary>
	public class CamEditorCombox : ComboBox
	{
		#region Constructors
		public CamEditorCombox()
		{
			InitializeComponent();
		}
		#endregion

		#region Event variables
		/// <summary>
		/// Set true on DropDown and false on DropDownClosed. Outside code may also set it.
		/// </summary>
		private Boolean m_ItemDropDownFlag = false;

		private System.ComponentModel.IContainer components;
		#endregion
		#region Event variables
		public bool ItemDropDownFlag
		{
			set
			{
				m_ItemDropDownFlag = value;
			}
			get
			{
				return m_ItemDropDownFlag;
			}
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Override KeyDown event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Handled plus SuppressKeyPress keep the key from the native control and from
			// KeyPress. Base is skipped, so KeyDown subscribers are not told.
			if (!this.ItemDropDownFlag)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
			else
			{
				base.OnKeyDown(e);
			}
		}

		/// <summary>
		/// Override DropDown event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDropDown(EventArgs e)
		{
			// Set before the base call, so DropDown subscribers already see the flag as true.
			this.ItemDropDownFlag = true;
			base.OnDropDown(e);
		}

		/// <summary>
		/// Override DropDownClosed event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDropDownClosed(EventArgs e)
		{
			this.ItemDropDownFlag = false;
			base.OnDropDownClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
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
