/*
 * A panel of five numbered channel rows, each with a select button, a number label and a read-only
 * name box. Clicking a row's button tells NetworkServiceWrapper which slot (1 to 5) is chosen,
 * sends the file name given to SetSendFileName to the camera, then sets the slot back to 0,
 * showing a warning box if the send throws. SetButtonStatus can be called from any thread: it
 * moves itself onto the UI thread, enables or disables all five buttons, and when enabling reads
 * the camera-side table names and current number through CfeWrapper. That read passes whatever
 * DllCfePtr holds, which is IntPtr.Zero until the property is set. The Channel setter decides
 * which button shows as checked, and the name boxes hide their caret on focus and on mouse down.
 */
using System; 
using System.Drawing; 
using System.Drawing.Drawing2D;
using System.Windows.Forms; 
using System.Runtime.InteropServices;

using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GuiLib;

using Sony.CamEditorX.Control.PropertyServicer.Warning;


namespace Sony.CamEditorX.GUI.SendPanel
{
	public partial class SelectPanelX : System.Windows.Forms.UserControl
	{
		#region フィールド

		/// <summary>
		/// Last value given to Channel; the getter returns it and CamSideTableName compares its
		/// integer value with the camera-side number.
		/// </summary>
		private SelectChannel m_SelectChannel;	// シーンセレクト
				
		/// <summary>
		/// Chosen in the constructor from the UI language and used for all five number labels,
		/// replacing the Arial font set in InitializeComponent.
		/// </summary>
		private FontFamily				myFont;

		//	メンバ変数
		private string					m_GammaFileName = String.Empty;			//	格納ファイル名

		/// <summary>
		/// Passed to CfeWrapper.GetTransferCamInfoStruc_Method in CamSideTableName; it stays
		/// IntPtr.Zero until DllCfePtr is assigned.
		/// </summary>
		private IntPtr m_DllCfePtr = IntPtr.Zero;

		#endregion
		#region プロパティ

		//チャネルセレクト
		public SelectChannel Channel
		{
			// Every button is cleared first, so at most one ends up checked; NONE or any unlisted
			// value leaves all five unchecked.
			set
			{
				ResetButtons();
                switch(value)
				{
					case SelectChannel.CHANNELONE:
                        sonySelectChannel1.Checked = CheckStyle.True;

                        break;
					case SelectChannel.CHANNELTWO:
                        sonySelectChannel2.Checked = CheckStyle.True;

                        break;
					case SelectChannel.CHANNELTHREE:
                        sonySelectChannel3.Checked = CheckStyle.True;

                        break;
					case SelectChannel.CHANNELFOUR:
                        sonySelectChannel4.Checked = CheckStyle.True;

                        break;
					case SelectChannel.CHANNELFIVE:
                        sonySelectChannel5.Checked = CheckStyle.True;

                        break;
					case SelectChannel.NONE:
					default:
						break;
				}
                // The value is stored even when no button was checked, so the getter returns NONE
                // or an unlisted value as given.
                m_SelectChannel=value;
				
			}
			get
			{
				return m_SelectChannel;
			}
		}

		//DLLに埋め込んだCFEポインターを取得する
		public IntPtr DllCfePtr
		{
			set
			{
				m_DllCfePtr = value;
			}
			get
			{
				return m_DllCfePtr;
			}
		}

		#endregion

		#region コンストラクタ

        /// <summary>
        /// Win32 HideCaret on a window handle, used so the read-only name boxes show no blinking
        /// insertion point.
        /// </summary>
        [DllImport("user32", EntryPoint = "HideCaret")]
        internal static extern bool HideCaret(IntPtr hWnd);  

		public SelectPanelX()
		{
			
			// Only the exact name "ja-JP" selects the Japanese UI font; every other language name
			// falls through to Arial.
			if(String.Compare(UIStudioUtility.LanguageName,"ja-JP")==0)
			{ 
				myFont = new FontFamily("MS UI Gothic");			
			}
			else
			{
				myFont = new FontFamily("Arial");			
			}

			// Must run before the font lines below, because the labels are created inside
			// InitializeComponent.
			InitializeComponent();
            
            // Each label gets the chosen family at 9 points bold, keeping the same charset byte as
            // the designer font.
            label2.Font = new Font(myFont, 9, FontStyle.Bold, GraphicsUnit.Point,
            ((Byte)(134)));

            label3.Font = new Font(myFont, 9, FontStyle.Bold, GraphicsUnit.Point,
            ((Byte)(134)));

            label4.Font = new Font(myFont, 9, FontStyle.Bold, GraphicsUnit.Point,
            ((Byte)(134)));

            label5.Font = new Font(myFont, 9, FontStyle.Bold, GraphicsUnit.Point,
            ((Byte)(134)));

            label6.Font = new Font(myFont, 9, FontStyle.Bold, GraphicsUnit.Point,
            ((Byte)(134)));


			// Running the setter once leaves all buttons unchecked and m_SelectChannel set to
			// NONE.
			Channel = SelectChannel.NONE;


            // Together with the MouseDown handlers, these hide the caret whether a name box is
            // reached by focus or by a click.
            this.selectChannelName1.GotFocus += new EventHandler(this.selectChannelName1_GotFocus);
                     
            this.selectChannelName2.GotFocus += new EventHandler(this.selectChannelName2_GotFocus);

            this.selectChannelName3.GotFocus += new EventHandler(this.selectChannelName3_GotFocus);
            this.selectChannelName4.GotFocus += new EventHandler(this.selectChannelName4_GotFocus);
            this.selectChannelName5.GotFocus += new EventHandler(this.selectChannelName5_GotFocus);

		}

