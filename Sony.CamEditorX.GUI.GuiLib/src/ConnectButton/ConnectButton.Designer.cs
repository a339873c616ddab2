using System.ComponentModel;
using Sony.CamEditorX.GUI.GuiLib;

namespace ConnectButton
{
    partial class ConnectButton
    {
        #region Components.

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList m_ConnectBtnImageList;

        #endregion

        /// <summary>
        /// Initialize
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectButton));
            this.m_ConnectBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_ConnectBtnImageList
            // 
            this.m_ConnectBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ConnectBtnImageList.ImageStream")));
            this.m_ConnectBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ConnectBtnImageList.Images.SetKeyName(0, "camera disconect.png");
            this.m_ConnectBtnImageList.Images.SetKeyName(1, "camera conect.png");
            // 
            // ConnectButton
            //            
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageList = m_ConnectBtnImageList;
            this.Size = new System.Drawing.Size(24, 13);
            this.ResumeLayout(false);

        }
    }
}
