/*
 * Declares a base set of file-list actions for the gamma filer view: selection, editing, copy and
 * paste, delete, rename, comment editing, import, export, undo, redo and refresh. Every method
 * here is virtual and does nothing, and NewFile returns an empty string, so a derived class gets
 * only the actions it overrides. Each method carries a LinkDemand for unrestricted
 * EnvironmentPermission, which the runtime checks against the immediate caller when the call is
 * linked, under the legacy code access security model.
 */
using System.Security.Permissions;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    public class GammaFilerControl
    {

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Click(string fileName)
        {
            return;
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void CommentEdit(string fileName, string type, int selIndex)
        {
            return;
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Copy(string name, string cfeName, string copyName)
        {
            return;
        }
        /// <summary>
        /// Two Delete overloads exist, one with an item type and one with only a name; overriding
        /// one leaves the other doing nothing.
        /// </summary>
        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Delete(string name, string type)
        {
            return;
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Delete(string name)
        {
            return;
        }


        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void DirectionKey(string name)
        {
            return;
        }

         [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void DoubleClick(string name)
        {
            return;
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Edit(string fileName)
        {
            return;
        }

        /// <summary>
        /// The base ignores both the names string and the ExportFileType.
        /// </summary>
        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void ExportFile(string names, ExportFileType type)
        {
            return;
        }

        /// <summary>
        /// The base import hooks ignore the selected name and the CFE name.
        /// </summary>
        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void ImportFile(string selectName, string cfeName)
        {
            return;
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void ImportLibrary(string selectName, string cfeName)
        {
            return;
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void MouseRightClick(string name)
        {
            return;
        }
        /// <summary>
        /// The empty string is the base result, so callers of the base get no file name.
        /// </summary>
        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual string NewFile()
        {
            return "";
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Paste(string name)
        {
            return;
        }

        /// <summary>
        /// Undo and Redo keep no history here; any history belongs to an override.
        /// </summary>
        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Redo()
        {
            return;
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void RefreshView()
        {
            return;
        }

        /// <summary>
        /// The base ignores all three arguments.
        /// </summary>
        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Rename(string fileName, string type, int selIndex)
        {
            return;
        }

        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public virtual void Undo()
        {
            return;
        }
    }
}
