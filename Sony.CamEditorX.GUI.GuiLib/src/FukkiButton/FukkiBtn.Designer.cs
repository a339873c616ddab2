using System.ComponentModel;
using Sony.CamEditorX.GUI.GuiLib;

namespace FukkiButton
{
    partial class FukkiBtn
    {
        #region Components.

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList m_FukkiBtnImageList;

        #endregion

        /// <summary>
        /// Initialize
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FukkiBtn));
            this.m_FukkiBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_FukkiBtnImageList
            // 
            this.m_FukkiBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_FukkiBtnImageList.ImageStream")));
            this.m_FukkiBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_FukkiBtnImageList.Images.SetKeyName(0, "btn fukki.png");
            this.m_FukkiBtnImageList.Images.SetKeyName(1, "btn fukki_push.png");
            this.m_FukkiBtnImageList.Images.SetKeyName(2, "btn fukki_mouseOver.png");
            this.m_FukkiBtnImageList.Images.SetKeyName(3, "btn fukki_disable.png");
            //
            // FukkiBtn
            //            
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = this.m_FukkiBtnImageList;
            this.Size = new System.Drawing.Size(24, 24);

            this.MouseLeave += new System.EventHandler(OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(OnMouseDown);
            this.MouseHover += new System.EventHandler(OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUp);
            this.ResumeLayout(false);
        }
    }
}