		#endregion

		#region 公開メソッド

        /// <summary>
        /// Only stores the name; it is read on each channel click, and stays empty until this is
        /// called.
        /// </summary>
        public void SetSendFileName(string fileName)
        {
            this.m_GammaFileName = fileName;
        }

        #endregion

		#region イベント処理
                
        //Hide caret
        private void selectChannelName5_GotFocus(object sender, System.EventArgs e)
        {
            HideCaret(this.selectChannelName5.Handle);
        }

        private void selectChannelName4_GotFocus(object sender, System.EventArgs e)
        {
            HideCaret(this.selectChannelName4.Handle);
        }

        private void selectChannelName3_GotFocus(object sender, System.EventArgs e)
        {
            HideCaret(this.selectChannelName3.Handle);
        }

        private void selectChannelName2_GotFocus(object sender, System.EventArgs e) 
        {
            HideCaret(this.selectChannelName2.Handle);
        }

        private void selectChannelName1_GotFocus(object sender, System.EventArgs e)
        {
            HideCaret(this.selectChannelName1.Handle);
        }
        
        // チャネル1
        private void sonySelectChannel1_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The slot number is set before the send; the line after the catch puts it back to 0
            // whether the send succeeded or threw. For example, a click on row 1 gives the calls
            // 1, send, 0.
            NetworkServiceWrapper.SetSelectedNum_Method(1);
            try
            {
                NetworkServiceWrapper.SendToCamera_Method(this.m_GammaFileName);
            }
            catch
            {
                // The bare catch handles every exception type the same way, showing a warning
                // whose texts are looked up by key.
                Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                    Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs after both a successful send and a handled failure, because the catch does not
            // rethrow.
            NetworkServiceWrapper.SetSelectedNum_Method(0);
        }

        // チャネル2
        private void sonySelectChannel2_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same sequence as channel 1, using slot 2.
            NetworkServiceWrapper.SetSelectedNum_Method(2);
            try
            {
                NetworkServiceWrapper.SendToCamera_Method(this.m_GammaFileName);
            }
            catch
            {
                Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                    Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            NetworkServiceWrapper.SetSelectedNum_Method(0);
        }

        // チャネル3
        private void sonySelectChannel3_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same sequence as channel 1, using slot 3.
            NetworkServiceWrapper.SetSelectedNum_Method(3);
            try
            {
                NetworkServiceWrapper.SendToCamera_Method(this.m_GammaFileName);
            }
            catch
            {
                Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                    Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            NetworkServiceWrapper.SetSelectedNum_Method(0);
        }

        // チャネル4
        private void sonySelectChannel4_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same sequence as channel 1, using slot 4.
            NetworkServiceWrapper.SetSelectedNum_Method(4);
            try
            {
                NetworkServiceWrapper.SendToCamera_Method(this.m_GammaFileName);
            }
            catch
            {
                Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                    Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            NetworkServiceWrapper.SetSelectedNum_Method(0);
        }

