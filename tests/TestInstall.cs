using System;
using System.IO;
using System.Text;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace CamEditorX.Tests
{
    /// <summary>
    /// Under `dotnet test` the program's startup path is the test host's folder: the files that
    /// the program ships beside it (warning and property XML, the Library folder) are copied there once. The language
    /// is English, as MainForm sets it on a non-Japanese system.
    /// </summary>
    public static class TestInstall
    {
        private static bool m_Done;

        public static void Ensure()
        {
            if (m_Done) return;
            UIStudioUtility.LanguageName = "en-US";
            string from = Path.GetDirectoryName(new System.Uri(typeof(TestInstall).Assembly.CodeBase).LocalPath);
            string to = UIStudioUtility.ApplicationStartupPath;
            if (from != to)
            {
                foreach (string file in Directory.GetFiles(from, "*.xml"))
                {
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
                }
                Directory.CreateDirectory(Path.Combine(to, "Library"));
                foreach (string file in Directory.GetFiles(Path.Combine(from, "Library")))
                {
                    File.Copy(file, Path.Combine(to, "Library", Path.GetFileName(file)), true);
                }
            }
            m_Done = true;
        }

        /// <summary>A new empty folder name_&lt;guid&gt; under the temp folder.</summary>
        public static string TempDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A new document dir/name made and opened by the engine.</summary>
        public static IntPtr NewDocument(string dir, string name)
        {
            string path = Path.Combine(dir, name);
            CfeWrapper.NewCfe(path);
            return CfeWrapper.OpenCfe_Method(CommonControlWrapper.CommonControl, new StringBuilder(path), ReadOnlyFlag.OPENNOTBYREADONLY);
        }
    }
}
