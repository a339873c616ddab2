namespace Sony.CamEditor.GUI.UIStudio
{
 /// <summary>
 /// MLUT画面可視性状態
 /// </summary>
 public struct CFEMLViewPropertyStruct
 {
  /// <summary>
  /// コネクトパネル可視フラグ
  /// </summary>
  public bool IsNetworkPanelVisible;
  /// <summary>
  /// MLUTファイラー可視フラグ
  /// </summary>
  public bool IsMLFilerVisible;
  /// <summary>
  /// グラフパネル可視フラグ
  /// </summary>
  public bool IsGraphAreaVisible;

 /// <summary>
 /// All three panel flags are set from the arguments in declaration order; there is no default, so
 /// every field must be supplied.
 /// </summary>
 public CFEMLViewPropertyStruct(bool isNetworkVsb, bool isFilerVsb, bool isGraphVsb)
  {
      this.IsNetworkPanelVisible = isNetworkVsb;
      this.IsMLFilerVisible = isFilerVsb;
      this.IsGraphAreaVisible = isGraphVsb;
  }
 }
}
