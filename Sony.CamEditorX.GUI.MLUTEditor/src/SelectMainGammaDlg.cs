/*
 * Shows a fixed-size modal dialog in which the user picks one name from a list supplied by the
 * caller, with OK enabled once something is selected. Assigning MainGammaNameList copies the list
 * and appends its entries to the owner-drawn list box, and reading it returns another copy. The
 * list box rows are painted by hand, both in DrawItem and directly when the selection changes,
 * with selected rows shown in light blue. A flag set on mouse-down and cleared on mouse-up skips
 * that painting while the button is held, and mouse-up then forces a full repaint.
 */
using Sony.CamEditor.GUI.UIStudio;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
	/// <summary>
	/// SelectMainGammaDlg に関する概要の説明です。
	/// </summary>
	public class SelectMainGammaDlg : System.Windows.Forms.Form
	{
		#region フィールド

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 作成した MainGamma Reference 名のリストを格納するフィールド。
		/// </summary>
        private ArrayList m_MainGammaNameList = new ArrayList();

        private Sony.CamEditorX.GUI.GuiLib.CamEditorListBox MainGammaList;

        private Button btnOK;
        private Button btnCancel;
        private Label m_MainGammaListLabel;

		#endregion フィールド
        /// <summary>
        /// Where the last mouse-down landed, in list box client coordinates, recorded by
        /// MainGammaList_MouseDown.
        /// </summary>
        private Point m_MouseDownPos = Point.Empty;
		#region プロパティ

        /// <summary>
        /// True from MouseDown to MouseUp on the list box; while it is true both painting handlers
        /// draw nothing.
        /// </summary>
        private bool m_MouseDownInMainFlag;

        // ------------------------------------------------------
        // プロパティ名
        // 　　m_MainGammaNameList プロパティ
        // ------------------------------------------------------
        // 概要
        //　　作成した MainGamma Reference 名のリストを格納・取得する。
        // ------------------------------------------------------
        // 備考
        //　　なし
        // ------------------------------------------------------
        public ArrayList MainGammaNameList
        {
            // Returns a shallow copy, so adding or removing entries in the returned list leaves
            // this dialog's list unchanged.
            get { return (ArrayList)m_MainGammaNameList.Clone(); }
            set
            {
                // A null value is ignored, keeping the previous list and the list box contents as
                // they were.
                if (value != null)
                {
                    m_MainGammaNameList = (ArrayList)value.Clone();

                    // Entries are appended to whatever the list box already holds, because the box
                    // is not cleared first.
                    GetMainGammaList();
                }
            }
        }

		#endregion プロパティ

		#region コンストラクタ

		// --------------------------------------------------------------------
		// クラス名：SelectMainGammaDlg
		// --------------------------------------------------------------------
		// 概要：
		//   SelectMainGammaDlg のメソッドで操作されるフィールドの初期化を行う。
		// --------------------------------------------------------------------
		// 備考：
		//   なし
		// --------------------------------------------------------------------
		public SelectMainGammaDlg()
		{
			//
			// Windowsフォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		#endregion コンストラクタ

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///  デザイナ サポートに必要なメソッドです。
		///  このメソッドの内容をエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.MainGammaList = new Sony.CamEditorX.GUI.GuiLib.CamEditorListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.m_MainGammaListLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MainGammaList
            // 
            this.MainGammaList.BackColor = System.Drawing.Color.White;
            this.MainGammaList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MainGammaList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.MainGammaList.ForeColor = System.Drawing.Color.Black;
            this.MainGammaList.ItemHeight = 12;
            this.MainGammaList.Location = new System.Drawing.Point(15, 29);
            this.MainGammaList.Name = "MainGammaList";
            this.MainGammaList.Size = new System.Drawing.Size(194, 264);
            this.MainGammaList.TabIndex = 9;
            this.MainGammaList.TabStop = false;
            this.MainGammaList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainGammaList_MouseUp);
            this.MainGammaList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MainGammaList_DrawItem);
            this.MainGammaList.SelectedIndexChanged += new System.EventHandler(this.MainGammaList_SelectedIndexChanged);
            this.MainGammaList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainGammaList_MouseDown);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            if (String.Compare(Sony.CamEditor.GUI.UIStudio.UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            }
            else
            {
                this.btnOK.Font = new System.Drawing.Font("Arial", 12F);
            }
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(53, 299);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            if (String.Compare(Sony.CamEditor.GUI.UIStudio.UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            }
            else
            {
                this.btnCancel.Font = new System.Drawing.Font("Arial", 12F);
            }
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(134, 299);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            // 
            // m_MainGammaListLabel
            // 
            this.m_MainGammaListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            if (String.Compare(Sony.CamEditor.GUI.UIStudio.UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                this.m_MainGammaListLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            }
            else
            {
                this.m_MainGammaListLabel.Font = new System.Drawing.Font("Arial", 12F);
            }
            this.m_MainGammaListLabel.ForeColor = System.Drawing.Color.White;
            this.m_MainGammaListLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_MainGammaListLabel.Location = new System.Drawing.Point(12, 8);
            this.m_MainGammaListLabel.Name = "m_MainGammaListLabel";
            this.m_MainGammaListLabel.Size = new System.Drawing.Size(103, 18);
            this.m_MainGammaListLabel.TabIndex = 13;
            this.m_MainGammaListLabel.Text = "Gamma List";
            this.m_MainGammaListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectMainGammaDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.ClientSize = new System.Drawing.Size(222, 338);
            this.Controls.Add(this.m_MainGammaListLabel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.MainGammaList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectMainGammaDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SelectMainGamma";
            this.ResumeLayout(false);

		}

		#endregion Windows フォーム デザイナで生成されたコード

		#region メソッド

        /// <summary>
        /// ListBox に MainGamma リストを入れるメソッド
        /// </summary>
        private void GetMainGammaList()
        {
            // Each element is cast to string, so a non-string entry throws InvalidCastException
            // here.
            foreach (string item in m_MainGammaNameList)
            {
                this.MainGammaList.Items.Add(item);
            }
        }

        private void MainGammaList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Every row is repainted on each call, not only the row given by e.Index.
            if (!m_MouseDownInMainFlag)
            {
                Color col = Color.White;
                Rectangle bound = new Rectangle();

                for (int i = 0; i < this.MainGammaList.Items.Count; i++)
                {
                    object item = this.MainGammaList.Items[i];

                    if (this.MainGammaList.SelectedIndices.Contains(i))
                    {
                        // Light blue marks a row that is currently selected; other rows get a
                        // white background.
                        col = Color.FromArgb(178, 204, 255);
                    }
                    else
                    {
                        col = Color.White;
                    }

                    bound = this.MainGammaList.GetItemRectangle(i);

                    e.Graphics.FillRectangle(new SolidBrush(col), bound);
                    // Text starts 6 pixels right of the row's left edge and aligns with its top.
                    e.Graphics.DrawString(item.ToString(), e.Font, new SolidBrush(Color.Black), bound.Left + 6, bound.Top);
                }
            }
        }

        private void MainGammaList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_MouseDownInMainFlag)
            {
                Color col = Color.White;
                Rectangle bound = new Rectangle();

                for (int i = 0; i < this.MainGammaList.Items.Count; i++)
                {
                    object item = this.MainGammaList.Items[i];

                    if (this.MainGammaList.SelectedIndices.Contains(i))
                    {
                        col = Color.FromArgb(178, 204, 255);
                    }
                    else
                    {
                        col = Color.White;
                    }

                    bound = this.MainGammaList.GetItemRectangle(i);

                    // Paints straight onto the list box surface rather than waiting for DrawItem,
                    // so the change shows at once; the next normal repaint replaces it.
                    this.MainGammaList.CreateGraphics().FillRectangle(new SolidBrush(col), bound);
                    this.MainGammaList.CreateGraphics().DrawString(item.ToString(), this.MainGammaList.Font, new SolidBrush(Color.Black), bound.Left + 6, bound.Top);
                }
            }

            // Once a selection exists OK is enabled; nothing in this dialog disables it again.
            if (this.MainGammaList.SelectedItem.ToString() != null)
            {
                btnOK.Enabled = true;
            }
        }

        private void MainGammaList_MouseDown(object sender, MouseEventArgs e)
        {
            m_MouseDownInMainFlag = true;

            m_MouseDownPos = e.Location;
        }

        private void MainGammaList_MouseUp(object sender, MouseEventArgs e)
        {
            m_MouseDownInMainFlag = false;

            // Refresh repaints at once, and with the flag now false DrawItem draws every row in
            // its final selection state.
            this.MainGammaList.Refresh();
        }

		#endregion メソッド
	}
}
