#region Namespaces.
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Sony.CamEditorX.GUI.GammaEditor;
using Sony.CamEditorX.GUI.GTInfo;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Button_Resources;
using Sony.CamEditorX.GUI.SendPanel;
using Sony.CamEditorX.GUI.Window;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
#endregion
namespace Sony.CamEditorX.GUI.GammaEditorX
{
    #region Types.
    /// <summary>
    /// GammaEditor panel.
    /// </summary>
    public class GammaEditorXPanel : CamEditorPanel
    {
        #region Constants.
        /// <summary>
        /// Type3
        /// </summary>
        private const string m_Type3String = "Type 3.0";

        /// <summary>
        /// Type2
        /// </summary>
        private const string m_Type2String = "Type 2.0";

        /// <summary>
        /// Empty
        /// </summary>
        private const string m_TypeEmptyString = "";

        /// <summary>
        /// MIN_SLOPE value
        /// </summary>
        private const float MIN_SLOPE = 0;

        /// <summary>
        /// MAX_SLOPE_TYPE2 value
        /// </summary>
        private const float MAX_SLOPE_TYPE2 = 8;

        /// <summary>
        /// MAX_SLOPE_TYPE3 value
        /// </summary>
        private const float MAX_SLOPE_TYPE3 = 9;

        #endregion Constants.

        #region Variables.
        /// <summary>
        /// ToolTip
        /// </summary>
        private ToolTip m_ToolTip;

        /// <summary>
        /// Sampling Pointsチェックボックス
        /// </summary>
        private CheckBox m_SamplingPointsCheckBox;

        /// <summary>
        /// 画面上の各コンポーネントの状態を保持する変数
        /// </summary>
        private string m_GraphViewStr = string.Empty;
        /// <summary>
        /// Label texts for parameter-edit and custom-edit modes, loaded from resources in the
        /// constructor and written to m_GammaEditorLabel by SetParameterEditModeUI and
        /// SetCustomEditModeUI; m_GraphViewStr is the preview-mode text.
        /// </summary>
        private string m_ParameterEditStr = string.Empty;
        private string m_CustomEditStr = string.Empty;
        #region Data Validation Variables.
        //入力欄の文字数制限
        private int m_XYMaxInputLength = 6;
        // 小数点以下の桁数制限
        private int m_DecimalDigits = 4;
        /// <summary>
        /// Gamma file version whose X-size list layout is currently applied; ResetXSizeComboBox
        /// compares against it, so the lists are trimmed or extended only when the version changes.
        /// Starts at V3, matching the seven entries the combo boxes get in InitializeComponent.
        /// </summary>
        private GammaFileVersion m_CameraType = GammaFileVersion.GammaFileV3;
        #endregion
        #region 変数

        /// <summary>
        /// CFE名称
        /// </summary>
        private string m_CEFName = string.Empty;
        /// <summary>
        /// Plain accessor for m_CEFName; nothing else in this class reads or writes the field.
        /// </summary>
        public string CFEFileName
        {
            get { return m_CEFName; }
            set { m_CEFName = value; }
        }

        //Gamma FileのパスとNameを保存
        private string m_FileName = string.Empty;

        //Gamma表示エリアの精度
        private float m_Precision = 0.0001f;

        /// <summary>
        /// Ｇａｍｍａソケット処理部(Network機能用)
        /// </summary>
        private SendPanelX m_NetworkSendPanel;
        /// <summary>
        /// Exposes the send panel that NetworkUIControlCenter configures with group name, send
        /// permission and file name.
        /// </summary>
        public SendPanelX NetworkSend
        {
            get { return m_NetworkSendPanel; }
        }

        /// <summary>
        /// 線図の表示状態
        /// </summary>
        private CurvesVectorStyle m_DrawZoneState = CurvesVectorStyle.VectorEmpty;

        /// <summary>
        /// 現在フォーカスされている線図名
        /// </summary>
        private string m_CurveName = string.Empty;

        /// <summary>
        /// UserGamma Name
        /// </summary>
        private string m_UserGammaName = string.Empty;
        /// <summary>
        /// Refreshed from the wrapper by GammaEditorXPanelUIControlCenter when the
        /// UserGammaProperty item changes; SetUIComponentStatus passes it to
        /// GetUserGammaType_Method while a user gamma preview is shown.
        /// </summary>
        public string UserGammaName
        {
            get { return m_UserGammaName; }
            set { m_UserGammaName = value; }
        }

        /// <summary>
        /// 追加モードの終了通知デリゲート。
        /// </summary>
        public delegate void ChangeAutoAddPointsStatusEventHandler(bool validFlag);
        /// <summary>
        /// 追加モードの終了通知
        /// </summary>
        public event ChangeAutoAddPointsStatusEventHandler ChangeAutoAddPointsStatusEvent;

        /// <summary>
        /// 削除モードの終了通知デリゲート。
        /// </summary>
        public delegate void ChangeDeletePointsStatusEventHandler(bool validFlag);
        /// <summary>
        /// 削除モードの終了通知
        /// </summary>
        public event ChangeDeletePointsStatusEventHandler ChangeDeletePointsStatusEvent;

        /// <summary>
        /// Undo処理有効化通知のデリゲート。
        /// </summary>
        public delegate void ChangeUndoStatusEventHandler(bool validFlag);
        /// <summary>
        /// Undo処理有効化通知のイベント。
        /// </summary>
        public event ChangeUndoStatusEventHandler ChangeUndoStatusEvent;

        /// <summary>
        /// Redo処理有効化通知のデリゲート。
        /// </summary>
        public delegate void ChangeRedoStatusEventHandler(bool validFlag);
        /// <summary>
        /// Redo処理有効化通知のイベント。
        /// </summary>
        public event ChangeRedoStatusEventHandler ChangeRedoStatusEvent;

        /// <summary>
        /// Restore処理の有効化通知。
        /// </summary>
        public delegate void ChangeRestoreStatusEventHandler(bool validFlag);

        /// <summary>
        /// Restore処理の有効化
        /// </summary>
        public event ChangeRestoreStatusEventHandler ChangeRestoreStatusEvent;

        /// <summary>
        /// MoveCurveの有効化通知。
        /// </summary>
        public delegate void ChangeMoveCurveStatusEventHandler(bool validFlag, bool isHolded);
        /// <summary>
        /// MoveCurveの有効化通知
        /// </summary>
        public event ChangeMoveCurveStatusEventHandler ChangeMoveCurveStatusEvent;

        /// <summary>
        /// Parameter編集モード終了通知のデリゲート。
        /// </summary>
        public delegate void QuitParameterEditModeEventhandler();
        
        /// <summary>
        /// Info view built in InitializeComponent; the DllCfePtr setter and ProcessCmdKey use
        /// whichever instance is current, so a replacement must be set before either runs.
        /// </summary>
        private CamEditorX.GUI.GTInfo.GTInfo m_GTInfo;
        public CamEditorX.GUI.GTInfo.GTInfo GammaInfor
        {
            set { m_GTInfo = value; }
            get { return m_GTInfo; }
        }

        /// <summary>
        /// 呼出し元のCVPFileEditor.GUI.dllのコントロールのポインタ
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;
        /// <summary>
        /// Forwards the native handle to the info view, parameter window, drawing panel and send
        /// panel in one step. The setter dereferences all four without null checks, so they must
        /// exist when it is called, which holds once InitializeComponent has run.
        /// </summary>
        public IntPtr DllCfePtr
        {
            set
            {
                m_DllCfePtr = value;
                this.m_GTInfo.DllCfePtr = value;
                this.m_Parameter.DllCfePtr = value;
                this.m_GammaEditorPanelX.DllCfePtr = value;
                this.m_NetworkSendPanel.DllCfePtr = value;
            }
            get
            {
                return m_DllCfePtr;
            }
        }

        /// <summary>
        /// Drawing panel that does the curve editing; most handlers here only forward to it. The
        /// constructor subscribes to its GTDrawPanel event and Dispose unsubscribes through this
        /// property, so the same instance should be current at both points.
        /// </summary>
        private GammaEditorPanelX m_GammaEditorPanelX;
        public GammaEditorPanelX GammaEditorPanelX
        {
            get { return m_GammaEditorPanelX; }
            set { m_GammaEditorPanelX = value; }
        }

        /// <summary>
        /// 最大座標の線図をクリックした場合、本フラグの状態をGammaMaxPointBox(＝m_MaxYTextBox) のReadOnly値に代入する。
        /// つまりReadOnly==Readonlyに設定されたためtrue　that meansGammaMaxPointBoxが編集可能の場合、Readonly値をfalseに設定して入力可能にする。
        /// 
        /// </summary>
        private bool m_MaxYEnableStatusBeforeMoveCurve = true;

        /// <summary>
        /// Parameter editing window; it receives the native handle, the scale state from
        /// SetUnitName and an UpdateParemterUI call after every broadcast change.
        /// </summary>
        private Window.Parameter m_Parameter;
        public Window.Parameter Parameter
        {
            set { m_Parameter = value; }
            get { return m_Parameter; }
        }
        /// <summary>
        /// Exposes the move-curve tool button, whose held state and Y-distance text this panel also
        /// sets.
        /// </summary>
        public MoveToolButton MoveYButton
        {
            get
            {
                return m_MoveCurveBtn;
            }
        }

        /// <summary>
        /// 制御点追加ボタンにフォーカスを設定する
        /// </summary>
        public void SetFocusToAAPointsButton()
        {
            // Gives keyboard focus to the add-points tool button.
            m_AutoAddPointBtn.Focus();
        }

        /// <summary>
        /// フォームのスケール状態（種類（％かFstop）別）
        /// </summary>
        private Status m_ViewState = Status.Normal;
        /// <summary>
        /// 現在選択されているXSizeComboBoxのアイテムIndex(Scale状態の％/FStop間の切り替えによる変更を避けた値）
        /// </summary>
        private int m_XSizeBoxSelectedIndex = 1;
        /// <summary>
        /// 現在のX軸の最大値
        /// </summary>
        private float m_XSizeValue = 800f;
        #endregion 変数

        #endregion Variables.

        #region for DSLR
        #region Imports.
        /// <summary>
        /// The hide caret.
        /// </summary>
        /// <param name="hWnd">
        /// The h wnd.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        [DllImport("user32", CharSet = CharSet.Auto, ExactSpelling = true)]
        internal static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// The show caret.
        /// </summary>
        /// <param name="hWnd">
        /// The h wnd.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        [DllImport("user32", CharSet = CharSet.Auto, ExactSpelling = true)]
        internal static extern bool ShowCaret(IntPtr hWnd);
        #endregion Imports

        #endregion for DSLR

        #region Methods.
        /// <summary>
        /// Initializes a new instance of the <see cref="GammaEditorXPanel"/> class.
        /// </summary>
        public GammaEditorXPanel()
        {
            // User painting with double buffering and all painting inside WM_PAINT lets the panel
            // redraw without a separate background erase.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);

            // InitializeComponent
            InitializeComponent();

            // Tooltip delay in milliseconds; the tooltip belongs to the components container
            // created in InitializeComponent.
            m_ToolTip.AutomaticDelay = 200;

            // Update label "Gamma Editor"
            m_GammaEditorLabel.Text = m_GraphViewStr;
            // The sampling-points checkbox is built here rather than in InitializeComponent and
            // added to the bottom panel. It starts checked but disabled; SetCustomEditModeUI
            // enables it and the parameter-edit and preview layouts disable it.
            // GammaEditorXPanel_SizeChanged uses its width to lay out the bottom row.
            m_SamplingPointsCheckBox = new CheckBox();
            m_SamplingPointsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right );
            m_SamplingPointsCheckBox.AutoSize = true;
            m_SamplingPointsCheckBox.BackColor = Color.FromArgb(239, 239, 239);
            m_SamplingPointsCheckBox.Checked = true;
            m_SamplingPointsCheckBox.CheckState = CheckState.Checked;
            m_SamplingPointsCheckBox.Enabled = false;
            // Japanese UI gets a Japanese UI font, any other language gets Arial; size, style,
            // unit and charset argument are the same in both branches.
            if (string.Compare(UIStudioUtility.LanguageName, "ja-JP") == 0)
            {
                m_SamplingPointsCheckBox.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            else
            {
                m_SamplingPointsCheckBox.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            m_SamplingPointsCheckBox.ForeColor = Color.Black;
            m_SamplingPointsCheckBox.Location = new Point(35, 5);
            m_SamplingPointsCheckBox.Name = "m_SamplingPointsCheckBox";
            m_SamplingPointsCheckBox.Size = new Size(117, 22);
            m_SamplingPointsCheckBox.TabIndex = 16;
            m_SamplingPointsCheckBox.Text = "Sampling Pts";
            m_SamplingPointsCheckBox.UseVisualStyleBackColor = false;
            // Toggling the checkbox shows or hides sampling data on the drawing panel.
            m_SamplingPointsCheckBox.CheckedChanged += new EventHandler(m_SamplingPointsCheckBox_CheckedChanged);
            m_CurveBottomPanel.Controls.Add(m_SamplingPointsCheckBox);

            // Init ComboBox and its component.
            m_XSizeComboBox.SelectedIndex = 1;
            // Both X-size lists start at index 1 and stay at equal indexes from here on, because
            // each combo's handler copies its index into the other.
            m_XSizeLogComboBox.SelectedIndex = 1;

            // Init prompt timer
            m_Notification.Hide();
            // Replaces the delay that InitializeComponent set on the notification control.
            m_Notification.DelayTime = 200.0;

            //move curve ボタンの色変更
            m_MoveCurveBtn.SetMoveBtnEnableStatus(false);

            // The switch is made usable as a control, but BtnEnabled stays false until
            // SetUIComponentStatus finds a curve whose CurveBase is "Param".
            m_CustomEditModelSwitch.ButtonEnable = true;
            m_CustomEditModelSwitch.Enabled = true;
            m_CustomEditModelSwitch.BtnEnabled = false;
            
            /// Deal with multilanguage.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GammaEditorXPanel));
            // The label text assigned above used the field while it was still empty, so the label
            // is set again after the localized strings load.
            m_GraphViewStr = resources.GetString("m_GraphViewStr");
            m_ParameterEditStr = resources.GetString("m_ParameterEditStr");
            m_CustomEditStr = resources.GetString("m_CustomEditStr");
            m_GammaEditorLabel.Text = m_GraphViewStr;

            // Lets the drawing panel ask for the X/Y boxes to be refreshed after a point moves;
            // the same handler is removed in Dispose.
            GammaEditorPanelX.GTDrawPanel.UpdatePointXYTextBoxEvent += new UpdatePointXYTextBoxEventHandler(UpdatePointXYTextBox);
        }

        //UICtrl_design_date_121026_(5) チェック No.27

        #region comboBox
        /// <summary>
        /// X軸の最大値を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_XSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only in Normal scale, where this combo is the visible one. Index -1, set by
            // ChangeXSizeStatus while the combos are disabled, and parameter-edit mode skip the
            // view reset, since parameter edit takes its X range from the curve's D range. Setting
            // the log combo's index raises that combo's handler, which returns at once because the
            // state is not Log, so the two do not recurse.
            if (m_ViewState == Status.Normal)
            {
                if (m_XSizeComboBox.SelectedIndex != -1 && m_GammaEditorPanelX != null && CurvesVectorStyle.VectorParamEdit != m_DrawZoneState)
                {
                    m_XSizeLogComboBox.SelectedIndex = m_XSizeComboBox.SelectedIndex;
                    string xSizeItemString = m_XSizeComboBox.SelectedItem.ToString();
                    m_GammaEditorPanelX.ResetViewArea(xSizeItemString);
                    // The item text is parsed as the new X-axis maximum, so "800" gives
                    // m_XSizeValue = 800; a non-numeric item would make Single.Parse throw here.
                    m_XSizeValue = Single.Parse(xSizeItemString);
                }
                // The point boxes are refreshed even when the view was not reset, so their text
                // matches the current scale.
                UpdatePointXYTextBox();
            }
        }
        /// <summary>
        /// X軸の最大値を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_XSizeLogComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of the linear handler for Log scale, where this combo is visible and the
            // linear one is hidden.
            if (m_ViewState == Status.Log)
            {
                if (m_XSizeLogComboBox.SelectedIndex != -1 && m_GammaEditorPanelX != null && CurvesVectorStyle.VectorParamEdit != m_DrawZoneState)
                {
                    m_XSizeComboBox.SelectedIndex = m_XSizeLogComboBox.SelectedIndex;
                    // The item is read from the linear combo after the index sync, so
                    // ResetViewArea always receives the percentage text, never the FStop label.
                    // For example, with the V3 lists the log entry "5.79" at index 0 sends "1000".
                    string xSizeItemString = m_XSizeComboBox.SelectedItem.ToString();
                    m_GammaEditorPanelX.ResetViewArea(xSizeItemString);
                    m_XSizeValue = Single.Parse(xSizeItemString);
                }
                UpdatePointXYTextBox();
            }
        }

