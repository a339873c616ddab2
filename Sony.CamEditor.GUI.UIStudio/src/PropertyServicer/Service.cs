using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.Control.PropertyServicer.Warning
{
    /// <summary>
    /// The message catalogue: looks up the text of a message key in the warning XML that the
    /// program ships beside it (CvpFileEditorWarning.xml, or CvpFileEditorWarning_ja-JP.xml for
    /// Japanese when that file exists, the same choice as CommonControlWrapper makes for the engine).
    /// </summary>
    public static class Service
    {
        #region Fields

        private static readonly object m_Lock = new object();
        private static string m_LoadedFile = null;
        private static Dictionary<string, string> m_Messages = new Dictionary<string, string>();

        #endregion

        #region Methods

        /// <summary>
        /// Returns the text of the message key; a key that the file does not hold is returned
        /// as it is, so that the caller still shows which message was meant.
        /// </summary>
        /// <param name="key">the message key, e.g. "Warning".</param>
        /// <returns>the message text.</returns>
        public static string GetMessageString(string key)
        {
            lock (m_Lock)
            {
                string file = WarningFilePath;
                if (file != m_LoadedFile)
                {
                    m_Messages = Load(file);
                    m_LoadedFile = file;
                }
                string text;
                return m_Messages.TryGetValue(key, out text) ? text : key;
            }
        }

        /// <summary>
        /// The warning file for the current language: the language file only for "ja-JP" and
        /// only if it exists, else the default file.
        /// </summary>
        private static string WarningFilePath
        {
            get
            {
                string language = UIStudioUtility.LanguageName;
                string file = new StringBuilder(UIStudioUtility.ApplicationStartupPath).Append(Path.DirectorySeparatorChar)
                    .Append(UIStudioUtility.CVPFILEEDITORWARNING).Append("_").Append(language).Append(".xml").ToString();
                if (!File.Exists(file) || 0 != String.Compare(language, "ja-JP"))
                {
                    file = UIStudioUtility.ApplicationStartupPath + Path.DirectorySeparatorChar + UIStudioUtility.CVPFILEEDITORDEFAULTWARNING_XML;
                }
                return file;
            }
        }

        /// <summary>
        /// Reads every &lt;Message Key="..."&gt;text&lt;/Message&gt; of the file.
        /// </summary>
        private static Dictionary<string, string> Load(string file)
        {
            Dictionary<string, string> messages = new Dictionary<string, string>();
            XmlDocument document = new XmlDocument();
            document.Load(file);
            foreach (XmlElement message in document.GetElementsByTagName("Message"))
            {
                messages[message.GetAttribute("Key")] = message.InnerText;
            }
            return messages;
        }

        #endregion
    }
}
