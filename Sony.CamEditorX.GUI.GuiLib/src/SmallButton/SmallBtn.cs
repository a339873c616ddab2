/*
 * Gives a 24x24 flat button that swaps its stretched background image among five bitmaps in an
 * image list (normal, pushed, mouse-over, held and disabled) in response to mouse events and two
 * flags. The Holded flag picks the held image over the normal one. BtnEnabled goes through
 * SetBtnEnableStatus, which clears Holded and passes the flag on to the base class's ButtonEnable.
 * Each mouse handler checks ButtonEnable first and shows the disabled image when it is false.
 * InitializeComponent must fill the image list before any property or handler reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sony.CamEditorX.GUI.GuiLib;

namespace SmallButton
{
	public class SmallBtn : CamEditorButton
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Images are addressed by position as keyed in InitializeComponent: 0 normal, 1 pushed, 2
		/// mouse-over, 3 held, 4 disabled.
		/// </summary>
		private System.Windows.Forms.ImageList m_SmallBtnImageList;

        private bool m_Holded;
        private bool m_Enabled;
        public bool Holded 
        {
            get
            {
                return this.m_Holded;
            }
            set 
            {
                // The image follows the base ButtonEnable, not m_Enabled: setting true while
                // enabled shows index 3, while disabled shows index 4, and the flag is stored
                // either way.
                this.m_Holded = value;
                // set the object background image
                if (this != null)
                {
                    if (this.ButtonEnable)
                    {
                        if (Holded)
                        {
                            this.BackgroundImage = this.m_SmallBtnImageList.Images[3];
                        }
                        else
                        {
                            this.BackgroundImage = this.m_SmallBtnImageList.Images[0];
                        }
                    }
                    else
                    {
                        this.BackgroundImage = this.m_SmallBtnImageList.Images[4];
                    }
                }
                return ;
            }
        }

        public bool BtnEnabled
        {
            get
            {
                return this.m_Enabled;
            }
            set 
            {
                // m_Enabled only feeds the getter; SetBtnEnableStatus changes the visible state
                // and ButtonEnable, and Refresh then repaints.
                this.m_Enabled = value;
                
                if (this != null)
                {
                    this.SetBtnEnableStatus(value);
                    this.Refresh();
                } // end if
                return ;
            }
        }

		public SmallBtn()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();

					if (null != this.m_SmallBtnImageList)
					{
						this.m_SmallBtnImageList.Dispose();
						this.m_SmallBtnImageList = null;
					}
					if (this.BackgroundImage != null)
					{
						this.BackgroundImage.Dispose();
						this.BackgroundImage = null;
					}
				}
			}
			// Handlers are detached so that no later mouse event reaches code that indexes the
			// released image list.
			this.MouseLeave -=new System.EventHandler(this.OnMouseLeave);
			this.MouseDown -=new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.MouseHover -=new System.EventHandler(this.OnMouseHover);
			this.MouseUp -=new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			base.Dispose( disposing );			

            GC.Collect();
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmallBtn));
			this.m_SmallBtnImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_SmallBtnImageList
			// 
            this.m_SmallBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_SmallBtnImageList.ImageStream")));
			this.m_SmallBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_SmallBtnImageList.Images.SetKeyName(0, "btn small .png");
			this.m_SmallBtnImageList.Images.SetKeyName(1, "btn small _push.png");
			this.m_SmallBtnImageList.Images.SetKeyName(2, "btn small _mouseOver.png");
			this.m_SmallBtnImageList.Images.SetKeyName(3, "btn small _hold.png");
			this.m_SmallBtnImageList.Images.SetKeyName(4, "btn small _disable.png");
			// 
			// SmallBtn
			// 
 			this.FlatAppearance.BorderSize = 0;
 			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ImageList = this.m_SmallBtnImageList;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Size = new System.Drawing.Size(24, 24);
			this.MouseLeave +=new System.EventHandler(this.OnMouseLeave);
			this.MouseDown +=new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.MouseHover +=new System.EventHandler(this.OnMouseHover);
			this.MouseUp +=new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);

			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

			this.ResumeLayout(false);
		}
		#endregion
        #region SmallBtnEvent

      
        private void OnMouseDown(Object sender, MouseEventArgs e)
        {
            if (this.ButtonEnable)
            {
                // Pressing shows the pushed image whether or not the button is held.
                this.BackgroundImage = this.m_SmallBtnImageList.Images[1];
            }
            else
            {
                this.BackgroundImage = this.m_SmallBtnImageList.Images[4];
            }
            return ;
        }

        private void OnMouseHover(Object sender, EventArgs e)
        {
            if (this.ButtonEnable)
            {
                // A held button keeps its held image under the pointer, so the mouse-over image
                // appears only for buttons that are not held.
                if (Holded )
                {
                    this.BackgroundImage = this.m_SmallBtnImageList.Images[3];
                }
                else
                {
                    this.BackgroundImage = this.m_SmallBtnImageList.Images[2];
                }
            } // end if

            else
            {
                this.BackgroundImage = this.m_SmallBtnImageList.Images[4];
            }
            return ;
        }

        private void OnMouseUp(Object sender, MouseEventArgs e)
        {
            if (this.ButtonEnable)
            {
                // Release shows the held image without changing Holded. With Holded false, press
                // gives index 1, release gives 3, and leaving gives 0 again.
                this.BackgroundImage = this.m_SmallBtnImageList.Images[3];
            } // end if
            else
            {
                this.BackgroundImage = this.m_SmallBtnImageList.Images[4];
            }
            return ;
        }

        private void OnMouseLeave(Object sender, EventArgs e)
        {
            if (this.ButtonEnable)
            {
                if (Holded)
                {
                    this.BackgroundImage = this.m_SmallBtnImageList.Images[3];
                }
                else
                {
                    this.BackgroundImage = this.m_SmallBtnImageList.Images[0];
                }
            }
            else
            {
                this.BackgroundImage = this.m_SmallBtnImageList.Images[4];
            }
            return ;
        }

        /// <summary>
        /// The Holded setter already picks an image; the explicit index 0 then shows the normal
        /// image even when ButtonEnable is false.
        /// </summary>
        public void SetBtnToNormalStatus()
        {
            this.Holded = false;
            this.BackgroundImage = this.m_SmallBtnImageList.Images[0];
            return ;
        }
        private void SetBtnEnableStatus(bool flag)
        {
            this.Holded = false;
            if (flag)
            {
                this.BackgroundImage = this.m_SmallBtnImageList.Images[0];
            }
            else
            {
                this.BackgroundImage = this.m_SmallBtnImageList.Images[4];
            }
            // ButtonEnable changes only after the background for the new state is in place.
            this.ButtonEnable = flag;
            return ;
        }

        #endregion SmallBtnEvent

	}
}
