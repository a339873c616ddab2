using System.ComponentModel;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Properties;

namespace NewUserGammaButton
{
    partial class NewUserGammaBtn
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
            // NewUserGammaBtn
            // 
            
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb((byte)65, (byte)67, (byte)69);
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(24, 24);

            this.MouseLeave += new System.EventHandler(OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(OnMouseDown);
            this.MouseHover += new System.EventHandler(OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUp);

            this.ResumeLayout(false);
        }
    }
}
