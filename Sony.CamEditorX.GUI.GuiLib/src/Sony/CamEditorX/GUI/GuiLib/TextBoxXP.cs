/*
 * Draws a dark one-pixel border over a FixedSingle text box after the window's default handling of
 * message 0xf or 0x133.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Sony.CamEditorX.GUI.GuiLib
{
    [ToolboxItem(true)]
    public class TextBoxXP : System.Windows.Forms.TextBox
    {
        public TextBoxXP()
        {      
        }

        /// <summary>
        /// LinkDemand requires the immediate caller to hold unmanaged-code permission.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Default handling runs first, so the native painting is finished before the border is
            // drawn over it.
            base.WndProc(ref m);

            int msg = m.Msg;
            if (msg == 0xf || msg == 0x133)    // WM_PAINT
            {
                // Other border styles keep their native look.
                if (BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
                {
                    using (Pen pen = new Pen(Color.FromArgb(0x22,0x22,0x22), 1.0F))
                    using (Graphics g = CreateGraphics())
                    {
                        // The Graphics from CreateGraphics is disposed after drawing; the rectangle is
                        // reduced by 1 so its right and bottom edges stay inside the control.
                        g.DrawRectangle(pen,
                                                 new Rectangle(0, 0,
                                                               Width - 1, Height - 1));
                    }
                }
                
            }
        }

        [DllImport("user32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
    }
}
