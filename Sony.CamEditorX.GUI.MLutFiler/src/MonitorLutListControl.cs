using System;
using System.Collections;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GammaFiler;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;
using Service = Sony.CamEditorX.Control.PropertyServicer.Warning.Service;

namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// Controller of the MLUT list: keeps a name-keyed table of the document's MLUT properties and
    /// runs the list commands (new, import, export, delete, rename, comment, click) against the
    /// engine. The engine's broadcasts then refresh the list.
    /// </summary>
    public class MonitorLutListControl
    {
        #region Field
        /// <summary>
        /// Engine handle of the document.
        /// </summary>
        private IntPtr m_CfeIntPtr = IntPtr.Zero;

        /// <summary>
        /// MLUT name → MonitorLutPropertyDataCollection.
        /// </summary>
        private Hashtable m_MonitorLutItem = new Hashtable();

        /// <summary>
        /// Import of MLUT, ASC CDL and Quantel files.
        /// </summary>
        private MLutOrCDLImportManager m_ImportManager;
        #endregion

        #region Property
        public IntPtr Cfe
        {
            get { return m_CfeIntPtr; }
            set { m_CfeIntPtr = value; }
        }

        /// <summary>
        /// A copy of the stored table; the property collections inside are values.
        /// </summary>
        public Hashtable MonitorLutItem
        {
            get { return (Hashtable)m_MonitorLutItem.Clone(); }
        }
        #endregion

        #region Method
        /// <summary>
        /// Reads every MLUT of the document.
        /// </summary>
        public void InitialMonitorLut()
        {
            m_MonitorLutItem.Clear();
            if (IntPtr.Zero != m_CfeIntPtr)
            {
                Hashtable mlutNames = CfeWrapper.GetAllMLUTName_Method(m_CfeIntPtr);
                foreach (int mlutID in mlutNames.Keys)
                {
                    string mlutName = (string)mlutNames[mlutID];
                    m_MonitorLutItem.Add(mlutName, CfeWrapper.GetMLUTPropertyDataByName_Method(m_CfeIntPtr, mlutName));
                }
            }
        }

        /// <summary>
        /// Re-reads one MLUT by ID (the name may have changed); an ID that no longer resolves
        /// removes the entry.
        /// </summary>
        public void UpdateMonitorLut(int monitorLutID)
        {
            string oldName = null;
            foreach (MonitorLutPropertyDataCollection mlut in m_MonitorLutItem.Values)
            {
                if (mlut.MonitorLutID == monitorLutID)
                {
                    oldName = mlut.MonitorLutName;
                    break;
                }
            }
            if (null != oldName)
            {
                m_MonitorLutItem.Remove(oldName);
            }
            string newName = CfeWrapper.GetMLUTNameByID_Method(m_CfeIntPtr, monitorLutID);
            if (!string.IsNullOrEmpty(newName))
            {
                m_MonitorLutItem[newName] = CfeWrapper.GetMLUTPropertyDataByName_Method(m_CfeIntPtr, newName);
            }
        }

        /// <summary>
        /// Makes an MLUT the current one.
        /// </summary>
        public void Click(string mlutName)
        {
            if (!string.IsNullOrEmpty(mlutName))
            {
                CfeWrapper.MLUTListMLUTClick_Method(m_CfeIntPtr, mlutName);
            }
        }

        /// <summary>
        /// Asks for a name and creates an MLUT; returns the name, or an empty string when cancelled.
        /// </summary>
        public string NewFile()
        {
            string mlutName = string.Empty;
            NewGDataDlg newDlg = new NewGDataDlg();
            newDlg.GammaFileNameList = NowMonitorLutList();
            if (DialogResult.OK == newDlg.ShowDialog())
            {
                mlutName = newDlg.GammaFileName;
                CfeWrapper.NewMLUT_Method(m_CfeIntPtr, mlutName);
            }
            newDlg.Close();
            newDlg.Dispose();
            return mlutName;
        }

        /// <summary>
        /// Imports an MLUT, ASC CDL or Quantel LUT file.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void ImportFile()
        {
            if (null != m_ImportManager)
            {
                m_ImportManager.Dispose();
            }
            m_ImportManager = new MLutOrCDLImportManager();
            m_ImportManager.ShowImportGFForm(m_CfeIntPtr);
        }

        /// <summary>
        /// Writes an MLUT as a monitor LUT file or as an ASC CDL file chosen with a save dialog.
        /// </summary>
        public void ExportFile(string mlutName, ExportFileType type)
        {
            if (string.IsNullOrEmpty(mlutName))
            {
                return;
            }
            using (SaveFileDialog saveFileDlg = new SaveFileDialog())
            {
                saveFileDlg.OverwritePrompt = true;
                ImExporterFileType fileType;
                if (ExportFileType.CDL == type)
                {
                    saveFileDlg.Filter = "ASC CDL file (*.cdl)|*.cdl";
                    saveFileDlg.DefaultExt = "cdl";
                    fileType = ImExporterFileType.CDL;
                }
                else
                {
                    saveFileDlg.Filter = "Monitor LUT file (*.lut)|*.lut";
                    saveFileDlg.DefaultExt = "lut";
                    fileType = ImExporterFileType.MLUT;
                }
                saveFileDlg.FileName = mlutName;
                saveFileDlg.InitialDirectory = CfeWrapper.GetWorkPath_Method(CommonControlWrapper.CommonControl, "ExportPath");
                if (DialogResult.OK == saveFileDlg.ShowDialog())
                {
                    string filePath = saveFileDlg.FileName;
                    if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                    {
                        MessageBox.Show(MLutUtility.MESSAGE_DIRECTORY_NOT_EXIST, MLutUtility.WARNING);
                        return;
                    }
                    CfeWrapper.SetWorkPath_Method(CommonControlWrapper.CommonControl, "ExportPath", filePath);
                    CfeWrapper.ExportMLUTOrCDL_Method(m_CfeIntPtr, fileType, filePath, mlutName);
                }
            }
        }

        /// <summary>
        /// Deletes an MLUT after confirmation and selects the given neighbour.
        /// </summary>
        public void Delete(string mlutName, string nextSelectMLUT)
        {
            if (string.IsNullOrEmpty(mlutName))
            {
                return;
            }
            DialogResult result = MessageBox.Show(Service.GetMessageString("DoYouWantToDeleteThisMLUT"),
                                                  Service.GetMessageString("Warning"),
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Question);
            if (DialogResult.Yes == result)
            {
                CfeWrapper.DeleteMLUT_Method(m_CfeIntPtr, mlutName);
                if (!string.IsNullOrEmpty(nextSelectMLUT))
                {
                    Click(nextSelectMLUT);
                }
            }
        }

        /// <summary>
        /// Renames an MLUT with the rename dialog.
        /// </summary>
        public void Rename(string oldName)
        {
            if (string.IsNullOrEmpty(oldName))
            {
                return;
            }
            RenameDlg dlg = new RenameDlg();
            dlg.IsGroup = false;
            dlg.SelectName = oldName;
            dlg.GammaFileNameList = NowMonitorLutList();
            if (DialogResult.OK == dlg.ShowDialog())
            {
                CfeWrapper.RenameMonitorLut_Method(m_CfeIntPtr, oldName, dlg.RenamedName);
            }
            dlg.Close();
            dlg.Dispose();
        }

        /// <summary>
        /// Edits the comment of an MLUT.
        /// </summary>
        public void CommentEdit(string mlutName)
        {
            if (string.IsNullOrEmpty(mlutName))
            {
                return;
            }
            MLUTCommentForm frm = new MLUTCommentForm(mlutName, m_CfeIntPtr);
            frm.ShowDialog();
            frm.Close();
            frm.Dispose();
        }

        /// <summary>
        /// Names of all MLUTs of the document.
        /// </summary>
        private ArrayList NowMonitorLutList()
        {
            return new ArrayList(CfeWrapper.GetAllMLUTName_Method(m_CfeIntPtr).Values);
        }
        #endregion
    }
}
