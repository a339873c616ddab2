/*
 * Tests the uninstaller and the setup's serial page. The uninstaller's Program type is loaded by
 * assembly-qualified name, and its private static DeleteFolder and Main are invoked through
 * reflection. One test stands in for a running editor by holding a named mutex on another thread,
 * while a WinForms timer answers the uninstaller's message boxes. The serial form test types into
 * private fields and checks that the form refuses the input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfigInstall;
using Sony.CamEditor.GUI.UIStudio;
using Xunit;
using static CamEditorX.Tests.UiTest;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace CamEditorX.Tests
{
    /// <summary>
    /// UnInstall and the setup's serial page (ConfigInstall).
    /// </summary>
    [Collection("UI")]
    public class InstallerTests
    {
        /// <summary>
        /// Type.GetType returns null when the assembly cannot be loaded, and the uninstaller tests
        /// then fail with NullReferenceException.
        /// </summary>
        private static readonly Type m_UnInstall = Type.GetType("UnInstall.Program, UnInstall");

        [Fact]
        public void UnInstallDeletesOnlyTheEntriesItNames()
        {
            // A unique folder per run, from the Guid's 32 hex digits.
            string dir = Path.Combine(Path.GetTempPath(), "uninst" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "ICO"));
            // A non-empty subtree, so the deletion has to remove it together with its nested file.
            Directory.CreateDirectory(Path.Combine(dir, "Sample", "sub"));
            File.WriteAllText(Path.Combine(dir, "Sample", "sub", "a.ce2"), "x");
            File.WriteAllText(Path.Combine(dir, "CvpFileEditor.InstallState"), "x");
            File.WriteAllText(Path.Combine(dir, "UnInstall.exe"), "x");
            File.WriteAllText(Path.Combine(dir, "keep.txt"), "x");
            try
            {
                m_UnInstall.GetMethod("DeleteFolder", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { dir });
                string[] left = Array.ConvertAll(Directory.GetFileSystemEntries(dir), Path.GetFileName);
                Array.Sort(left, StringComparer.Ordinal);
                // Only ICO, Sample and the InstallState file are removed. Ordinal order puts the
                // upper-case "U" before the lower-case "k".
                Assert.Equal(new[] { "UnInstall.exe", "keep.txt" }, left);
            }
            finally
            {
                // Removes the temp folder whether or not the assertions pass.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UnInstallStopsWhileTheEditorHoldsItsMutex()
        {
            // held signals that the mutex is owned, and release tells the thread to let go of it.
            // A mutex belongs to the thread that took it, so one thread both creates and releases
            // it.
            ManualResetEvent held = new ManualResetEvent(false), release = new ManualResetEvent(false);
            Thread editor = new Thread(() =>
            {
                using (Mutex mutex = new Mutex(true, UIStudioUtility.SOFTWARE_NAME))
                {
                    held.Set();
                    release.WaitOne();
                    mutex.ReleaseMutex();
                }
            });
            editor.Start();
            // Waits for ownership so that Main finds the mutex already held.
            held.WaitOne();
            List<string> asked = new List<string>();
            // A WinForms timer ticks on this thread, and the message boxes' own message loop keeps
            // it ticking every 100 ms while a box is open.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    MessageBox box = form as MessageBox;
                    if (box != null && box.Visible)
                    {
                        // Records the box's child control 1, whose text the assertions search for
                        // the message.
                        asked.Add(box.Controls[1].Text);
                        // Yes to "remove?", then No to "in use".
                        ((IButtonControl)(1 == asked.Count ? box.AcceptButton : box.CancelButton)).PerformClick();
                        // Answers at most one box per tick.
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                m_UnInstall.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                // The finally block stops the timer and frees the mutex even if Main throws, so
                // the editor thread can end and be joined.
                timer.Stop();
                release.Set();
                editor.Join();
            }
            // Exactly two boxes must appear, which means Main stops after refusing while the mutex
            // is held.
            Assert.Equal(2, asked.Count);
            Assert.Contains("in use", asked[1]);
        }

        [Fact]
        public void ValidateFormRefusesTypedSerialAndKey()
        {
            using (ValidateForm form = new ValidateForm())
            {
                Field<TextBox>(form, "m_txtSerialP1").Text = "1234-5678-9012-3456";
                Field<TextBox>(form, "m_txtKeyCode").Text = "ABCDEFGHIJKL";
                // Next must stay disabled after text is typed into the fields.
                Assert.False(Field<Button>(form, "m_btNext").Enabled);
                Field<Button>(form, "m_btCancel").PerformClick();
                // Cancelling leaves the form unvalidated.
                Assert.False(form.IsValidated);
            }
        }
    }
}
