/*
 * A combo box that passes selection events on only while its list is open. It relies on
 * ItemDropDownFlag, which the base class sets on drop-down and clears on close. Index-change
 * events also need EnableIndexChange to be true.
 */
using System;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib
{
	public class ParameterComboBox:CamEditorCombox
	{
		private Boolean m_EnableIndexChange;
		#region Constructors
		public ParameterComboBox()
		{
			InitializeComponent();
			// SelectedIndexChanged stays blocked until a caller sets EnableIndexChange.
			m_EnableIndexChange = false;
		}
		#endregion

		#region Protected Methods

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// Changing SelectedIndex in code while the list is closed raises no event.
			if(m_EnableIndexChange&& ItemDropDownFlag)
			{
				base.OnSelectedIndexChanged(e);
			}
		}
		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			if ( ItemDropDownFlag)
			{
				base.OnSelectionChangeCommitted(e);
				// Clearing the flag after a commit drops a second commit made before the list
				// opens again.
				ItemDropDownFlag = false;
			}
		}

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
			GC.Collect();
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#region Event variables
		public bool EnableIndexChange
		{
			set
			{
				m_EnableIndexChange = value;
			}
			get
			{
				return m_EnableIndexChange;
			}
		}
		#endregion
	}
}
