using System.Drawing;

namespace Sony.CamEditor.GUI.UIStudio
{
 /// <summary>
 /// 曲線色アレイ
 /// </summary>
 public struct DrawingCurveColors
 {
  /// <summary>
  /// Kneeカーブ
  /// </summary>
  public static System.Drawing.Color Brown = System.Drawing.Color.Brown;

  /// <summary>
  /// Grayカーブ
  /// </summary>
  public static System.Drawing.Color Yellow = System.Drawing.Color.Yellow;

  /// <summary>
  /// BLKWhiteカーブ
  /// </summary>
  public static System.Drawing.Color Purple = System.Drawing.Color.Purple;

  /// <summary>
  /// VBRカーブ
  /// </summary>
  public static System.Drawing.Color LightGreen = System.Drawing.Color.Gold;

  /// <summary>
  /// ユーザーガンマカーブ
  /// </summary>
  public static System.Drawing.Color LightBlue = Color.FromArgb(153, 51, 0);

  /// <summary>
  /// 編集中の新しいカーブ
  /// </summary>
  public static System.Drawing.Color EditedBlack = System.Drawing.Color.Black;
 }
}
