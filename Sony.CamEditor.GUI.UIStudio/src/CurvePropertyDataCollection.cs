/*
 * Holds one curve's ID, name, version, comments, base, update text, color and library base.
 * CurveSecureCode is a plain int, not a CurveSecureCodeType.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	public struct CurvePropertyDataCollection
	{
		public int CurveID;
		
		public string CurveName;
		
		public int CurveVersion;

		public string CurveComment1;

		public string CurveComment2;

		public string CurveBase;

		public string CurveUpdate;
		
		public int CurveColor;

		public string CurveLibraryBase;
		
		public int CurveSecureCode;
	}
}
