using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Timer = System.Windows.Forms.Timer;

namespace CamEditorX.Tests
{
    /// <summary>
    /// What the UI test classes share: hidden members by reflection, modal dialogs answered from a timer,
    /// screenshots, the names a list shows, and the camera stand-in on 127.0.0.1.
    /// </summary>
    public static class UiTest
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>A field of the owner, declared by its type or a base type.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Hidden);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Hidden).Invoke(owner, args);
        }

        /// <summary>Acts on the first shown form of type T once it is open (modal dialogs block the test).</summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the given button.</summary>
        public static void Answer(DialogResult result)
        {
            OnDialog<Sony.CamEditor.GUI.UIStudio.MessageBox>(box => box.DialogResult = result);
        }

        /// <summary>A screenshot of the whole display, saved as folder/name.png.</summary>
        public static void Shot(string folder, string name)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);
            Application.DoEvents();
            Process.Start("import", "-window root " + Path.Combine(folder, name + ".png")).WaitForExit();
        }

        /// <summary>The texts of the list's items, sorted.</summary>
        public static string[] Names(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Starts the camera stand-in stubs/camera/camera_server.py on a free port and tells the engine that port;
        /// it ends with the test's process however that ends (its standard input closes).
        /// </summary>
        public static Process StartCamera()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(UiTest).Assembly.CodeBase).LocalPath);
            while (!File.Exists(Path.Combine(dir, "stubs/camera/camera_server.py"))) dir = Path.GetDirectoryName(dir);
            Process camera = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/camera/camera_server.py") + "\" --port 0 --until-eof")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            Environment.SetEnvironmentVariable("CAMEDITOR_CAMERA_PORT", camera.StandardOutput.ReadLine().Split(' ')[1]);   // "READY <port>"
            return camera;
        }

        /// <summary>Asks the camera stand-in of StartCamera directly (GETGAMMA n / GETMLUT n → OK, name, points).</summary>
        public static string[] AskCamera(string request)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("CAMEDITOR_CAMERA_PORT"))))
            {
                StreamWriter writer = new StreamWriter(client.GetStream());
                writer.Write(request + "\n");
                writer.Flush();
                return new StreamReader(client.GetStream()).ReadLine().Split('\t');
            }
        }

        /// <summary>Points the engine at the camera on 127.0.0.1, as the IP settings dialog does on OK; returns the IP it had.</summary>
        public static string UseLocalCamera()
        {
            IntPtr common = CommonControlWrapper.CommonControl;
            string saved = CfeWrapper.GetIPAddress_Method(common);
            CfeWrapper.SetIPAddress_Method(common, "127.0.0.1");
            FTPServiceWrapper.SetServerIP_Method("127.0.0.1");
            return saved;
        }

        /// <summary>Starts the engine's network search and waits until it has found the camera.</summary>
        public static void SearchCamera()
        {
            FTPServiceWrapper.RunNetWorkSearchThread_Method();
            for (int i = 0; i < 200 && !FTPServiceWrapper.IsConnectedBySearch_Method(); i++) System.Threading.Thread.Sleep(50);
        }

        /// <summary>Stops the network search and gives the engine back the IP it had.</summary>
        public static void LeaveLocalCamera(string savedIP)
        {
            FTPServiceWrapper.AbortNetWorkSearchThread_Method();
            CfeWrapper.SetIPAddress_Method(CommonControlWrapper.CommonControl, savedIP);
            FTPServiceWrapper.SetServerIP_Method(savedIP);
        }

        public static void StopCamera(Process camera)
        {
            if (!camera.HasExited) camera.Kill();
            camera.WaitForExit();
        }
    }
}
