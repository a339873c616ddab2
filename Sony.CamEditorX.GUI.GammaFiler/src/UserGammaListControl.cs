/*
 * Wraps a native handle with actions on user gamma entries: select, create, copy, paste, rename,
 * edit comment, delete and export. Each action ends in CfeWrapper calls, most of them after a
 * modal dialog or a confirmation. A cache keyed by name holds each entry's property data.
 * InitialUserGammaData fills it, UpdateUserGammaData refreshes one ID, and callers only ever see a
 * copy of it. The Cfe handle must be set before any action, since most native calls take it. Paste
 * builds two rename tables, one for entry names and one for gamma file names, and passes both to a
 * single native paste call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Owns a reusable new-entry dialog and an import manager; Dispose releases both.
    /// </summary>
    public class UserGammaListControl : IDisposable
    {
        public SetNowUserGammaNull SetNowUserGammaNullEvent;
        private NewGroupDlg m_NewGroupDlg;
        public delegate void UpdateDevTestToolsMenuStateEventHandler();
        public event UpdateDevTestToolsMenuStateEventHandler UpdateDevTestToolsMenuStateEvent;
        private CEDataImportManager m_ImportManager = new CEDataImportManager();
        private string m_CfeName;
        /// <summary>
        /// Native handle passed to most CfeWrapper calls. While it is zero, InitialUserGammaData
        /// loads nothing.
        /// </summary>
        private IntPtr m_CfeIntPtr = IntPtr.Zero;
        /// <summary>
        /// Maps each user gamma name to its UserGammaPropertyDataCollection. Because the keys are
        /// names, lookups by ID in UpdateUserGammaData must scan the values.
        /// </summary>
        private Hashtable m_UserGammaItem = new Hashtable();

        public string CfeName
        {
            get { return m_CfeName; }
            set { m_CfeName = value; }
        }

        public IntPtr Cfe
        {
            get { return m_CfeIntPtr; }
            set { m_CfeIntPtr = value; }
        }

        public Hashtable UserGammaItem
        {
            // Hashtable.Clone makes a shallow copy. Callers can add or remove keys without
            // touching the cache, but the collection objects themselves are shared with it.
            get { return (Hashtable)m_UserGammaItem.Clone(); }
        }

        public void InitialUserGammaData()
        {
            // Cleared first so a reload never keeps stale entries. With a zero handle, the cache
            // is simply left empty.
            m_UserGammaItem.Clear();
            if (IntPtr.Zero != m_CfeIntPtr)
            {
                Hashtable htAllUserGammaName = CfeWrapper.GetAllUserGammaName_Method(m_CfeIntPtr);
                foreach (int nUserGammaId in htAllUserGammaName.Keys)
                {
                    string userGammaName = (string)htAllUserGammaName[nUserGammaId];
                    // Each entry's data is fetched again by its name, not by the ID key. If the
                    // native side returned the same name for two IDs, Add would throw
                    // ArgumentException.
                    UserGammaPropertyDataCollection userGammaData = CfeWrapper.GetUserGammaPropertyDataByName_Method(m_CfeIntPtr, userGammaName);
                    m_UserGammaItem.Add(userGammaName, userGammaData);
                }
            }
        }
        /// <summary>
        /// Refreshes the cached entry for one ID: it scans for the old key, removes it, then reads
        /// the current name back from the native side. For example, ID 3 cached as A and now named
        /// B on the native side ends as a single entry under B.
        /// </summary>
        public void UpdateUserGammaData(int usergammaID)
        {
            bool bIsExist = false;
            string oldgammaName = string.Empty;
            foreach (UserGammaPropertyDataCollection exportPropData in m_UserGammaItem.Values)
            {
                if (exportPropData.UserGammaID == usergammaID)
                {
                    oldgammaName = exportPropData.UserGammaName;
                    bIsExist = true;
                    break;
                }
            }

            if (bIsExist)
            {
                // 删除原来的数据
                m_UserGammaItem.Remove(oldgammaName);
            }
            // add 新的数据
            // 获取新gammaName
            string newgammaName = CfeWrapper.GetUserGammaNameByID_Method(m_CfeIntPtr, usergammaID);
            // A null or empty name means the native side has no entry for this ID. The old entry
            // is then only removed and not re-added.
            if (newgammaName != null && newgammaName != string.Empty)
            {
                UserGammaPropertyDataCollection userGammaData = CfeWrapper.GetUserGammaPropertyDataByName_Method(m_CfeIntPtr, newgammaName);
                // Hashtable.Add throws if another cached entry already uses the new name.
                m_UserGammaItem.Add(newgammaName, userGammaData);
            }
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void Click(string userGammaName)
        {
            CfeWrapper.GDListUserGammaClick_Method(m_CfeIntPtr, userGammaName);
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void DoubleClick(string userGammaName)
        {
            // Only non-empty names reach the native click, so a double-click on a blank row does
            // nothing.
            if (userGammaName != null && userGammaName.Length > 0)
            {
                Click(userGammaName);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // No finalizer is shown, so suppressing finalization only follows the usual dispose
            // pattern.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each field is nulled after disposal, so a second Dispose call skips it.
                if (!ReferenceEquals(m_NewGroupDlg, null))
                {
                    m_NewGroupDlg.Dispose();
                    m_NewGroupDlg = null;
                }
                if (!ReferenceEquals(m_ImportManager, null))
                {
                    m_ImportManager.Dispose();
                    m_ImportManager = null;
                }
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "Microsoft - .Net Managed Wrapper.")]
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void ExportFile(string names)
        {
            try
            {
                // Folder chain the export is placed in, relative to the folder the user picks.
                string directory = @"MSSONY\PRO\CAMERA\HD_CAM";

                // Null or empty names return at once, without showing the folder dialog.
                if (!ReferenceEquals(names, null) && names.Length != 0)
                {
                    FolderBrowserDialog dlg = new FolderBrowserDialog();

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string chosenPath = dlg.SelectedPath;

                        if (!Directory.Exists(chosenPath))
                        {
                            MessageBox.Show(Utility.MESSAGE_DIRECTORY_NOT_EXIST, Utility.WARNING);
                            return;
                        }

                        string exportPath = String.Empty; //save folder path
                        // The layout is worked out with backslashes, so the platform's separator
                        // is turned into one here and back again before the folder is made.
                        string selectedPath = dlg.SelectedPath.Replace(Path.DirectorySeparatorChar, '\\');
                        // A path already ending in a backslash, such as a drive root D:\, gets the
                        // whole chain appended directly, with no check for a partial chain.
                        if (selectedPath.LastIndexOf("\\") == selectedPath.Length - 1)
                        {
                            exportPath = selectedPath + directory; //用户输出目录以"\"结束，将路径修正为, User\MSSONY\PRO\CAMERA\HD_CAM
                        }
                        else
                        {
                            // Otherwise a separator is added and only the missing tail of the
                            // chain is completed. D:\Out becomes D:\Out\ plus the full chain. A
                            // folder that already ends in the chain's first two segments gets only
                            // the last two, so choosing a folder inside the chain does not nest a
                            // second copy of it.
                            exportPath = selectedPath + "\\";
                            if (!exportPath.EndsWith(@"\MSSONY\PRO\CAMERA\HD_CAM\"))
                            {
                                if (exportPath.EndsWith(@"\MSSONY\PRO\CAMERA\"))
                                    exportPath += "HD_CAM";
                                else if (exportPath.EndsWith(@"\MSSONY\PRO\"))
                                    exportPath += @"CAMERA\HD_CAM";
                                else if (exportPath.EndsWith(@"\MSSONY\"))
                                    exportPath += @"PRO\CAMERA\HD_CAM";
                                else
                                    exportPath += directory;
                            }
                        }

                        exportPath = exportPath.Replace('\\', Path.DirectorySeparatorChar);
                        if (!Directory.Exists(exportPath))
                        {
                            try
                            {
                                // A creation failure is ignored here, and the native export is
                                // still called with the path.
                                Directory.CreateDirectory(exportPath);
                            }
                            catch
                            {
                            }
                        }
                        CfeWrapper.ExportUserGamma_Method(m_CfeIntPtr, exportPath, names);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the dialog, the path handling or the native export ends in
                // one generic export warning.
                ex.ToString();
                MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ExportError"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public bool NewFile()
        {
            bool created = false;

            // The dialog is disposed at the end of every call, so in practice this check creates a
            // fresh dialog each time.
            if (ReferenceEquals(m_NewGroupDlg, null) || m_NewGroupDlg.IsDisposed)
            {
                m_NewGroupDlg = new NewGroupDlg(String.Empty);
            }

            // Current names are read live from the native side, not from the cache.
            m_NewGroupDlg.UserGammaNameList = NowUserGammaList();

            if (m_NewGroupDlg.ShowDialog() == DialogResult.OK)
            {
                CfeWrapper.NewUserGamma_Method(m_CfeIntPtr, m_NewGroupDlg.NewGroupName);
                created = true;
            }

            m_NewGroupDlg.Close();
            m_NewGroupDlg.Dispose();

            //update devtentoolsmenu state:
            if (null != UpdateDevTestToolsMenuStateEvent)
            {
                // Raised whether or not an entry was created, so listeners refresh their menu
                // state after every attempt.
                UpdateDevTestToolsMenuStateEvent();
            }

            return created;
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void Copy(String type, String copyName)
        {
            // The native copy works by ID, so the name is turned into an ID first.
            int usergammaID = CfeWrapper.GetUserGammaID_Method(m_CfeIntPtr, copyName);
            CfeWrapper.CopyUserGamma_Method(m_CfeIntPtr, usergammaID);
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public bool Delete(string name, string nextSelectUserGamma)
        {
            bool deleted = false;
            if (!ReferenceEquals(name, null) && name.Length != 0)
            {
                // Only Yes deletes. No, or any other result, leaves everything unchanged and
                // returns false.
                DialogResult dr = MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("DoYouWantToDeleteThisUserGamma"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                switch (dr)
                {
                    case DialogResult.Yes:
                        CfeWrapper.DeleteUserGamma_Method(m_CfeIntPtr, name);
                        deleted = true;

                        if (!ReferenceEquals(nextSelectUserGamma, null) && nextSelectUserGamma.Length != 0)
                        {
                            // After deletion, the given entry is selected through Click, the same
                            // path a user click takes.
                            Click(nextSelectUserGamma);
                        }
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        break;
                }
            }
            return deleted;
        }
        
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void Paste()
        {
            try
            {
                // The copied file list is read through the shared common-control handle, while
                // m_CfeIntPtr is passed as the paste target.
                IntPtr cfeIntPtr = CommonControlWrapper.CommonControl;
                Hashtable CopiedName = new Hashtable();
                Hashtable pasteFile = new Hashtable();
                Hashtable pasteName = new Hashtable();

                CopiedName = CfeWrapper.GetAllCopiedUserGammaName_Method();
                // CopiedName is read by int index from 0 to Count-1. An index with no entry reads
                // as null and is treated like an empty name.
                for (int i = 0; i < CopiedName.Count; i++)
                {
                    string name = (string)CopiedName[i];

                    bool isNameEmpty = false;
                    if (name == null || name.Length == 0)
                    {
                        isNameEmpty = true;
                    }
                    if (isNameEmpty)
                    {
                        // Returning here skips the native paste call, so nothing at all is pasted,
                        // not even the names handled in earlier passes.
                        return;
                    }

                    //新贴名字
                    string setName = name;

                    // The name is checked against the current entry names. pasteName then maps the
                    // original name to the new one, or to an empty string when it is unchanged,
                    // the same convention pasteFile uses.
                    setName = Sony.CamEditor.GUI.UIStudio.UIStudioUtility.AdjustNameInCFE(name, NowUserGammaList());

                    if (String.Compare(setName, name) == 0)
                    {
                        pasteName.Add(name, String.Empty);
                    }
                    else
                    {
                        pasteName.Add(name, setName);
                    }

                    // The file list is read and deduplicated again on every pass. The ContainsKey
                    // check keeps each file to a single entry in pasteFile across all passes.
                    ArrayList copyFileNameList = CfeWrapper.GetStringArrayListFromDLL_Method(cfeIntPtr);
                    copyFileNameList = DeleteRepeatedNameInArrayList(copyFileNameList); //减去交叉Group关联的GammaName之后的GammaName实际集合     
                    foreach (string s in copyFileNameList)
                    {
                        if (!ReferenceEquals(s, null) && s.Length != 0 && !pasteFile.ContainsKey(s))
                        {
                            PasteGammaFile(pasteFile, s);
                        }
                    }

                }

                CfeWrapper.PasteUserGamma_Method(cfeIntPtr, pasteName, pasteFile, m_CfeIntPtr);
            }
            catch
            { }
        }

        /// <summary>
        /// The table passed as pasteFile maps each file name to its new name, or to an empty string
        /// when the name is kept.
        /// </summary>
        private void PasteGammaFile(Hashtable pasteFile, string copyName)
        {
            string name = copyName;
            // An empty name shows a warning and adds nothing to the table.
            if (ReferenceEquals(name, null) || name.Length == 0)
            {
                MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("FileDoesNotExist0"), Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            string setName = name;

            // Existing curve names, plus the new names already handed out earlier in this paste,
            // form the list the name is adjusted against.
            ArrayList nowFileNameList = NowGammaFileList();

            foreach (string fileName in pasteFile.Keys)
            {
                // Only entries with a non-empty value were renamed, so only those new names are
                // added to the list.
                if (String.Compare((string)pasteFile[fileName], String.Empty) != 0)
                {
                    nowFileNameList.Add((string)pasteFile[fileName]);
                }
            }
            setName = Sony.CamEditor.GUI.UIStudio.UIStudioUtility.AdjustNameInCFE(name, nowFileNameList);

            if (String.Compare(setName, name) == 0)
            {
                // Hashtable.Add throws if the name is already a key; Paste checks ContainsKey
                // before calling.
                pasteFile.Add(name, String.Empty);
                return;
            }

            pasteFile.Add(name, setName);
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void Rename(string fileName, string type)
        {
            RenameDlg dlg = new RenameDlg();
            // IsGroup is true only when type equals UserGamma, compared without regard to case.
            if (string.Compare(type, "UserGamma", true) == 0)
            {
                dlg.IsGroup = true;
            }
            else
            {
                dlg.IsGroup = false;
            }

            dlg.SelectName = fileName;
            dlg.SelectType = type;

            dlg.GammaFileNameList = NowUserGammaList();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The ID is looked up by the old name only after the user confirms, and that entry
                // is renamed to the name from the dialog.
                CfeWrapper.RenameUserGamma_Method(m_CfeIntPtr, CfeWrapper.GetUserGammaPropertyDataByName_Method(m_CfeIntPtr, fileName).UserGammaID, dlg.RenamedName);
            }
            dlg.Close();
            dlg.Dispose();
            dlg = null;
        }
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void CommentEdit(string fileName, string type)
        {
            // The handle is passed so the comment form can reach the native data itself. The form
            // is disposed right after it closes.
            CommentForm frmComment = new CommentForm(fileName, type, m_CfeIntPtr);
            frmComment.ShowDialog();
            frmComment.Close();
            frmComment.Dispose();
            frmComment = null;
        }

        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "Other modules must make sure the value of selectName is not null")]
        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "Microsoft - It has no relationship with critical code.")]
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void ImportFile(string selectName, string cfeName)
        {
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void ImportGroup()
        {
        }
        /// <summary>
        /// Names are read live from the native side, so this list can include changes not yet
        /// loaded into the cache. An exception during enumeration is swallowed, and whatever names
        /// were collected so far are returned.
        /// </summary>
        private ArrayList NowUserGammaList()
        {
            ArrayList nowList = new ArrayList();

            Hashtable htAllUserGammaName = CfeWrapper.GetAllUserGammaName_Method(m_CfeIntPtr);
            try
            {
                foreach (string userGammaName in htAllUserGammaName.Values)
                {
                    nowList.Add(userGammaName);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return nowList;
        }

        private ArrayList NowGammaFileList()
        {
            Hashtable htAllGammaTableName = CfeWrapper.GetAllCurveName_Method(m_CfeIntPtr);
            // A new list is built so callers can add names to it without changing the native
            // result table.
            ArrayList nowList = new ArrayList(htAllGammaTableName.Values);
            return nowList;
        }

        /// <summary>
        /// Removes later duplicates while keeping the first occurrence of each name in order. After
        /// a RemoveAt, j is not advanced, because the next element has shifted into slot j. For
        /// example, [a,b,a,a] with i=0 removes index 2 twice, leaving [a,b]. The list passed in is
        /// changed in place, and a shallow copy of it is returned.
        /// </summary>
        private ArrayList DeleteRepeatedNameInArrayList(ArrayList nameList)
        {
            if (nameList.Count > 0)
            {
                int i, j;
                for (i = 0; i < nameList.Count; i++)
                {
                    for (j = i + 1; j < nameList.Count; ) /* 注意: 游标增加/减少必须放在循环体内*/
                    {
                        string kept = (string)nameList[i];
                        string candidate = (string)nameList[j];
                        if (0 == String.Compare(kept, candidate))
                        {
                            nameList.RemoveAt(j);
                        }
                        else
                        {
                            j++;
                        }
                    }
                }
            }
            return (ArrayList)nameList.Clone();
        }

    }
}
