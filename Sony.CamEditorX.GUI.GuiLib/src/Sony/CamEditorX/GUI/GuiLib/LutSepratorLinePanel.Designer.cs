using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib
{
    partial class LutSepratorLinePanel
    {
        #region Components

        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Initialize
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
