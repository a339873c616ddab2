namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
    partial class UserGammaTabBtn
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private const int WM_DESTROY = 0x0002;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGammaTabBtn));
            this.SuspendLayout();
            // 
            // UserGammaTabBtn
            // 
            this.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
    }
}
