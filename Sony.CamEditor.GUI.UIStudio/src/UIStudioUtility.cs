/*
 * Bundles process-wide settings and helpers for the editor's user interface: three enums, then one
 * static class holding path and file-name strings, numeric ranges and limits, and settable flags
 * (language, admin mode, camera-model modes) that any caller can change with no locking. Text
 * boxes are handled in two steps: handleNumberTextBox_KeyDown blocks single keystrokes that would
 * break a signed decimal, and handleTextBox_TextChanged strips bad characters from the whole text.
 * The CompareUIAndModelData methods pass both values through FloatValueToUIString, so two floats
 * count as equal when they would display the same. AdjustNameInCFE loops until a name no longer
 * clashes.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Serialization;
using System.IO;

namespace Sony.CamEditor.GUI.UIStudio
{
 /// <summary>
 /// 調整データタイプ
 /// </summary>
 public enum AdjustCDLType
 {
  /// <summary>
  /// マウスダウンによって調整データを変化する
  /// </summary>
  MOUSE_MOVE_TYPE,
  /// <summary>
  /// マウスアップによって調整データを変化する
  /// </summary>
  MOUSE_UP_TYPE,
  /// <summary>
  /// キーボードによって調整データを変化する
  /// </summary>
  KEY_DOWN_TYPE,
  /// <summary>
  /// スライダーによって調整データを変化する
  /// </summary>
  SLIDER_TYPE
 }

 /// <summary>
 /// 通知変更要項目タイプ
 /// </summary>
 public enum BroadCastChangedItemType
 {
  /// <summary>
  /// Cvpfileeditor v4フォルファコップ
  /// </summary>
  ForFxCop = 0,

  /// <summary>
  ///まで1が含まれているか、プロパティが変更するなら、フォーマーランプで
  /// </summary>
  CurveProperty = 11110,

  /// <summary>
  /// ログランプが表示されて、ひとつの提示特性を内在させて、プロパティが変更した。
  /// </summary>
  CurvePresentProperty = 11120,

  /// <summary>
  /// 指定したカーブ上の一つのポイントのデータが変更しました
  /// </summary>
  CurvePoint = 11130,

  /// <summary>
  /// ひとつの制御点が変更しました。
  /// </summary>
  CurveControlPoint = 11140,

  /// <summary>
  /// UserGammaProperty
  /// </summary>
  UserGammaProperty = 11150,

  /// <summary>
  /// ParameterProperty
  /// </summary>
  ParameterProperty = 11160,

  /// <summary>
  /// 自動配信
  /// </summary>
  AUTOSEND =11161,

  /// <summary>
  /// MLUTProperty
  /// </summary>
  MLUTPROPERTY = 11170,

  /// <summary>
  /// MLUT Group object was changed.
  /// </summary>
  MLUTGROUPPROPERTY = 11180,

  /// <summary>
  /// CDLProperty
  /// </summary>
  CDLPROPERTY = 11190,

  CDLMODESWITCH = 11200,
  SETDISPLAYGAMMA = 11300
 };

 /// <summary>
 /// カメラで生成されたガンマーファイルのバージョン
 /// </summary>
 public enum CameraGammaFileVersionType
 {
  /// <summary>
  /// Cvpfileeditor v4フォルファコップ
  /// </summary>
  ForFxCop = 0,
  /// <summary>
  /// ガンマーファイルは第3 ver適当です
  /// </summary>
  GammaFileV3 = 1,
  /// <summary>
  /// ガンマーファイルは第2 ver適当です
  /// </summary>
  GammaFileV2 = 2,
  /// <summary>
  /// 识别できない
  /// </summary>
  UnkownGammaFileVersion = -1
 }

 /// <summary>
 /// Every member is static and the only constructor is private, so the class is used through its
 /// type name alone; the settable properties below are shared by all callers in the process.
 /// </summary>
 public class UIStudioUtility
 {
  #region constant global parameters for software

  /// <summary>
  /// 無効Y値
  /// </summary>
  public const float InvalidYValue = 1000000f;
  /// <summary>
  /// 無効X値
  /// </summary>
  public const float InvalidXValue = 1000000f;
  /// <summary>
  /// 無効Max Y値
  /// </summary>
  public const float InvalidMaxYValue = 1000000f;

  /// <summary>
  /// Begins with a backslash so it can be appended straight onto a directory path that has no
  /// trailing separator; CAMERA_INF, LOGSUBDIR, USERDATASUBDIR, GAMMAFILESUBDIR, CMDFILESUBDIR and
  /// RSTFILESUBDIR follow the same rule.
  /// </summary>
  public static readonly string GAMMA_INF = @"\GAMMA.INF";
  public static readonly string SOFTWARE_NAME = "CvpFileEditor";
  public static readonly string CAMERA_INF = @"\CAMERA.INF";
  public static readonly string CVPFILEEDITORPROPERTIES_XML = "CvpFileEditorProperties.xml";
  public static readonly string CVPFILEEDITORPROPERTIES_JP_XML = "CvpFileEditorWarning_ja-JP.xml";
  public static readonly string CVPFILEEDITORPROPERTIES_CH_XML = "CvpFileEditorWarning_zh-CN.xml";
  public static readonly string CVPFILEEDITORDEFAULTWARNING_XML = "CvpFileEditorWarning.xml";
  public static readonly string CVPFILEEDITORWARNING = "CvpFileEditorWarning";
  public static readonly string CVP_PROPERTIES_DIR_PATH = "CvpProperties";
  public static readonly string LOGGERSUBDIR = "Log";
  public static readonly string LOGSUBDIR = @"\Log";
  public static readonly string USERDATASUBDIR = @"\UserData";
  public static readonly string GAMMAFILESUBDIR = @"\GammaFile";
  public static readonly string CMDFILESUBDIR = @"\CmdFile";
  public static readonly string RSTFILESUBDIR = @"\RstFile";
  /// <summary>
  /// Verbatim string, so it holds two backslash characters, not one.
  /// </summary>
  public static readonly string DOUBLESLOPELINE = @"\\";
  public static readonly string LIBRARY_DIR = @"\Library\";
  public static readonly string SONY = "Sony";
  public static readonly string VER41_SOFTWARE_NAME = "CvpFileEditor V4.2";
  /// <summary>
  /// Built from Path.DirectorySeparatorChar rather than a literal backslash; SampleDataDirectory
  /// appends it to the startup path without adding a separator of its own.
  /// </summary>
  public static readonly string SAMPLE_DIR = System.IO.Path.DirectorySeparatorChar + "Sample";
  public static readonly string SAMPLECFE_CE2_FILENAME = "SampleCfe.ce2";

  /// <summary>
  /// Starts as "ja-JP" and is replaced only through the LanguageName setter.
  /// </summary>
  private static string m_LanguageName = "ja-JP";
  /// <summary>
  /// Allowed ranges of the CDL values: slope and lift 0 to 99.99, offset -1 to 1 (the only range
  /// below zero), power 0 to 140, saturation 0 to 2; each is read through a get-only property
  /// below.
  /// </summary>
  private static float m_CDL_Min_Value = 0.0f;
  private static float m_Slope_Max_Value = 99.99f;
  private static float m_Slope_Min_Value = 0.000f;
  private static float m_Offset_Max_Value = 1.000f;
  private static float m_Offset_Min_Value = -1.000f;
  private static float m_Lift_Max_Value = 99.99f;
  private static float m_Lift_Min_Value = 0.000f;
  private static float m_Power_Max_Value = 140f;
  private static float m_Power_Min_Value = 0.000f;
  private static float m_Saturation_Min_Value = 0.000f;
  private static float m_Saturation_Max_Value = 2.000f;


  /// <summary>
  /// The setter stores any string, null included, with no check.
  /// </summary>
  public static string LanguageName
  {
   get { return m_LanguageName; }
   set { m_LanguageName = value; }
  }

  /// <summary>
  /// Get-only, and no member of this class writes the backing fields, so these ranges act as
  /// constants for the whole run.
  /// </summary>
  public static float CDL_MIN_VALUE
  {
   get { return m_CDL_Min_Value; }
  }

  public static float SLOPE_MAX_VALUE
  {
   get { return m_Slope_Max_Value; }
  }
  public static float SLOPE_MIN_VALUE
  {
   get { return m_Slope_Min_Value; }
  }
  public static float OFFSET_MAX_VALUE
  {
   get { return m_Offset_Max_Value; }
  }
  public static float OFFSET_MIN_VALUE
  {
   get { return m_Offset_Min_Value; }
  }
  public static float LIFT_MAX_VALUE
  {
   get { return m_Lift_Max_Value; }
  }
  public static float LIFT_MIN_VALUE
  {
   get { return m_Lift_Min_Value; }
  }
  public static float POWER_MAX_VALUE
  {
   get { return m_Power_Max_Value; }
  }
  public static float POWER_MIN_VALUE
  {
   get { return m_Power_Min_Value; }
  }
  public static float SATURATION_MIN_VALUE
  {
   get { return m_Saturation_Min_Value; }
  }
  public static float SATURATION_MAX_VALUE
  {
   get { return m_Saturation_Max_Value; }
  }

  /// <summary>
  /// defaultのカメラープリセットのマックスファイル名
  /// </summary>
  private static int m_FileNameMaxLength = 12;
  /// <summary>
  /// カメラープリセット表示のマックスレンジ
  /// </summary>
  private static float m_DRangeShowRange = 9999f;
  /// <summary>
  /// file name max length for v4 gammafile
  /// </summary>
  public static int FileNameMaxLength
  {
   // Twelve characters; ValidateFileName and ValidateMLUTFileName compare the name without its
   // extension against this limit.
   get { return UIStudioUtility.m_FileNameMaxLength; }
  }

  /// <summary>
  /// how high the C is able to
  /// </summary>
  public static float DRangeShowRange
  {
   get { return UIStudioUtility.m_DRangeShowRange; }
  }

  #region path directory

  /// <summary>
  /// サンプルデータディレクトリ
  /// </summary>
  public static string SampleDataDirectory
  {
   get
   {
    // SAMPLE_DIR already starts with a directory separator, so no separator is added here.
    StringBuilder path = new StringBuilder(ApplicationStartupPath).Append(SAMPLE_DIR);
    return path.ToString();
   }
  }
  /// <summary>
  /// インストール時 デフォルトフォルダ
  /// </summary>
  public static string InstallPropertyDirectory
  {
   get
   {
    // Startup folder, separator, "CvpProperties", separator: the result ends in a separator so a
    // file name can be appended directly, e.g. <startup>\CvpProperties\ on Windows.
    StringBuilder path = new StringBuilder(UIStudioUtility.ApplicationStartupPath).Append(System.IO.Path.DirectorySeparatorChar).Append(CVP_PROPERTIES_DIR_PATH).Append(System.IO.Path.DirectorySeparatorChar);
    return path.ToString();
   }
  }

  /// <summary>
  /// ユーザーフォルダ
  /// </summary>
  public static string PropertyDirectory
  {
   get
   {
    // Same shape as InstallPropertyDirectory but rooted in the per-user folder from
    // LocalDocumentDirectory, giving <ApplicationData>\CvpFileEditor\CvpProperties\.
    StringBuilder path = new StringBuilder(LocalDocumentDirectory).Append(System.IO.Path.DirectorySeparatorChar).Append(CVP_PROPERTIES_DIR_PATH).Append(System.IO.Path.DirectorySeparatorChar);
    return path.ToString();
   }
  }

  /// <summary>
  /// アプリケーションガストフォルダ
  /// </summary>
  public static string ApplicationStartupPath
  {
   // Folder of the running executable, as reported by Windows Forms.
   get { return Application.StartupPath; }
  }

  public static string LocalDocumentDirectory
  {
   get
   {
    // The roaming application-data folder of the current user.
    string documentDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
    // No trailing separator here, unlike InstallPropertyDirectory and PropertyDirectory, which add
    // one after their own subfolder.
    documentDir = documentDir + System.IO.Path.DirectorySeparatorChar + SOFTWARE_NAME;
    return documentDir;
   }
  }

  #endregion

  #region private LIMITSIGN

  /// <summary>
  /// /:*?"<>|?#%^&?\
  /// </summary>
  private static char[] m_LimitSign = { '?', '{', '}', '[', ']', '\'', '"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', ')', '(', '*', '&', '^', '$', '#', '%', '?', '@', ',', '!', '\r', '\n' };
  /// <summary>
  /// Same forbidden set as m_LimitSign except that '(', ')' and '%' are left out, so MLUT names may
  /// contain them; e.g. "LUT(1).cube" passes ValidateMLUTFileName but fails ValidateFileName.
  /// </summary>
  private static char[] m_MLUTLimitSign = { '?', '{', '}', '[', ']', '\'', '"', ':', ';', '~', '`', '>', '<', '|', '\\', '/', '*', '&', '^', '$', '#', '?', '@', ',', '!', '\r', '\n' };

  /// <summary>
  /// 管理者モードを開く
  /// </summary>
  public static readonly string ADMIN_MODE_FLAG = "cvpadmin0";
  /// <summary>
  /// Off at start; only the AdminMode setter changes it.
  /// </summary>
  private static bool m_AdminMode = false;

  public static bool AdminMode
  {
   get { return m_AdminMode; }
   set { m_AdminMode = value; }
  }

  /// <summary>
  /// Camera-model modes UME0330/0331/0332 (library gammas saved per camera model for a USB
  /// memory); off until the program switches one on.
  /// </summary>
  private static bool m_UME0330Enable = false;
  private static bool m_UME0331Enable = false;
  private static bool m_UME0332Enable = false;
  private static string m_CameraModelName = string.Empty;

  public static bool UME0330Enable
  {
   get { return m_UME0330Enable; }
   set { m_UME0330Enable = value; }
  }

  public static bool UME0331Enable
  {
   get { return m_UME0331Enable; }
   set { m_UME0331Enable = value; }
  }

  public static bool UME0332Enable
  {
   get { return m_UME0332Enable; }
   set { m_UME0332Enable = value; }
  }

  /// <summary>
  /// Camera model whose library folder (below LIBRARY_DIR) the UME modes use.
  /// </summary>
  public static string CameraModelName
  {
   get { return m_CameraModelName; }
   set { m_CameraModelName = value; }
  }

  #endregion

  #region private definition for admin mode

  /// <summary>
  /// カメラーファーム対応のバージョン
  /// </summary>
  public static readonly float m_ValidCameraVersion = 1.42f;
  private static string m_AdminPassword = "Admin";

  public static float ValidCameraVersion
  {
   get { return m_ValidCameraVersion; }
  }

  public static string AdminPassword
  {
   get { return m_AdminPassword; }
  }

  #region  管理者モードを開くと閉まる
  /// <summary>
  /// cfe file type
  /// </summary>
  private static string m_CE2Type = ".ce2";

  /// <summary>
  /// Both extensions carry the leading dot, the form that Path.GetExtension returns.
  /// </summary>
  private static string m_CFEType = ".cfe";

  /// <summary>
  /// PointF is a struct, so FirstPoint hands out a copy and callers cannot alter this stored point.
  /// </summary>
  private static readonly PointF m_FirstPoint = new PointF(0.28125f, 0.0f);

  /// <summary>
  /// Twenty-one factors, rising from 1.0 to about 14.81.
  /// </summary>
  private static readonly float[] m_StepValue = { 1.0f, 1.0744491f, 1.1440636f, 1.3418864f, 1.5140796f, 1.9020987f, 2.2234032f, 2.599162f, 2.9270744f, 3.6081483f, 4.1796775f, 4.681952f, 5.135333f, 6.1837597f, 7.078568f, 8.147784f, 9.092121f, 10.082542f, 10.984018f, 13.035776f, 14.805887f };
 
  
  /// <summary>
  /// カメラのニーライン制御する時にX最大値が117を超えると、パラメーターが正常状態から崩れる。
  /// </summary>
  private static float m_KneeOffXlimit = 117;

  private static readonly float m_Denominator = 18.0f;

  public static string CE2TYPE
  {
   get { return m_CE2Type; }
  }

  public static string CFETYPE
  {
   get { return m_CFEType; }
  }

  public static PointF FirstPoint
  {
   get { return m_FirstPoint; }
  }

  /// <summary>
  /// Returns the array itself, not a copy; readonly only stops the field from being reassigned, so
  /// an element written through this property is seen by every later reader.
  /// </summary>
  public static float[] StepValue
  {
   get { return m_StepValue; }
  }

  public static float KNEEOFFXLIMIT
  {
   get { return m_KneeOffXlimit; }
  }

  public static float Denominator
  {
   get { return m_Denominator; }
  }

 #endregion

  /// <summary>
  /// フルファイルパスの長規制
  /// </summary>
  private static readonly int m_Max_FilePath_Length = 255;


  /// <summary>
  /// デフォルトfloat比較基準値
  /// </summary>
  private static readonly float default_float_diff = 0.000001f;
  /// <summary>
  /// 最小X値
  /// </summary>
  private static readonly float m_MINUS_X_LIMIT = -8;
  /// <summary>
  /// ゼロX値
  /// </summary>
  private static readonly float m_ZERO_X_LIMIT = 0.0f;
  /// <summary>
  /// 最大X値
  /// </summary>
  private static readonly float m_MAX_X_LIMIT = 1000.0f;
 /// <summary>
 /// A second X ceiling of 600, below the 1000 of m_MAX_X_LIMIT; each has its own get-only property.
 /// </summary>
 private static readonly float m_MAX_X_LIMITV2 = 600f;
  /// <summary>
  /// カメラーのニーライン制御する時にX最小値
  /// </summary>
  private static readonly float m_DRANGE_MIN = 100;
  /// <summary>
  /// 最小Y値
  /// </summary>
  private static readonly float m_MINUS_Y_LIMIT = -26.0f;
  /// <summary>
  /// 最大Y値
  /// </summary>
  private static readonly float m_MAX_Y_LIMIT = 109.0f;

  public static int MAX_FILEPATH_LENGTH
  {
   get { return m_Max_FilePath_Length; }
  }

  public static float MINUS_X_LIMIT
  {
   get { return m_MINUS_X_LIMIT; }
  }

  public static float ZERO_X_LIMIT
  {
   get { return m_ZERO_X_LIMIT; }
  }

  public static float MAX_X_LIMIT
  {
   get { return m_MAX_X_LIMIT; }
  }

  public static float MAX_X_LIMITV2
  {
   get { return m_MAX_X_LIMITV2; }
  }

  public static float DRANGE_MIN
  {
   get { return m_DRANGE_MIN; }
  }

  public static float MINUS_Y_LIMIT
  {
   get { return m_MINUS_Y_LIMIT; }
  }

  public static float MAX_Y_LIMIT
  {
   get { return m_MAX_Y_LIMIT; }
  }

  private static int m_UIDataStringLength = 6;

  /// <summary>
  /// ユーザ画面の表示する文字列の最大長
  /// </summary>
  public static int UIDataStringLength
  {
   get { return UIStudioUtility.m_UIDataStringLength; }
  }

  #endregion

  #endregion

  #region static method

  /// <summary>
  /// Private so no instance can be created.
  /// </summary>
  private UIStudioUtility()
  {
  }

  #region handleTextBox

  /// <summary>
  ///マニュアルガンマによって値設定を制限する
  /// </summary>
  /// <param name="numberTextBox">処理するテキストボックス</param>
  /// <param name="e">キーイベントパラメーター</param>
  public static void handleNumberTextBox_KeyDown(System.Windows.Forms.TextBox numberTextBox, System.Windows.Forms.KeyEventArgs e)
  {
   #region check input data

   // Blocks the character of a key press, through SuppressKeyPress, whenever it would break a
   // number of the form optional sign, digits, optional single dot. Both arguments are checked for
   // null before anything is read.
   if (e == null)
   {
    throw new ArgumentNullException("input");
   }

   if (numberTextBox == null)
   {
    throw new ArgumentNullException("input");
   }

   #endregion

   string text = numberTextBox.Text;
   Keys keyCode = e.KeyCode;

   // End of the selection; typed text replaces the selected range, so what lies from here to the
   // end is what will sit right of the new character.
   int index = numberTextBox.SelectionStart + numberTextBox.SelectionLength;

   // E.g. text "-12" with the caret at 0 and nothing selected: index is 0, so this tail is "-12".
   string seletedText = text.Substring(index, numberTextBox.Text.Length - index);

   // Shift is excluded because, on common layouts, Shift with a top-row digit types a symbol. A
   // digit is refused when the tail holds a sign, since it would land in front of it: with "-5"
   // and the caret at 0, typing 3 would give "3-5".
   if (!e.Shift && (keyCode >= Keys.D0) && (keyCode <= Keys.D9))
   {
    //'0'～'9'
    if ((seletedText.IndexOf('+') != -1) || (seletedText.IndexOf('-') != -1))
    {
     e.SuppressKeyPress = true;
    }
    return;
   }
   else if ((keyCode >= Keys.NumPad0) && (keyCode <= Keys.NumPad9))
   {
    //'0'～'9'(テンキー)
    if ((seletedText.IndexOf('+') != -1) || (seletedText.IndexOf('-') != -1))
    {
     e.SuppressKeyPress = true;
    }
    return;
   }

   // Editing and caret keys pass through untouched; ShiftKey itself passes so Shift can be held
   // down ahead of '+'.
   switch (keyCode)
   {
    case Keys.Back:
    case Keys.Left:
    case Keys.Right:
    case Keys.Up:
    case Keys.Down:
    case Keys.Home:
    case Keys.End:
    case Keys.Delete:
    case Keys.ShiftKey://SHIFTキーは処理しない
     break;
    default:
     // A minus sign is allowed anywhere in an empty box; otherwise only at the start and only when
     // no sign follows. E.g. "12" with the caret at 0 accepts '-' and gives "-12", while the caret
     // at 2 refuses it.
     if (keyCode == Keys.OemMinus && !e.Shift)
     {
      //'-'
      if (text.Length > 0)
      {
       if (numberTextBox.SelectionStart == 0)
       {
        //カーソルが先頭位置のとき
        if ((seletedText.IndexOf('+') != -1) || (seletedText.IndexOf('-') != -1))
        {
         e.SuppressKeyPress = true;
        }
       }
       else
       {
        e.SuppressKeyPress = true;
       }
      }
      return;
     }
     else if (keyCode == Keys.Oemplus && e.Shift)
     {
      //'+'
      if (text.Length > 0)
      {
       if (numberTextBox.SelectionStart == 0)
       {
        //カーソルが先頭位置のとき
        if ((seletedText.IndexOf('+') != -1) || (seletedText.IndexOf('-') != -1))
        {
         e.SuppressKeyPress = true;
        }
       }
       else
       {
        e.SuppressKeyPress = true;
       }
      }
      return;
     }
     else if (keyCode == Keys.Subtract)
     {
      //'-'(テンキー)
      if (text.Length > 0)
      {
       if (numberTextBox.SelectionStart == 0)
       {
        //カーソルが先頭位置のとき
        if ((seletedText.IndexOf('+') != -1) || (seletedText.IndexOf('-') != -1))
        {
         e.SuppressKeyPress = true;
        }
       }
       else
       {
        e.SuppressKeyPress = true;
       }
      }
      return;
     }
     else if (keyCode == Keys.Add)
     {
      //'+'(テンキー)
      if (text.Length > 0)
      {
       if (numberTextBox.SelectionStart == 0)
       {
        //カーソルが先頭位置のとき
        if ((seletedText.IndexOf('+') != -1) || (seletedText.IndexOf('-') != -1))
        {
         e.SuppressKeyPress = true;
        }
       }
       else
       {
        e.SuppressKeyPress = true;
       }
      }
      return;
     }
     else if (keyCode == Keys.OemPeriod && !e.Shift)
     {
      //'.'
      if (text.Length > 0)
      {
       string first = text.Substring(0, numberTextBox.SelectionStart);
       // Same text as seletedText: everything after the selection.
       string second = text.Substring(index, numberTextBox.Text.Length - index);

       if (first.IndexOf('.') != -1)
       {
        //先方にドットがあれば
        e.SuppressKeyPress = true;
        return;
       }
       else if (second.IndexOf('.') != -1)
       {
        //後方にドットがあれば
        e.SuppressKeyPress = true;
        return;
       }
       else if (numberTextBox.SelectionStart == 0)
       {
        //カーソルが先頭位置のとき
        if ((second.IndexOf('-') != -1) || (second.IndexOf('+') != -1))
        {
         // At the start a dot may not go in front of a sign: with "-5" and the caret at 0 the dot
         // is refused.
         e.SuppressKeyPress = true;
        }
       }
      }
      return;
     }
     else if (keyCode == Keys.Decimal)
     {
      //'.'(テンキー)
      if (text.Length > 0)
      {
       string first = text.Substring(0, numberTextBox.SelectionStart);
       string second = text.Substring(index, numberTextBox.Text.Length - index);

       if (first.IndexOf('.') != -1)
       {
        //先方にドットがあれば
        e.SuppressKeyPress = true;
        return;
       }
       else if (second.IndexOf('.') != -1)
       {
        //後方にドットがあれば
        e.SuppressKeyPress = true;
        return;
       }
       else if (numberTextBox.SelectionStart == 0)
       {
        //カーソルが先頭位置のとき
        if ((second.IndexOf('-') != -1) || (second.IndexOf('+') != -1))
        {
         e.SuppressKeyPress = true;
        }
       }
      }
      return;
     }
     else
     {
      e.SuppressKeyPress = true;
     }
     break;
   }

  }

  /// <summary>
  ///マニュアルガンマによって文字数を制限します。
  /// </summary>
  /// <param name="textBox">処理するテキストボックス</param>
  /// <param name="digit">テキストボックスの文字数の限制値</param>
  /// <param name="trimFlag">先方と後方のスペースを削除ファイル</param>
  /// <param name="numberFlag">"-"を削除ファイル</param>
  public static void handleTextBox_TextChanged(TextBox textBox, int digit, bool trimFlag, bool numberFlag)
  {
   if (textBox == null)
   {
    throw new ArgumentNullException("input");
   }

   // Empty text is left as it is.
   if (textBox.Text.Length > 0)
   {
    // In Windows Forms, each Text assignment that changes the value raises TextChanged again, so
    // when this method runs from that event it is re-entered with the already trimmed text.
    if (trimFlag)
    {
     if (textBox.Text.StartsWith(" "))
     {
      // Only spaces are trimmed; tabs and other white space stay. The caret moves to the start
      // after a leading trim and to the end after a trailing one.
      textBox.Text = textBox.Text.TrimStart(new Char[] { ' ' });
      textBox.SelectionStart = 0;
     }
     if (textBox.Text.EndsWith(" "))
     {
      textBox.Text = textBox.Text.TrimEnd(new Char[] { ' ' });
      textBox.SelectionStart = textBox.Text.Length;
     }
    }

    // status marks, per character, whether it is kept. selectionStartWK begins at the caret and
    // moves to each rejected index, so the caret ends at the last removed character.
    char[] wk = textBox.Text.ToCharArray();
    bool[] status = new bool[wk.Length];
    int selectionStartWK = textBox.SelectionStart;

    // Without numberFlag only characters above code 128 are removed, e.g. full-width characters.
    if (!numberFlag)
    {
     for (int i = 0; i < wk.Length; i++)
     {
      status[i] = true;
      //全角文字
      if (wk[i] > 128)
      {
       status[i] = false;
       selectionStartWK = i;
      }
     }
    }
    else
    {
     for (int i = 0; i < wk.Length; i++)
     {
      status[i] = true;
      // Only the last dot survives: a dot is dropped when another dot follows it, so "1.2.3"
      // becomes "12.3".
      if (wk[i] == '.')
      {
       //複数の「.」
       for (int j = i + 1; j < wk.Length; j++)
       {
        if (wk[j] == '.')
        {
         status[i] = false;
         selectionStartWK = i;
        }
       }
      }
      else if (wk[i] == '-' || wk[i] == '+')
      {
       //複数の「-」と途中の「-」
       if (i != 0)
       {
        // A sign is kept only as the first character; "-1-2" becomes "-12".
        status[i] = false;
        selectionStartWK = i;
       }
      }
      else if ((wk[i] < '0') || (wk[i] > '9'))
      {
       //数字ではない
       status[i] = false;
       // Any other non-digit is dropped, so with numberFlag letters, spaces and full-width
       // characters all go.
       selectionStartWK = i;
      }
     }
    }

    // Kept characters are packed to the front; keptCount counts them and the unused tail is cut off
    // below.
    char[] temp = new char[wk.Length];
    int keptCount = 0;
    for (int k = 0; k < wk.Length; k++)
    {
     // Clearing slot k cannot erase a kept character, because keptCount never exceeds k; when
     // keptCount equals k the kept character is written back into the same slot right after.
     temp[k] = '\0';
     if (status[k])
     {
      temp[keptCount] = wk[k];
      keptCount++;
     }
    }

    string wk2 = new string(temp);

    wk2 = wk2.Substring(0, keptCount);
    textBox.Text = wk2;
    ////文字数制限
    if (textBox.Text.Length > digit)
    {
     // Keeps the first digit characters, e.g. digit 6 turns "1234567" into "123456". A negative
     // digit makes Substring throw whenever the text is non-empty.
     textBox.Text = textBox.Text.Substring(0, digit);
    }

    // Removals and truncation can leave the remembered caret past the end; it is then placed at
    // the end.
    if (selectionStartWK <= textBox.Text.Length)
    {
     textBox.SelectionStart = selectionStartWK;
    }
    else
    {
     textBox.SelectionStart = textBox.Text.Length;
    }
   }
  }
  #endregion

  /// <summary>
  /// ファイル名の検証
  /// </summary>
  /// <param name="fileName"></param>
  /// <returns></returns>
  public static bool ValidateFileName(string fileName)
  {
   bool ret = true;
   // Null or empty names are invalid.
   if (!string.IsNullOrEmpty(fileName))
   {
    // Encoding.Default depends on the platform and system settings; any resulting byte above 127
    // fails the name.
    byte[] bytes = System.Text.Encoding.Default.GetBytes(fileName);

    ArrayList limitSignList = new ArrayList(m_LimitSign);

    for (int i = 0; i < bytes.Length; i++)
    {
     if (0 > bytes[i] || 127 < bytes[i])
     {
      ret = false;
      break;
     }
     // Each byte, cast to char, is looked up in m_LimitSign, where the boxed chars compare by
     // value. Checking stops at the first bad byte, but the later checks still run and can only
     // keep the result false.
     if (limitSignList.Contains((char)bytes[i]))
     {
      ret = false;
      break;
     }
    }

    // Names starting with a space or a dot fail even if every character is allowed.
    if (fileName.StartsWith(" ") || fileName.StartsWith("."))
    {
     ret = false;
    }

    string trueFileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
    // The length limit counts the name without its extension: "ABCDEFGHIJKL.cfe" passes,
    // "ABCDEFGHIJKLM.cfe" does not.
    if (trueFileName.Length > FileNameMaxLength)
    {
     ret = false;
    }
   }
   else
   {
    ret = false;
   }

   return ret;
  }

  /// <summary>
  /// ファイル名の検証
  /// </summary>
  /// <param name="fileName"></param>
  /// <returns></returns>
  public static bool ValidateMLUTFileName(string fileName)
  {
   bool ret = true;
   if (!string.IsNullOrEmpty(fileName))
   {
    byte[] bytes = System.Text.Encoding.Default.GetBytes(fileName);

    // Same checks as ValidateFileName, differing only in the forbidden character set.
    ArrayList limitSignList = new ArrayList(m_MLUTLimitSign);

    for (int i = 0; i < bytes.Length; i++)
    {
     if (0 > bytes[i] || 127 < bytes[i])
     {
      ret = false;
      break;
     }
     if (limitSignList.Contains((char)bytes[i]))
     {
      ret = false;
      break;
     }
    }

    if (fileName.StartsWith(" ") || fileName.StartsWith("."))
    {
     ret = false;
    }

    string trueFileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
    if (trueFileName.Length > FileNameMaxLength)
    {
     ret = false;
    }
   }
   else
   {
    ret = false;
   }

   return ret;
  }

  /// <summary>
  /// float値の比較（diff指定）
  /// </summary>
  /// <param name="data1">比較する部分値1</param>
  /// <param name="data2">比較する部分値2</param>
  /// <param name="diff"></param>
  /// <returns></returns>
  public static int CompareFloat(float data1, float data2, float diff)
  {
   // Zero, a negative value and NaN all fail this test and throw.
   if (!(diff > 0.0f))
   {
    throw new ArgumentNullException("Error parameters: diff must be greater than zero");
   }

   int ret = 0;
   // Inside the tolerance counts as equal, else the sign of the difference decides. E.g. with diff
   // 0.01, 1.005 against 1.0 gives 0 and 1.1 against 1.0 gives 1. A NaN operand fails both tests
   // and gives -1.
   if (Math.Abs(data1 - data2) <= diff)
   {
    ret = 0;
   }
   else if ((data1 - data2) > diff)
   {
    ret = 1;
   }
   else
   {
    ret = -1;
   }

   return ret;
  }

  /// <summary>
  /// UI表示文字列と内部データとを比較
  /// </summary>
  /// <param name="UIData">UI画面に表示される文字列</param>
  /// <param name="modelData">データ文字列</param>
  /// <param name="digits">桁数</param>
  /// <returns>はい場合は、1ではない場合は、0</returns>
  public static int CompareUIAndModelData(float UIData, float modelData, int digits)
  {
   // Four decimals, with digits as the total length. Both values are formatted the same way, so
   // they count as equal when they would show the same text: with digits 6, 1.23451 and 1.23449
   // both become "1.2345".
   int decDigits = 4;  //10進数の小数点以降の桁数
   string modelDataStr = FloatValueToUIString(modelData, digits, decDigits);
   string UIDataStr = FloatValueToUIString(UIData, digits, decDigits);
   // Zero means the two displayed texts match; other values follow String.Compare's ordering of
   // the model text against the UI text.
   return String.Compare(modelDataStr, UIDataStr);
  }
  /// <summary>
  /// decDigits of -1 lifts the cap on decimals, leaving only the length limit.
  /// </summary>
  public static int CompareUIAndModelData(float UIData, float modelData, int digits, int decDigits)
  {
   string modelDataStr = FloatValueToUIString(modelData, digits, decDigits);
   string UIDataStr = FloatValueToUIString(UIData, digits, decDigits);
   return String.Compare(modelDataStr, UIDataStr);
  }
  /// <summary>
  /// CDLUI表示文字列と内部データとを比較
  /// </summary>
  /// <param name="UIData">UI画面に表示される文字列</param>
  /// <param name="modelData">データ文字列</param>
  /// <param name="type">CDLパラメータ種類</param>
  /// <returns>はい場合は、1ではない場合は、0</returns>
  public static int CompareUIAndModelDataForCDL(float UIData, float modelData, SLOPType type)
  {
   // Three decimals; the total length depends on the parameter kind.
   int decDigits = 3;  //10進数の小数点以降の桁数
   int limitMaxLength = 0;
   // For a SLOPType outside these five the length stays 0, both texts come out empty and the
   // method returns 0.
   switch (type)
   {
    case SLOPType.SLOP:
    case SLOPType.LIFT:
    case SLOPType.POWER:
     limitMaxLength = 8;
     break;
    case SLOPType.OFFSET:
     limitMaxLength = 6;
     break;
    case SLOPType.SATURATION:
     limitMaxLength = 7;
     break;
   }

   string modelDataStr = FloatValueToUIString(modelData, limitMaxLength, decDigits);
   string UIDataStr = FloatValueToUIString(UIData, limitMaxLength, decDigits);
   return String.Compare(modelDataStr, UIDataStr);
  }

  /// <summary>
  /// データ文字列を表示できる形式に変換
  /// </summary>
  /// <param name="inputValue">浮動小数点型</param>
  /// <param name="lengthLimit">文字列最大長</param>
  /// <param name="decdigitsLimit">小数点以降の文字列最大長</param>
  /// <returns>表示文字列</returns>
  public static string FloatValueToUIString(float inputValue, int lengthLimit, int decdigitsLimit)
  {
   // F10 gives ten decimals, so the integer part and the position of the dot are known before any
   // rounding.
   string inputValueString = inputValue.ToString("F10");
   int indexPoint = inputValueString.IndexOf(".");
   if (-1 != indexPoint)
   {//データ文字列に.を含んでいる場合
    // Room for decimals once the integer part and the dot are counted. E.g. 12.3456 with
    // lengthLimit 6 and decdigitsLimit 4: dot at 2, room 6-1-2 = 3, under the cap of 4, so F3
    // gives "12.346".
    int decimalDigits = lengthLimit - 1 - indexPoint;
    if (0 <= decimalDigits)
    {//設定される文字列最大長内
     if ((-1 != decdigitsLimit) && (decimalDigits > decdigitsLimit))
     {
      //小数点以降の文字列を制限する場合、且つ小数点以降の文字列は小数点以降の文字列最大長以上
      decimalDigits = decdigitsLimit;
     }
     // The F format rounds, so the last shown digit is rounded, not cut.
     string formatstr = "{0:F" + decimalDigits.ToString() + "}";
     inputValueString = String.Format(formatstr, inputValue);
    }
    else
    {
     // No room for decimals: when the integer part exactly fills the limit the value is rounded to
     // a whole number, e.g. 123456.7 with limit 6 gives "123457".
     if (indexPoint == lengthLimit)
     {//小数点以降の文字列はない場合
      inputValueString = String.Format("{0:F0}", inputValue);
     }
     else
     {
      // A longer integer part is cut, not rounded: 1234567.5 with limit 6 gives "123456".
      inputValueString = inputValueString.Substring(0, lengthLimit);
     }
    }
   }
   else
   {//データ文字列に.を含んでいない場合
    // Reached when the text has no '.' at all; it is cut to the limit or padded with a dot and
    // zeros.
    if (inputValueString.Length >= lengthLimit)
    {//データ文字列長が設定される最大長以上の場合
     inputValueString = inputValueString.Substring(0, lengthLimit);
    }
    else
    {
     inputValueString += ".";
     // Pad target is the text plus the dot plus the wanted decimals, capped at lengthLimit; -1
     // pads all the way to lengthLimit. E.g. "12" with limit 6 and 2 decimals becomes "12.00".
     int lengthLimit2 = inputValueString.Length + decdigitsLimit;
     if (-1 == decdigitsLimit)
     {
      lengthLimit2 = lengthLimit;
     }
     if (lengthLimit2 > lengthLimit)
     {
      lengthLimit2 = lengthLimit;
     }
     while (inputValueString.Length < lengthLimit2)
     {
      inputValueString += "0";
     }
    }
   }
   return inputValueString;
  }
  /// <summary>
  /// CDLデータ文字列を表示できる形式に変換
  /// </summary>
  /// <param name="inputValue">浮動小数点型</param>
  /// <param name="decimalLimit">小数点以降の文字列最大長 </param>
  /// <returns>表示文字列</returns>
  public static string FloatValueToUIStringCDL(float inputValue, int decimalLimit,SLOPType type)
  {
   // Same total lengths as CompareUIAndModelDataForCDL; any other SLOPType leaves 0.
   int lengthLimit = 0;
   switch (type)
   {
    case SLOPType.SLOP:
    case SLOPType.LIFT:
    case SLOPType.POWER:
     lengthLimit = 8;
     break;
    case SLOPType.OFFSET:
     lengthLimit = 6;
     break;
    case SLOPType.SATURATION:
     lengthLimit = 7;
     break;
   }
   // Converting a float to decimal keeps at most seven significant digits, so the text is short,
   // e.g. 1.5f becomes "1.5".
   string inputValueString = Convert.ToDecimal(inputValue).ToString();
   int indexPoint = inputValueString.IndexOf(".");
   if (-1 != indexPoint)
   {//データ文字列に.を含んでいる場合
    // Number of decimals the text already has.
    int surplusLength = inputValueString.Length - indexPoint - 1;
    // Too few decimals: F pads with zeros, e.g. 1.5 with decimalLimit 3 becomes "1.500".
    if (decimalLimit > surplusLength)
    {
     string formaString = "{0:F" + decimalLimit.ToString() + "}";
     inputValueString = String.Format(formaString, inputValue);
    }
    else
    {
     // Enough or too many decimals: rounds to decimalLimit, e.g. 1.23456 with 3 gives "1.235".
     // Rounding drops trailing zeros, so the lines below pad again: 1.2004 gives "1.2", then
     // "1.200".
     inputValueString = Math.Round(inputValue, decimalLimit).ToString();
     indexPoint = inputValueString.IndexOf(".");
     int decimalCount = (-1 != indexPoint) ? inputValueString.Length - 1 - indexPoint : -1;
     if (-1 != decimalCount)
     {
      if (decimalLimit > decimalCount)
      {
       while (decimalCount < decimalLimit)
       {
        inputValueString = inputValueString + "0";
        decimalCount = inputValueString.Length - 1 - indexPoint;
       }
      }
     }
     else
     {
      // Rounding reached a whole number, so the text has no dot: 2.9996 with 3 decimals rounds to
      // "3" and is padded to "3.000" here, or cut to lengthLimit when the number is that long.
      if (inputValueString.Length >= lengthLimit)
      {//データ文字列長が設定される最大長以上の場合
       inputValueString = inputValueString.Substring(0, lengthLimit);
      }
      else
      {
       inputValueString += ".";
       int lengthLimit2 = inputValueString.Length + decimalLimit;
       if (-1 == decimalLimit)
       {
        lengthLimit2 = lengthLimit;
       }
       if (lengthLimit2 > lengthLimit)
       {
        lengthLimit2 = lengthLimit;
       }
       while (inputValueString.Length < lengthLimit2)
       {
        inputValueString += "0";
       }
      }
     }
    }
   }
   else
   {//データ文字列に.を含んでいない場合
    // Whole-number input, e.g. 2 with 3 decimals gives "2.000"; text of lengthLimit characters or
    // more is cut, so "123456789" with limit 8 becomes "12345678".
    if (inputValueString.Length >= lengthLimit)
    {//データ文字列長が設定される最大長以上の場合
     inputValueString = inputValueString.Substring(0, lengthLimit);
    }
    else
    {
     inputValueString += ".";
     int lengthLimit2 = inputValueString.Length + decimalLimit;
     if (-1 == decimalLimit)
     {
      lengthLimit2 = lengthLimit;
     }
     if (lengthLimit2 > lengthLimit)
     {
      lengthLimit2 = lengthLimit;
     }
     while (inputValueString.Length < lengthLimit2)
     {
      inputValueString += "0";
     }
    }
   }
   return inputValueString;
  }


  /// <summary>
  /// CDLData Format To String
  /// </summary>
  /// <param name="inputValue">Input CDLData </param>
  /// <param name="decimalLimit">Format decimal number</param>
  /// <param name="lengthLimit"> string length</param>
  /// <returns>返回格式化字符串</returns>
  public static string FloatValueToUIStringDminmax(float inputValue, int decimalLimit, int lengthLimit)
  {
   // Same steps as FloatValueToUIStringCDL, with lengthLimit passed in instead of chosen by
   // SLOPType.
   string inputValueString = Convert.ToDecimal(inputValue).ToString();
   int indexPoint = inputValueString.IndexOf(".");
   if (-1 != indexPoint)
   {//データ文字列に.を含んでいる場合
    int surplusLength = inputValueString.Length - indexPoint - 1;
    if (decimalLimit > surplusLength)
    {
     string formaString = "{0:F" + decimalLimit.ToString() + "}";
     inputValueString = String.Format(formaString, inputValue);
    }
    else
    {
     inputValueString = Math.Round(inputValue, decimalLimit).ToString();
     indexPoint = inputValueString.IndexOf(".");
     int decimalCount = (-1 != indexPoint) ? inputValueString.Length - 1 - indexPoint : -1;
     if (-1 != decimalCount)
     {
      if (decimalLimit > decimalCount)
      {
       while (decimalCount < decimalLimit)
       {
        inputValueString = inputValueString + "0";
        decimalCount = inputValueString.Length - 1 - indexPoint;
       }
      }
     }
     else
     {
      if (inputValueString.Length >= lengthLimit)
      {//データ文字列長が設定される最大長以上の場合
       inputValueString = inputValueString.Substring(0, lengthLimit);
      }
      else
      {
       inputValueString += ".";
       int lengthLimit2 = inputValueString.Length + decimalLimit;
       if (-1 == decimalLimit)
       {
        lengthLimit2 = lengthLimit;
       }
       if (lengthLimit2 > lengthLimit)
       {
        lengthLimit2 = lengthLimit;
       }
       while (inputValueString.Length < lengthLimit2)
       {
        inputValueString += "0";
       }
      }
     }
    }
   }
   else
   {//データ文字列に.を含んでいない場合
    if (inputValueString.Length >= lengthLimit)
    {//データ文字列長が設定される最大長以上の場合
     inputValueString = inputValueString.Substring(0, lengthLimit);
    }
    else
    {
     inputValueString += ".";
     int lengthLimit2 = inputValueString.Length + decimalLimit;
     if (-1 == decimalLimit)
     {
      lengthLimit2 = lengthLimit;
     }
     if (lengthLimit2 > lengthLimit)
     {
      lengthLimit2 = lengthLimit;
     }
     while (inputValueString.Length < lengthLimit2)
     {
      inputValueString += "0";
     }
    }
   }
   return inputValueString;
  }

  #region new process for float value

  /// <summary>
  /// float値の比較（デフォルトdiff指定）
  /// </summary>
  /// <param name="data1">比較する部分値1</param>
  /// <param name="data2">比較する部分値2</param>
  /// <returns></returns>
  public static int CompareFloat(float data1, float data2)
  {
   // Uses a tolerance of 0.000001, so 1.0 and 1.0000005 compare as equal.
   return CompareFloat(data1, data2, default_float_diff);
  }

  #endregion

  #region New method for Presetname judge



  /// <summary>
  /// CFE形式ファイル判定
  /// </summary>
  /// <param name="gammaFileName">ファイル名</param>
  /// <param name="nowNameList">ファイル名リスト</param>
  /// <returns>CFEファイル名</returns>
  public static string AdjustNameInCFE(string gammaFileName, ArrayList nowNameList)
  {
   // A null name throws ArgumentException; a null nowNameList throws NullReferenceException at the
   // first foreach.
   if (null == gammaFileName)
   {
    throw new System.ArgumentException();
   }

   char FOLLET_SEPARATOR = '-';
   int FILENAME_LENGTH = 12;

   bool haveSameName = false;
   int lastSeparatorIndex = -1;
   string supString = string.Empty;
   string sameNameSupStr = string.Empty;
   int sameNameSupStrLength = 0;
   long suffixNumber = 0;
   // The suffix counter wraps back to 1 once it passes ten nines.
   long Max_Number_For_Suffix = 9999999999;  //-の後ろに付く最大値
   long increment = 1;
   // Each pass tests the current name against the whole list, ignoring case; a free name ends the
   // loop, otherwise a '-' suffix is set from increment and the next pass tries again. E.g.
   // "GAMMA" against {"GAMMA", "GAMMA-1"} becomes "GAMMA-1", then "GAMMA-2", which is returned.
   while (true)
   {
    if (increment > Max_Number_For_Suffix)
    {
     increment = 1;
    }
    foreach (string fileName in nowNameList)
    {
     if (String.Compare(fileName, gammaFileName, true)==0)
     {
      haveSameName = true;
     }
    }
    if(!haveSameName)
    {//ファイルは存在していない場合
     break;
    }
    haveSameName = false;
    // The last '-' decides how the suffix is set: none appends "-N"; one past the start replaces a
    // numeric suffix; one at the start replaces the whole name.
    lastSeparatorIndex = gammaFileName.LastIndexOf(FOLLET_SEPARATOR);
    if (-1 == lastSeparatorIndex)
    {
     gammaFileName += FOLLET_SEPARATOR + increment.ToString();
    }
    else if (0 != lastSeparatorIndex)
    {
     supString = gammaFileName.Substring(lastSeparatorIndex + 1);
     try
     {
      // A suffix that does not parse counts as 0, so it is kept and "-N" is added after it: "A-B"
      // becomes "A-B-1", and "X-0" becomes "X-0-1" as well.
      suffixNumber = Int64.Parse(supString);
     }
     catch
     {
      suffixNumber = 0;
     }
     if (0 != suffixNumber)
     {
      // A non-zero numeric suffix is replaced by the current counter, not raised from its own
      // value: "GAMMA-7" with increment 1 becomes "GAMMA-1".
      gammaFileName = gammaFileName.Substring(0, lastSeparatorIndex);
      gammaFileName += FOLLET_SEPARATOR + increment.ToString();
     }
     else
     {
      gammaFileName += FOLLET_SEPARATOR + increment.ToString();
     }
    }
    else
    {
     // A name starting with '-' and having no later '-' is replaced entirely by "-N".
     gammaFileName = FOLLET_SEPARATOR + increment.ToString();
    }
    // Over 12 characters: the part before the last '-' is shortened by the excess and the suffix
    // kept. E.g. "ABCDEFGHIJKL-1" (14) becomes "ABCDEFGHIJ-1". With d suffix digits the base keeps
    // 11 - d characters, at least one since d is at most 10.
    if (gammaFileName.Length > FILENAME_LENGTH)
    {
     lastSeparatorIndex = gammaFileName.LastIndexOf(FOLLET_SEPARATOR);
     sameNameSupStr = gammaFileName.Substring(0, lastSeparatorIndex);
     sameNameSupStrLength = sameNameSupStr.Length - (gammaFileName.Length - FILENAME_LENGTH);
     sameNameSupStr = sameNameSupStr.Substring(0, sameNameSupStrLength);
     try
     {
      supString = gammaFileName.Substring(lastSeparatorIndex + 1, gammaFileName.Length - lastSeparatorIndex - 1);
     }
     catch(Exception ex) 
     {
       ex.Message.ToString();
     }
     gammaFileName = sameNameSupStr + FOLLET_SEPARATOR + supString;
    }
    // The counter grows on every pass, so the next clash tries the next number.
    increment++;
   }

   return gammaFileName;
  }

  /// <summary>
  /// 获取客户端当前时间字符串
  /// </summary>
  /// <returns>客户端当前时间字符串</returns>
  public static string GetNowTimeString()
  {
   // Local time, not converted: "u" prints the value as given and appends 'Z'. The milliseconds
   // follow after a comma as three digits, e.g. ",007".
   DateTime dateTime = DateTime.Now;
   return dateTime.ToString("u")+","+dateTime.Millisecond.ToString("D3");
  }
  #endregion
  #endregion
 }
}
