/*
 * Keeps the name of the MLUT being edited and a native handle, and passes undo, redo, restore and
 * mouse-up requests for that name to CfeWrapper. The three Is*Valid properties return false
 * without calling the wrapper when the handle is zero or the name is null, so buttons can be gated
 * before a handle is assigned. The action methods pass whatever values are stored, so set
 * CurrentMLUT and Cfe first.
 */
using System;
using System.Windows.Forms;


namespace Sony.CamEditorX.GUI.MLUTEditor
{
    public class EditPanelControl
    {
        /// <summary>
        /// Starts empty rather than null, so the null checks in the Is*Valid properties pass and an
        /// empty name reaches the wrapper until a real name is set.
        /// </summary>
        private  string m_CurrentMLUT=string.Empty;
        /// <summary>
        /// IntPtr.Zero means no editor is attached, and every Is*Valid property then reports false.
        /// </summary>
        private IntPtr m_CfeIntPtr = IntPtr.Zero;
        public  EditPanelControl()
        {
        }
        public string CurrentMLUT
        {
            get
            {
                return m_CurrentMLUT;
            }
            set
            {
                m_CurrentMLUT = value;
            }
        }
        public IntPtr Cfe
        {
            get
            {
                return m_CfeIntPtr;
            }
            set
            {
                m_CfeIntPtr = value;
            }

        }
        /// <summary>
        /// validate Undo of current mlut
        /// </summary>
        public bool IsUndoValid
        {
            get 
            {
                // The && chain short-circuits, so the native call runs only when both earlier
                // checks hold; with Cfe unset the result is false with no call.
                if (IntPtr.Zero != m_CfeIntPtr && m_CurrentMLUT != null && Sony.CamEditor.CppWrapper.CfeWrapper.IsMLUTUndoValid_Method(m_CfeIntPtr, m_CurrentMLUT))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// validate Redo of current mlut
        /// </summary>
        public bool IsRedoValid
        {
            get 
            {
                if (IntPtr.Zero != m_CfeIntPtr && m_CurrentMLUT != null && Sony.CamEditor.CppWrapper.CfeWrapper.IsMLUTRedoValid_Method(m_CfeIntPtr, m_CurrentMLUT))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// validate Restore  of current mlut
        /// </summary>
        public bool IsRestoreValid
        {
            get
            {
                if (IntPtr.Zero != m_CfeIntPtr && m_CurrentMLUT != null && Sony.CamEditor.CppWrapper.CfeWrapper.IsMLUTRestoreValid_Method(m_CfeIntPtr, m_CurrentMLUT))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public void UndoAction()
        {
            try
            {
                // Any exception from the native call is caught and discarded, so the caller gets
                // no signal; read IsUndoValid beforehand to know whether undo applies.
                Sony.CamEditor.CppWrapper.CfeWrapper.MLUTUndo_Method(m_CfeIntPtr, m_CurrentMLUT);
            }
            catch (Exception ex) 
            {
                ex.ToString();
            }
        }
        public void RedoAction()
        {
            try
            {
                Sony.CamEditor.CppWrapper.CfeWrapper.MLUTRedo_Method(m_CfeIntPtr, m_CurrentMLUT);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        public void RestoreAction()
        {
            try
            {
                Sony.CamEditor.CppWrapper.CfeWrapper.MLUTRestore_Method(m_CfeIntPtr, m_CurrentMLUT);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        public void MouseUpAction()
        {
            // This call has no try/catch, unlike the other actions, so exceptions from the wrapper
            // reach the caller.
            Sony.CamEditor.CppWrapper.CfeWrapper.MLUTMouseUpAction_Method(m_CfeIntPtr, m_CurrentMLUT);
        }
    }
}
