using System.ComponentModel;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Properties;

namespace MoveBtn
{
    partial class MoveBtn
    {
        #region Components.
        
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Initialize
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MoveBtn
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(27, 85);

            this.MouseLeave += new System.EventHandler(OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(OnMouseDown);
            this.MouseHover += new System.EventHandler(OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUp);

            this.ResumeLayout(false);
        }
    }
}
