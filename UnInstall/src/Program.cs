/*
 * Uninstalls the application after asking the user. Main picks Japanese or English text from the
 * current culture, confirms removal, and waits until no other process holds the named mutex. It
 * then deletes selected entries from the startup folder and launches msiexec to remove the
 * installed package. DeleteFolder filters top-level entries by name and hands matching folders to
 * the recursive DeleteAllFolder. Exceptions from the mutex check and the folder cleanup are
 * swallowed, so msiexec is still started after a partial deletion.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using System.Diagnostics;
using System.Globalization;
using System.Collections;

namespace UnInstall
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Mutex mutex = null;
            string Description  = "Are you sure you want to remove CvpFileEditor V4.2 from your computer?";
            string Caption      = "Remove Programs"; 

            // 言語の判定
            if (String.Compare(Thread.CurrentThread.CurrentCulture.Name, "ja-JP") == 0)
            {
                Sony.CamEditor.GUI.UIStudio.UIStudioUtility.LanguageName = "ja-JP";

                Description = "このコンピュータからCvpFileEditor V4.2のプログラムを削除してもよろしいでしょうか？";
                Caption     = "プログラムを削除"; 
            }
            else //英語
            {
                Sony.CamEditor.GUI.UIStudio.UIStudioUtility.LanguageName = "en-US"; 
            }
            
            // The UI culture is set from the chosen language name before any dialog is shown.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(Sony.CamEditor.GUI.UIStudio.UIStudioUtility.LanguageName);

            DialogResult dlgResult = Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Description, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // キャンセルが押された場合は
            if (DialogResult.No == dlgResult || DialogResult.Cancel == dlgResult)
            {
               return ; 
            }

            // チェック
            try
            {
                mutex = new Mutex(false, Sony.CamEditor.GUI.UIStudio.UIStudioUtility.SOFTWARE_NAME); 
                
                while (true)
                {
                    // A zero timeout tests ownership without blocking; it fails while another
                    // process holds a mutex of the same name.
                    if (mutex.WaitOne(0, false))
                    {
                        break;
                    }

                    // メッセージの設定
                    string description = "CvpFileEditor is in use, please stop it before uninstalling!";
                    string caption     = "Remove Programs"; 
                    if (String.Compare(Sony.CamEditor.GUI.UIStudio.UIStudioUtility.LanguageName, "ja-JP") == 0)
                    {
                        description = "CvpFileEditorは使用中です。削除するには、このプログラムを終了してください！";
                        caption     = "プログラムを削除";
                    }
               
                    // Yes retries after a one second pause, and the loop repeats until the mutex
                    // is acquired or the user answers No.
                    dlgResult = Sony.CamEditor.GUI.UIStudio.MessageBox.Show(description, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (DialogResult.No == dlgResult || DialogResult.Cancel == dlgResult)
                    {
                        return ;
                    } 

                    Thread.Sleep(1000);
                }
            }
            catch
            {
            }

            // フォルダ削除:UIStudioUtility::ApplicationStartupPath ------------
            try
            {
                // ファイルの場所取得
                string strFolder = Sony.CamEditor.GUI.UIStudio.UIStudioUtility.ApplicationStartupPath;

                // フォルダの削除
                DeleteFolder(strFolder); 
            }
            catch
            {
            }

            // 実行
            string rootPath = System.Environment.SystemDirectory; 
            Process.Start(rootPath + "\\msiexec.exe", "/x{71B38FFF-C83F-4875-A124-3DBEFD38F772} /qr");

            // Keeps the mutex reachable until here, so it is not collected and released before
            // msiexec has been started.
            GC.KeepAlive(mutex);
        }

        // フォルダの削除
        static private void DeleteFolder(string dir)
        {   
            // Only top-level entries named by these keys are removed. Lookup is case-sensitive. If
            // the properties path equals another key, Add throws and nothing is deleted.
            Hashtable hashTable = new Hashtable();
            hashTable.Add("CvpFileEditor.InstallState", "CvpFileEditor.InstallState"); 
            hashTable.Add(Sony.CamEditor.GUI.UIStudio.UIStudioUtility.CVP_PROPERTIES_DIR_PATH, Sony.CamEditor.GUI.UIStudio.UIStudioUtility.CVP_PROPERTIES_DIR_PATH); 
            hashTable.Add("ICO", "ICO"); 
            hashTable.Add("Sample", "Sample"); 
            
            if (Directory.Exists (dir))
            {
                // An error on one entry is caught inside the loop, so the remaining entries are
                // still processed.
                foreach (string d in Directory.GetFileSystemEntries(dir)) 
                {
                    try
                    {
                        // ファイル名の取得
                        int nIndex    = d.LastIndexOf(Path.DirectorySeparatorChar);
                        string strBuf = String.Empty;
                        // A path ending in a separator takes the segment before it, for example
                        // "C:\App\Sample\" gives "Sample"; otherwise "C:\App\ICO" gives "ICO".
                        if (d.Length - 1 == nIndex)
                        {
                            int nPre = d.LastIndexOf(Path.DirectorySeparatorChar, d.Length - 2);
                            strBuf = d.Substring(nPre + 1, d.Length - nPre - 2);
                        }
                        else 
                        {
                            strBuf = d.Substring(nIndex + 1);
                        } 

                        string uninstname = "UnInstall.exe"; 
                        string uninstpdb = "UnInstall.pdb";
                        string uninstvshost = "UnInstall.vshost.exe"; 

                        // The uninstaller's own files are excluded so the running program is not
                        // removed from its folder.
                        if (strBuf != uninstname && 
                            strBuf != uninstpdb && 
                            strBuf != uninstvshost && 
                            hashTable.ContainsKey(strBuf))
                        {
                            // 指定されたパスがファイルの場合
                            if (File.Exists(d))
                                File.Delete(d);
                            else // フォルダの場合 
                                DeleteAllFolder(d);
                        }
                    } 
                    catch
                    { 
                    } 
                }
            }
        }

        // フォルダの削除
        static private void DeleteAllFolder(string dir) 
        { 
            // Works depth first: files in this folder are deleted, subfolders are cleared
            // recursively, and then the folder itself is deleted.
            if (Directory.Exists (dir))
            {
                foreach (string d in Directory.GetFileSystemEntries(dir)) 
                {
                    try
                    {
                        // 指定されたパスがファイルの場合 
                        if(File.Exists(d))
                        {
                            File.Delete(d); 
                        } 
                        // フォルダの場合
                        else
                        {
                            DeleteAllFolder(d); 
                        }
                    } 
                    catch
                    { 
                    } 
                }

                // 親ディレクトリを削除　配下にディレクトリがある場合は削除できないので例外は握り潰しておく
                try
                {
                    // The non-recursive delete succeeds only when every entry below was removed.
                    Directory.Delete(dir);
                }
                catch
                {
                }
            }
        } 
    }
}
