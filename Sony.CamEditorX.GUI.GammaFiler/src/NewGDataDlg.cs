/*
 * Shows a small modal dialog that asks for a new gamma data name and hands back the accepted name.
 * The caller sets GammaFileNameList before showing the dialog and reads GammaFileName after it
 * returns DialogResult.OK. As the user types, TextChanged strips forbidden characters and enables
 * OK only while text is present. Clicking OK or pressing Enter trims the name and rejects it if it
 * is empty or matches an existing name, ignoring case. Otherwise the name is stored and
 * DialogResult is set, which ends the modal loop.
 */
#region Using

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;
using Service = Sony.CamEditorX.Control.PropertyServicer.Warning.Service;

#endregion

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// NewGDataDlg の概要の説明です。
    /// </summary>
    public class NewGDataDlg : System.Windows.Forms.Form
	{
        #region メンバ変数宣言

        #region ウィンドウ変数

        private System.Windows.Forms.Label m_labelName;

        private System.Windows.Forms.TextBox m_txtBoxName;

        private System.Windows.Forms.Button m_btnOK;

        private System.Windows.Forms.Button m_btnCancel;

        #endregion ウィンドウ変数
        /// <summary>
        /// These are the characters that may not appear in a name; TextChanged removes them one at
        /// a time.
        /// </summary>
        private char[] m_LimitSign;

        /// <summary>
        ///  必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion メンバ変数宣言


        /// <summary>
        /// ダイアログで入力されたガンマファイル名を返す。
        /// </summary>
        public string GammaFileName
        {
            get
            {
                // This stays empty until the OK click or the Enter key accepts a name, so read it
                // only after DialogResult.OK.
                return m_GammaFileName;
            }
        }

        /// <summary>
        /// cfeファイル名リスト取得/設定
        /// </summary>
        /// アクセス : public
        /// 引数   : none
        /// 返り値 : ArrayList
        public ArrayList GammaFileNameList
        {
            get
            {
                // The getter returns a shallow copy, so a caller that edits the result does not
                // change the list used for duplicate checks.
                return (ArrayList)m_GammaFileNameList.Clone(); // 格納されているリストは元リストのコピー
            }
            set
            {

                if (null == value)
                {
                    // nullが引数ならら、例外発生
                    throw new ArgumentNullException("value is null");
                }
                // The list is stored as a clone, so later changes to the caller's list do not
                // affect this dialog. A null value throws instead.
                m_GammaFileNameList = (ArrayList)(value.Clone()); // 格納されていたリストは破棄
            }
        }

        private PointF[] Points = 
		{
			new PointF(0f, 0f), 
			new PointF(18f, 20F), 
			new PointF(800f, 109f)
	};


        private string m_GammaFileName = string.Empty;

        /// <summary>
        /// If the setter is never called, this list stays empty and every non-empty name passes the
        /// duplicate check.
        /// </summary>
        private System.Collections.ArrayList m_GammaFileNameList = new System.Collections.ArrayList();

        public NewGDataDlg()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();


            this.m_SameFlag = false;
            this.m_LimitSign = new char[] { '?', '{', '}', '[', ']', '\'', '\"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', ')', '(', '*', '&', '^', '$', '#', '%', '?', '@', ',', '!' };
            this.m_txtBoxName.Text = "";
		}

        /// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
            System.GC.Collect();
		}

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGDataDlg));
            this.m_labelName = new System.Windows.Forms.Label();
            this.m_txtBoxName = new System.Windows.Forms.TextBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelName
            // 
            this.m_labelName.AccessibleDescription = null;
            this.m_labelName.AccessibleName = null;
            resources.ApplyResources(this.m_labelName, "m_labelName");
            this.m_labelName.ForeColor = System.Drawing.SystemColors.Control;
            this.m_labelName.Name = "m_labelName";
            // 
            // m_txtBoxName
            // 
            this.m_txtBoxName.AccessibleDescription = null;
            this.m_txtBoxName.AccessibleName = null;
            resources.ApplyResources(this.m_txtBoxName, "m_txtBoxName");
            this.m_txtBoxName.BackgroundImage = null;
            this.m_txtBoxName.Name = "m_txtBoxName";
            this.m_txtBoxName.TextChanged += new System.EventHandler(this.m_txtBoxName_TextChanged);
            this.m_txtBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBoxName_KeyDown);
            // 
            // m_btnOK
            // 
            this.m_btnOK.AccessibleDescription = null;
            this.m_btnOK.AccessibleName = null;
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackgroundImage = null;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleDescription = null;
            this.m_btnCancel.AccessibleName = null;
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackgroundImage = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // NewGDataDlg
            // 
            this.AcceptButton = this.m_btnCancel;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.BackgroundImage = null;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_txtBoxName);
            this.Controls.Add(this.m_labelName);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewGDataDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NewGDataDlg_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Writing the trimmed text back to the box raises TextChanged again. For example, "
        /// Gamma1 " becomes "Gamma1" in the box before it is checked.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            // 関数名 : m_btnOK_Click
            // 処理説明 : OKボタンクリック
            // 引数 : sender
            //        e
            // 返り値 : なし

            this.m_txtBoxName.Text = this.m_txtBoxName.Text.Trim(); 

            //  ガンマデータ名を取得
            string gammaFileName = m_txtBoxName.Text;

            if (gammaFileName.Length > 0)
            {
                // ガンマデータ名を存在チェック
                bool isExistGammaName = CheckFileInCfeFileExist(gammaFileName);

                if (isExistGammaName == true)
                {
                    // ファイルが存在する場合
                    MessageBox.Show(Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRename"),
                        Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focusing the box and selecting all of its text lets the user overtype the
                    // duplicate name at once.
                    this.m_txtBoxName.Focus();
                    this.m_txtBoxName.SelectionStart = 0;
                    this.m_txtBoxName.SelectionLength = this.m_txtBoxName.Text.Length;
                }
                else
                {
                    // ファイルが存在しない場合
                    this.m_GammaFileName = gammaFileName;

                    // ダイアログＯＫ
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show(Service.GetMessageString("PleaseInputName"),
                    Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // An empty or all-blank name clears the box and disables OK. Cancel becomes the
                // accept button, so Enter no longer means OK until text is typed again.
                this.m_txtBoxName.Clear();
                this.m_txtBoxName.Focus();
                this.m_btnOK.Enabled = false;
                this.AcceptButton = m_btnCancel;
                
            }
        }

        /// <summary>
        /// cfeファイル中のガンマファイル名重複存在チェック
        /// </summary>
        /// <param name="gammaFileName">ガンマファイル名</param>
        /// <returns>true:ガンマファイル名が存在 false:ガンマファイル名が存在しない</returns>
        private bool CheckFileInCfeFileExist(string gammaFileName)
        {
            // フラグ宣言
            bool ret = false;

         // ガンマファイル名を重複チェック

         foreach( string gammaName in m_GammaFileNameList) {
                 // The comparison ignores case, so "gamma1" counts as a duplicate of an existing
                 // "GAMMA1".
                 if( string.Compare( gammaName, gammaFileName, true ) == 0 ){
                 ret = true;
                 break;
                }
         }

            return ret;
        }

        /// <summary>
        /// Each pass removes only the first forbidden character. Because changing Text raises this
        /// handler again, the passes repeat until none remain. For example, "a#b$" becomes "ab$"
        /// and then "ab", with the caret moved to the end each time.
        /// </summary>
        private void m_txtBoxName_TextChanged(Object sender, EventArgs e)
        {
            
            // 設定名 全角８文字 半角１２文字まで
            UIStudioUtility.handleTextBox_TextChanged(m_txtBoxName, 12, false, false);
            
            int index = m_txtBoxName.Text.IndexOfAny(this.m_LimitSign);
            // A leading '.' is treated as forbidden at index 0, so ".x" becomes "x". Dots
            // elsewhere in the name are kept.
            if (  m_txtBoxName.Text.StartsWith(".")   ) { index = 0; }
            if (index != -1)
            {
                m_txtBoxName.Text = m_txtBoxName.Text.Remove(index, 1);
                m_txtBoxName.SelectionStart = m_txtBoxName.Text.Length;
            }

            // This keeps the OK button and the Enter key (AcceptButton) in step with whether the
            // box holds any text.
            if (this.m_txtBoxName.Text == null || this.m_txtBoxName.Text.Length == 0)
            {
                m_btnOK.Enabled = false;
                this.AcceptButton = m_btnCancel;
            }
            else
            {
               m_btnOK.Enabled = true;
               this.AcceptButton = m_btnOK;
            }
        }

        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
            this.Close();      
        }

        /// <summary>
        /// Enter repeats the OK-button checks on a trimmed local copy of the text. Other keys only
        /// pass through the call to the form's OnKeyDown.
        /// </summary>
        private void m_txtBoxName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This raises the form's own KeyDown event with the text box's key arguments.
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Return)  // 送られたキーがEnterキーであるか調べる
            {
                // ガンマデータ名を取得
                string gammaFileName = this.m_txtBoxName.Text.Trim();

                if (gammaFileName.Length <= 0)
                {
                    MessageBox.Show(Service.GetMessageString("PleaseInputName"),
                        Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (gammaFileName.Length > 12)
                {
                    this.m_txtBoxName.Text = gammaFileName.Substring(0,12);
                }


                // ガンマデータ名を存在チェック
                bool isExistGammaName = CheckFileInCfeFileExist(gammaFileName);

                if (isExistGammaName == true)
                {
                    // ファイルが存在する場合
                    MessageBox.Show(Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRename"),
                        Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // ファイルが存在しない場合
                    this.m_GammaFileName = gammaFileName;


                    // ダイアログＯＫ
                    this.DialogResult = DialogResult.OK;
                }   
            }
        }


        /// <summary>
        /// While this flag is true, the next mouse press on the form re-enables OK. The constructor
        /// starts it as false.
        /// </summary>
        private bool m_SameFlag;


        /// <summary>
        /// When the flag is set, this makes OK the accept button again and then clears the flag, so
        /// the switch happens only once per setting.
        /// </summary>
        private void NewGDataDlg_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_SameFlag)
            {
                m_btnOK.Enabled = true;
                this.AcceptButton = m_btnOK;
                m_SameFlag = false;
            }
        }


    }
}
