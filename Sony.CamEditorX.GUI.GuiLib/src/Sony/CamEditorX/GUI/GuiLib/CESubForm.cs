using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// Base of the sub dialogs of the gamma main form: knows that form and lays its controls out
    /// again from its resources when the resources change.
    /// </summary>
    public class CESubForm : Form
    {
        /// <summary>
        /// The gamma main form that owns this dialog; null when another form owns it.
        /// </summary>
        protected GammaMainForm m_parentForm;

        private ComponentResourceManager m_Resources;
        private System.Globalization.CultureInfo m_Culture;

        /// <summary>
        /// The owner is known once the dialog is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_parentForm = this.Owner as GammaMainForm;
            base.OnLoad(e);
        }

        #region ResourceChanged
        /// <summary>
        /// Applies the form's own resources in the new culture to the form and each of its
        /// controls. Derived dialogs then set the texts they build in code.
        /// </summary>
        protected virtual void OnResourcesChanged(UpdatedResources resource)
        {
            m_Culture = resource.Culture;
            m_Resources = new ComponentResourceManager(this.GetType());
            m_Resources.ApplyResources(this, "$this", m_Culture);
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                UpdateResource(control);
            }
        }

        /// <summary>
        /// Applies the resources of one control (location, size, font, text as far as the
        /// form's resources hold them) in the culture of the last change.
        /// </summary>
        protected void UpdateResource(System.Windows.Forms.Control control)
        {
            if (null == m_Resources)
            {
                m_Resources = new ComponentResourceManager(this.GetType());
            }
            m_Resources.ApplyResources(control, control.Name, m_Culture);
        }
        #endregion
    }
}
