using System;
using System.Globalization;

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// Tells the sub forms which culture their resources were changed to.
    /// </summary>
    public class UpdatedResources : EventArgs
    {
        private CultureInfo m_Culture;

        public UpdatedResources(CultureInfo culture)
        {
            m_Culture = culture;
        }

        /// <summary>
        /// Culture of the new resources.
        /// </summary>
        public CultureInfo Culture
        {
            get { return m_Culture; }
        }
    }
}