        // チャネル5
        private void sonySelectChannel5_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same sequence as channel 1, using slot 5.
            NetworkServiceWrapper.SetSelectedNum_Method(5);
            try
            {
                NetworkServiceWrapper.SendToCamera_Method(this.m_GammaFileName);
            }
            catch
            {
                Sony.CamEditor.GUI.UIStudio.MessageBox.Show(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CanNotConnectToTheCameraPleaseCheckYourNetworkSetting"),
                    Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            NetworkServiceWrapper.SetSelectedNum_Method(0);

            
        }

        #endregion

		#region メソッド
		//スレッドによるタブ移動等のため、選択されたタブが正しくなくなるのを防ぐためのロック用オブジェクト
		static object m_LockHelper = new object();
		//ボタンの状態の変更状態を変える
		public void SetButtonStatus(bool status)
		{
			// From a non-UI thread the call is queued with BeginInvoke and returns at once, so the
			// caller does not wait for the buttons to change.
			if (this.InvokeRequired)
			{
				SetButtonStatusCallBack d = new SetButtonStatusCallBack(SetButtonStatus);
				this.BeginInvoke(d, new object[] { status });
				return;
			}


			// Disabling clears all five names; enabling then refills them from the camera side.
			ChangeFTPButtonState(status);

			if (status)
			{
				CamSideTableName();
            }
        }
        //共通部分
        private void ResetButtons()
        {
            // The lock object is static, so resets from every instance of this panel run one at a
            // time; the checks the Channel setter makes afterwards are outside the lock.
            lock (m_LockHelper)
            {
                this.sonySelectChannel1.Checked = CheckStyle.False;
                this.sonySelectChannel2.Checked = CheckStyle.False;
                this.sonySelectChannel3.Checked = CheckStyle.False;
                this.sonySelectChannel4.Checked = CheckStyle.False;
                this.sonySelectChannel5.Checked = CheckStyle.False;
            }
        }

        //参照ボタン等の表示状態を外部から設定
        private void ChangeFTPButtonState(bool state)
        {
            this.sonySelectChannel1.BtnEnabled = state;
            this.sonySelectChannel2.BtnEnabled = state;
            this.sonySelectChannel3.BtnEnabled = state;
            this.sonySelectChannel4.BtnEnabled = state;
            this.sonySelectChannel5.BtnEnabled = state;

            // Only disabling clears the names; enabling leaves them for CamSideTableName to fill.
            if (!state)
            {
                this.selectChannelName1.Text = String.Empty;
                this.selectChannelName2.Text = String.Empty;
                this.selectChannelName3.Text = String.Empty;
                this.selectChannelName4.Text = String.Empty;
                this.selectChannelName5.Text = String.Empty;
            }
        }

        public void CamSideTableName()
        {

            // One call returns all five table names and the camera's current number.
            StringTransferCammInfoStruct t_transferinfo = CfeWrapper.GetTransferCamInfoStruc_Method(m_DllCfePtr);

            // Set whenever a name or the selection changes, so Refresh runs only when something on
            // screen changed.
            bool be_refresh = false;

            if (this.selectChannelName1.Text != t_transferinfo.Table1)
            {
                this.selectChannelName1.Text = t_transferinfo.Table1;
                be_refresh = true;
            }
            if (this.selectChannelName2.Text != t_transferinfo.Table2)
            {
                this.selectChannelName2.Text = t_transferinfo.Table2;
                be_refresh = true;
            }
            if (this.selectChannelName3.Text != t_transferinfo.Table3)
            {
                this.selectChannelName3.Text = t_transferinfo.Table3;
                be_refresh = true;
            }
            if (this.selectChannelName4.Text != t_transferinfo.Table4)
            {
                this.selectChannelName4.Text = t_transferinfo.Table4;
                be_refresh = true;
            }
            if (this.selectChannelName5.Text != t_transferinfo.Table5)
            {
                this.selectChannelName5.Text = t_transferinfo.Table5;
                be_refresh = true;
            }

            // Compares the integer value of Channel with num. For example, with num 3 while
            // Channel is CHANNELONE, the switch sets CHANNELTHREE, moving the check to button 3.
            if ((int)this.Channel != t_transferinfo.num)
            {
                switch (t_transferinfo.num)
                {
                    case 0:
                        this.Channel = SelectChannel.NONE;
                        break;
                    case 1:
                        this.Channel = SelectChannel.CHANNELONE;
                        break;
                    case 2:
                        this.Channel = SelectChannel.CHANNELTWO;
                        break;
                    case 3:
                        this.Channel = SelectChannel.CHANNELTHREE;
                        break;
                    case 4:
                        this.Channel = SelectChannel.CHANNELFOUR;
                        break;
                    case 5:
                        this.Channel = SelectChannel.CHANNELFIVE;
                        break;

                    // Any number outside 0 to 5, such as 7 or -1, is treated as no selection.
                    default:
                        this.Channel = SelectChannel.NONE;
                        break;
                }
                be_refresh = true;
            }

            if (be_refresh)
            {
                // Refresh repaints the control and its children at once instead of waiting for the
                // next paint.
                Refresh();
            }
        }

		#endregion
		/// <summary>
		/// Repaints a Button sender so its new fore color shows; senders of any other type are
		/// ignored.
		/// </summary>
		void Button_ForeColorChanged(object sender, EventArgs e)
		{
			Button DummyButton = sender as Button;
			if (DummyButton != null)
			{
				DummyButton.Invalidate();
			}
		}

        #region テキストボックス用

        /// <summary>
        /// Hides the caret again on each mouse press in the name box, in addition to the GotFocus
        /// handler.
        /// </summary>
        private void selectChannelName1_MouseDown(object sender, MouseEventArgs e)
        {
            HideCaret(this.selectChannelName1.Handle);
        }

        /// <summary>
        /// Same as for name box 1, for name box 2.
        /// </summary>
        private void selectChannelName2_MouseDown(object sender, MouseEventArgs e)
        {
            HideCaret(this.selectChannelName2.Handle);
        }

        /// <summary>
        /// Same as for name box 1, for name box 3.
        /// </summary>
        private void selectChannelName3_MouseDown(object sender, MouseEventArgs e)
        {
            HideCaret(this.selectChannelName3.Handle);
        }

        /// <summary>
        /// Same as for name box 1, for name box 4.
        /// </summary>
        private void selectChannelName4_MouseDown(object sender, MouseEventArgs e)
        {
            HideCaret(this.selectChannelName4.Handle);
        }

        /// <summary>
        /// Same as for name box 1, for name box 5.
        /// </summary>
        private void selectChannelName5_MouseDown(object sender, MouseEventArgs e)
        {
            HideCaret(this.selectChannelName5.Handle);
        }

        #endregion
	}
}
