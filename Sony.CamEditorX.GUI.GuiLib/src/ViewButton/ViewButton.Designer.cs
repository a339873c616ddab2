using System.ComponentModel;
using Sony.CamEditorX.GUI.GuiLib;

namespace ViewButton
{
    partial class ViewButton
    {
        #region Components.

        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Initialize
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewButton));
            this.SuspendLayout();
            // 
            // ViewButton
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.FlatAppearance.BorderSize = 0;

            this.MouseLeave += new System.EventHandler(OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(OnMouseDown);
            this.MouseHover += new System.EventHandler(OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUp);

            this.ResumeLayout(false);
        }
    }
}
