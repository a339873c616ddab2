/*
 * Groups two strings and six integers into one plain value; callers set and read each field
 * directly.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
 public struct CfeInverseLutExportFormState
 {
  public string IBitDepth;
  public string IMappingEXP;
  public int IWhiteXEXP;
  public int IBlackXEXP;
  public int IWhiteYEXP;
  public int IBlackYEXP;
  public int IXMapEXP;
  public int IYMapEXP;
 }

}
