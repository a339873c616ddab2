using System;
using System.Runtime.InteropServices;

namespace Sony.CamEditor.GUI.CamEditorX
{
    /// <summary>
    /// user32 imports of the frame: the window property that marks a running editor, and the
    /// search and message that hand a second start's files over to it.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Callback of EnumWindows; returning false stops the enumeration.
        /// </summary>
        internal delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32", CharSet = CharSet.Unicode)]
        internal static extern bool SetProp(IntPtr hWnd, string lpString, IntPtr hData);

        [DllImport("user32", CharSet = CharSet.Unicode)]
        internal static extern IntPtr RemoveProp(IntPtr hWnd, string lpString);

        [DllImport("user32", CharSet = CharSet.Unicode)]
        internal static extern IntPtr GetProp(IntPtr hWnd, string lpString);

        [DllImport("user32")]
        internal static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CopyDataStruct lParam);
    }
}
