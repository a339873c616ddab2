using System.IO;
using Sony.CamEditor.GUI.UIStudio;

namespace CamEditorX.Tests
{
    /// <summary>
    /// Under `dotnet test` the program's startup path is the test host's folder: the files that
    /// the program ships beside it (warning and property XML) are copied there once. The language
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
            }
            m_Done = true;
        }
    }
}
