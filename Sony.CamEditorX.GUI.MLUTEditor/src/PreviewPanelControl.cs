/*
 * Wraps a CDL preview panel and stores a CDLTypeStruct that other code reads and writes through
 * CDLParaStruct. Is_RGBM_ChannelValid reports whether the wrapped panel is visible.
 */
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    public class PreviewPanelControl
    {
        private Sony.CamEditor.GUI.UIStudio.CDLTypeStruct m_TypeStruct;
        private CDLPreviewPanel m_CDLPreviewPanel;
        public PreviewPanelControl(CDLPreviewPanel PriviewPanel)
        {
            // A null argument leaves the panel field unset.
            if (PriviewPanel != null)
            {
                m_CDLPreviewPanel = PriviewPanel;
            }
        }
        private void GetCurrentMonitorLutName()
        {

        }
        /// <summary>
        /// for CDL preview panel use
        /// </summary>
        public Sony.CamEditor.GUI.UIStudio.CDLTypeStruct CDLParaStruct
        {
            get
            {
                return m_TypeStruct;
            }
            set
            {
                m_TypeStruct = value;

            }
        }
        /// <summary>
        /// whether the preview panel is displayed
        /// </summary>
        public bool Is_RGBM_ChannelValid
        {
            get 
            {
                // Read live on each access, so the result follows the panel's Visible state at
                // that moment.
                return this.m_CDLPreviewPanel.Visible;
            }
        }
    }
}