        /// <summary>
        /// m_SamplingPointsCheckBox CheckedChanged
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_SamplingPointsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The drawing panel may not exist yet when the checkbox first changes, hence the null
            // test.
            if (m_GammaEditorPanelX != null)
            {
                m_GammaEditorPanelX.ShowSamplingData(m_SamplingPointsCheckBox.Checked);
            }
        }

        /// <summary>
        /// m_GammaFixCheckBox Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_GammaFixCheckBox_Click(object sender, EventArgs e)
        {
            // Gamma-fix changes apply only while some curve is in use; with no curve name the
            // click changes only the checkbox.
            if (m_GammaEditorPanelX != null && String.Empty != m_GammaEditorPanelX.UsingCurveName)
            {
                m_GammaEditorPanelX.ChangeGammaFix(m_GammaFixCheckBox.Checked);
            }
        }

        /// <summary>
        /// m_CameraBlack0CheckBox Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_CameraBlack0CheckBox_Click(object sender, EventArgs e)
        {
            // Same guard as gamma fix: the camera-black flag is forwarded only while a curve is in
            // use.
            if (m_GammaEditorPanelX != null && String.Empty != m_GammaEditorPanelX.UsingCurveName)
            {
                m_GammaEditorPanelX.ChangeGammaFileCameraBlack0(m_CameraBlack0CheckBox.Checked);
            }
        }

        /// <summary>
        /// m_KneeOffCheckBox Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_KneeOffCheckBox_Click(object sender, EventArgs e)
        {
            // Knee-off is forwarded under the same in-use-curve guard.
            if (m_GammaEditorPanelX != null && String.Empty != m_GammaEditorPanelX.UsingCurveName)
            {
                m_GammaEditorPanelX.ChangeKneeOff(this.m_KneeOffCheckBox.Checked);
            }
        }
        #endregion comboBox

        #region 制御点の位置変更用のX,Y値テキスト
        /// <summary>
        /// m_PointXTextBox ImeModeChanged
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_PointXTextBox_ImeModeChanged(object sender, EventArgs e)
        {
            // Any attempt to switch the input method is reverted, so only direct keyboard input
            // reaches the numeric box.
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.ImeMode = ImeMode.Disable;
            }
        }
        #region for DSLR
        /// <summary>
        /// The m_ point x text box_ lost caret focus.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PointXTextBox_Leave(object sender, EventArgs e)
        {
            // Win32 caret hiding is cumulative, so ten HideCaret calls outweigh up to ten earlier
            // ShowCaret calls and the caret stays hidden after focus leaves.
            for (int i = 0; i < 10; i++)
            {
                HideCaret(this.m_PointXTextBox.Handle);
            }
        }

        /// <summary>
        /// The m_ point x text box_ mouse down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PointXTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A click hides the caret in a read-only box and shows it in an editable one, ten
            // calls at a time to outweigh the hide count built up elsewhere.
            for (int i = 0; i < 10; i++)
            {
                if (m_PointXTextBox.ReadOnly)
                {
                    HideCaret(this.m_PointXTextBox.Handle);
                }
                else
                {
                    ShowCaret(this.m_PointXTextBox.Handle);
                }
            }
        }

        /// <summary>
        /// The m_ point x text box_ key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PointXTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Read-only boxes ignore keys. Return commits both X and Y through SetPointXYValue and
            // then selects the text so the next digit replaces it; other keys go to the shared
            // numeric key filter.
            if (!m_PointXTextBox.ReadOnly)
            {
                ShowCaret(this.m_PointXTextBox.Handle);

                if (Keys.Return == e.KeyCode)
                {
                    SetPointXYValue();
                    m_PointXTextBox.SelectAll();
                }
                else
                {
                    UIStudioUtility.handleNumberTextBox_KeyDown(m_PointXTextBox, e);
                }

            }
        }

        /// <summary>
        /// The m_ point x text box_ got focus.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PointXTextBox_GotFocus(Object obj, EventArgs e)
        {
            // Same caret rule as the mouse-down handler, applied whenever the box gains focus by
            // any route.
            for (int i = 0; i < 10; i++)
            {
                if (m_PointXTextBox.ReadOnly)
                {
                    HideCaret(this.m_PointXTextBox.Handle);
                }
                else
                {
                    ShowCaret(this.m_PointXTextBox.Handle);
                }
            }
        }
        #endregion for DSLR

        private void m_PointXTextBox_TextChanged(object sender, EventArgs e)
        {
            // The length passed here is 6, the same as m_XYMaxInputLength; the two have to be kept
            // equal when either changes.
            UIStudioUtility.handleTextBox_TextChanged(m_PointXTextBox, 6, true, true);
        }

        /// <summary>
        /// m_PointYTextBox ImeModeChanged
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_PointYTextBox_ImeModeChanged(object sender, EventArgs e)
        {
            // Same input-method lock as the X box.
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.ImeMode = ImeMode.Disable;
            }
        }

        #region for DSLR
        /// <summary>
        /// The m_ point y text box_ lost caret focus.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PointYTextBox_Leave(object sender, EventArgs e)
        {
            // Same ten-call caret hiding as the X box on leave.
            for (int i = 0; i < 10; i++)
            {
                HideCaret(this.m_PointYTextBox.Handle);
            }
        }

        /// <summary>
        /// The m_ point y text box_ mouse down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PointYTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Caret shown only when the Y box is editable, as for the X box.
            for (int i = 0; i < 10; i++)
            {
                if (m_PointYTextBox.ReadOnly)
                {
                    HideCaret(this.m_PointYTextBox.Handle);
                }
                else
                {
                    ShowCaret(this.m_PointYTextBox.Handle);
                }
            }
        }

        /// <summary>
        /// The m_ point y text box_ key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PointYTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the Y box also commits both coordinates, since SetPointXYValue always
            // reads both boxes.
            if (!m_PointYTextBox.ReadOnly)
            {
                ShowCaret(this.m_PointYTextBox.Handle);

                if (Keys.Return == e.KeyCode)
                {
                    SetPointXYValue();
                    m_PointYTextBox.SelectAll();
                }
                else
                {
                    UIStudioUtility.handleNumberTextBox_KeyDown(m_PointYTextBox, e);
                }
            }
        }

        /// <summary>
        /// The m_ point y text box_ got focus.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PointYTextBox_GotFocus(Object obj, EventArgs e)
        {
            // Focus gives the Y box the same caret handling as a click.
            for (int i = 0; i < 10; i++)
            {
                if (m_PointYTextBox.ReadOnly)
                {
                    HideCaret(this.m_PointYTextBox.Handle);
                }
                else
                {
                    ShowCaret(this.m_PointYTextBox.Handle);
                }
            }
        }
        #endregion for DSLR
        /// <summary>
        /// Sets the point X Y value.
        /// </summary>
        private void SetPointXYValue()
        {
            // evaluate Textboxes
            string currentXString = string.Empty;
            // currentXString and currentYString hold the selected point's coordinates formatted
            // like the boxes. Every failure path writes them back, and they stay empty when no
            // curve or no selected point is found, which clears the boxes.
            string currentYString = string.Empty;
            try
            {
                #region 再計算前の値
                // The selected point is looked up among VirtualPointsSelected by matching its
                // adjustPointStyle to the curve's SelectedPointType; the first match is used.
                if (m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve != null)
                {
                    CvpAdjustPointStyleType type = m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.SelectedPointType;
                    if (type != CvpAdjustPointStyleType.ADJUSTPOINTNONE)
                    {
                        foreach (AdjustPointStruct point in m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.VirtualPointsSelected)
                        {
                            if (point.adjustPointStyle == (int)type)
                            {
                                if (m_ViewState == Status.Log)
                                {
                                    // In Log view X is shown as log2(x / Denominator); a point at
                                    // x = 8 × Denominator appears as 3. Y stays linear in both
                                    // views.
                                    double x = Math.Log(point.x / UIStudioUtility.Denominator, 2.0f);
                                    currentXString = UIStudioUtility.FloatValueToUIString((float)x, m_XYMaxInputLength, m_DecimalDigits);
                                }
                                else
                                {
                                    currentXString = UIStudioUtility.FloatValueToUIString((float)point.x, m_XYMaxInputLength, m_DecimalDigits);
                                }
                                currentYString = UIStudioUtility.FloatValueToUIString((float)point.y, m_XYMaxInputLength, m_DecimalDigits);
                                break;
                            }
                        }
                    }
                }
                #endregion
                #region 再計算した値

                // 1e+06 is the value used for a blank box; the max-Y path uses the same number for
                // a blank field.
                float newX = 1e+06f;
                float newY = 1e+06f;
                if (m_PointXTextBox.Text == null || m_PointXTextBox.Text.Trim().Length == 0 || m_PointYTextBox.Text == null || m_PointYTextBox.Text.Trim().Length == 0)
                {
                    newX = 1e+06f;
                    newY = 1e+06f;
                }
                else
                {
                    string newXString = m_PointXTextBox.Text.Trim();
                    // A lone "." cannot be parsed as a number, so it counts as 0; the Y box gets
                    // the same treatment.
                    if (string.Compare(".", newXString) == 0)
                    {
                        newXString = "0";
                    }
                    string newYString = m_PointYTextBox.Text.Trim();
                    if (string.Compare(".", newYString) == 0)
                    {
                        newYString = "0";
                    }

                    // Any other text that is not a number makes Single.Parse throw, which lands in
                    // the outer catch: warning shown, boxes restored.
                    newX = Single.Parse(newXString);
                    newY = Single.Parse(newYString);
                }
                #endregion
                #region 整合性の確認
                //再計算前後の値を比較。　
                string currentX = UIStudioUtility.FloatValueToUIString(newX, m_XYMaxInputLength , m_DecimalDigits );
                string currentY = UIStudioUtility.FloatValueToUIString(newY, m_XYMaxInputLength , m_DecimalDigits);
                #endregion
                #region 値の移動
                //異なった場合のみ、値の移動
                if (string.Compare(currentXString, currentX) != 0 || string.Compare(currentYString, currentY) != 0)
                {
                    try
                    {
                        if (m_GammaEditorPanelX != null)
                        {
                            PointF p;
                            // The blank test is repeated on the live text so a blank box sends the
                            // (1e+06, 1e+06) point instead of parsed values.
                            if (m_PointXTextBox.Text == null || m_PointXTextBox.Text.Trim().Length == 0 || m_PointYTextBox.Text == null || m_PointYTextBox.Text.Trim().Length == 0)
                            {
                                p = new PointF(1e+06f, 1e+06f);
                                m_GammaEditorPanelX.MoveControlPoint(p);
                            }
                            else
                            {
                                if (this.m_ViewState == Status.Log)
                                {
                                    // Log input is converted back to the linear X the curve
                                    // stores: typed 3 gives 2³ × Denominator. Y is passed through
                                    // unchanged.
                                    newX = (float)Math.Pow(2, newX) * UIStudioUtility.Denominator;
                                    p = new PointF(newX, newY);
                                    m_GammaEditorPanelX.MoveControlPoint(p);
                                }
                                else
                                {
                                    p = new PointF(newX, newY);
                                    m_GammaEditorPanelX.MoveControlPoint(p);
                                }
                            }
                        }
                   
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        // A range rejection from the drawing panel shows its own message and
                        // restores the previous coordinates; any other exception restores them
                        // without a message.
                        CamEditor.GUI.UIStudio.MessageBox.Show(ex.Message, Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.m_PointXTextBox.Text = currentXString;
                        this.m_PointYTextBox.Text = currentYString;
                    }
                    catch
                    {
                        this.m_PointXTextBox.Text = currentXString;
                        this.m_PointYTextBox.Text = currentYString;
                    }
                }
                else
                {
                    this.m_PointXTextBox.Text = currentXString;
                    this.m_PointYTextBox.Text = currentYString;
                }
                #endregion
            }
            catch
            {
                // Reached when parsing or the lookup of the current point fails; the generic
                // warning is shown and the previous coordinates are restored.
                CamEditor.GUI.UIStudio.MessageBox.Show(Service.GetMessageString("ThePointCanNotMoveToThere"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.m_PointXTextBox.Text = currentXString;
                this.m_PointYTextBox.Text = currentYString;
            }
        }

        private void m_PointYTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same length rule as the X box.
            UIStudioUtility.handleTextBox_TextChanged(m_PointYTextBox, 6, true, true);
        }
        #endregion

        #region 最大座標値テキスト

        /// <summary>
        /// m_MaxYTextBox ImeModeChanged
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_MaxYTextBox_ImeModeChanged(object sender, EventArgs e)
        {
            // Same input-method lock as the point boxes.
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.ImeMode = ImeMode.Disable;
            }
        }

        #region for DSLR
        /// <summary>
        /// The m_ max y text box_ lost caret focus.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_MaxYTextBox_Leave(object sender, EventArgs e)
        {
            // Same ten-call caret hiding on leave.
            for (int i = 0; i < 10; i++)
            {
                HideCaret(this.m_MaxYTextBox.Handle);
            }
        }

        /// <summary>
        /// The m_ max y text box_ mouse down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_MaxYTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Caret shown only when the max-Y box is editable.
            for (int i = 0; i < 10; i++)
            {
                if (m_MaxYTextBox.ReadOnly)
                {
                    HideCaret(this.m_MaxYTextBox.Handle);
                }
                else
                {
                    ShowCaret(this.m_MaxYTextBox.Handle);
                }
            }
        }

        /// <summary>
        /// The m_ max y text box_ key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_MaxYTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The max-Y box edits the X coordinate of the curve's highest point, which is the
            // value ShowPointXYValue puts into it. Return with non-empty text commits; read-only
            // boxes ignore keys.
            if (!m_MaxYTextBox.ReadOnly)
            {
                ShowCaret(this.m_MaxYTextBox.Handle);

                if (( Keys.Return == e.KeyCode ) && ( m_MaxYTextBox.Text != string.Empty ))
                {
                    //再計算前の値(Text)から値を入れる。

                    string preMaxPointString = string.Empty;
                    try
                    {
                        // -1 marks "no curve"; preMaxPointString then stays empty, so a failed
                        // entry clears the box.
                        float fPreMaxPointy = -1f;
                        if (m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve != null)
                            fPreMaxPointy = m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.GetMaxYPointValue().X;

                        if (-1f != fPreMaxPointy)
                        {
                            preMaxPointString = UIStudioUtility.FloatValueToUIString(fPreMaxPointy, m_XYMaxInputLength, m_DecimalDigits);
                        }

                        string newMaxY = m_MaxYTextBox.Text.Trim();
                        if (string.Compare(".", newMaxY) == 0)
                        {
                            newMaxY = "0";
                        }
                        // A lone "." has become 0; other malformed text throws and is caught at
                        // the end of this handler.
                        float newMaxPoint = Single.Parse(newMaxY);

                        // Values above DRangeShowRange are refused without moving anything: the
                        // box goes back to the previous value when that was in range, or is
                        // cleared when it was out of range, matching how ShowPointXYValue leaves
                        // out-of-range values blank.
                        if (newMaxPoint > UIStudioUtility.DRangeShowRange)
                        {
                            if (fPreMaxPointy <= UIStudioUtility.DRangeShowRange)
                            {
                                m_MaxYTextBox.Text = preMaxPointString;
                            }
                            else 
                            {
                                m_MaxYTextBox.Text = string.Empty;
                            }

                            
                        }
                        else
                        {                            
                            // As with the point boxes, an entry equal in display form to the
                            // current value only rewrites the box.
                            string currentMaxY = UIStudioUtility.FloatValueToUIString(newMaxPoint, m_XYMaxInputLength, m_DecimalDigits);
                            if (string.Compare(currentMaxY, preMaxPointString) != 0)
                            {
                                try
                                {
                                    if (m_MaxYTextBox.Text == null || m_MaxYTextBox.Text.Trim().Length == 0)
                                    {
                                        newMaxPoint = 1e+06f;
                                        m_GammaEditorPanelX.MoveGammaMaxPoint(newMaxPoint);
                                    }
                                    else
                                    {
                                        m_GammaEditorPanelX.MoveGammaMaxPoint(newMaxPoint);
                                    }

                                }
                                catch
                                {
                                    // A failed move restores the box by the same in-range rule as
                                    // a refused value.
                                    if (fPreMaxPointy <= UIStudioUtility.DRangeShowRange)
                                    {
                                        m_MaxYTextBox.Text = preMaxPointString;
                                    }
                                    else
                                    {
                                        m_MaxYTextBox.Text = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                m_MaxYTextBox.Text = preMaxPointString;
                            }
                            // The text is selected after a commit so the next entry replaces it.
                            m_MaxYTextBox.SelectAll();
                        }
                    }
                    catch ( Exception ex)
                    {
                        // The exception is discarded; the box keeps what the user typed.
                        ex.ToString(); 
                    } 

                } 
                else
                {
                    UIStudioUtility.handleNumberTextBox_KeyDown(m_MaxYTextBox, e);
                }

            }
        }



        /// <summary>
        /// The m_ max y text box_ got focus.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_MaxYTextBox_GotFocus(Object obj, EventArgs e)
        {
            // Focus applies the same caret rule as a click.
            for (int i = 0; i < 10; i++)
            {
                if (m_MaxYTextBox.ReadOnly)
                {
                    HideCaret(this.m_MaxYTextBox.Handle);
                }
                else
                {
                    ShowCaret(this.m_MaxYTextBox.Handle);
                }
            }
        }
        #endregion for DSLR

        #endregion
    
        #region undoButton
        /// <summary>
        /// m_UndoButton Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_UndoButton_Click(object sender, EventArgs e)
        {
            // ArrowAction runs before the undo so any active tool mode is left first. All three
            // button states are read back afterwards because one undo can change whether redo and
            // restore are possible.
            if (m_GammaEditorPanelX != null)
            {
                if (m_GammaEditorPanelX.IsUndoValid)
                {
                    m_GammaEditorPanelX.ArrowAction();
                    m_GammaEditorPanelX.UndoAction();
                }

                this.m_UndoButton.BtnEnabled = m_GammaEditorPanelX.IsUndoValid;
                this.m_RedoButton.BtnEnabled = m_GammaEditorPanelX.IsRedoValid;
                this.m_RestoreButton.BtnEnabled = m_GammaEditorPanelX.IsRestoreValid;
            }
        }

        /// <summary>
        /// m_RedoButton Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_RedoButton_Click(object sender, EventArgs e)
        {
            // Redo follows the same order as undo: leave the tool mode, act, then refresh all
            // three buttons.
            if (m_GammaEditorPanelX != null)
            {
                if (m_GammaEditorPanelX.IsRedoValid)
                {
                    m_GammaEditorPanelX.ArrowAction();
                    m_GammaEditorPanelX.RedoAction();
                }
                this.m_UndoButton.BtnEnabled = m_GammaEditorPanelX.IsUndoValid;
                this.m_RedoButton.BtnEnabled = m_GammaEditorPanelX.IsRedoValid;
                this.m_RestoreButton.BtnEnabled = m_GammaEditorPanelX.IsRestoreValid;
            }
        }
        #endregion undoButton

        /// <summary>
        /// m_RestoreButton Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_RestoreButton_Click(object sender, EventArgs e)
        {
            // Restore uses the same sequence, and the buttons are refreshed even when restore was
            // not available.
            if (m_GammaEditorPanelX != null)
            {
                if(m_GammaEditorPanelX.IsRestoreValid)
                {
                    m_GammaEditorPanelX.ArrowAction();
                    m_GammaEditorPanelX.RestoreAction();
                }

                this.m_UndoButton.BtnEnabled = m_GammaEditorPanelX.IsUndoValid;
                this.m_RedoButton.BtnEnabled = m_GammaEditorPanelX.IsRedoValid;
                this.m_RestoreButton.BtnEnabled = m_GammaEditorPanelX.IsRestoreValid;
            }
        }

        #region ZoomButton
        /// <summary>
        /// m_ZoomOutButton Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_ZoomOutButton_Click(object sender, EventArgs e)
        {
            // Zooming is delegated to the drawing panel, which reports button changes back through
            // ChangeZoomOutBtnStatus and ChangeZoomInBtnStatus.
            if (m_GammaEditorPanelX != null)
            {
                m_GammaEditorPanelX.ZoomOut();
            }
        }

        /// <summary>
        /// m_ZoomInButton Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_ZoomInButton_Click(object sender, EventArgs e)
        {
            // See the zoom-out handler; the drawing panel owns the zoom state.
            if (m_GammaEditorPanelX != null)
            {
                m_GammaEditorPanelX.ZoomIn();
            }
        }
        #endregion ZoomButton

        private void m_ArrowButton_Click(object sender, EventArgs e)
        {
            // Leaving move-curve mode through the arrow tool restores the max-Y box to the
            // editability saved by ChangeMaxYBox, disables delete and enables add, and raises both
            // events so outside listeners match. ArrowAction then runs in every case.
            if (CurveModifyStatus.MoveCurve == this.m_GammaEditorPanelX.GammaCurveModifuStatus)
            {
                m_MoveCurveBtn.Holded = false;

                // Throughout this panel grey (192,192,192) marks a read-only box and white marks
                // an editable one, so the colour is set together with ReadOnly.
                m_MaxYTextBox.ReadOnly = !m_MaxYEnableStatusBeforeMoveCurve;
                if (m_MaxYTextBox.ReadOnly)
                {
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                }
                else
                {
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                }

                if (this.ChangeDeletePointsStatusEvent != null)
                {
                    this.ChangeDeletePointsStatusEvent(false);
                }
                m_DeletePointBtn.BtnEnabled = false;

                if (this.ChangeAutoAddPointsStatusEvent != null)
                {
                    this.ChangeAutoAddPointsStatusEvent(true);
                }
                m_AutoAddPointBtn.BtnEnabled = true;
            }


            m_GammaEditorPanelX.ArrowAction();
        }

        #region 制御点追加削除ボタン

        /// <summary>
        /// 制御点追加ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_AutoAddPointBtn_Click(object sender, EventArgs e)
        {
            // The drawing panel decides which points are added; the button state comes back
            // through the status events and SetCustomEditModeUI.
            m_GammaEditorPanelX.AutoSelectPoints();
        }

        /// <summary>
        /// 制御点削除ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_DeletePointBtn_Click(object sender, EventArgs e)
        {
            // DeleteAllPoint returns true when no added points are left, and only then is the add
            // button put back to its normal look.
            bool bChangeToAdd = m_GammaEditorPanelX.DeleteAllPoint();
            if(bChangeToAdd)
            {
                m_AutoAddPointBtn.SetBtnToNormalStatus(); 
            }
        }

        #endregion

        #region Move Curve
        /// <summary>
        /// Called from outside to mirror the move-curve mode. On leaving, the arrow tool is held
        /// and the max-Y box gets its saved editability back; on entering, the move tool is held
        /// and the max-Y box is locked. Both zoom tools are released either way.
        /// </summary>
        public void SetMoveButtonStatus(bool isMoveMode)
        {
            //Move Curve模式状态
            if (!isMoveMode)
            {
                m_MoveCurveBtn.Holded = false;
                m_MaxYTextBox.ReadOnly = !m_MaxYEnableStatusBeforeMoveCurve;
                if (m_MaxYTextBox.ReadOnly)
                {
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                }
                else
                {
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                }

                m_ArrowButton.Holded = true;
                m_ZoomInButton.Holded = false;
                m_ZoomOutButton.Holded = false;
            }
            else
            {
                m_MoveCurveBtn.Holded = true;
                m_MaxYTextBox.ReadOnly = true;
                this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);

                m_ArrowButton.Holded = false;
                m_ZoomInButton.Holded = false;
                m_ZoomOutButton.Holded = false;
            }
        }
        #endregion

        #region 更新
        /// <summary>
        /// XSizeComboBox個数を「camera variation」によって更新する
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]  
        public void ResetXSizeComboBox(GammaFileVersion cameraType)
        {
            // Runs only when the version differs from the one last applied. With no X-size item
            // selected, for example while ChangeXSizeStatus has set index -1, it returns without
            // recording the new version, so a later call tries again.
            if (m_CameraType != cameraType)
            {
                if (m_XSizeComboBox.SelectedItem == null)
                {
                    return;
                }

                // Version 2 uses five entries, so the first two are dropped from both lists when
                // they still have seven. First the selection is moved off those two: index 0 or 1
                // becomes 2, the first entry kept, and higher indexes are left alone. Both lists
                // are always changed in the same way so their indexes stay aligned.
                if (cameraType == GammaFileVersion.GammaFileV2)
                {
                    if (m_XSizeComboBox.Items.Count == 7)
                    {
                        if (m_XSizeComboBox.SelectedIndex < 1)
                        {
                            m_XSizeComboBox.SelectedIndex += 2;
                            m_XSizeLogComboBox.SelectedIndex += 2;
                            
                        }
                        else if (m_XSizeComboBox.SelectedIndex == 1)
                        {
                            m_XSizeComboBox.SelectedIndex += 1;
                            m_XSizeLogComboBox.SelectedIndex += 1;
                        }

                        this.m_XSizeComboBox.Items.RemoveAt(0);
                        this.m_XSizeComboBox.Items.RemoveAt(0);
                        this.m_XSizeLogComboBox.Items.RemoveAt(0);
                        this.m_XSizeLogComboBox.Items.RemoveAt(0);
                     
                        
                    }
                    // The view is reset after the lists shrink, so the graph matches the selected
                    // entry.
                    // As in the combo's own handler, Parameter view keeps its D range.
                    if (CurvesVectorStyle.VectorParamEdit != m_DrawZoneState)
                    {
                        // The view range is reapplied from the linear list, parsed the same way as
                        // in the combo handler.
                        string xSizeItemString = m_XSizeComboBox.SelectedItem.ToString();
                        m_GammaEditorPanelX.ResetViewArea(xSizeItemString);
                        m_XSizeValue = Single.Parse(xSizeItemString);
                    }
                }
                else if (cameraType == GammaFileVersion.GammaFileV3)
                {
                    // Version 3 has the two extra entries back at the front; each insertion at
                    // index 0 pushes the previous one down, so the list starts "1000", "800" and
                    // the log list "5.79", "5.47". These texts have to equal the entries the
                    // version-2 branch removes.
                    if (m_XSizeComboBox.Items.Count == 5)
                    {
                        this.m_XSizeComboBox.Items.Insert(0, "800");
                        this.m_XSizeComboBox.Items.Insert(0, "1000");
                        this.m_XSizeLogComboBox.Items.Insert(0, "5.47");
                        this.m_XSizeLogComboBox.Items.Insert(0, "5.79");
                    }
                }
                // A version that is neither V2 nor V3, such as None, leaves the lists as they are
                // but is still recorded, so the next V2 or V3 call acts again.
                m_CameraType = cameraType;
            }
        }

        public void ChangeUndoBtnStatus(Boolean undoStatus)
        {
            // Sets the undo button from the drawing panel's report; the event of the same meaning
            // is raised only by SetUIComponentStatus.
            this.m_UndoButton.BtnEnabled = undoStatus;
        }
        public void ChangeRedoBtnStatus(Boolean redoStatus)
        {
            // Sets the redo button directly, as for undo.
            this.m_RedoButton.BtnEnabled = redoStatus;
        }
        public void ChangeRestoreStatus(Boolean validFlag)
        {
            // Sets the restore button directly, as for undo.
            this.m_RestoreButton.BtnEnabled = validFlag;
        }

        public void ChangeZoomInBtnStatus(bool status, bool isHolded)
        {
            // BtnEnabled is written only on change, while Holded is written on every call.
            if (m_ZoomInButton.BtnEnabled != status)
            {
                m_ZoomInButton.BtnEnabled = status;
            }
            m_ZoomInButton.Holded = isHolded;
        }
        public void ChangeZoomOutBtnStatus(bool status, bool isHolded)
        {
            // Same pattern for zoom out: enabled flag on change, held flag every time.
            if (m_ZoomOutButton.BtnEnabled != status)
            {
                m_ZoomOutButton.BtnEnabled = status;
            }
            m_ZoomOutButton.Holded = isHolded;
        }
        public void ChangeArrowBtnStatus(bool status, bool isHolded)
        {
            // Same pattern for the arrow tool.
            if (m_ArrowButton.BtnEnabled != status)
            {
                this.m_ArrowButton.BtnEnabled = status;
            }
            this.m_ArrowButton.Holded = isHolded;
        }
        public void ChangeMoveCurveBtnStatus(bool status, bool isHolded)
        {
            // Besides setting the button, ChangeMoveCurveStatusEvent is raised with the same two
            // values so outside controls mirror it.
            m_MoveCurveBtn.SetMoveBtnEnableStatus(status);
            m_MoveCurveBtn.Holded = isHolded;

            if (this.ChangeMoveCurveStatusEvent != null)
            {
                this.ChangeMoveCurveStatusEvent(status, isHolded);
            }
        }
        public void ChangeYXBox(bool validFlag , string x, string y)
        {
            // An invalid selection clears and locks both point boxes and hides their carets; a
            // valid one fills them with the given text and unlocks both, whatever point type is
            // selected.
            if (!validFlag)
            {
                m_PointXTextBox.Text = string.Empty;
                m_PointYTextBox.Text = string.Empty;
                m_PointXTextBox.ReadOnly = true;
                m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);
                
                HideCaret(this.m_PointXTextBox.Handle);

                this.m_PointYTextBox.ReadOnly = true;
                m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                
                HideCaret(this.m_PointYTextBox.Handle);
            }
            else
            {
                this.m_PointXTextBox.Text = x;
                this.m_PointYTextBox.Text = y;
                this.m_PointXTextBox.ReadOnly = false;
                this.m_PointYTextBox.ReadOnly = false;

                m_PointXTextBox.BackColor = Color.FromArgb(255, 255, 255);
                m_PointYTextBox.BackColor = Color.FromArgb(255, 255, 255);
            }
            // Refresh repaints the boxes at once after their colours and text change.
            this.m_PointXTextBox.Refresh();
            this.m_PointYTextBox.Refresh();
        }
        public void ChangeMaxYBox(bool flag , string y)
        {
            // A false flag clears and locks the max-Y box; a true flag fills it but still keeps it
            // locked while the move-curve tool is active.
            if (!flag)
            {
                m_MaxYTextBox.Text = string.Empty;
                m_MaxYTextBox.ReadOnly = true;
                m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
            }
            else
            {
                m_MaxYTextBox.Text = y;
                if (this.m_GammaEditorPanelX.GammaCurveModifuStatus == CurveModifyStatus.MoveCurve)
                {
                    m_MaxYTextBox.ReadOnly = true;
                    m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                }
                else
                {
                    m_MaxYTextBox.ReadOnly = false;
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                }
            }

            // The flag is saved even while in move-curve mode, so leaving that mode can restore
            // the box to this state.
            m_MaxYEnableStatusBeforeMoveCurve = flag;
            this.m_MaxYTextBox.Refresh();
        }
        public void ChangeXSizeStatus(bool validFlag , string xValue)
        {
            // On disabling, the current index is saved and both lists are set to -1 so they show
            // nothing; the combo handlers skip the view reset for -1. Enabling puts the saved
            // index back on both lists, which raises the handlers and resets the view.
            if (m_XSizeComboBox.Enabled != validFlag)
            {
                m_XSizeComboBox.Enabled = validFlag;
                m_XSizeLogComboBox.Enabled = validFlag;
                if (!validFlag)
                {
                    m_XSizeBoxSelectedIndex = m_XSizeComboBox.SelectedIndex;
                    m_XSizeComboBox.SelectedIndex = -1;
                    m_XSizeLogComboBox.SelectedIndex = -1;
                    m_XSizeComboBox.BackColor = Color.FromArgb(192, 192, 192);
                }
                else
                {
                    m_XSizeComboBox.SelectedIndex = m_XSizeBoxSelectedIndex;
                    m_XSizeLogComboBox.SelectedIndex = m_XSizeBoxSelectedIndex;
                    m_XSizeComboBox.BackColor = Color.FromArgb(255, 255, 255);
                }

            }
            // xValue is compared exactly against the linear list's texts and the same index is
            // used for the log list. Callers in this class pass an empty string, which only
            // toggles the enabled state unless an item has that text. While disabled, a match is
            // stored for the next enable instead of being shown.
            for (int i = 0 ; i < m_XSizeComboBox.Items.Count; i++)
            {
                if( String.Compare( xValue , m_XSizeComboBox.Items[ i ].ToString() ) == 0 )
                {
                    if (m_XSizeComboBox.Enabled)
                    {
                        m_XSizeComboBox.SelectedIndex = i;
                        m_XSizeLogComboBox.SelectedIndex = i;
                    }
                    else
                    {
                        m_XSizeComboBox.SelectedIndex = -1;
                        m_XSizeLogComboBox.SelectedIndex = -1;
                        m_XSizeBoxSelectedIndex = i;
                    }
                    return;
                }
            }
        }

        public void ChangeMoveCurveYValueStatusEvent(string y)
        {
            // Sets the distance text shown by the move-curve button.
            m_MoveCurveBtn.MoveYValue = y;
        }

        /// <summary>
        /// mouse position change.
        /// </summary>
        /// <param name="mousePositonPoint"></param>
        public void UpdateLocation(PointF mousePositonPoint)
        {
            // Y is always shown rounded to an integer. The allowed Y range is MINUS_Y_LIMIT to
            // MAX_Y_LIMIT in Normal scale and 0 to MAX_Y_LIMIT in Log scale.
            int intY = (int)Math.Round(mousePositonPoint.Y);
            string textY = intY.ToString();
            string textX = string.Empty;
            float Y_Min = UIStudioUtility.MINUS_Y_LIMIT;
            if (this.m_ViewState == Status.Log)
            {
                Y_Min = 0.0f;
            }

            if (mousePositonPoint.Y < Y_Min
                || mousePositonPoint.Y > UIStudioUtility.MAX_Y_LIMIT)
            {
                // -3000 is used as an "outside" marker on X; any out-of-range coordinate ends with
                // both labels showing "-".
                mousePositonPoint.X = -3000;
            }

            float X_Min;
            float X_Max;
            int intX;
            if (this.m_ViewState == Status.Log)
            {
                // In Log scale the incoming X is already in log2 units, so the bounds are
                // log2(FirstPoint.X / Denominator) and log2(DataArea.Width / Denominator). Inside
                // them X is shown in fixed-point form with the culture's default decimals, for
                // example 2.3456 as "2.35" with two decimals.
                X_Min = (float)(UIStudioUtility.FirstPoint.X);
                X_Max = (float)(m_GammaEditorPanelX.GTDrawFormControl.CT.DataArea.Width);
                if ((mousePositonPoint.X < Math.Log(X_Min / UIStudioUtility.Denominator, 2.0))
                 || (mousePositonPoint.X > Math.Log(X_Max / UIStudioUtility.Denominator, 2.0)))
                {
                    mousePositonPoint.X = -3000;
                }
                else
                {
                    textX = string.Format("{0:F}", mousePositonPoint.X);
                }
            }
            else
            {
                // In Normal scale X runs from MINUS_X_LIMIT to DataArea.Width plus that offset.
                // Math.Round rounds halves to even, so 2.5 is shown as 2 and 3.5 as 4.
                X_Min = UIStudioUtility.MINUS_X_LIMIT;
                X_Max = m_GammaEditorPanelX.GTDrawFormControl.CT.DataArea.Width + UIStudioUtility.MINUS_X_LIMIT;
                if ((mousePositonPoint.X < X_Min)
                 || (mousePositonPoint.X > X_Max))
                {
                    mousePositonPoint.X = -3000;
                }
                else
                {
                    intX = (int)Math.Round(mousePositonPoint.X);
                    textX = intX.ToString();
                }
            }

            // Any X equal to the marker blanks both labels, including a real position of exactly
            // -3000.
            if (-3000 == mousePositonPoint.X)
            {
                textX = "-";
                textY = "-";
            }
            m_MouseXPosLabel.Text = textX;
            m_MouseYPosLabel.Text = textY;
            m_MousePosleftLable.Refresh();
        }
        #endregion
        
        /// <summary>
        /// 「Custom」状態にボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CustomEditModelSwitch_Click(object sender, EventArgs e)
        {
            // The drawing panel switches between parameter and custom editing; the layout follows
            // when SetUIComponentStatus runs after the resulting broadcast.
            m_GammaEditorPanelX.SwitchBetweenParamAndCustom();
        }

        /// <summary>
        /// 線図の移動ツールのハンドラ
        /// </summary>
        public void m_MoveCurveBtn_Click()
        {
            // SetCurveMoveModel switches the drawing panel's tool, and the mode is then read back
            // so the panel follows whatever the drawing panel decided. In move-curve mode the
            // max-Y box is locked, both point boxes are cleared and disabled, and add and delete
            // are turned off with their events; otherwise the same restore as the arrow tool runs.
            m_GammaEditorPanelX.SetCurveMoveModel();

            if(m_GammaEditorPanelX.GammaCurveModifuStatus == CurveModifyStatus.MoveCurve)
            {
                m_MoveCurveBtn.Holded = true;
                m_MoveCurveBtn.AutoSelectText();

                this.m_MaxYTextBox.ReadOnly = true;
                this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                HideCaret(this.m_MaxYTextBox.Handle);
                this.m_PointXTextBox.Text = string.Empty;
                this.m_PointXTextBox.Enabled = false;
                this.m_PointYTextBox.Text = string.Empty;
                this.m_PointYTextBox.Enabled = false;

                if (this.ChangeDeletePointsStatusEvent != null)
                {
                    this.ChangeDeletePointsStatusEvent(false);
                }
                m_DeletePointBtn.BtnEnabled = false;

                if (this.ChangeAutoAddPointsStatusEvent != null)
                {
                    this.ChangeAutoAddPointsStatusEvent(false);
                }
                m_AutoAddPointBtn.BtnEnabled = false;
            }
            else
            {
                m_MoveCurveBtn.Holded = false;
                m_MaxYTextBox.ReadOnly = !m_MaxYEnableStatusBeforeMoveCurve;
                if (m_MaxYTextBox.ReadOnly)
                {
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                }
                else
                {
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                }

                if (this.ChangeDeletePointsStatusEvent != null)
                {
                    this.ChangeDeletePointsStatusEvent(false);
                }
                m_DeletePointBtn.BtnEnabled = false;

                if (this.ChangeAutoAddPointsStatusEvent != null)
                {
                    this.ChangeAutoAddPointsStatusEvent(true);
                }
                m_AutoAddPointBtn.BtnEnabled = true;
            }
        }

        private void m_MaxYTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same length rule as the point boxes.
            UIStudioUtility.handleTextBox_TextChanged(m_MaxYTextBox, 6, true, true);
        }

        /// <summary>
        /// キーメッセージ解釈の前処理。
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]  
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Key-down and system-key messages are checked for Escape (virtual key 27) and Alt
            // (18). An Alt message has its key code replaced with Return (13) before the base
            // class sees it.
            bool isAlt = false;
            bool isESC = false;

            int WM_KEYDOWN = 0x100;
            int WM_SYSKEYDOWN = 0x104;
            int WM_SYSKEYUP = 0x105;
            if (m.Msg == WM_KEYDOWN
                || m.Msg == WM_SYSKEYDOWN
                || m.Msg == WM_SYSKEYUP)
            {
                if (m.WParam == (IntPtr)27)
                {
                    isESC = true;
                }
                else if (m.WParam == (IntPtr)18)
                {
                    isAlt = true;
                    m.WParam = (IntPtr)13;
                }
            }

            #region
            // Only active while a zoom tool is held or the arrow tool is enabled. Escape leaves
            // move-curve mode with the same steps as the arrow button and then runs ArrowAction.
            if (this.m_ZoomInButton.Holded || this.m_ZoomOutButton.Holded || this.m_ArrowButton.BtnEnabled)
            {
                if (isESC)
                {
                    if (CurveModifyStatus.MoveCurve == this.m_GammaEditorPanelX.GammaCurveModifuStatus)
                    {
                        m_MoveCurveBtn.Holded = false;
                        m_MaxYTextBox.ReadOnly = !m_MaxYEnableStatusBeforeMoveCurve;
                        if (m_MaxYTextBox.ReadOnly)
                        {
                            this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                        }
                        else
                        {
                            this.m_MaxYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                        }

                        if (this.ChangeDeletePointsStatusEvent != null)
                        {
                            this.ChangeDeletePointsStatusEvent(false);
                        }
                        m_DeletePointBtn.BtnEnabled = false;

                        if (this.ChangeAutoAddPointsStatusEvent != null)
                        {
                            this.ChangeAutoAddPointsStatusEvent(true);
                        }
                        m_AutoAddPointBtn.BtnEnabled = true;
                    }


                    m_GammaEditorPanelX.ArrowAction();
                }
                else if (isAlt)
                {
                    // Alt zooms the opposite way to the held zoom tool: zoom-out held gives
                    // ZoomIn, zoom-in held gives ZoomOut. When one zoom button is disabled, only
                    // the branch for that button being held can act, still zooming the opposite
                    // way.
                    if (this.m_ZoomInButton.Enabled && this.m_ZoomOutButton.Enabled)
                    {
                        if (this.m_ZoomOutButton.Holded)
                        {
                            m_GammaEditorPanelX.ZoomIn();
                        }
                        else if (this.m_ZoomInButton.Holded)
                        {
                            m_GammaEditorPanelX.ZoomOut();
                        }
                    }
                    else if (!this.m_ZoomInButton.Enabled && this.m_ZoomInButton.Holded)
                    {
                        m_GammaEditorPanelX.ZoomOut();
                    }
                    else if (!this.m_ZoomOutButton.Enabled && this.m_ZoomOutButton.Holded)
                    {
                        m_GammaEditorPanelX.ZoomIn();
                    }
                }
            }
            #endregion


            // The message, possibly with its key rewritten, always goes on to the base class, so
            // this method never consumes a key.
            return base.ProcessKeyPreview(ref m);
        }
        private void GammaEditorXPanel_SizeChanged(object sender, EventArgs e)
        {
            // 50 is used as the checkbox width when the checkbox does not exist yet.
            int samplingLeft = 50;
            if (m_SamplingPointsCheckBox != null)
            {   
                samplingLeft = m_SamplingPointsCheckBox.Width;
            }
            // The free width of the bottom row is split into ten gaps, with 18 pixels kept in
            // reserve and integer division. Example: panel width 900 and controls totalling 582
            // give (900 - 582 - 18) / 10 = 30.
            int gap = (m_GammaEditorPanelX.Width - samplingLeft - this.m_SetPointLabel.Width - this.m_PointXLabel.Width - this.m_PointXTextBox.Width - this.m_PointYLabel.Width - this.m_PointYTextBox.Width - this.m_XSizeLabel.Width- this.m_XSizeComboBox.Width - this.m_UnitLabel1.Width - 18) / 10;
            // uncappedGap keeps the uncapped value, and the difference from the capped one
            // shifts the first control right.
            int uncappedGap = gap;
            if (0 > gap)
            {
                // A row too narrow for its controls gets zero gaps; it never gets negative
                // spacing.
                uncappedGap = 0;
                gap = 0;
            }
            if (gap > 20)
            {
                // Gaps are capped at 20, so in the example above gap becomes 20 while uncappedGap
                // stays 30.
                gap = 20;
            }
            if (m_SamplingPointsCheckBox != null)
            {
                // The surplus moves the whole row right: in the example the checkbox starts at 20
                // + 10 × (30 - 20) = 120, and each following control is placed 20 pixels after the
                // previous one.
                m_SamplingPointsCheckBox.Left = gap + (10 * (uncappedGap - gap));
                m_SetPointLabel.Left = m_SamplingPointsCheckBox.Left + m_SamplingPointsCheckBox.Width + gap;
            }
            else
            {
                // Without the checkbox the row starts from the fallback width, and the surplus is
                // multiplied by 8 instead of 10.
                m_SetPointLabel.Left = samplingLeft + (8 * (uncappedGap - gap));
            }
            m_PointXLabel.Left = m_SetPointLabel.Left + m_SetPointLabel.Width + gap;
            m_PointXTextBox.Left = m_PointXLabel.Left + m_PointXLabel.Width + gap;
            m_PointYLabel.Left = m_PointXTextBox.Left + m_PointXTextBox.Width + gap;
            m_PointYTextBox.Left = m_PointYLabel.Left + m_PointYLabel.Width + gap;
            m_XSizeLabel.Left = m_PointYTextBox.Left + m_PointYTextBox.Width + gap;
            m_XSizeComboBox.Left = m_XSizeLabel.Left + m_XSizeLabel.Width + gap;
            // Both X-size combos share one position because SetUnitName keeps only one of them
            // visible.
            m_XSizeLogComboBox.Left = m_XSizeLabel.Left + m_XSizeLabel.Width + gap;
            m_UnitLabel1.Left = m_XSizeComboBox.Left + m_XSizeComboBox.Width + gap;
            // The max-Y box is aligned with the X-size column in the row above, with its label
            // placed a gap to its left.
            m_MaxYTextBox.Left = m_XSizeComboBox.Left;
            m_MaxYLabel.Left = m_MaxYTextBox.Left - m_MaxYLabel.Width - gap;


            // The notification is centred on the drawing panel's width unless that would bring it
            // within 5 pixels of the max-Y label, in which case it ends 5 pixels left of that
            // label.
            int left = (m_GammaEditorPanelX.Width - m_Notification.Width) / 2;
            if (left + m_Notification.Width > m_MaxYLabel.Location.X - 5)
            {
                Point MaxXLabelLocation = m_MaxYLabel.Location;
                left = MaxXLabelLocation.X - m_Notification.Width - 5;
            }
            // The mode label is centred vertically in the toolbar.
            m_GammaEditorLabel.Top = (m_GammaEditorToolBar.Height - m_GammaEditorLabel.Height) / 2;

            // The mouse-position labels are chained from x = 50, each starting where the previous
            // one ends, so their widths decide the spacing.
            m_MousePosleftLable.Top = 5;
            m_MousePosleftLable.Left = 50;
            m_MouseXPosLabel.Top = 5;
            m_MouseXPosLabel.Left = m_MousePosleftLable.Left + m_MousePosleftLable.Width;
            m_MousePosMidLable.Top = 5;
            m_MousePosMidLable.Left = m_MouseXPosLabel.Left + m_MouseXPosLabel.Width;
            m_MouseYPosLabel.Top = 5;
            m_MouseYPosLabel.Left = m_MousePosMidLable.Left + m_MousePosMidLable.Width;
            m_MousePosRightLable.Top = 5;
            m_MousePosRightLable.Left = m_MouseYPosLabel.Left + m_MouseYPosLabel.Width;
            m_Notification.Location = new Point(left, m_MousePosleftLable.Location.Y - 2);

            // toolbar staffs.
            m_GammaEditorToolBar.Height = 29;
            // export
            m_NetworkSendPanel.Left = m_GammaEditorToolBar.Width - m_NetworkSendPanel.Width;
            // The send panel is placed at the toolbar's right edge and centred in its fixed height
            // of 29.
            m_NetworkSendPanel.Top = (m_GammaEditorToolBar.Height - m_NetworkSendPanel.Height) / 2;

        }

        #region"Black clip off check box status updata and click"
        private void UpdataBlackClipOffBox(Boolean isValid, Boolean off)
        {
            if ((this.m_GammaEditorPanelX == null) || (this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve == null)
                || (GammaFileVersion.GammaFileV3 != m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.FileVersion))
            {
                isValid = false;
            }
            m_BlackClipOffCheckBox.Enabled = isValid;
            m_BlackClipOffCheckBox.Checked = off;
        }

        /// <summary>
        /// m_BlackClipOffCheckBox Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_BlackClipOffCheckBox_Click(object sender, EventArgs e)
        {
            // The checkbox state is forwarded straight to the drawing panel.
            m_GammaEditorPanelX.ChangeBlackClipOff(this.m_BlackClipOffCheckBox.Checked);
        }
        #endregion "Black clip off check box status updata and click"

        /// <summary>
        /// 視野領域の状態を元に、パネル内のコンポーネントの表示状態を変更
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]  
        public void SetUIComponentStatus()
        {
            // The draw-zone mode and focused curve are read from the native session and compared
            // with the values saved from the previous call to decide whether the zoom must be
            // reset, before the matching layout is applied.
            CurvesVectorStyle curDrawZoneState = CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);
            string newCurveName = CfeWrapper.GetCurrentFocusCurveNameInCfe_Method(m_DllCfePtr);
            bool isResetView = false;
            #region 線図表示モード
            if (CurvesVectorStyle.VectorParamEdit == curDrawZoneState)
            {
                // 1） 表示状態の変更。
                if (this.m_DrawZoneState != CurvesVectorStyle.VectorParamEdit)
                {
                    // Entering parameter edit from custom edit on the same curve keeps the zoom;
                    // entering from any other mode, or with another curve, resets it. For example,
                    // custom edit on curve A switched to parameter edit on A keeps the zoom, but
                    // on B resets it.
                    if (this.m_DrawZoneState == CurvesVectorStyle.VectorCustomEdit && (
                        string.Compare(newCurveName, this.m_CurveName) == 0))
                    {
                        isResetView = false;
                    }
                    else
                    {
                        isResetView = true;
                    }
                    // The X-size lists are disabled in parameter edit because the view range comes
                    // from the curve's D range there.
                    ChangeXSizeStatus(false, String.Empty);
                }
                else if (String.Compare(newCurveName, this.m_CurveName) != 0)
                {
                    // Staying in parameter edit while the focused curve changes also resets the
                    // zoom.
                    isResetView = true;
                }

                // 2)線図修正モードの変更。
                if (this.m_GammaEditorPanelX.GammaCurveModifuStatus == CurveModifyStatus.MoveCurve ||
                    this.m_GammaEditorPanelX.GammaCurveModifuStatus == CurveModifyStatus.ADD_SELCT_POINT)
                {
                    // Move-curve and add-point tools do not apply in parameter edit, so the arrow
                    // tool is restored.
                    m_GammaEditorPanelX.ArrowAction();
                }
            }
            #endregion
            else if (CurvesVectorStyle.VectorParamEdit == this.m_DrawZoneState)
            {
                // Leaving parameter edit re-enables the X-size lists and puts back the index saved
                // when they were disabled.
                ChangeXSizeStatus(true, String.Empty);
            }
            if (isResetView)
            {
                m_GammaEditorPanelX.ResetZoomStatus();
            }
            // The comparison values are stored only after every test above, so the next call
            // compares against this one.
            m_CurveName = newCurveName;
            m_DrawZoneState = curDrawZoneState;

            CurvePropertyDataCollection curveCollection;

            #region Parameter or Custom
            if (CurvesVectorStyle.VectorParamEdit == curDrawZoneState ||
                CurvesVectorStyle.VectorCustomEdit == curDrawZoneState)
            {
                this.m_CustomEditModelSwitch.Visible = true;
                // The curve properties are read for the drawing panel's curve in use, which can
                // differ from the focused curve name read above.
                curveCollection = CfeWrapper.GetCurvePropertyDataByName_Method(m_DllCfePtr, m_GammaEditorPanelX.UsingCurveName);
                // The switch back to parameter editing is usable only for curves whose CurveBase
                // is "Param".
                if (curveCollection.CurveBase == "Param")
                {
                    this.m_CustomEditModelSwitch.BtnEnabled = true;
                }
                else
                {
                    this.m_CustomEditModelSwitch.BtnEnabled = false;
                }
                if (CurvesVectorStyle.VectorParamEdit == curDrawZoneState)
                {
                    SetParameterEditModeUI();
                }
                else
                {
                    SetCustomEditModeUI();
                }

                // 3) Black clip offの表示状態を更新。
                if ((int)GammaFileVersion.GammaFileV3 == curveCollection.CurveVersion)
                {
                    this.m_BlackClipOffCheckBox.Enabled = true;
                    this.m_CameraBlack0CheckBox.Enabled = true;
                }
                else
                {
                    this.m_BlackClipOffCheckBox.Enabled = false;
                    this.m_CameraBlack0CheckBox.Enabled = false;
                }

                // 4) GammaFix, KneeOffの表示状態を更新。
                this.m_GammaFixCheckBox.Enabled = true;
                this.m_KneeOffCheckBox.Enabled = true;

                this.m_ArrowButton.BtnEnabled = true;
                // The arrow tool is shown as held when neither zoom tool nor the move-curve tool
                // is.
                if (false == this.m_ZoomInButton.Holded && false == this.m_ZoomOutButton.Holded && !this.m_MoveCurveBtn.Holded)
                {
                    m_ArrowButton.Holded = true;
                }
            }
            #endregion
            #region Preview Mode
            else
            {
                // Any mode other than the two edit modes, including an empty view and the
                // previews, gets the locked preview layout, and the drawing panel leaves edit
                // mode.
                SetPreviewModeUI();

                m_GammaEditorPanelX.QuitEditMode();

            }
            #endregion
            #region
            // Flag checkboxes are read only when a curve is in use; otherwise they keep their
            // previous states.
            string textUsingCurveName = this.m_GammaEditorPanelX.GTDrawFormControl.UsingCurveName;
            if (string.Empty != textUsingCurveName)
            {
                m_BlackClipOffCheckBox.Checked = CfeWrapper.GetCurveBlackClipOnFlag_Method(m_DllCfePtr, textUsingCurveName);
                m_GammaFixCheckBox.Checked = CfeWrapper.GetCurveGammaFixFlag_Method(m_DllCfePtr, textUsingCurveName);
                m_KneeOffCheckBox.Checked = CfeWrapper.GetCurveKneeOffFlag_Method(m_DllCfePtr, textUsingCurveName);
                m_CameraBlack0CheckBox.Checked = CfeWrapper.GetCurveCameraBlackZeroFlag_Method(m_DllCfePtr, textUsingCurveName);
            }

            if (null != m_GammaEditorPanelX)
            {
                // Undo, redo and restore availability is read once and used for both the buttons
                // and the three events, so listeners see the same values as the buttons.
                bool undoState = m_GammaEditorPanelX.IsUndoValid;
                bool redoState = m_GammaEditorPanelX.IsRedoValid;
                bool restoreState = m_GammaEditorPanelX.IsRestoreValid;

                m_UndoButton.BtnEnabled = undoState;
                m_UndoButton.Refresh();
                m_RedoButton.BtnEnabled = redoState;
                m_RedoButton.Refresh();
                m_RestoreButton.BtnEnabled = restoreState;
                m_RestoreButton.Refresh();

                // send notification for undo status changed.
                if (this.ChangeUndoStatusEvent != null)
                {
                    this.ChangeUndoStatusEvent(undoState);
                }

                // send notification for redo status changed.
                if (this.ChangeRedoStatusEvent != null)
                {
                    this.ChangeRedoStatusEvent(redoState);
                }

                // send notification for restore status changed.
                if (this.ChangeRestoreStatusEvent != null)
                {
                    this.ChangeRestoreStatusEvent(restoreState);
                }
            }
            #endregion
            #region "Ｘ軸最大値可変リストボックスの個数に関する設定"
            // The X-size list layout follows the curve's version, or the user gamma type during a
            // user gamma preview; it stays None when there is no curve or the lookup throws, and
            // ResetXSizeComboBox then leaves the entries alone.
            GammaFileVersion cameraType = GammaFileVersion.None;
            if (CurvesVectorStyle.VectorUserGammaPreview != curDrawZoneState)
            {
                if (string.Empty != newCurveName)
                {
                    try
                    {
                        cameraType = (GammaFileVersion)CfeWrapper.GetCurvePropertyDataByName_Method(m_DllCfePtr, newCurveName).CurveVersion;
                    }
                    catch (Exception ex)
                    {
                        // The exception is discarded and the version stays None.
                        ex.ToString();
                    }
                }
            }
            else
            {
                cameraType = (GammaFileVersion)(CfeWrapper.GetUserGammaType_Method(m_DllCfePtr, UserGammaName));
            }
            ResetXSizeComboBox(cameraType);
            #endregion

        }

        /// <summary>
        /// Parameter編集モードにする場合、すべてのTextBoxを無効にセットする
        /// </summary>
        private void SetParameterEditModeUI()
        {
            // The X range follows the curve's ParameterDRange and is reset only when it differs
            // from m_XSizeValue by CompareFloat; with m_XSizeValue 800 and a D range of 600, the
            // view is reset with "600" and 600 is stored.
            string currentEditingCurveName = this.m_GammaEditorPanelX.GTDrawFormControl.UsingCurveName;
            if (string.Empty != currentEditingCurveName)
            {
                ParameterCurvePropertyCollection collection = CfeWrapper.GetParameterCurvePropertyByName_Method(m_DllCfePtr, currentEditingCurveName);
                string drange = collection.ParameterDRange.ToString();
                
                if (UIStudioUtility.CompareFloat(this.m_XSizeValue, (float)collection.ParameterDRange) != 0)
                {
                    this.m_GammaEditorPanelX.ResetViewArea(drange);
                    this.m_XSizeValue = (float)collection.ParameterDRange;
                }
            }
            // The X-size lists are greyed here as well as disabled; ChangeXSizeStatus has already
            // stored their index.
            this.m_XSizeComboBox.Enabled = false;
            this.m_XSizeComboBox.BackColor = Color.FromArgb(192, 192, 192);
            this.m_XSizeLogComboBox.Enabled = false;
            this.m_XSizeLogComboBox.BackColor = Color.FromArgb(192, 192, 192);
            
            
            // Set true here and false in SetCustomEditModeUI, which is how the switch shows the
            // mode.
            this.m_CustomEditModelSwitch.CustomActived = true;

            // Every coordinate box is disabled, locked, cleared and has its caret hidden, because
            // parameter curves are not edited point by point.
            this.m_MaxYTextBox.Enabled = false;
            this.m_MaxYTextBox.ReadOnly = true;
            this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
            this.m_MaxYTextBox.Text = String.Empty;
            HideCaret(this.m_MaxYTextBox.Handle);

            this.m_PointXTextBox.Enabled = false;
            this.m_PointXTextBox.ReadOnly = true;
            this.m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);
            this.m_PointXTextBox.Text = String.Empty;
            HideCaret(this.m_PointXTextBox.Handle);

            this.m_PointYTextBox.Enabled = false;
            this.m_PointYTextBox.ReadOnly = true;
            this.m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);
            this.m_PointYTextBox.Text = String.Empty;
            HideCaret(this.m_PointYTextBox.Handle);

            // The add and delete tools are turned off and both events raised, so outside controls
            // lose these actions too.
            m_AutoAddPointBtn.BtnEnabled = false;
            if (this.ChangeAutoAddPointsStatusEvent != null)
            {
                this.ChangeAutoAddPointsStatusEvent(false);
            }
            m_DeletePointBtn.BtnEnabled=false;
            if (this.ChangeDeletePointsStatusEvent != null)
            {
                this.ChangeDeletePointsStatusEvent(false);
            }

            // Passing false, false also raises ChangeMoveCurveStatusEvent.
            this.ChangeMoveCurveBtnStatus(false, false);
            this.m_SamplingPointsCheckBox.Enabled = false;
            m_GammaEditorLabel.Text = m_ParameterEditStr;

            // The tool state is reset last so any earlier tool mode does not outlive the switch.
            this.m_GammaEditorPanelX.GammaCurveModifuStatus = CurveModifyStatus.Nomal;
        }

        /// <summary>
        /// 「Custom Edit」モードにする
        /// </summary>
        private void SetCustomEditModeUI()
        {
            // A selected linear X-size item is required here; SetUIComponentStatus re-enables the
            // lists, which restores an index, before calling this when coming from parameter edit.
            string xSizeItemString = m_XSizeComboBox.SelectedItem.ToString();
            float newXSizeValue = Single.Parse(xSizeItemString);

            // 1) X軸座標範囲。
            if (UIStudioUtility.CompareFloat(newXSizeValue, this.m_XSizeValue) != 0)
            {
                this.m_GammaEditorPanelX.ResetViewArea(xSizeItemString);
                this.m_XSizeValue = newXSizeValue;
            }
            this.m_XSizeComboBox.Enabled = true;
            this.m_XSizeLogComboBox.Enabled = true;
            this.m_XSizeComboBox.BackColor = Color.FromArgb(255, 255, 255);
            this.m_XSizeLogComboBox.BackColor = Color.FromArgb(255, 255, 255);


            this.m_CustomEditModelSwitch.CustomActived = false;
            // 2)「制御点追加モード」・「制御点削除モード」状態ボタンの有効化・無効化設定
            bool bIsMoveMode = false;
            // Both move-curve and add-point status count as move mode for the button rules below.
            if (CurveModifyStatus.MoveCurve == this.m_GammaEditorPanelX.GammaCurveModifuStatus ||
                CurveModifyStatus.ADD_SELCT_POINT == this.m_GammaEditorPanelX.GammaCurveModifuStatus)
            {
                bIsMoveMode = true;
            }

            // With added points, add is off and delete is on except in move mode. Without added
            // points, delete is off and add is on except in move mode. Each button change raises
            // its event.
            bool bHasAddedSelectedPoint = this.m_GammaEditorPanelX.GTDrawFormControl.HasAddedSelectedPoints();
            if (bHasAddedSelectedPoint)
            {
                this.m_AutoAddPointBtn.BtnEnabled = false;
                if (this.ChangeAutoAddPointsStatusEvent != null)
                {
                    this.ChangeAutoAddPointsStatusEvent(false);
                }
                if (bIsMoveMode)
                {
                    this.m_DeletePointBtn.BtnEnabled = false;
                    if (this.ChangeDeletePointsStatusEvent != null)
                    {
                        this.ChangeDeletePointsStatusEvent(false);
                    }
                }
                else
                {
                    this.m_DeletePointBtn.BtnEnabled = true;
                    if (this.ChangeDeletePointsStatusEvent != null)
                    {
                        this.ChangeDeletePointsStatusEvent(true);
                    }
                }
            }
            else
            {
                if (bIsMoveMode)
                {
                    this.m_AutoAddPointBtn.BtnEnabled = false;
                    if (this.ChangeAutoAddPointsStatusEvent != null)
                    {
                        this.ChangeAutoAddPointsStatusEvent(false);
                    }
                }
                else
                {
                    this.m_AutoAddPointBtn.BtnEnabled = true;
                    if (this.ChangeAutoAddPointsStatusEvent != null)
                    {
                        this.ChangeAutoAddPointsStatusEvent(true);
                    }
                }
                this.m_DeletePointBtn.BtnEnabled = false;
                if (this.ChangeDeletePointsStatusEvent != null)
                {
                    this.ChangeDeletePointsStatusEvent(false);
                }
            }

            // 3)「MoveCurve」ボタン状態の有効化状態と座標値の変更。
            this.ChangeMoveCurveBtnStatus(true, bIsMoveMode);

            // 4) 制御点の座標を表示する。
            this.ShowPointXYValue(bIsMoveMode);

            if (this.m_GammaEditorPanelX.GammaCurveModifuStatus == CurveModifyStatus.MoveCurve ||
                this.m_GammaEditorPanelX.GammaCurveModifuStatus == CurveModifyStatus.ADD_SELCT_POINT)
            {
                if (this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve != null)
                {
                    // In move mode the button shows the curve's current move distance.
                    this.m_MoveCurveBtn.MoveYValue = this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.MoveCurveDistance.ToString();
                }
            }

            // 5)"Sampling Points"チェックボックスを有効にセットする。
            m_SamplingPointsCheckBox.Enabled = true;
            // 6) メッセージの変更。
            m_GammaEditorLabel.Text = m_CustomEditStr;

        }

        /// <summary>
        /// 処理対象の点が移動した場合、X,Y座標値表示を更新。
        /// </summary>
        public void UpdatePointXYTextBox()
        {
            // Shared entry point for the drawing panel's event, the X-size handlers and
            // SetUnitName; it works out move mode from the drawing panel's tool status.
            bool isMoveCurveMode = false;
            if (CurveModifyStatus.MoveCurve == this.m_GammaEditorPanelX.GammaCurveModifuStatus ||
                CurveModifyStatus.ADD_SELCT_POINT == this.m_GammaEditorPanelX.GammaCurveModifuStatus)
            {
                isMoveCurveMode = true;
            }
            this.ShowPointXYValue(isMoveCurveMode);
        }
        /// <summary>
        /// 選択中の制御点のX,Y座標値と最大値を表示する。
        /// </summary>
        /// <param name="moveCurveMode"></param>
        private void ShowPointXYValue(bool moveCurveMode)
        {
            // Nothing changes when there is no current curve.
            if (this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve != null)
            {
                CurvesVectorStyle curDrawZoneState = CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);
                // The max-Y box is editable only in custom edit. It shows the X of the curve's
                // highest point, or stays blank when that X exceeds DRangeShowRange.
                if (curDrawZoneState == CurvesVectorStyle.VectorCustomEdit)
                {
                    m_MaxYTextBox.Enabled = true;
                    this.m_MaxYTextBox.ReadOnly = false;
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                    PointF maxYpoint = this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.GetMaxYPointValue();
                    if (maxYpoint.X > UIStudioUtility.DRangeShowRange)
                    {
                        this.m_MaxYTextBox.Text = String.Empty;
                    }
                    else
                    {
                        this.m_MaxYTextBox.Text = UIStudioUtility.FloatValueToUIString(maxYpoint.X, m_XYMaxInputLength, m_DecimalDigits);
                    }
                }
                else
                {
                    m_MaxYTextBox.Enabled = false;
                    this.m_MaxYTextBox.ReadOnly = true;
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                    this.m_MaxYTextBox.Text = String.Empty;
                }

                // Move mode overrides the above: the max-Y box and both point boxes are locked,
                // and the point boxes are also cleared and disabled.
                if (moveCurveMode)
                {
                    this.m_MaxYTextBox.ReadOnly = true;
                    this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);

                    HideCaret(this.m_MaxYTextBox.Handle);

                    this.m_PointXTextBox.Enabled = false;
                    this.m_PointXTextBox.ReadOnly = true;
                    this.m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);
                    this.m_PointXTextBox.Text = string.Empty;

                    HideCaret(this.m_PointXTextBox.Handle);

                    this.m_PointYTextBox.Enabled = false;
                    this.m_PointYTextBox.ReadOnly = true;
                    this.m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                    this.m_PointYTextBox.Text = string.Empty;

                    HideCaret(this.m_PointYTextBox.Handle);
                }
                else
                {
                    bool bHasAddedSelectedPoint = this.m_GammaEditorPanelX.GTDrawFormControl.HasAddedSelectedPoints();
                    CvpAdjustPointStyleType selectType = this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.SelectedPointType;
                    // Coordinates are shown for an added point of any type except none, Center,
                    // Black, White, BackWard and Forward, or, with no added points, for BlackClip,
                    // CUSTOM_POSITIVEMAX and EndPoint. Every other case clears and disables both
                    // boxes.
                    if ((bHasAddedSelectedPoint && selectType != CvpAdjustPointStyleType.ADJUSTPOINTNONE &&
                        selectType != CvpAdjustPointStyleType.Center && selectType != CvpAdjustPointStyleType.Black && selectType != CvpAdjustPointStyleType.White && selectType != CvpAdjustPointStyleType.BackWard && selectType != CvpAdjustPointStyleType.Forward) ||
                        (!bHasAddedSelectedPoint && (selectType == CvpAdjustPointStyleType.BlackClip ||
                        selectType == CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX || selectType == CvpAdjustPointStyleType.EndPoint))
                        )
                    {
                        double pointx = 0;
                        double pointy = 0;

                        this.m_PointXTextBox.Enabled = true;
                        this.m_PointYTextBox.Enabled = true;
                        // The end point is taken from VirtualPointsSelected (first match, 0,0 if
                        // none); other types come from the adjust points by type.
                        if (selectType != CvpAdjustPointStyleType.EndPoint)
                        {
                            AdjustPointStruct point = this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.GetPointStructByTypeFromAdjustPoints(selectType);
                            pointx = point.x;
                            pointy = point.y;
                        }
                        else
                        {
                            foreach (AdjustPointStruct point in this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.VirtualPointsSelected)
                            {
                                if (point.adjustPointStyle == (int)CvpAdjustPointStyleType.EndPoint)
                                {
                                    pointx = point.x;
                                    pointy = point.y;
                                    break;
                                }
                            }
                        }

                        switch (selectType)
                        {
                            // Black clip: only Y can be typed.
                            case CvpAdjustPointStyleType.BlackClip:
                                this.m_PointXTextBox.ReadOnly = true;
                                this.m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);

                                HideCaret(this.m_PointXTextBox.Handle);

                                this.m_PointYTextBox.ReadOnly = false;
                                this.m_PointYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                break;
                            case CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX:
                                // Positive max: X is locked, and Y is locked too while black clip
                                // off is set.
                                bool blackClipoff = this.m_GammaEditorPanelX.GTDrawFormControl.CurrentCurve.BlackClipOff;
                                if (blackClipoff)
                                {
                                    this.m_PointYTextBox.ReadOnly = true;
                                    this.m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);

                                    HideCaret(this.m_PointYTextBox.Handle);
                                }
                                else
                                {
                                    this.m_PointYTextBox.ReadOnly = false;
                                    this.m_PointYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                }

                                this.m_PointXTextBox.ReadOnly = true;
                                this.m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);

                                HideCaret(this.m_PointXTextBox.Handle);
                                break;
                            case CvpAdjustPointStyleType.EndPoint:
                                // End point on the top line (y equal to MAX_Y_LIMIT within
                                // m_Precision) but not at the chart end X: only X can be typed, so
                                // it slides along the top. The break inside the test leaves the
                                // switch.
                                if (UIStudioUtility.CompareFloat(UIStudioUtility.MAX_Y_LIMIT, (float)pointy, m_Precision) == 0)
                                {
                                    PointF endPoint = this.m_GammaEditorPanelX.GTDrawFormControl.CT.CTEndPoint;
                                    if (UIStudioUtility.CompareFloat(endPoint.X, (float)pointx, m_Precision) != 0)
                                    {
                                        this.m_PointXTextBox.ReadOnly = false;
                                        this.m_PointXTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                        this.m_PointYTextBox.ReadOnly = true;
                                        this.m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);

                                        HideCaret(this.m_PointYTextBox.Handle);
                                        break;
                                    }
                                }

                                // End point below the top but at the chart end X: only Y can be
                                // typed. Any other end-point position allows both.
                                if (UIStudioUtility.CompareFloat(UIStudioUtility.MAX_Y_LIMIT, (float)pointy, m_Precision) != 0)
                                {
                                    if (UIStudioUtility.CompareFloat(this.m_GammaEditorPanelX.GTDrawFormControl.CT.CTEndPoint.X, (float)pointx, m_Precision) == 0)
                                    {
                                        this.m_PointXTextBox.ReadOnly = true;
                                        this.m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);

                                        HideCaret(this.m_PointXTextBox.Handle);

                                        this.m_PointYTextBox.ReadOnly = false;
                                        this.m_PointYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                        break;
                                    }
                                }

                                this.m_PointXTextBox.ReadOnly = false;
                                this.m_PointYTextBox.ReadOnly = false;
                                this.m_PointXTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                this.m_PointYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                break;
                            // Node points allow only X to be typed.
                            case CvpAdjustPointStyleType.Node1:
                            case CvpAdjustPointStyleType.Node2:
                            case CvpAdjustPointStyleType.Node3:
                            case CvpAdjustPointStyleType.Node4:
                                this.m_PointXTextBox.ReadOnly = false;
                                this.m_PointXTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                this.m_PointYTextBox.ReadOnly = true;
                                this.m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);

                                HideCaret(this.m_PointYTextBox.Handle);
                                break;
                            default:
                                this.m_PointXTextBox.ReadOnly = false;
                                this.m_PointYTextBox.ReadOnly = false;
                                this.m_PointXTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                this.m_PointYTextBox.BackColor = Color.FromArgb(255, 255, 255);
                                break;
                        }

                        // Log view cannot show a negative coordinate, so such a point leaves both
                        // boxes cleared and locked. Otherwise X is shown as log2(x / Denominator),
                        // for example x = 4 × Denominator as 2.
                        if (m_ViewState == Status.Log)
                        {
                            if (pointx < 0 || pointy < 0)
                            {
                                this.m_PointXTextBox.ReadOnly = true;
                                this.m_PointXTextBox.Text = string.Empty;
                                this.m_PointYTextBox.ReadOnly = true;
                                this.m_PointYTextBox.Text = string.Empty;
                                this.m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);
                                this.m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                            }
                            else
                            {
                                double newX = Math.Log(pointx / UIStudioUtility.Denominator, 2.0);
                                this.m_PointXTextBox.Text = UIStudioUtility.FloatValueToUIString((float)newX, m_XYMaxInputLength, m_DecimalDigits);
                                this.m_PointYTextBox.Text = UIStudioUtility.FloatValueToUIString((float)pointy, m_XYMaxInputLength, m_DecimalDigits);

                            }
                        }
                        else
                        {
                            // Normal view shows both coordinates linearly with the shared length
                            // and decimal limits.
                            this.m_PointXTextBox.Text = UIStudioUtility.FloatValueToUIString((float)pointx, m_XYMaxInputLength, m_DecimalDigits);
                            this.m_PointYTextBox.Text = UIStudioUtility.FloatValueToUIString((float)pointy, m_XYMaxInputLength, m_DecimalDigits);
                        }

                    }
                    else
                    {
                        this.m_PointYTextBox.ReadOnly = true;

                        HideCaret(this.m_PointYTextBox.Handle);
                        this.m_PointYTextBox.Text = string.Empty;
                        this.m_PointXTextBox.ReadOnly = true;

                        HideCaret(this.m_PointXTextBox.Handle);
                        this.m_PointXTextBox.Text = string.Empty;

                        this.m_PointXTextBox.Enabled = false;
                        this.m_PointYTextBox.Enabled = false;

                        this.m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);
                        this.m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);
                    }
                }

                // All three boxes are repainted at once after the changes.
                this.m_MaxYTextBox.Refresh();
                this.m_PointYTextBox.Refresh();
                this.m_PointXTextBox.Refresh();
            }
        }

        /// <summary>
        /// Preview Modeにする
        /// </summary>
        private void SetPreviewModeUI()
        {
            // Needs a selected linear X-size item like the custom-edit layout, and restores the X
            // range from it when it differs.
            string xSizeItemString = m_XSizeComboBox.SelectedItem.ToString();
            float newXSizeValue = Single.Parse(xSizeItemString);
            if (UIStudioUtility.CompareFloat(newXSizeValue, this.m_XSizeValue) != 0)
            {
                this.m_GammaEditorPanelX.ResetViewArea(xSizeItemString);
                this.m_XSizeValue = newXSizeValue;
            }

            this.m_XSizeComboBox.Enabled = true;

            // Every edit box is locked, cleared and has its caret hidden; previews allow no edits.
            this.m_MaxYTextBox.ReadOnly = true;
            this.m_XSizeComboBox.BackColor = Color.FromArgb(255, 255, 255);
            this.m_MaxYTextBox.BackColor = Color.FromArgb(192, 192, 192);

            HideCaret(this.m_MaxYTextBox.Handle);

            this.m_MaxYTextBox.Text = String.Empty;
            this.m_PointXTextBox.ReadOnly = true;
            this.m_PointXTextBox.BackColor = Color.FromArgb(192, 192, 192);

            HideCaret(this.m_PointXTextBox.Handle);

            this.m_PointXTextBox.Text = String.Empty;
            this.m_PointYTextBox.ReadOnly = true;
            this.m_PointYTextBox.BackColor = Color.FromArgb(192, 192, 192);

            HideCaret(this.m_PointYTextBox.Handle);

            this.m_PointYTextBox.Text = String.Empty;

            // The flag checkboxes, the add, delete and move tools and the sampling checkbox are
            // all disabled; add and delete raise their events.
            this.m_BlackClipOffCheckBox.Enabled = false;
            m_AutoAddPointBtn.BtnEnabled = false;
            if (this.ChangeAutoAddPointsStatusEvent != null)
            {
                this.ChangeAutoAddPointsStatusEvent(false);
            }
            m_DeletePointBtn.BtnEnabled=false;
            if (this.ChangeDeletePointsStatusEvent != null)
            {
                this.ChangeDeletePointsStatusEvent(false);
            }
            this.ChangeMoveCurveBtnStatus(false, false);

            this.m_SamplingPointsCheckBox.Enabled = false;
            this.m_GammaFixCheckBox.Enabled = false;
            this.m_KneeOffCheckBox.Enabled = false;
            this.m_CameraBlack0CheckBox.Enabled = false;

            this.m_GammaEditorLabel.Text = m_GraphViewStr;
            // The custom switch is hidden and the tool state is reset, and the arrow tool is
            // disabled too.
            this.m_CustomEditModelSwitch.Visible = false;
            this.m_GammaEditorPanelX.GammaCurveModifuStatus = CurveModifyStatus.Nomal;

            this.m_ArrowButton.BtnEnabled = false;
        }

        public void SetNotificationStatus(Object sender, CurveValideState state)
        {
            // Too many points and point collision give a yellow prompt, slope and general errors a
            // red one, and any other state hides it. The background is written only when it
            // changes and Show is called only when hidden.
            CurveValideState state1 = state;
            switch (state1)
            {
                case CurveValideState.MaxPointExceed:
                case CurveValideState.MaxPointCollision:
                    if (PromptType.YellowBack != m_Notification.BackgroundType)
                    {
                        m_Notification.BackgroundType = PromptType.YellowBack;
                    }
                    if (!m_Notification.Visible)
                    {
                        m_Notification.Show();
                    }
                    break;
                case CurveValideState.SlopeHigher:
                case CurveValideState.Error:
                    if (PromptType.RedBack != m_Notification.BackgroundType)
                    {
                        m_Notification.BackgroundType = PromptType.RedBack;
                    }
                    if (!m_Notification.Visible)
                    {
                        m_Notification.Show();
                    }
                    break;
                default:
                    m_Notification.Hide();
                    break;
            }
        }

        public void SetUnitName(Status status)
        {
            // Log scale labels X in FStop and shows the log list; Normal scale labels it in
            // percent and shows the linear list. Y is in percent either way.
            if (Status.Log == status)
            {
                m_UnitLabel1.Text = "[FStop]";
                m_UnitLabel2.Text = "[%]";
                m_XSizeComboBox.Visible = false;
                m_XSizeLogComboBox.Visible = true;
            }
            else
            {
                m_UnitLabel1.Text = "[%]";
                m_UnitLabel2.Text = "[%]";
                m_XSizeComboBox.Visible = true;
                m_XSizeLogComboBox.Visible = false;
            }
            // The state is stored before the boxes are refreshed so they are formatted for the new
            // scale.
            m_Parameter.SetScaleState(status);
            this.m_ViewState = status;
            this.UpdatePointXYTextBox();
        }

        public void GammaEditorXPanelUIControlCenter(Hashtable changedItemsTable)
        {
            // A null table is refused with an exception; NetworkUIControlCenter, by contrast,
            // ignores one.
            if (null == changedItemsTable)
            {
                throw (new ArgumentNullException("changedItemsTable is null"));
            }
            // The UserGammaProperty key in the change table means the user gamma selection changed,
            // so the name is fetched again before any redraw.
            if (changedItemsTable.Contains((int)BroadCastChangedItemType.UserGammaProperty))
            {
                // The name is fetched before the redraw and status refresh below, which read it.
                this.UserGammaName = CfeWrapper.GetCurUserGammaName_Method(m_DllCfePtr);
            }
            // The order is fixed: data list first, then send state, bitmap redraw, UI state and
            // the parameter window, so each step sees the updated data.
            this.m_GammaEditorPanelX.GTDrawFormControl.UpdataGammaDataList();
            NetworkUIControlCenter(changedItemsTable);
            m_GammaEditorPanelX.GTDrawPanel.ReDrawBmp();
            SetUIComponentStatus(); //ControlはSetUIComponentStatus()で再描画を行うので、ここでの描画では処理を完了しない。
            this.m_Parameter.UpdateParemterUI(); 
        }

        public void NetworkUIControlCenter(Hashtable changedItemsTable)
        {
            // Three cases: user gamma preview, empty view, and any curve mode.
            if (null != changedItemsTable)
            {
                CurvesVectorStyle curDrawZoneState = CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);
                if (CurvesVectorStyle.VectorUserGammaPreview == curDrawZoneState)
                {
                    string newGroupName = CfeWrapper.GetCurUserGammaName_Method(m_DllCfePtr);
                    if (string.Empty != newGroupName)
                    {
                        UserGammaPropertyDataCollection collection = CfeWrapper.GetUserGammaPropertyDataByName_Method(m_DllCfePtr, newGroupName);
                        // A user gamma group can be sent only when its version is 1; otherwise, or
                        // with no group name, sending is off and the file name is cleared.
                        if (1 == collection.UserGammaVersion)
                        {
                            this.m_NetworkSendPanel.CanSendGroup = true;
                        }
                        else
                        {
                            this.m_NetworkSendPanel.CanSendGroup = false;
                            this.m_NetworkSendPanel.SetSendFileName(string.Empty);
                        }
                    }
                    else
                    {
                        this.m_NetworkSendPanel.CanSendGroup = false;
                        this.m_NetworkSendPanel.SetSendFileName(string.Empty);
                    }
                    // The group name is stored even when empty.
                    this.m_NetworkSendPanel.GroupName = newGroupName;
                }
                else if (CurvesVectorStyle.VectorEmpty == curDrawZoneState)
                {
                    // An empty view leaves nothing to send.
                    this.m_NetworkSendPanel.CanSendGroup = false;
                    this.m_NetworkSendPanel.SetSendFileName(m_DllCfePtr, string.Empty);
                }
                else
                {

                    // The curve's file version decides sending; the group option is always off in
                    // curve modes.
                    string newCurveName = CfeWrapper.GetCurrentCurveName(m_DllCfePtr);
                    GammaFileVersion curVer = CfeWrapper.GetCurveGammaFileVersion_Method(m_DllCfePtr, newCurveName);
                    this.m_NetworkSendPanel.CanSendGroup = false;
                    // Only Type 3 curves can be sent. The AUTOSEND key in the change table sends
                    // the curve to the camera at once.
                    if (GammaFileVersion.GammaFileV3 == curVer)
                    {
                        this.m_NetworkSendPanel.SetSendFileName(m_DllCfePtr, newCurveName);
                        if (changedItemsTable.Contains((int)BroadCastChangedItemType.AUTOSEND))
                        {
                            // The AUTOSEND item sends a version 3 curve straight away.
                            this.m_NetworkSendPanel.AutoSendGammaToCamera();
                        }
                    }
                    else
                    {
                        // Other versions have the send file name cleared.
                        this.m_NetworkSendPanel.SetSendFileName(m_DllCfePtr, string.Empty);
                    }
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab on the camera-black checkbox, or on knee-off while camera black is disabled,
            // moves focus to the info view. The key is still passed to the base class afterwards;
            // Shift+Tab does nothing here.
            if (this.m_CameraBlack0CheckBox.Focused
                || (!this.m_CameraBlack0CheckBox.Enabled && this.m_KneeOffCheckBox.Focused))
            {
                Keys key = (Keys)keyData;
                switch (key)
                {
                    case Keys.Tab:
                        this.m_GTInfo.Focus();
                        break;
                    
                    case Keys.Tab | Keys.Shift:
                    default:
                        break;
                }
            }
            else if (this.m_MaxYTextBox.Focused && (keyData == (Keys.LButton | Keys.Shift | Keys.Tab)))
            {
                MakeShiftAndTabACircle();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void MakeShiftAndTabACircle()
        {
            // Focus goes to camera black if enabled, else knee off if enabled, else stays.
            if (this.m_CameraBlack0CheckBox.Enabled)
            {
                this.m_CameraBlack0CheckBox.Focus();
            }
            else
            {
                if (this.m_KneeOffCheckBox.Enabled)
                {
                    this.m_KneeOffCheckBox.Focus();
                }
            }
        }

        public void SetTabFocusInBlackClipOffCheckBoxWhenTabPressInGTInfo()
        {
            // Entry point for Tab from the info view: black clip off first, then gamma fix,
            // whichever is enabled.
            if (this.m_BlackClipOffCheckBox.Enabled)
            {
                this.m_BlackClipOffCheckBox.Focus();
            }
            else if (this.m_GammaFixCheckBox.Enabled)
            {
                this.m_GammaFixCheckBox.Focus();
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the
        /// System.Windows.Forms.Control and its child controls and optionally
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to
        /// release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Removing a new delegate for the same method and target detaches the handler added in
            // the constructor.
            GammaEditorPanelX.GTDrawPanel.UpdatePointXYTextBoxEvent -= new UpdatePointXYTextBoxEventHandler(UpdatePointXYTextBox);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The tooltip was created in the components container, which may already have disposed
            // it; it is disposed and cleared here as well.
            if (m_ToolTip != null)
            {
                m_ToolTip.Dispose();
                m_ToolTip = null;
            }
            // Any background image is disposed before the base class disposes the control.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated Code.
        /// <summary>
        ///  UpdateUIDesignInfo after development,don't Change it yourself
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GammaEditorXPanel));
            this.m_TopBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_LeftBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_RightBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_BottomBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_ClientPanel = new System.Windows.Forms.Panel();
            this.m_CustomEditModelSwitch = new SwitchToCustomEditBtn.CustomSwitchBtn();
            this.m_GammaEditorClientPanel = new System.Windows.Forms.Panel();
            this.m_GammaEditorPanelX = new CamEditorX.GUI.GammaEditor.GammaEditorPanelX();
            this.m_CurveBottomPanel = new System.Windows.Forms.Panel();
            this.m_XSizeComboBox = new CamEditorX.GUI.GuiLib.CamEditorCombox();
            this.m_XSizeLogComboBox = new CamEditorX.GUI.GuiLib.CamEditorCombox();
            this.m_XSizeLabel = new System.Windows.Forms.Label();
            this.m_PointYLabel = new System.Windows.Forms.Label();
            this.m_PointYTextBox = new CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_PointXLabel = new System.Windows.Forms.Label();
            this.m_PointXTextBox = new CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_SetPointLabel = new System.Windows.Forms.Label();
            this.m_UnitLabel1 = new System.Windows.Forms.Label();
            this.m_CurveTitlePanel = new System.Windows.Forms.Panel();
            this.m_MouseYPosLabel = new System.Windows.Forms.Label();
            this.m_MouseXPosLabel = new System.Windows.Forms.Label();
            this.m_MousePosMidLable = new System.Windows.Forms.Label();
            this.m_MousePosRightLable = new System.Windows.Forms.Label();
            this.m_MousePosleftLable = new System.Windows.Forms.Label();
            this.m_MaxYTextBox = new CamEditorX.GUI.GuiLib.TextBox_NoMenu();
            this.m_MaxYLabel = new System.Windows.Forms.Label();
            this.m_Notification = new CamEditorX.GUI.GuiLib.PromptTimerControl();
            this.m_UnitLabel2 = new System.Windows.Forms.Label();
            this.m_RGBBottomBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_CameraBlack0CheckBox = new System.Windows.Forms.CheckBox();
            this.m_KneeOffCheckBox = new System.Windows.Forms.CheckBox();
            this.m_GammaFixCheckBox = new System.Windows.Forms.CheckBox();
            this.m_BlackClipOffCheckBox = new System.Windows.Forms.CheckBox();
            this.m_Parameter = new CamEditorX.GUI.Window.Parameter();
            this.m_RGBBBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_RGBLeftBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_RGBRightBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_RGBTopBoundPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_SwitchButtonPanel = new CamEditorX.GUI.GuiLib.NoBoundPanel();
            this.m_DetailInforClientPanel = new System.Windows.Forms.Panel();
            this.m_GTInfo = new CamEditorX.GUI.GTInfo.GTInfo();
            this.m_GammaEditorToolBar = new CamEditorX.GUI.GuiLib.CamEditorToolBar();
            this.m_PointsPanel = new PointsPanel.PointsPanel();
            this.m_NetworkSendPanel = new CamEditorX.GUI.SendPanel.SendPanelX();
            this.m_MoveCurveBtn = new CamEditorX.GUI.GuiLib.Button_Resources.MoveToolButton();
            this.m_DeletePointBtn = new DelPointsButton.DelPointsButton();
            this.m_AutoAddPointBtn = new AddPointsButton.AddPointsButton();
            this.m_ZoomInButton = new LargeButton.LargeBtn();
            this.m_ZoomOutButton = new SmallButton.SmallBtn();
            this.m_ArrowButton = new SelectButton.SelectBtn();
            this.m_RestoreButton = new FukkiButton.FukkiBtn();
            this.m_RedoButton = new RedoButton.RedoBtn();
            this.m_UndoButton = new UndoButton.UndoBtn();
            this.m_GammaEditorLabel = new System.Windows.Forms.Label();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ClientPanel.SuspendLayout();
            this.m_GammaEditorClientPanel.SuspendLayout();
            this.m_CurveBottomPanel.SuspendLayout();
            this.m_CurveTitlePanel.SuspendLayout();
            this.m_RGBBottomBoundPanel.SuspendLayout();
            this.m_DetailInforClientPanel.SuspendLayout();
            this.m_GammaEditorToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TopBoundPanel
            // 
            this.m_TopBoundPanel.AccessibleDescription = null;
            this.m_TopBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_TopBoundPanel, "m_TopBoundPanel");
            this.m_TopBoundPanel.BackgroundImage = null;
            this.m_TopBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Top;
            this.m_TopBoundPanel.Name = "m_TopBoundPanel";
            this.m_TopBoundPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_TopBoundPanel, resources.GetString("m_TopBoundPanel.ToolTip"));
            // 
            // m_LeftBoundPanel
            // 
            this.m_LeftBoundPanel.AccessibleDescription = null;
            this.m_LeftBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_LeftBoundPanel, "m_LeftBoundPanel");
            this.m_LeftBoundPanel.BackColor = Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_LeftBoundPanel.BackgroundImage = null;
            this.m_LeftBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Left;
            this.m_LeftBoundPanel.Name = "m_LeftBoundPanel";
            this.m_LeftBoundPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_LeftBoundPanel, resources.GetString("m_LeftBoundPanel.ToolTip"));
            // 
            // m_RightBoundPanel
            // 
            this.m_RightBoundPanel.AccessibleDescription = null;
            this.m_RightBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_RightBoundPanel, "m_RightBoundPanel");
            this.m_RightBoundPanel.BackColor = Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_RightBoundPanel.BackgroundImage = null;
            this.m_RightBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Right;
            this.m_RightBoundPanel.Name = "m_RightBoundPanel";
            this.m_RightBoundPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_RightBoundPanel, resources.GetString("m_RightBoundPanel.ToolTip"));
            // 
            // m_BottomBoundPanel
            // 
            this.m_BottomBoundPanel.AccessibleDescription = null;
            this.m_BottomBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_BottomBoundPanel, "m_BottomBoundPanel");
            this.m_BottomBoundPanel.BackColor = Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_BottomBoundPanel.BackgroundImage = null;
            this.m_BottomBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Bottom;
            this.m_BottomBoundPanel.Name = "m_BottomBoundPanel";
            this.m_BottomBoundPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_BottomBoundPanel, resources.GetString("m_BottomBoundPanel.ToolTip"));
            // 
            // m_ClientPanel
            // 
            this.m_ClientPanel.AccessibleDescription = null;
            this.m_ClientPanel.AccessibleName = null;
            resources.ApplyResources(this.m_ClientPanel, "m_ClientPanel");
            this.m_ClientPanel.BackgroundImage = null;
            this.m_ClientPanel.Controls.Add(this.m_CustomEditModelSwitch);
            this.m_ClientPanel.Controls.Add(this.m_GammaEditorClientPanel);
            this.m_ClientPanel.Controls.Add(this.m_SwitchButtonPanel);
            this.m_ClientPanel.Controls.Add(this.m_DetailInforClientPanel);
            this.m_ClientPanel.Name = "m_ClientPanel";
            this.m_ToolTip.SetToolTip(this.m_ClientPanel, resources.GetString("m_ClientPanel.ToolTip"));
            // 
            // m_CustomEditModelSwitch
            // 
            this.m_CustomEditModelSwitch.AccessibleDescription = null;
            this.m_CustomEditModelSwitch.AccessibleName = null;
            resources.ApplyResources(this.m_CustomEditModelSwitch, "m_CustomEditModelSwitch");
            this.m_CustomEditModelSwitch.BtnEnabled = false;
            this.m_CustomEditModelSwitch.ButtonEnable = false;
            this.m_CustomEditModelSwitch.CustomActived = false;
            this.m_CustomEditModelSwitch.FlatAppearance.BorderSize = 0;
            this.m_CustomEditModelSwitch.Name = "m_CustomEditModelSwitch";
            this.m_CustomEditModelSwitch.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_CustomEditModelSwitch, resources.GetString("m_CustomEditModelSwitch.ToolTip"));
            this.m_CustomEditModelSwitch.UseVisualStyleBackColor = true;
            this.m_CustomEditModelSwitch.Click += new EventHandler(this.m_CustomEditModelSwitch_Click);
            // 
            // m_GammaEditorClientPanel
            // 
            this.m_GammaEditorClientPanel.AccessibleDescription = null;
            this.m_GammaEditorClientPanel.AccessibleName = null;
            resources.ApplyResources(this.m_GammaEditorClientPanel, "m_GammaEditorClientPanel");
            this.m_GammaEditorClientPanel.BackColor = Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(86)))), ((int)(((byte)(90)))));
            this.m_GammaEditorClientPanel.BackgroundImage = null;
            this.m_GammaEditorClientPanel.BorderStyle = BorderStyle.FixedSingle;
            this.m_GammaEditorClientPanel.Controls.Add(this.m_GammaEditorPanelX);
            this.m_GammaEditorClientPanel.Controls.Add(this.m_CurveBottomPanel);
            this.m_GammaEditorClientPanel.Controls.Add(this.m_CurveTitlePanel);
            this.m_GammaEditorClientPanel.Controls.Add(this.m_RGBBottomBoundPanel);
            this.m_GammaEditorClientPanel.Controls.Add(this.m_Parameter);
            this.m_GammaEditorClientPanel.Controls.Add(this.m_RGBBBoundPanel);
            this.m_GammaEditorClientPanel.Controls.Add(this.m_RGBLeftBoundPanel);
            this.m_GammaEditorClientPanel.Controls.Add(this.m_RGBRightBoundPanel);
            this.m_GammaEditorClientPanel.Controls.Add(this.m_RGBTopBoundPanel);
            this.m_GammaEditorClientPanel.Name = "m_GammaEditorClientPanel";
            this.m_ToolTip.SetToolTip(this.m_GammaEditorClientPanel, resources.GetString("m_GammaEditorClientPanel.ToolTip"));
            // 
            // m_GammaEditorPanelX
            // 
            this.m_GammaEditorPanelX.AccessibleDescription = null;
            this.m_GammaEditorPanelX.AccessibleName = null;
            resources.ApplyResources(this.m_GammaEditorPanelX, "m_GammaEditorPanelX");
            this.m_GammaEditorPanelX.BackColor = Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.m_GammaEditorPanelX.BackgroundImage = null;
            this.m_GammaEditorPanelX.CFEName = "";
            this.m_GammaEditorPanelX.GammaCurveModifuStatus = CurveModifyStatus.Nomal;
            this.m_GammaEditorPanelX.MaxPoint = ((System.Drawing.PointF)(resources.GetObject("m_GammaEditorPanelX.MaxPoint")));
            this.m_GammaEditorPanelX.Name = "m_GammaEditorPanelX";
            this.m_GammaEditorPanelX.ShieldRefresh = false;
            this.m_GammaEditorPanelX.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_GammaEditorPanelX, resources.GetString("m_GammaEditorPanelX.ToolTip"));
            this.m_GammaEditorPanelX.UndoRedoFlag = false;
            this.m_GammaEditorPanelX.UserGammaName = "";
            // 
            // m_CurveBottomPanel
            // 
            this.m_CurveBottomPanel.AccessibleDescription = null;
            this.m_CurveBottomPanel.AccessibleName = null;
            resources.ApplyResources(this.m_CurveBottomPanel, "m_CurveBottomPanel");
            this.m_CurveBottomPanel.BackColor = Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(239)))), ((int)(((byte)(239)))));
            this.m_CurveBottomPanel.BackgroundImage = null;
            this.m_CurveBottomPanel.Controls.Add(this.m_XSizeComboBox);
            this.m_CurveBottomPanel.Controls.Add(this.m_XSizeLogComboBox);
            this.m_CurveBottomPanel.Controls.Add(this.m_XSizeLabel);
            this.m_CurveBottomPanel.Controls.Add(this.m_PointYLabel);
            this.m_CurveBottomPanel.Controls.Add(this.m_PointYTextBox);
            this.m_CurveBottomPanel.Controls.Add(this.m_PointXLabel);
            this.m_CurveBottomPanel.Controls.Add(this.m_PointXTextBox);
            this.m_CurveBottomPanel.Controls.Add(this.m_SetPointLabel);
            this.m_CurveBottomPanel.Controls.Add(this.m_UnitLabel1);
            this.m_CurveBottomPanel.Name = "m_CurveBottomPanel";
            this.m_ToolTip.SetToolTip(this.m_CurveBottomPanel, resources.GetString("m_CurveBottomPanel.ToolTip"));
            // 
            // m_XSizeComboBox
            // 
            this.m_XSizeComboBox.AccessibleDescription = null;
            this.m_XSizeComboBox.AccessibleName = null;
            resources.ApplyResources(this.m_XSizeComboBox, "m_XSizeComboBox");
            this.m_XSizeComboBox.BackgroundImage = null;
            this.m_XSizeComboBox.DisplayMember = "800";
            this.m_XSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_XSizeComboBox.FormattingEnabled = true;
            this.m_XSizeComboBox.Items.AddRange(new object[] {
            resources.GetString("m_XSizeComboBox.Items"),
            resources.GetString("m_XSizeComboBox.Items1"),
            resources.GetString("m_XSizeComboBox.Items2"),
            resources.GetString("m_XSizeComboBox.Items3"),
            resources.GetString("m_XSizeComboBox.Items4"),
            resources.GetString("m_XSizeComboBox.Items5"),
            resources.GetString("m_XSizeComboBox.Items6")});
            this.m_XSizeComboBox.Name = "m_XSizeComboBox";
            this.m_ToolTip.SetToolTip(this.m_XSizeComboBox, resources.GetString("m_XSizeComboBox.ToolTip"));
            this.m_XSizeComboBox.SelectedIndexChanged += new EventHandler(this.m_XSizeComboBox_SelectedIndexChanged);
            // 
            // m_XSizeLogComboBox
            // 
            this.m_XSizeLogComboBox.AccessibleDescription = null;
            this.m_XSizeLogComboBox.AccessibleName = null;
            resources.ApplyResources(this.m_XSizeLogComboBox, "m_XSizeLogComboBox");
            this.m_XSizeLogComboBox.BackgroundImage = null;
            this.m_XSizeLogComboBox.DisplayMember = "800";
            this.m_XSizeLogComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_XSizeLogComboBox.FormattingEnabled = true;
            this.m_XSizeLogComboBox.Items.AddRange(new object[] {
            resources.GetString("m_XSizeLogComboBox.Items"),
            resources.GetString("m_XSizeLogComboBox.Items1"),
            resources.GetString("m_XSizeLogComboBox.Items2"),
            resources.GetString("m_XSizeLogComboBox.Items3"),
            resources.GetString("m_XSizeLogComboBox.Items4"),
            resources.GetString("m_XSizeLogComboBox.Items5"),
            resources.GetString("m_XSizeLogComboBox.Items6")});
            this.m_XSizeLogComboBox.Name = "m_XSizeLogComboBox";
            this.m_ToolTip.SetToolTip(this.m_XSizeLogComboBox, resources.GetString("m_XSizeLogComboBox.ToolTip"));
            this.m_XSizeLogComboBox.SelectedIndexChanged += new EventHandler(this.m_XSizeLogComboBox_SelectedIndexChanged);
            // 
            // m_XSizeLabel
            // 
            this.m_XSizeLabel.AccessibleDescription = null;
            this.m_XSizeLabel.AccessibleName = null;
            resources.ApplyResources(this.m_XSizeLabel, "m_XSizeLabel");
            this.m_XSizeLabel.ForeColor = Color.Black;
            this.m_XSizeLabel.Name = "m_XSizeLabel";
            this.m_ToolTip.SetToolTip(this.m_XSizeLabel, resources.GetString("m_XSizeLabel.ToolTip"));
            // 
            // m_PointYLabel
            // 
            this.m_PointYLabel.AccessibleDescription = null;
            this.m_PointYLabel.AccessibleName = null;
            resources.ApplyResources(this.m_PointYLabel, "m_PointYLabel");
            this.m_PointYLabel.ForeColor = Color.Black;
            this.m_PointYLabel.Name = "m_PointYLabel";
            this.m_ToolTip.SetToolTip(this.m_PointYLabel, resources.GetString("m_PointYLabel.ToolTip"));
            // 
            // m_PointYTextBox
            // 
            this.m_PointYTextBox.AccessibleDescription = null;
            this.m_PointYTextBox.AccessibleName = null;
            resources.ApplyResources(this.m_PointYTextBox, "m_PointYTextBox");
            this.m_PointYTextBox.BackgroundImage = null;
            this.m_PointYTextBox.Name = "m_PointYTextBox";
            this.m_PointYTextBox.ReadOnly = true;
            this.m_PointYTextBox.BackColor = Color.FromArgb(((int)(192)), ((int)(192)), ((int)(192)));
            this.m_ToolTip.SetToolTip(this.m_PointYTextBox, resources.GetString("m_PointYTextBox.ToolTip"));
            this.m_PointYTextBox.ImeModeChanged += new EventHandler(this.m_PointYTextBox_ImeModeChanged);
            this.m_PointYTextBox.MouseDown += new MouseEventHandler(this.m_PointYTextBox_MouseDown);
            this.m_PointYTextBox.GotFocus += new EventHandler(this.m_PointYTextBox_GotFocus);
            this.m_PointYTextBox.Leave += new EventHandler(this.m_PointYTextBox_Leave);
            this.m_PointYTextBox.TextChanged += new EventHandler(this.m_PointYTextBox_TextChanged);
            this.m_PointYTextBox.KeyDown += new KeyEventHandler(this.m_PointYTextBox_KeyDown);
            // 
            // m_PointXLabel
            // 
            this.m_PointXLabel.AccessibleDescription = null;
            this.m_PointXLabel.AccessibleName = null;
            resources.ApplyResources(this.m_PointXLabel, "m_PointXLabel");
            this.m_PointXLabel.ForeColor = Color.Black;
            this.m_PointXLabel.Name = "m_PointXLabel";
            this.m_ToolTip.SetToolTip(this.m_PointXLabel, resources.GetString("m_PointXLabel.ToolTip"));
            // 
            // m_PointXTextBox
            // 
            this.m_PointXTextBox.AccessibleDescription = null;
            this.m_PointXTextBox.AccessibleName = null;
            resources.ApplyResources(this.m_PointXTextBox, "m_PointXTextBox");
            this.m_PointXTextBox.BackgroundImage = null;
            this.m_PointXTextBox.Name = "m_PointXTextBox";
            this.m_PointXTextBox.ReadOnly = true;
            this.m_PointXTextBox.BackColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.m_ToolTip.SetToolTip(this.m_PointXTextBox, resources.GetString("m_PointXTextBox.ToolTip"));
            this.m_PointXTextBox.ImeModeChanged += new EventHandler(this.m_PointXTextBox_ImeModeChanged);
            this.m_PointXTextBox.MouseDown += new MouseEventHandler(this.m_PointXTextBox_MouseDown);
            this.m_PointXTextBox.GotFocus += new EventHandler(this.m_PointXTextBox_GotFocus);
            this.m_PointXTextBox.Leave += new EventHandler(this.m_PointXTextBox_Leave);
            this.m_PointXTextBox.TextChanged += new EventHandler(this.m_PointXTextBox_TextChanged);
            this.m_PointXTextBox.KeyDown += new KeyEventHandler(this.m_PointXTextBox_KeyDown);
            // 
            // m_SetPointLabel
            // 
            this.m_SetPointLabel.AccessibleDescription = null;
            this.m_SetPointLabel.AccessibleName = null;
            resources.ApplyResources(this.m_SetPointLabel, "m_SetPointLabel");
            this.m_SetPointLabel.ForeColor = Color.Black;
            this.m_SetPointLabel.Name = "m_SetPointLabel";
            this.m_ToolTip.SetToolTip(this.m_SetPointLabel, resources.GetString("m_SetPointLabel.ToolTip"));
            // 
            // m_UnitLabel1
            // 
            this.m_UnitLabel1.AccessibleDescription = null;
            this.m_UnitLabel1.AccessibleName = null;
            resources.ApplyResources(this.m_UnitLabel1, "m_UnitLabel1");
            this.m_UnitLabel1.Name = "m_UnitLabel1";
            this.m_ToolTip.SetToolTip(this.m_UnitLabel1, resources.GetString("m_UnitLabel1.ToolTip"));
            // 
            // m_CurveTitlePanel
            // 
            this.m_CurveTitlePanel.AccessibleDescription = null;
            this.m_CurveTitlePanel.AccessibleName = null;
            resources.ApplyResources(this.m_CurveTitlePanel, "m_CurveTitlePanel");
            this.m_CurveTitlePanel.BackColor = Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(239)))), ((int)(((byte)(239)))));
            this.m_CurveTitlePanel.BackgroundImage = null;
            this.m_CurveTitlePanel.Controls.Add(this.m_MouseYPosLabel);
            this.m_CurveTitlePanel.Controls.Add(this.m_MouseXPosLabel);
            this.m_CurveTitlePanel.Controls.Add(this.m_MousePosMidLable);
            this.m_CurveTitlePanel.Controls.Add(this.m_MousePosRightLable);
            this.m_CurveTitlePanel.Controls.Add(this.m_MousePosleftLable);
            this.m_CurveTitlePanel.Controls.Add(this.m_MaxYTextBox);
            this.m_CurveTitlePanel.Controls.Add(this.m_MaxYLabel);
            this.m_CurveTitlePanel.Controls.Add(this.m_Notification);
            this.m_CurveTitlePanel.Controls.Add(this.m_UnitLabel2);
            this.m_CurveTitlePanel.Name = "m_CurveTitlePanel";
            this.m_ToolTip.SetToolTip(this.m_CurveTitlePanel, resources.GetString("m_CurveTitlePanel.ToolTip"));
            // 
            // m_MouseYPosLabel
            // 
            this.m_MouseYPosLabel.AccessibleDescription = null;
            this.m_MouseYPosLabel.AccessibleName = null;
            resources.ApplyResources(this.m_MouseYPosLabel, "m_MouseYPosLabel");
            this.m_MouseYPosLabel.ForeColor = Color.Black;
            this.m_MouseYPosLabel.Name = "m_MouseYPosLabel";
            this.m_ToolTip.SetToolTip(this.m_MouseYPosLabel, resources.GetString("m_MouseYPosLabel.ToolTip"));
            // 
            // m_MouseXPosLabel
            // 
            this.m_MouseXPosLabel.AccessibleDescription = null;
            this.m_MouseXPosLabel.AccessibleName = null;
            resources.ApplyResources(this.m_MouseXPosLabel, "m_MouseXPosLabel");
            this.m_MouseXPosLabel.ForeColor = Color.Black;
            this.m_MouseXPosLabel.Name = "m_MouseXPosLabel";
            this.m_ToolTip.SetToolTip(this.m_MouseXPosLabel, resources.GetString("m_MouseXPosLabel.ToolTip"));
            // 
            // m_MousePosMidLable
            // 
            this.m_MousePosMidLable.AccessibleDescription = null;
            this.m_MousePosMidLable.AccessibleName = null;
            resources.ApplyResources(this.m_MousePosMidLable, "m_MousePosMidLable");
            this.m_MousePosMidLable.ForeColor = Color.Black;
            this.m_MousePosMidLable.Name = "m_MousePosMidLable";
            this.m_ToolTip.SetToolTip(this.m_MousePosMidLable, resources.GetString("m_MousePosMidLable.ToolTip"));
            // 
            // m_MousePosRightLable
            // 
            this.m_MousePosRightLable.AccessibleDescription = null;
            this.m_MousePosRightLable.AccessibleName = null;
            resources.ApplyResources(this.m_MousePosRightLable, "m_MousePosRightLable");
            this.m_MousePosRightLable.ForeColor = Color.Black;
            this.m_MousePosRightLable.Name = "m_MousePosRightLable";
            this.m_ToolTip.SetToolTip(this.m_MousePosRightLable, resources.GetString("m_MousePosRightLable.ToolTip"));
            // 
            // m_MousePosleftLable
            // 
            this.m_MousePosleftLable.AccessibleDescription = null;
            this.m_MousePosleftLable.AccessibleName = null;
            resources.ApplyResources(this.m_MousePosleftLable, "m_MousePosleftLable");
            this.m_MousePosleftLable.ForeColor = Color.Black;
            this.m_MousePosleftLable.Name = "m_MousePosleftLable";
            this.m_ToolTip.SetToolTip(this.m_MousePosleftLable, resources.GetString("m_MousePosleftLable.ToolTip"));
            // 
            // m_MaxYTextBox
            // 
            this.m_MaxYTextBox.AccessibleDescription = null;
            this.m_MaxYTextBox.AccessibleName = null;
            resources.ApplyResources(this.m_MaxYTextBox, "m_MaxYTextBox");
            this.m_MaxYTextBox.BackgroundImage = null;
            this.m_MaxYTextBox.Name = "m_MaxYTextBox";
            this.m_MaxYTextBox.ReadOnly = true;
            this.m_MaxYTextBox.BackColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.m_ToolTip.SetToolTip(this.m_MaxYTextBox, resources.GetString("m_MaxYTextBox.ToolTip"));
            this.m_MaxYTextBox.ImeModeChanged += new EventHandler(this.m_MaxYTextBox_ImeModeChanged);
            this.m_MaxYTextBox.MouseDown += new MouseEventHandler(this.m_MaxYTextBox_MouseDown);
            this.m_MaxYTextBox.GotFocus += new EventHandler(this.m_MaxYTextBox_GotFocus);
            this.m_MaxYTextBox.Leave += new EventHandler(this.m_MaxYTextBox_Leave);
            this.m_MaxYTextBox.TextChanged += new EventHandler(this.m_MaxYTextBox_TextChanged);
            this.m_MaxYTextBox.KeyDown += new KeyEventHandler(this.m_MaxYTextBox_KeyDown);
            // 
            // m_MaxYLabel
            // 
            this.m_MaxYLabel.AccessibleDescription = null;
            this.m_MaxYLabel.AccessibleName = null;
            resources.ApplyResources(this.m_MaxYLabel, "m_MaxYLabel");
            this.m_MaxYLabel.ForeColor = Color.Black;
            this.m_MaxYLabel.Name = "m_MaxYLabel";
            this.m_ToolTip.SetToolTip(this.m_MaxYLabel, resources.GetString("m_MaxYLabel.ToolTip"));
            // 
            // m_Notification
            // 
            this.m_Notification.AccessibleDescription = null;
            this.m_Notification.AccessibleName = null;
            resources.ApplyResources(this.m_Notification, "m_Notification");
            this.m_Notification.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.m_Notification.BackgroundType = CamEditorX.GUI.GuiLib.PromptType.None;
            this.m_Notification.DelayTime = 350D;
            this.m_Notification.FlatStyle = FlatStyle.Flat;
            this.m_Notification.Name = "m_Notification";
            this.m_ToolTip.SetToolTip(this.m_Notification, resources.GetString("m_Notification.ToolTip"));
            // 
            // m_UnitLabel2
            // 
            this.m_UnitLabel2.AccessibleDescription = null;
            this.m_UnitLabel2.AccessibleName = null;
            resources.ApplyResources(this.m_UnitLabel2, "m_UnitLabel2");
            this.m_UnitLabel2.Name = "m_UnitLabel2";
            this.m_ToolTip.SetToolTip(this.m_UnitLabel2, resources.GetString("m_UnitLabel2.ToolTip"));
            // 
            // m_RGBBottomBoundPanel
            // 
            this.m_RGBBottomBoundPanel.AccessibleDescription = null;
            this.m_RGBBottomBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_RGBBottomBoundPanel, "m_RGBBottomBoundPanel");
            this.m_RGBBottomBoundPanel.BackgroundImage = null;
            this.m_RGBBottomBoundPanel.Controls.Add(this.m_CameraBlack0CheckBox);
            this.m_RGBBottomBoundPanel.Controls.Add(this.m_KneeOffCheckBox);
            this.m_RGBBottomBoundPanel.Controls.Add(this.m_GammaFixCheckBox);
            this.m_RGBBottomBoundPanel.Controls.Add(this.m_BlackClipOffCheckBox);
            this.m_RGBBottomBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Bottom;
            this.m_RGBBottomBoundPanel.Name = "m_RGBBottomBoundPanel";
            this.m_RGBBottomBoundPanel.SpecialSize = new Size(65, 20);
            this.m_ToolTip.SetToolTip(this.m_RGBBottomBoundPanel, resources.GetString("m_RGBBottomBoundPanel.ToolTip"));
            // 
            // m_CameraBlack0CheckBox
            // 
            this.m_CameraBlack0CheckBox.AccessibleDescription = null;
            this.m_CameraBlack0CheckBox.AccessibleName = null;
            resources.ApplyResources(this.m_CameraBlack0CheckBox, "m_CameraBlack0CheckBox");
            this.m_CameraBlack0CheckBox.BackgroundImage = null;
            this.m_CameraBlack0CheckBox.ForeColor = Color.White;
            this.m_CameraBlack0CheckBox.Name = "m_CameraBlack0CheckBox";
            this.m_ToolTip.SetToolTip(this.m_CameraBlack0CheckBox, resources.GetString("m_CameraBlack0CheckBox.ToolTip"));
            this.m_CameraBlack0CheckBox.UseVisualStyleBackColor = true;
            this.m_CameraBlack0CheckBox.Click += new EventHandler(this.m_CameraBlack0CheckBox_Click);
            // 
            // m_KneeOffCheckBox
            // 
            this.m_KneeOffCheckBox.AccessibleDescription = null;
            this.m_KneeOffCheckBox.AccessibleName = null;
            resources.ApplyResources(this.m_KneeOffCheckBox, "m_KneeOffCheckBox");
            this.m_KneeOffCheckBox.BackgroundImage = null;
            this.m_KneeOffCheckBox.ForeColor = Color.White;
            this.m_KneeOffCheckBox.Name = "m_KneeOffCheckBox";
            this.m_ToolTip.SetToolTip(this.m_KneeOffCheckBox, resources.GetString("m_KneeOffCheckBox.ToolTip"));
            this.m_KneeOffCheckBox.UseVisualStyleBackColor = true;
            this.m_KneeOffCheckBox.Click += new EventHandler(this.m_KneeOffCheckBox_Click);
            // 
            // m_GammaFixCheckBox
            // 
            this.m_GammaFixCheckBox.AccessibleDescription = null;
            this.m_GammaFixCheckBox.AccessibleName = null;
            resources.ApplyResources(this.m_GammaFixCheckBox, "m_GammaFixCheckBox");
            this.m_GammaFixCheckBox.BackgroundImage = null;
            this.m_GammaFixCheckBox.ForeColor = Color.White;
            this.m_GammaFixCheckBox.Name = "m_GammaFixCheckBox";
            this.m_ToolTip.SetToolTip(this.m_GammaFixCheckBox, resources.GetString("m_GammaFixCheckBox.ToolTip"));
            this.m_GammaFixCheckBox.UseVisualStyleBackColor = true;
            this.m_GammaFixCheckBox.Click += new EventHandler(this.m_GammaFixCheckBox_Click);
            // 
            // m_BlackClipOffCheckBox
            // 
            this.m_BlackClipOffCheckBox.AccessibleDescription = null;
            this.m_BlackClipOffCheckBox.AccessibleName = null;
            resources.ApplyResources(this.m_BlackClipOffCheckBox, "m_BlackClipOffCheckBox");
            this.m_BlackClipOffCheckBox.BackgroundImage = null;
            this.m_BlackClipOffCheckBox.ForeColor = Color.White;
            this.m_BlackClipOffCheckBox.Name = "m_BlackClipOffCheckBox";
            this.m_ToolTip.SetToolTip(this.m_BlackClipOffCheckBox, resources.GetString("m_BlackClipOffCheckBox.ToolTip"));
            this.m_BlackClipOffCheckBox.UseVisualStyleBackColor = true;
            this.m_BlackClipOffCheckBox.Click += new EventHandler(this.m_BlackClipOffCheckBox_Click);
            // 
            // m_Parameter
            // 
            this.m_Parameter.AccessibleDescription = null;
            this.m_Parameter.AccessibleName = null;
            this.m_Parameter.AddOperationHistory = true;
            resources.ApplyResources(this.m_Parameter, "m_Parameter");
            this.m_Parameter.BackColor = Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(86)))), ((int)(((byte)(90)))));
            this.m_Parameter.BackgroundImage = null;
            this.m_Parameter.BlackClipOff = false;
            this.m_Parameter.CameraDeviceName = Sony.CamEditor.GUI.UIStudio.GammaFileDeviceType.Camera;
            this.m_Parameter.CFEName = "";
            this.m_Parameter.CurrentParameterCurveName = "";
            this.m_Parameter.ForeColor = Color.White;
            this.m_Parameter.Name = "m_Parameter";
            this.m_ToolTip.SetToolTip(this.m_Parameter, resources.GetString("m_Parameter.ToolTip"));
            // 
            // m_RGBBBoundPanel
            // 
            this.m_RGBBBoundPanel.AccessibleDescription = null;
            this.m_RGBBBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_RGBBBoundPanel, "m_RGBBBoundPanel");
            this.m_RGBBBoundPanel.BackgroundImage = null;
            this.m_RGBBBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Bottom;
            this.m_RGBBBoundPanel.Name = "m_RGBBBoundPanel";
            this.m_RGBBBoundPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_RGBBBoundPanel, resources.GetString("m_RGBBBoundPanel.ToolTip"));
            // 
            // m_RGBLeftBoundPanel
            // 
            this.m_RGBLeftBoundPanel.AccessibleDescription = null;
            this.m_RGBLeftBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_RGBLeftBoundPanel, "m_RGBLeftBoundPanel");
            this.m_RGBLeftBoundPanel.BackColor = Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(86)))), ((int)(((byte)(90)))));
            this.m_RGBLeftBoundPanel.BackgroundImage = null;
            this.m_RGBLeftBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Left;
            this.m_RGBLeftBoundPanel.Name = "m_RGBLeftBoundPanel";
            this.m_RGBLeftBoundPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_RGBLeftBoundPanel, resources.GetString("m_RGBLeftBoundPanel.ToolTip"));
            // 
            // m_RGBRightBoundPanel
            // 
            this.m_RGBRightBoundPanel.AccessibleDescription = null;
            this.m_RGBRightBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_RGBRightBoundPanel, "m_RGBRightBoundPanel");
            this.m_RGBRightBoundPanel.BackColor = Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(86)))), ((int)(((byte)(90)))));
            this.m_RGBRightBoundPanel.BackgroundImage = null;
            this.m_RGBRightBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Right;
            this.m_RGBRightBoundPanel.Name = "m_RGBRightBoundPanel";
            this.m_RGBRightBoundPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_RGBRightBoundPanel, resources.GetString("m_RGBRightBoundPanel.ToolTip"));
            // 
            // m_RGBTopBoundPanel
            // 
            this.m_RGBTopBoundPanel.AccessibleDescription = null;
            this.m_RGBTopBoundPanel.AccessibleName = null;
            resources.ApplyResources(this.m_RGBTopBoundPanel, "m_RGBTopBoundPanel");
            this.m_RGBTopBoundPanel.BackgroundImage = null;
            this.m_RGBTopBoundPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Top;
            this.m_RGBTopBoundPanel.Name = "m_RGBTopBoundPanel";
            this.m_RGBTopBoundPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_RGBTopBoundPanel, resources.GetString("m_RGBTopBoundPanel.ToolTip"));
            // 
            // m_SwitchButtonPanel
            // 
            this.m_SwitchButtonPanel.AccessibleDescription = null;
            this.m_SwitchButtonPanel.AccessibleName = null;
            resources.ApplyResources(this.m_SwitchButtonPanel, "m_SwitchButtonPanel");
            this.m_SwitchButtonPanel.BackColor = Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.m_SwitchButtonPanel.BackgroundImage = null;
            this.m_SwitchButtonPanel.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Fill;
            this.m_SwitchButtonPanel.Name = "m_SwitchButtonPanel";
            this.m_SwitchButtonPanel.SpecialSize = new Size(65, 30);
            this.m_ToolTip.SetToolTip(this.m_SwitchButtonPanel, resources.GetString("m_SwitchButtonPanel.ToolTip"));
            // 
            // m_DetailInforClientPanel
            // 
            this.m_DetailInforClientPanel.AccessibleDescription = null;
            this.m_DetailInforClientPanel.AccessibleName = null;
            resources.ApplyResources(this.m_DetailInforClientPanel, "m_DetailInforClientPanel");
            this.m_DetailInforClientPanel.BackColor = Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.m_DetailInforClientPanel.BackgroundImage = null;
            this.m_DetailInforClientPanel.Controls.Add(this.m_GTInfo);
            this.m_DetailInforClientPanel.Name = "m_DetailInforClientPanel";
            this.m_ToolTip.SetToolTip(this.m_DetailInforClientPanel, resources.GetString("m_DetailInforClientPanel.ToolTip"));
            // 
            // m_GTInfo
            // 
            this.m_GTInfo.AccessibleDescription = null;
            this.m_GTInfo.AccessibleName = null;
            resources.ApplyResources(this.m_GTInfo, "m_GTInfo");
            this.m_GTInfo.BackColor = Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.m_GTInfo.BackgroundImage = null;
            this.m_GTInfo.Name = "m_GTInfo";
            this.m_GTInfo.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_GTInfo, resources.GetString("m_GTInfo.ToolTip"));
            // 
            // m_GammaEditorToolBar
            // 
            this.m_GammaEditorToolBar.AccessibleDescription = null;
            this.m_GammaEditorToolBar.AccessibleName = null;
            resources.ApplyResources(this.m_GammaEditorToolBar, "m_GammaEditorToolBar");
            this.m_GammaEditorToolBar.BackgroundImage = global::Sony.CamEditorX.GUI.GammaEditorX.Properties.Resources.ToolBarBack;
            this.m_GammaEditorToolBar.Controls.Add(this.m_PointsPanel);
            this.m_GammaEditorToolBar.Controls.Add(this.m_NetworkSendPanel);
            this.m_GammaEditorToolBar.Controls.Add(this.m_MoveCurveBtn);
            this.m_GammaEditorToolBar.Controls.Add(this.m_DeletePointBtn);
            this.m_GammaEditorToolBar.Controls.Add(this.m_AutoAddPointBtn);
            this.m_GammaEditorToolBar.Controls.Add(this.m_ZoomInButton);
            this.m_GammaEditorToolBar.Controls.Add(this.m_ZoomOutButton);
            this.m_GammaEditorToolBar.Controls.Add(this.m_ArrowButton);
            this.m_GammaEditorToolBar.Controls.Add(this.m_RestoreButton);
            this.m_GammaEditorToolBar.Controls.Add(this.m_RedoButton);
            this.m_GammaEditorToolBar.Controls.Add(this.m_UndoButton);
            this.m_GammaEditorToolBar.Controls.Add(this.m_GammaEditorLabel);
            this.m_GammaEditorToolBar.FormStyle = CamEditorX.GUI.GuiLib.ControlStyle.Fill;
            this.m_GammaEditorToolBar.Name = "m_GammaEditorToolBar";
            this.m_ToolTip.SetToolTip(this.m_GammaEditorToolBar, resources.GetString("m_GammaEditorToolBar.ToolTip"));
            // 
            // m_PointsPanel
            // 
            this.m_PointsPanel.AccessibleDescription = null;
            this.m_PointsPanel.AccessibleName = null;
            resources.ApplyResources(this.m_PointsPanel, "m_PointsPanel");
            this.m_PointsPanel.BackColor = Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(88)))), ((int)(((byte)(90)))));
            this.m_PointsPanel.Name = "m_PointsPanel";
            this.m_ToolTip.SetToolTip(this.m_PointsPanel, resources.GetString("m_PointsPanel.ToolTip"));
            // 
            // m_NetworkSendPanel
            // 
            this.m_NetworkSendPanel.AccessibleDescription = null;
            this.m_NetworkSendPanel.AccessibleName = null;
            resources.ApplyResources(this.m_NetworkSendPanel, "m_NetworkSendPanel");
            this.m_NetworkSendPanel.BackColor = Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(88)))), ((int)(((byte)(90)))));
            this.m_NetworkSendPanel.CanSendGroup = false;
            this.m_NetworkSendPanel.GroupName = "";
            this.m_NetworkSendPanel.Name = "m_NetworkSendPanel";
            this.m_NetworkSendPanel.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_NetworkSendPanel, resources.GetString("m_NetworkSendPanel.ToolTip"));
            // 
            // m_MoveCurveBtn
            // 
            this.m_MoveCurveBtn.AccessibleDescription = null;
            this.m_MoveCurveBtn.AccessibleName = null;
            resources.ApplyResources(this.m_MoveCurveBtn, "m_MoveCurveBtn");
            this.m_MoveCurveBtn.BackgroundImage = null;
            this.m_MoveCurveBtn.Holded = false;
            this.m_MoveCurveBtn.MoveYValue = "0";
            this.m_MoveCurveBtn.Name = "m_MoveCurveBtn";
            this.m_MoveCurveBtn.TabStop = false;
            this.m_MoveCurveBtn.TextBoxEnabled = false;
            this.m_ToolTip.SetToolTip(this.m_MoveCurveBtn, resources.GetString("m_MoveCurveBtn.ToolTip"));
            // 
            // m_DeletePointBtn
            // 
            this.m_DeletePointBtn.AccessibleDescription = null;
            this.m_DeletePointBtn.AccessibleName = null;
            resources.ApplyResources(this.m_DeletePointBtn, "m_DeletePointBtn");
            this.m_DeletePointBtn.BtnEnabled = false;
            this.m_DeletePointBtn.ButtonEnable = false;
            this.m_DeletePointBtn.FlatAppearance.BorderSize = 0;
            this.m_DeletePointBtn.Holded = false;
            this.m_DeletePointBtn.Name = "m_DeletePointBtn";
            this.m_DeletePointBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_DeletePointBtn, resources.GetString("m_DeletePointBtn.ToolTip"));
            this.m_DeletePointBtn.UseVisualStyleBackColor = true;
            this.m_DeletePointBtn.Click += new EventHandler(this.m_DeletePointBtn_Click);
            // 
            // m_AutoAddPointBtn
            // 
            this.m_AutoAddPointBtn.AccessibleDescription = null;
            this.m_AutoAddPointBtn.AccessibleName = null;
            resources.ApplyResources(this.m_AutoAddPointBtn, "m_AutoAddPointBtn");
            this.m_AutoAddPointBtn.BtnEnabled = false;
            this.m_AutoAddPointBtn.ButtonEnable = false;
            this.m_AutoAddPointBtn.FlatAppearance.BorderSize = 0;
            this.m_AutoAddPointBtn.Holded = false;
            this.m_AutoAddPointBtn.Name = "m_AutoAddPointBtn";
            this.m_AutoAddPointBtn.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_AutoAddPointBtn, resources.GetString("m_AutoAddPointBtn.ToolTip"));
            this.m_AutoAddPointBtn.UseVisualStyleBackColor = true;
            this.m_AutoAddPointBtn.Click += new EventHandler(this.m_AutoAddPointBtn_Click);
            // 
            // m_ZoomInButton
            // 
            this.m_ZoomInButton.AccessibleDescription = null;
            this.m_ZoomInButton.AccessibleName = null;
            resources.ApplyResources(this.m_ZoomInButton, "m_ZoomInButton");
            this.m_ZoomInButton.BtnEnabled = true;
            this.m_ZoomInButton.ButtonEnable = true;
            this.m_ZoomInButton.FlatAppearance.BorderSize = 0;
            this.m_ZoomInButton.Holded = false;
            this.m_ZoomInButton.Name = "m_ZoomInButton";
            this.m_ZoomInButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ZoomInButton, resources.GetString("m_ZoomInButton.ToolTip"));
            this.m_ZoomInButton.UseVisualStyleBackColor = true;
            this.m_ZoomInButton.Click += new EventHandler(this.m_ZoomInButton_Click);
            // 
            // m_ZoomOutButton
            // 
            this.m_ZoomOutButton.AccessibleDescription = null;
            this.m_ZoomOutButton.AccessibleName = null;
            resources.ApplyResources(this.m_ZoomOutButton, "m_ZoomOutButton");
            this.m_ZoomOutButton.BtnEnabled = false;
            this.m_ZoomOutButton.ButtonEnable = false;
            this.m_ZoomOutButton.FlatAppearance.BorderSize = 0;
            this.m_ZoomOutButton.Holded = false;
            this.m_ZoomOutButton.Name = "m_ZoomOutButton";
            this.m_ZoomOutButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ZoomOutButton, resources.GetString("m_ZoomOutButton.ToolTip"));
            this.m_ZoomOutButton.UseVisualStyleBackColor = true;
            this.m_ZoomOutButton.Click += new EventHandler(this.m_ZoomOutButton_Click);
            // 
            // m_ArrowButton
            // 
            this.m_ArrowButton.AccessibleDescription = null;
            this.m_ArrowButton.AccessibleName = null;
            resources.ApplyResources(this.m_ArrowButton, "m_ArrowButton");
            this.m_ArrowButton.BtnEnabled = false;
            this.m_ArrowButton.ButtonEnable = false;
            this.m_ArrowButton.FlatAppearance.BorderSize = 0;
            this.m_ArrowButton.Holded = false;
            this.m_ArrowButton.Name = "m_ArrowButton";
            this.m_ArrowButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ArrowButton, resources.GetString("m_ArrowButton.ToolTip"));
            this.m_ArrowButton.UseVisualStyleBackColor = true;
            this.m_ArrowButton.Click += new EventHandler(this.m_ArrowButton_Click);
            // 
            // m_RestoreButton
            // 
            this.m_RestoreButton.AccessibleDescription = null;
            this.m_RestoreButton.AccessibleName = null;
            resources.ApplyResources(this.m_RestoreButton, "m_RestoreButton");
            this.m_RestoreButton.BtnEnabled = false;
            this.m_RestoreButton.ButtonEnable = false;
            this.m_RestoreButton.FlatAppearance.BorderSize = 0;
            this.m_RestoreButton.Name = "m_RestoreButton";
            this.m_RestoreButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_RestoreButton, resources.GetString("m_RestoreButton.ToolTip"));
            this.m_RestoreButton.UseVisualStyleBackColor = true;
            this.m_RestoreButton.Click += new EventHandler(this.m_RestoreButton_Click);
            // 
            // m_RedoButton
            // 
            this.m_RedoButton.AccessibleDescription = null;
            this.m_RedoButton.AccessibleName = null;
            resources.ApplyResources(this.m_RedoButton, "m_RedoButton");
            this.m_RedoButton.BtnEnabled = false;
            this.m_RedoButton.ButtonEnable = false;
            this.m_RedoButton.FlatAppearance.BorderSize = 0;
            this.m_RedoButton.Name = "m_RedoButton";
            this.m_RedoButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_RedoButton, resources.GetString("m_RedoButton.ToolTip"));
            this.m_RedoButton.UseVisualStyleBackColor = true;
            this.m_RedoButton.Click += new EventHandler(this.m_RedoButton_Click);
            // 
            // m_UndoButton
            // 
            this.m_UndoButton.AccessibleDescription = null;
            this.m_UndoButton.AccessibleName = null;
            resources.ApplyResources(this.m_UndoButton, "m_UndoButton");
            this.m_UndoButton.BtnEnabled = false;
            this.m_UndoButton.ButtonEnable = false;
            this.m_UndoButton.FlatAppearance.BorderSize = 0;
            this.m_UndoButton.Name = "m_UndoButton";
            this.m_UndoButton.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_UndoButton, resources.GetString("m_UndoButton.ToolTip"));
            this.m_UndoButton.UseVisualStyleBackColor = true;
            this.m_UndoButton.Click += new EventHandler(this.m_UndoButton_Click);
            // 
            // m_GammaEditorLabel
            // 
            this.m_GammaEditorLabel.AccessibleDescription = null;
            this.m_GammaEditorLabel.AccessibleName = null;
            resources.ApplyResources(this.m_GammaEditorLabel, "m_GammaEditorLabel");
            this.m_GammaEditorLabel.BackColor = Color.Transparent;
            this.m_GammaEditorLabel.ForeColor = Color.White;
            this.m_GammaEditorLabel.Name = "m_GammaEditorLabel";
            this.m_ToolTip.SetToolTip(this.m_GammaEditorLabel, resources.GetString("m_GammaEditorLabel.ToolTip"));
            // 
            // GammaEditorXPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.m_ClientPanel);
            this.Controls.Add(this.m_BottomBoundPanel);
            this.Controls.Add(this.m_RightBoundPanel);
            this.Controls.Add(this.m_LeftBoundPanel);
            this.Controls.Add(this.m_TopBoundPanel);
            this.Controls.Add(this.m_GammaEditorToolBar);
            this.FormBorder = CamEditorX.GUI.GuiLib.ControlBorder.CloseShow;
            this.Name = "GammaEditorXPanel";
            this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.SizeChanged += new EventHandler(this.GammaEditorXPanel_SizeChanged);
            this.m_ClientPanel.ResumeLayout(false);
            this.m_GammaEditorClientPanel.ResumeLayout(false);
            this.m_CurveBottomPanel.ResumeLayout(false);
            this.m_CurveBottomPanel.PerformLayout();
            this.m_CurveTitlePanel.ResumeLayout(false);
            this.m_CurveTitlePanel.PerformLayout();
            this.m_RGBBottomBoundPanel.ResumeLayout(false);
            this.m_DetailInforClientPanel.ResumeLayout(false);
            this.m_GammaEditorToolBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Controls.
        /// <summary>
        /// Container created in InitializeComponent; it owns the tooltip and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CamEditorToolBar m_GammaEditorToolBar;
        private NoBoundPanel m_TopBoundPanel;
        private NoBoundPanel m_LeftBoundPanel;
        private NoBoundPanel m_RightBoundPanel;
        private NoBoundPanel m_BottomBoundPanel;
        private System.Windows.Forms.Panel m_ClientPanel;
        private System.Windows.Forms.Panel m_DetailInforClientPanel;
        private System.Windows.Forms.Panel m_GammaEditorClientPanel;
        private NoBoundPanel m_SwitchButtonPanel;
        private NoBoundPanel m_RGBLeftBoundPanel;
        private NoBoundPanel m_RGBRightBoundPanel;
        private NoBoundPanel m_RGBBottomBoundPanel;
        private NoBoundPanel m_RGBTopBoundPanel;
        private System.Windows.Forms.Panel m_CurveTitlePanel;
        private System.Windows.Forms.Label m_GammaEditorLabel;
        private System.Windows.Forms.Label m_PointYLabel;
        private System.Windows.Forms.Label m_PointXLabel;
        private System.Windows.Forms.Label m_SetPointLabel;
        /// <summary>
        /// The point boxes edit the selected control point; ShowPointXYValue decides per point type
        /// which of them can be typed in.
        /// </summary>
        private TextBox_NoMenu m_PointYTextBox;
        private TextBox_NoMenu m_PointXTextBox;
        private System.Windows.Forms.CheckBox m_KneeOffCheckBox;
        private System.Windows.Forms.CheckBox m_GammaFixCheckBox;
        private System.Windows.Forms.CheckBox m_BlackClipOffCheckBox;
        private System.Windows.Forms.Panel m_CurveBottomPanel;
        /// <summary>
        /// Linear and log X-size lists sit at one position and are kept at the same index; only the
        /// linear list's item texts are passed to ResetViewArea.
        /// </summary>
        private CamEditorCombox m_XSizeComboBox;
        private CamEditorCombox m_XSizeLogComboBox;
        /// <summary>
        /// Edits the X coordinate of the curve's highest point; its saved editability lives in
        /// m_MaxYEnableStatusBeforeMoveCurve.
        /// </summary>
        private TextBox_NoMenu m_MaxYTextBox;
        private System.Windows.Forms.Label m_XSizeLabel;
        private System.Windows.Forms.Label m_MaxYLabel;
        private NoBoundPanel m_RGBBBoundPanel;
        private UndoButton.UndoBtn m_UndoButton;
        private RedoButton.RedoBtn m_RedoButton;
        private FukkiButton.FukkiBtn m_RestoreButton;
        /// <summary>
        /// Selection tool; its click and the Escape key both leave move-curve mode and call
        /// ArrowAction.
        /// </summary>
        private SelectButton.SelectBtn m_ArrowButton;
        private SmallButton.SmallBtn m_ZoomOutButton;
        private LargeButton.LargeBtn m_ZoomInButton;
        private AddPointsButton.AddPointsButton m_AutoAddPointBtn;
        private DelPointsButton.DelPointsButton m_DeletePointBtn;
        /// <summary>
        /// Switch between parameter and custom editing; visible only in the two edit modes.
        /// </summary>
        private SwitchToCustomEditBtn.CustomSwitchBtn m_CustomEditModelSwitch;
        private MoveToolButton m_MoveCurveBtn;
        private PointsPanel.PointsPanel m_PointsPanel;
        private System.Windows.Forms.CheckBox m_CameraBlack0CheckBox;
        private System.Windows.Forms.Label m_UnitLabel1;
        private System.Windows.Forms.Label m_UnitLabel2;
        /// <summary>
        /// Prompt for curve validity, coloured by SetNotificationStatus and placed by the size
        /// handler.
        /// </summary>
        private PromptTimerControl m_Notification;
        private System.Windows.Forms.Label m_MousePosleftLable;
        private System.Windows.Forms.Label m_MousePosRightLable;
        private System.Windows.Forms.Label m_MousePosMidLable;
        private System.Windows.Forms.Label m_MouseYPosLabel;
        private System.Windows.Forms.Label m_MouseXPosLabel;
        #endregion Controls.
        #endregion End Windows Form Designer generated Code.
        #endregion Methods.
    }
    #endregion Types.
}
