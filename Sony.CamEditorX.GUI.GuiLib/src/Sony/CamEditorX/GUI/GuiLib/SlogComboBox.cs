using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib
{
	/// <summary>
	/// S-Log selection combo box of the CDL preview: a ParameterComboBox that draws its own items
	/// (its owner sets DrawMode to OwnerDrawFixed) and keeps the last valid index, so a list closed
	/// without a committed choice shows the valid entry again.
	/// </summary>
	public class SlogComboBox : ParameterComboBox
	{
		/// <summary>
		/// Index last set by the program or committed by the user; -1 is no selection.
		/// </summary>
		private int m_ValidSelectedIndex = -1;

		#region Event variables
		public int ValidSelectedIndex
		{
			set
			{
				m_ValidSelectedIndex = value;
			}
		}
		#endregion

		#region Protected Methods
		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			// Recorded before the base call, which clears ItemDropDownFlag.
			if (ItemDropDownFlag)
			{
				m_ValidSelectedIndex = this.SelectedIndex;
			}
			base.OnSelectionChangeCommitted(e);
		}

		protected override void OnDropDownClosed(EventArgs e)
		{
			// Browsing the open list moves SelectedIndex; without a commit it goes back.
			if (this.SelectedIndex != m_ValidSelectedIndex)
			{
				this.SelectedIndex = m_ValidSelectedIndex;
			}
			base.OnDropDownClosed(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < this.Items.Count)
			{
				TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font, e.Bounds,
					e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
		#endregion
	}
}
