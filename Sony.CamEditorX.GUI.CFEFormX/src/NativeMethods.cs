using System;
using System.Runtime.InteropServices;

namespace Sony.CamEditorX.GUI.CFEFormX
{
    /// <summary>
    /// gdi32 and kernel32 imports of FormManagerX: the screen copy for printing and the handle
    /// release after a read-only open.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("gdi32.dll")]
        internal static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("kernel32.dll")]
        internal static extern bool CloseHandle(IntPtr hObject);
    }
}
