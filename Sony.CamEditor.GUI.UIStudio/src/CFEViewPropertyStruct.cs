namespace Sony.CamEditor.GUI.UIStudio
{
 public struct CFEViewPropertyStruct
 {
  /// <summary>
  /// customerPictureControlVisible value. It means if Camera Picture control is opened.
  /// </summary>
  public bool IsGammaControlOn;
  /// <summary>
  /// listTableVisible value. It means if GammaDataList is opened.
  /// </summary>
  public bool IsDataListOn;
  /// <summary>
  /// graphDialogVisible value. It means if Graph Area is opened.
  /// </summary>
  public bool IsGraphOn;
  /// <summary>
  /// scaleparallel value. It means X and Y ratio is lock or not.
  /// </summary>
  public bool IsScaleLinear;

  /// <summary>
  /// The first argument fills IsGammaControlOn even though it is named isCameraControlOn; the other
  /// three map one to one in order.
  /// </summary>
  public CFEViewPropertyStruct(bool isCameraControlOn, bool isDataListOn, bool isGraphOn, bool isScaleLinear)
  {
   this.IsGammaControlOn = isCameraControlOn;
   this.IsDataListOn = isDataListOn;
   this.IsGraphOn = isGraphOn;
   this.IsScaleLinear = isScaleLinear;
  }
 }
}
