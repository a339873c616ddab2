namespace Sony.CamEditor.GUI.UIStudio
{
 public struct CFEZoomManagerPropertyStruct
 {
  /// <summary>
  /// viewPortology value in zoomManager. It means view range.
  /// </summary>
  public int OpenFlag;
  /// <summary>
  /// quadrant value in zoomManager. It means view quadrant.
  /// </summary>
  public int Quadrant;

  /// <summary>
  /// xProportion value in zoomManager. It means horizontal coordinate magnification.
  /// </summary>
  public double XProportion;
  /// <summary>
  /// yProportion value in zoomManager. It means Vertical coordinate magnification.
  /// </summary>
  public double YProportion;

  /// <summary>
  /// Constructor parameters arrive in a different order from the field declarations: quadrant, the
  /// two proportions, then the open flag last.
  /// </summary>
  public CFEZoomManagerPropertyStruct(int quadrant, double xProportion, double yProportion, int openFlag)
  {
   this.Quadrant = quadrant;
   this.XProportion = xProportion;
   this.YProportion = yProportion;
   this.OpenFlag = openFlag;
  }
 }
}
