/*
 * Supplies disposal and the user32 device-context imports that the combo's WM_PAINT handling uses
 * to draw its gray border.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// CvpFileEditor self custom Combo.
    /// </summary>
    public partial class CameraTableCombo : CamEditorCombox
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Native Method class
        /// <summary>
        /// WndProc pairs each GetWindowDC with ReleaseDC after drawing the 36×22 border, and
        /// returns early when the handle is zero.
        /// </summary>
        private class NativeMethod
        {
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            public static extern IntPtr GetWindowDC(IntPtr hWnd);

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        }
        #endregion
    }
}
