#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

#endregion

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// This definition is used for TextBox_NoMenu(customized TextBox) control.
    /// </summary>
    public class TextBox_NoMenu : TextBox
    {
        /// <summary>
        /// Windows sends this message on right-click, Shift+F10 or the menu key.
        /// </summary>
        private const int WM_CONTEXTMENU = 0x7B;

        /// <summary>
        /// TextBox_NoMenu control constructor network
        /// </summary>
        public TextBox_NoMenu() : base()
        {
        }

        /// <summary>
        /// processes messages that are sent to a window in a TextBox_NoMenu control.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // Determine whether the textbox is enabled and not ReadOnly - if not, don't allow the context menu to pop up
            if (!this.ReadOnly && this.Enabled)
            {
                // Process normally
                base.WndProc(ref m);
            }
            else
            {
                // Only the context-menu message is dropped while read-only or disabled. Painting,
                // selection and every other message still reach the base.
                if (m.Msg != WM_CONTEXTMENU)
                    base.WndProc(ref m);
            }
        }
    }
}
