namespace Sony.CamEditorX.GUI.GuiLib
{
    public class EroseButton : CamEditorButton
    {
        #region IComponent メンバ
        //マウス右ボタンでメニュー表示禁止MSG更置
        private const int WM_CONTEXTMENU    = 123;
        #endregion
        private System.Drawing.Drawing2D.GraphicsPath m_GraphPath;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public EroseButton()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        #region オーバーライド メソッド
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            if( m_GraphPath == null )
            {
                this.CalculateControlGraphicsPath();
            }
            if (m_GraphPath != null)
            {
                this.Region = new System.Drawing.Region( m_GraphPath );
            }
            base.OnPaint(pevent);
        }

        /// <summary>
        /// 画像のサイズからコントロール図形のPathを生成
        /// </summary>
        public void CalculateControlGraphicsPath()
        {
            System.Drawing.Color ColorMask = System.Drawing.Color.FromArgb(0, 0xFF, 0xFF, 0xFF);
            if( this.BackgroundImage != null )
            {
                m_GraphPath = new System.Drawing.Drawing2D.GraphicsPath();
                System.Drawing.Bitmap buttonBitmap = (System.Drawing.Bitmap)this.BackgroundImage;
                int start = 0;

                for (int y = 0; y < buttonBitmap.Height; y++)
                {
                    start = 0;
                    for (int x = 0; x < buttonBitmap.Width; x++)
                    {
                        if (buttonBitmap.GetPixel(x, y) != ColorMask)
                        {
                            start = x;
                            int i = x;
                        i = start;
                        for (; i < buttonBitmap.Width; ++i)
                        {
                            if (buttonBitmap.GetPixel(i, y) == ColorMask)
                            {
                                break;
                            }
                        }
                            m_GraphPath.AddRectangle(new System.Drawing.Rectangle(start, y, i - start, 1));
                            x = i;
                        }
                    }
                }
            }
        }

        #endregion


        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_CONTEXTMENU)
            {
                return;
            }

            base.WndProc(ref m);
        }

        #region Component Designer generated code

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
