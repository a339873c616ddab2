using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditor.GUI.CamEditorX
{
    /// <summary>
    /// The editor's start: one instance at a time; a second start hands its files to the first.
    /// </summary>
    static class Program
    {
        #region Methods

        /// <summary>
        /// Holds the mutex that UnInstall waits on while the frame runs; without it another
        /// editor runs, and the files go to its frame.
        /// </summary>
        /// <param name="args">the .ce2/.cfe files to open.</param>
        [STAThread]
        static void Main(string[] args)
        {
            bool createdNew;
            using (Mutex mutex = new Mutex(true, UIStudioUtility.SOFTWARE_NAME, out createdNew))
            {
                if (!createdNew)
                {
                    HandOver(args);
                    return;
                }
                Application.Run(new MainForm(args));
            }
        }

        /// <summary>
        /// Sends each file as "OPEN", NUL, path, NUL in a WM_COPYDATA to the window that
        /// MainForm_Load marked with its property.
        /// </summary>
        private static void HandOver(string[] args)
        {
            IntPtr running = IntPtr.Zero;
            NativeMethods.EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
            {
                if (MainForm.Flg_V0FFF == NativeMethods.GetProp(hWnd, MainForm.Flg_CamEditorX).ToInt32())
                {
                    running = hWnd;
                    return false;
                }
                return true;
            }, IntPtr.Zero);
            if (IntPtr.Zero == running)
            {
                return;
            }
            foreach (string fileName in args)
            {
                string payload = "OPEN\0" + fileName + "\0";
                CopyDataStruct cds = new CopyDataStruct();
                cds.cbData = payload.Length * 2;
                cds.lpData = Marshal.StringToHGlobalUni(payload);
                NativeMethods.SendMessage(running, MainForm.WM_COPYDATA, IntPtr.Zero, ref cds);
                Marshal.FreeHGlobal(cds.lpData);
            }
        }

        #endregion
    }
}
