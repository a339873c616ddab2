using System.Runtime.InteropServices;

namespace Sony.CamEditor.GUI.UIStudio
{
 /// <summary>
 /// CDL状態
 /// </summary>
 public enum CDLState
 {
  /// <summary>
  /// Same names and numbers as CDLMonifyState, which lists them in the reverse order.
  /// </summary>
  CDLOFF = 0,
  CDLON = 1,
  QUANTELOFF = 2,
  QUANTELON = 3,
  /// <summary>
  /// Native MLUTPropertyDataStruct.CDLState codes, read by CfeWrapper.
  /// </summary>
  NONE = 0,
  ON = 1,
  OFF = 2,
  DISABLE = 3,
  /// <summary>
  /// States the list views check for; the engine does not report them.
  /// </summary>
  INVALID = 4,
  CDL_STATE_BUSY = 5
 }

 /// <summary>
 /// CDLParaType
 /// </summary>
 public enum CDLParaType
 {
  /// <summary>
  /// Apart from CDL_NONE and CDL_OFF, members number upward from 1 in the order lift, offset,
  /// power, slope, with channels R, B, G, M; saturation comes last at 17.
  /// </summary>
  CDL_NONE = -1,
  CDL_OFF = 0,
  CDL_LIFT_R,
  CDL_OFFSET_R,
  CDL_POWER_R,
  CDL_SLOP_R,
  CDL_LIFT_B,
  CDL_OFFSET_B,
  CDL_POWER_B,
  CDL_SLOP_B,
  CDL_LIFT_G,
  CDL_OFFSET_G,
  CDL_POWER_G,
  CDL_SLOP_G,
  CDL_LIFT_M,
  CDL_OFFSET_M,
  CDL_POWER_M,
  CDL_SLOP_M,
  CDL_SATURATION
 }


 /// <summary>
 /// CDLMonifyState
 /// </summary>
 public enum CDLMonifyState
 {
  QUANTELON = 3,
  QUANTELOFF = 2,
  CDLON = 1,
  CDLOFF = 0,
  /// <summary>
  /// Toggles of the CDL on/off box (CDLPreviewPanel): disable the CDL, switch it off entirely.
  /// </summary>
  Monify_Cdl_Disabled = 4,
  Monify_Off = 5
 };

 /// <summary>
 /// Float form of the CDL values with default layout; CDLPropertyDataCollection holds the same
 /// seventeen values as doubles at fixed offsets.
 /// </summary>
 public struct CDLTypeStruct
 {
  #region  POINT'S STRUCT

  public float SlopeR;
  public float SlopeG;
  public float SlopeB;
  public float SlopeM;

  public float LiftR;
  public float LiftG;
  public float LiftB;
  public float LiftM;

  public float OffsetR;
  public float OffsetG;
  public float OffsetB;
  public float OffsetM;

  public float PowerR;
  public float PowerG;
  public float PowerB;
  public float PowerM;

  public float Saturation;
  #endregion
 };


 /// <summary>
 /// CDLデータの格納　：　
 /// </summary>
 [StructLayout(LayoutKind.Explicit)]
 public struct CDLPropertyDataCollection
 {
  #region CDLデータポイント
  /// <summary>
  /// SlopeR double型
  /// </summary>
  [FieldOffset(0)]
  public double SlopeR;
  /// <summary>
  /// SlopeG double型
  /// </summary>
  [FieldOffset(8)]
  public double SlopeG;
  /// <summary>
  /// SlopeB double型
  /// </summary>
  [FieldOffset(16)]
  public double SlopeB;
  /// <summary>
  /// The M channel completes each group of four doubles, 32 bytes apiece; Saturation ends the
  /// struct at offset 128, 136 bytes in all.
  /// </summary>
  [FieldOffset(24)]
  public double SlopeM;

  /// <summary>
  /// OffsetR double型
  /// </summary>
  [FieldOffset(32)]
  public double OffsetR;
  /// <summary>
  /// OffsetG double型
  /// </summary>
  [FieldOffset(40)]
  public double OffsetG;
  /// <summary>
  /// OffsetB double型
  /// </summary>
  [FieldOffset(48)]
  public double OffsetB;
  [FieldOffset(56)]
  public double OffsetM;

  /// <summary>
  /// LiftR double型
  /// </summary>
  [FieldOffset(64)]
  public double LiftR;
  /// <summary>
  /// LiftG double型
  /// </summary>
  [FieldOffset(72)]
  public double LiftG;
  /// <summary>
  /// LiftB double型
  /// </summary>
  [FieldOffset(80)]
  public double LiftB;
  [FieldOffset(88)]
  public double LiftM;

  /// <summary>
  /// PowerR double型
  /// </summary>
  [FieldOffset(96)]
  public double PowerR;
  /// <summary>
  /// PowerG double型
  /// </summary>
  [FieldOffset(104)]
  public double PowerG;
  /// <summary>
  /// PowerB double型
  /// </summary>
  [FieldOffset(112)]
  public double PowerB;
  [FieldOffset(120)]
  public double PowerM;


  /// <summary>
  /// Offsets are explicit, so adding or reordering fields must keep every offset distinct and 8
  /// bytes apart to preserve the binary layout.
  /// </summary>
  [FieldOffset(128)]
  public double Saturation;

 

  #endregion

 }

 /// <summary>
 /// カーブタイプ
 /// </summary>
 public enum CDLCurveType
 {
  /// <summary>
  /// abcカーブ
  /// </summary>
  CDLParaCurve,
  /// <summary>
  /// 編集カーブ
  /// </summary>
  CDLOriginCurve

 };

}
