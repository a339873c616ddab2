/*
 * Three ResetPreviewPanel overloads: the fullest takes curve points, draw and view sizes, and
 * top-left and scroll positions; the others drop the positions, then also the curve data.
 */
namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for IGDPreview.
	/// </summary>
	public interface IGDPreview
	{
		void ResetPreviewPanel(
			System.Drawing.PointF[] curveData, 
			System.Drawing.SizeF curveDrawArea, 
			System.Drawing.SizeF curveViewArea, 
			System.Drawing.PointF curveTopLeft, 
			System.Drawing.PointF curveScrollPosition);
			
		void ResetPreviewPanel(
			System.Drawing.PointF[] curveData, 
			System.Drawing.SizeF curveDrawArea, 
			System.Drawing.SizeF curveViewArea);

		void ResetPreviewPanel(
			System.Drawing.SizeF curveDrawArea,
			System.Drawing.SizeF curveViewArea);
	}
}
