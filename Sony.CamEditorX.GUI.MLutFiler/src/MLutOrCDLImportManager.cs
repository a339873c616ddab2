/*
 * Runs one interactive import of a colour file into the library behind a native handle.
 * ShowImportGFForm first snapshots the existing monitor LUT names. It then lets the user pick one
 * .cdl, .lut or .txt file, starting from the stored import folder, records the choice as the new
 * import path, and checks that the file's folder exists. For .cdl and .txt files, the library
 * checks the file and imports it under a name the user types into a name dialog. A .lut file
 * supplies its own name, which is validated and then either replaced through a rename dialog or
 * adjusted against the existing names before import. Any exception aborts the import with a
 * warning, except ArgumentNullException, which ends it silently; Dispose has nothing to release.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using System.Collections.Generic;

using System.Resources;
using System.Threading;
using System.Security.Permissions;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditorX.GUI.GammaFiler;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace Sony.CamEditorX.GUI.MLutFiler
{
	/// <summary>
	/// the manager of importing CDL file or GM file
	/// </summary>
	internal class MLutOrCDLImportManager : System.IDisposable
	{
		#region  Constructor

		/// <summary>
		/// New a MLutOrCDLImportManager.
		/// </summary>
		public MLutOrCDLImportManager()
		{
			// Starts at zero so nothing is imported before a file list has been read.
			m_FilesNum = 0;
		}

		#endregion

		#region IDisposable Members

		// NOTE  : does not use virtual method
		/// <summary>
		/// Dispose all resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		#endregion

        /// <summary>
        /// Paths of the selected files.
        /// </summary>
        private string[] m_FilesPath;

        /// <summary>
        /// the number of selected files
        /// </summary>
        private int m_FilesNum = 0;

        /// <summary>
        /// A ArrayList for all old monitor lut names.
        /// </summary>
        private ArrayList m_MonitorLutNameList = new ArrayList();

        #region Event

        /// <summary>Event handler which reports ImportGMNotifyEvent.</summary>
        public delegate void ImportGMNotifyEventHandler(string name);

        #endregion

        #region private Function

        /// <summary>
        /// Dispose the resources.
        /// </summary>
        /// <param name="disposing">valid or not.</param>
        private void Dispose(bool disposing)
        {
            lock (this)
            {
            }
        }

        /// <summary>
        /// Show ImportGFForm.
        /// </summary>
        /// <param name="ptr">IntPtr of DLL library CFE.</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void ShowImportGFForm(System.IntPtr ptr)
        {
            // when file is open again and no monitor LUT file is performed then m_MonitorLutNameList should be reset.
            Hashtable monitorLUTTable = CfeWrapper.GetAllMLUTName_Method(ptr);
            // The snapshot is taken on every call, so names added or removed since the last import
            // are seen. Only the .lut branch uses it, through AdjustNameInCFE; the .cdl and .txt
            // branches fetch a fresh list for their dialog.
            m_MonitorLutNameList = new System.Collections.ArrayList(monitorLUTTable.Values);

            try
            {
                System.IO.Stream myStream = null;

                string sFilter = "Supported files (*.cdl;*.lut;*.txt)|*.cdl;*.lut;*.txt|ASC CDL files (*.cdl)|*.cdl|Monitor LUT files (*.lut)|*.lut|Quantel LUT files (*.txt)|*.txt";

                OpenFileDialog openFileDialog = new OpenFileDialog();
                // With single selection, FileNames later holds exactly one path, so the loop below
                // runs at most once.
                openFileDialog.Multiselect = false;
                // Get WorkPath.
                string workPath = CfeWrapper.GetWorkPath_Method(Sony.CamEditor.CppWrapper.CommonControlWrapper.CommonControl, "ImportPath");
                // The initial folder comes from the "ImportPath" setting, which is overwritten
                // below with the full path of the chosen file.
                openFileDialog.InitialDirectory = workPath;
                //Step2:Select Filter
                openFileDialog.Filter = sFilter;
                openFileDialog.FilterIndex = 0;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string FullPath = openFileDialog.FileName;
                    CfeWrapper.SetWorkPath_Method(Sony.CamEditor.CppWrapper.CommonControlWrapper.CommonControl, "ImportPath", FullPath);

                    string path = openFileDialog.FileName;
                    // FileName is a full path. The directory part is everything before the last
                    // directory separator, e.g. "C:\luts\a.lut" gives "C:\luts".
                    int lastIndex = path.LastIndexOf(Path.DirectorySeparatorChar);
                    string dirpath = path.Substring(0, lastIndex);
                    // If the folder no longer exists, the import stops with a warning before the
                    // file is opened.
                    if (!Directory.Exists(dirpath))
                    {
                        MessageBox.Show(MLutUtility.MESSAGE_DIRECTORY_NOT_EXIST, MLutUtility.WARNING);
                        return;
                    }

                    // The stream is opened only to confirm that the file can be read, and it is
                    // closed at once. The later library calls receive the path, not the stream,
                    // and an exception here is caught below as an import failure.
                    myStream = openFileDialog.OpenFile();
                    if (myStream != null)
                    {
                        m_FilesNum = openFileDialog.FileNames.Length;
                        m_FilesPath = new string[m_FilesNum];
                        m_FilesPath = openFileDialog.FileNames;
                        myStream.Close();
                    }

                    for (int i = 0; i < m_FilesNum; ++i)
                    {
                        int pathLen = m_FilesPath[i].Length;
                        // Extension extraction traced for "C:\luts\Cool.LUT": the last separator
                        // is at index 7, so fileName is "Cool.LUT". Its last dot is at index 4 and
                        // its length is 8, which gives ".LUT", lowered to ".lut".
                        int Index = m_FilesPath[i].LastIndexOf(Path.DirectorySeparatorChar, pathLen - 1);
                        string fileName = m_FilesPath[i].Remove(0, Index + 1);
                        int dotIndex = fileName.LastIndexOf(".");
                        int fileNameLen = fileName.Length;

                        string str = fileName.Substring(dotIndex, fileNameLen - dotIndex);
                        string type = str.ToLower();
                        // Any other extension shows a warning and ends the whole import; the
                        // comparisons ignore case in any event.
                        if (String.Compare(type, ".cdl", true) != 0
                            && String.Compare(type, ".lut", true) != 0
                            && String.Compare(type, ".txt", true) != 0)
                        {
                            MessageBox.Show(Service.GetMessageString("PleaseImportGDDGAMCSVGM2LUTType"),
                                Service.GetMessageString("Warning"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return;
                        }

                        // Each branch also requires a non-zero handle. With a zero handle, the
                        // file passes the extension check but nothing is imported and no message
                        // appears.
                        if ((IntPtr.Zero != ptr) && (String.Compare(type, ".cdl", true) == 0))
                        {
                            ImExporterFileType Exporterflag = ImExporterFileType.CDL;
                            // The library checks the file first, before the name dialog opens.
                            CfeWrapper.CheckCDLFile_Method(ptr, Exporterflag, m_FilesPath[i]);
                            NewGDataDlg NGDataDlg = new NewGDataDlg();

                            Hashtable hashMonitorLUTTable = CfeWrapper.GetAllMLUTName_Method(ptr);
                            // The dialog receives the names currently in the library, read after
                            // the check rather than taken from the snapshot made at the start.
                            NGDataDlg.GammaFileNameList = new System.Collections.ArrayList(hashMonitorLUTTable.Values);
                            //get lut name
                            DialogResult result = NGDataDlg.ShowDialog();
                            // Only OK imports; on Cancel the file is skipped. In both cases the
                            // dialog is closed and disposed afterwards.
                            if (DialogResult.OK == result)
                            {
                                //Import CDL file.
                                CfeWrapper.ImportMLUTOrCDL_Method(ptr, Exporterflag, m_FilesPath[i], NGDataDlg.GammaFileName);
                            }
                            NGDataDlg.Close();
                            NGDataDlg.Dispose();
                        }
                        else if ((IntPtr.Zero != ptr) && (String.Compare(type, ".lut", true) == 0))
                        {
                            bool renamed = false;
                            string strNewName = "";
                            string strName = "";
                            ImExporterFileType Exporterflag = ImExporterFileType.MLUT;
                            // The library returns the name to import under; null skips the file
                            // with no message.
                            strName = CfeWrapper.CheckMLUTFile_Method(ptr, m_FilesPath[i]);
                            if (strName != null)
                            {
                                // An invalid name gets one of two warnings, depending on whether
                                // it is longer than FileNameMaxLength, and the user must then
                                // supply a new name.
                                if (!UIStudioUtility.ValidateMLUTFileName(strName))
                                {
                                    if (strName.Length > UIStudioUtility.FileNameMaxLength)
                                    {
                                        //File Name beyond 12.
                                        MessageBox.Show(Service.GetMessageString("LutFileNameBeyond12"),
                                            Service.GetMessageString("Warning"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        //File Name Error.
                                        MessageBox.Show(Service.GetMessageString("MLutFileNameError"),
                                            Service.GetMessageString("Warning"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                    }
                                    // The rename dialog starts with an empty selection and is
                                    // given the current library names. Cancelling it ends the
                                    // whole import without importing anything.
                                    RenameDlg dlg = new RenameDlg();
                                    dlg.IsGroup = false;
                                    dlg.SelectName = string.Empty;
                                    ArrayList aName = new System.Collections.ArrayList(CfeWrapper.GetAllMLUTName_Method(ptr).Values);
                                    dlg.GammaFileNameList = aName;
                                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        renamed = true;
                                        strNewName = dlg.RenamedName;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                // A name typed in the rename dialog is used as is. A valid name
                                // from the file is trimmed and passed through AdjustNameInCFE with
                                // the names snapshotted at the start.
                                if (renamed)
                                {
                                    strName = strNewName;
                                }
                                else
                                {
                                    strName = UIStudioUtility.AdjustNameInCFE(strName.Trim(), m_MonitorLutNameList);
                                }
                                CfeWrapper.ImportMLUTOrCDL_Method(ptr, Exporterflag, m_FilesPath[i], strName);
                            }
                        }
                        else if ((IntPtr.Zero != ptr) && (String.Compare(type, ".txt", true) == 0))
                        {
                            // quantel LUT file
                            ImExporterFileType Exporterflag = ImExporterFileType.QUANTEL;
                            // Follows the same steps as the .cdl branch, but checks and imports
                            // through the library's separate calls for this file type.
                            CfeWrapper.CheckQuantelLutFile_Method(ptr, Exporterflag, m_FilesPath[i]);
                            NewGDataDlg NGDataDlg = new NewGDataDlg();

                            Hashtable hashMonitorLUTTable = CfeWrapper.GetAllMLUTName_Method(ptr);
                            NGDataDlg.GammaFileNameList = new System.Collections.ArrayList(hashMonitorLUTTable.Values);
                            //get lut name
                            DialogResult result = NGDataDlg.ShowDialog();
                            if (DialogResult.OK == result)
                            {
                                //Import Quantel LUT file.
                                CfeWrapper.ImportQuantelLUT_Method(ptr, Exporterflag, m_FilesPath[i], NGDataDlg.GammaFileName);
                            }
                            NGDataDlg.Close();
                            NGDataDlg.Dispose();
                        }
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                // An ArgumentNullException ends the import without any message. Every other
                // exception falls to the general catch, which shows the import-failed warning.
                ex.ToString();
            }
            catch
            {
                //Import failed!Please check the file.
                MessageBox.Show(Service.GetMessageString("CVPWARNINGIMPORTFAILED"),
                    Service.GetMessageString("Warning"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        #endregion
	}
}
