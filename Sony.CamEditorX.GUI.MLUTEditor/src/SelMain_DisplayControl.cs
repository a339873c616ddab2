/*
 * Holds a native handle and opens the display gamma selection dialog. selectDisplayGamma fetches
 * every curve name through CfeWrapper with the handle passed as its argument, not the Cfe
 * property, fills the dialog's list from the returned table and shows it modally.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
namespace Sony.CamEditorX.GUI.MLUTEditor
{
    public class SelMain_DisplayControl
    {

        private IntPtr m_CfeIntPtr = IntPtr.Zero;
        public SelMain_DisplayControl()
        {
            
        }
        /// <summary>
        /// cfe interface wrapper object
        /// </summary>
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
        public void selectMainGamma(IntPtr m_cfe)
        {
           
          
        }
        /// <summary>
        /// show the display gamma selection dialog
        /// </summary>
        public void selectDisplayGamma(IntPtr m_cfe)
        {
            
            DisplayGammaSelDlg gammadlg = new DisplayGammaSelDlg();
            gammadlg.Cfe = m_cfe;
            Hashtable h_Temp = Sony.CamEditor.CppWrapper.CfeWrapper.GetAllCurveName_Method(m_cfe);

            // Only the Hashtable's values are kept and its keys are dropped; Hashtable has no
            // fixed order, so list order can vary.
            ArrayList list = new ArrayList(h_Temp.Values);
            gammadlg.DiplayGammaNameList = list;
            // ShowDialog blocks until the user closes the dialog; Close and Dispose then release
            // the form.
            gammadlg.ShowDialog(); 
            gammadlg.Close();
            gammadlg.Dispose();
            gammadlg = null;
        }
    }
}
