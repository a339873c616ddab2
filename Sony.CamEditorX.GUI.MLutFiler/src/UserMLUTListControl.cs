using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GammaFiler;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;
using Service = Sony.CamEditorX.Control.PropertyServicer.Warning.Service;

namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// Controller of the MLUT group ("user MLUT") list: keeps a name-keyed table of the groups'
    /// properties and runs the group commands (new, delete, rename, comment, export to a memory
    /// stick, click) against the engine.
    /// </summary>
    public class UserMLUTListControl
    {
        #region Field
        /// <summary>
        /// Raised when the deleted group was the last one, so the list has no current group.
        /// </summary>
        public event SetNowUserMLUTNullEventHandler SetNowUserMLUTNullEvent;

        private IntPtr m_CfeIntPtr = IntPtr.Zero;

        /// <summary>
        /// Group name → UserMLUTPropertyDataCollection.
        /// </summary>
        private Hashtable m_UserMLUTItems = new Hashtable();
        #endregion

        #region Property
        public IntPtr Cfe
        {
            get { return m_CfeIntPtr; }
            set { m_CfeIntPtr = value; }
        }

        /// <summary>
        /// A copy of the stored table.
        /// </summary>
        public Hashtable UserMLUTItems
        {
            get { return (Hashtable)m_UserMLUTItems.Clone(); }
        }
        #endregion

        #region Method
        /// <summary>
        /// Reads every MLUT group of the document.
        /// </summary>
        public void InitialUserMLUTData()
        {
            m_UserMLUTItems.Clear();
            if (IntPtr.Zero != m_CfeIntPtr)
            {
                Hashtable groupNames = CfeWrapper.GetAllUserMLUTName_Method(m_CfeIntPtr);
                foreach (int groupID in groupNames.Keys)
                {
                    string groupName = (string)groupNames[groupID];
                    m_UserMLUTItems.Add(groupName, CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_CfeIntPtr, groupName));
                }
            }
        }

        /// <summary>
        /// Re-reads one group by ID (the name may have changed); an ID that no longer resolves
        /// removes the entry.
        /// </summary>
        public void UpdateUserMLUTData(int userMLUTID)
        {
            string oldName = null;
            foreach (UserMLUTPropertyDataCollection group in m_UserMLUTItems.Values)
            {
                if (group.UserMLutID == userMLUTID)
                {
                    oldName = group.UserMLutName;
                    break;
                }
            }
            if (null != oldName)
            {
                m_UserMLUTItems.Remove(oldName);
            }
            string newName = CfeWrapper.GetUserMLUTNameByID_Method(m_CfeIntPtr, userMLUTID);
            if (!string.IsNullOrEmpty(newName))
            {
                m_UserMLUTItems[newName] = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_CfeIntPtr, newName);
            }
        }

        /// <summary>
        /// Makes a group the current one.
        /// </summary>
        public void Click(string userMLUTName)
        {
            if (!string.IsNullOrEmpty(userMLUTName))
            {
                CfeWrapper.MLListUserMLUTClick_Method(m_CfeIntPtr, userMLUTName);
            }
        }

        /// <summary>
        /// Asks for a name and creates a group; true when one was created.
        /// </summary>
        public bool NewFile()
        {
            bool created = false;
            NewGroupDlg dlg = new NewGroupDlg(string.Empty);
            dlg.UserMLUTNameList = NowUserMLUTList();
            if (DialogResult.OK == dlg.ShowDialog())
            {
                CfeWrapper.NewUserMLUT_Method(m_CfeIntPtr, dlg.NewGroupName);
                created = true;
            }
            dlg.Close();
            dlg.Dispose();
            return created;
        }

        /// <summary>
        /// Deletes a group after confirmation and selects the given neighbour; without one the list
        /// is told it has no current group.
        /// </summary>
        public void Delete(string userMLUTName, string nextSelectUserMLUT)
        {
            if (string.IsNullOrEmpty(userMLUTName))
            {
                return;
            }
            DialogResult result = MessageBox.Show(Service.GetMessageString("DoYouWantToDeleteThisMLUTGroup"),
                                                  Service.GetMessageString("Warning"),
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Question);
            if (DialogResult.Yes == result)
            {
                CfeWrapper.DeleteUserMLUT_Method(m_CfeIntPtr, userMLUTName);
                if (!string.IsNullOrEmpty(nextSelectUserMLUT))
                {
                    Click(nextSelectUserMLUT);
                }
                else if (null != SetNowUserMLUTNullEvent)
                {
                    SetNowUserMLUTNullEvent();
                }
            }
        }

        /// <summary>
        /// Renames a group (isGroup true) with the rename dialog.
        /// </summary>
        public void Rename(string oldName, bool isGroup)
        {
            if (string.IsNullOrEmpty(oldName))
            {
                return;
            }
            RenameDlg dlg = new RenameDlg();
            dlg.IsGroup = isGroup;
            dlg.SelectName = oldName;
            dlg.GammaFileNameList = NowUserMLUTList();
            if (DialogResult.OK == dlg.ShowDialog())
            {
                int groupID = CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_CfeIntPtr, oldName).UserMLutID;
                CfeWrapper.RenameUserMLUT_Method(m_CfeIntPtr, groupID, dlg.RenamedName);
            }
            dlg.Close();
            dlg.Dispose();
        }

        /// <summary>
        /// Edits the two comments of a group.
        /// </summary>
        public void CommentEdit(string userMLUTName)
        {
            if (string.IsNullOrEmpty(userMLUTName))
            {
                return;
            }
            CommentForm frm = new CommentForm(userMLUTName, m_CfeIntPtr);
            frm.ShowDialog();
            frm.Close();
            frm.Dispose();
        }

        /// <summary>
        /// Writes a group in the camera's memory-stick layout (MSSONY\PRO\CAMERA\HD_CAM below the
        /// chosen folder).
        /// </summary>
        public void ExportFile(string userMLUTName)
        {
            if (string.IsNullOrEmpty(userMLUTName))
            {
                return;
            }
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    if (!Directory.Exists(dlg.SelectedPath))
                    {
                        MessageBox.Show(MLutUtility.MESSAGE_DIRECTORY_NOT_EXIST, MLutUtility.WARNING);
                        return;
                    }
                    string folder = Path.Combine(dlg.SelectedPath, "MSSONY", "PRO", "CAMERA", "HD_CAM");
                    Directory.CreateDirectory(folder);
                    CfeWrapper.ExportUserMLUT_Method(m_CfeIntPtr, folder, userMLUTName);
                }
            }
        }

        /// <summary>
        /// Names of all groups of the document.
        /// </summary>
        private ArrayList NowUserMLUTList()
        {
            return new ArrayList(CfeWrapper.GetAllUserMLUTName_Method(m_CfeIntPtr).Values);
        }
        #endregion
    }
}
