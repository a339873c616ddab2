/*
 * Contract for an interactive gamma-curve editor. Twelve events carry status to listeners, as
 * flags such as validFlag and isHolded, a mouse point or a y string. Eighteen methods run the
 * commands those events describe: undo, redo, restore, point selection and deletion, moving points
 * or the curve, zooming and view resets. Thirteen of the methods carry an unrestricted
 * EnvironmentPermission link demand; UndoValid, RedoValid, ArrowAction, ZoomIn and ZoomOut do not.
 */
namespace Sony.CamEditor.GUI.UIStudio
{

	/// <summary>
	/// Summary description for IGDDraw.
	/// </summary>
	public interface IGDDraw
	{
		event ChangeUndoStatusEventHandler ChangeUndoStatusEvent;
		event ChangeRedoStatusEventHandler ChangeRedoStatusEvent;
		event ShowMouseCoordinateEventHandler ShowMouseCoordinateEvent;
		event ChangeZoomInStatusEventHandler ChangeZoomInStatusEvent;
		event ChangeZoomOutStatusEventHandler ChangeZoomOutStatusEvent;
		event ChangeArrowStatusEventHandler	ChangeArrowStatusEvent;
		event ChangeAutoAddPointsStatusEventHandler ChangeAutoAddPointsStatusEvent;
		event ChangeDeletePointsStatusEventHandler ChangeDeletePointsStatusEvent;
		event ChangeMoveCurveStatusEventHandler ChangeMoveCurveStatusEvent;
		event ChangeMoveCurveYValueStatusEventHandler ChangeMoveCurveYValueStatusEvent;
		event ChangeRestoreStatusEventHandler ChangeRestoreStatus;
		event ChangeEditMenuStatusEventHandler ChangeEditMenuStatusEvent;

		/// <summary>
		/// A LinkDemand checks only the immediate caller, once when the call is linked, for
		/// unrestricted EnvironmentPermission; the other attributed members repeat the same demand.
		/// </summary>
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void WhenLoseFocus();

		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void UndoAction();
		
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void RedoAction();
		
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void RestoreAction();
		
		/// <summary>
		/// UndoValid and RedoValid are plain queries with no permission demand, a direct
		/// alternative to waiting for the undo and redo status events.
		/// </summary>
		bool UndoValid();
			
		bool RedoValid();
			
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		bool DeleteAllPoint();
		
		void ArrowAction();
		
		/// <summary>
		/// ComVisible(false) hides this single member from COM clients even if the interface itself
		/// is exposed to COM.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		bool AutoSelectPoints();
		
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void MoveControlPoint(System.Drawing.PointF newPoint);
		
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void MoveGammaCurve(float yValue);

		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void MoveGammaMaxPoint(float yValue);
		
		void ZoomIn();

		void ZoomOut();
		
		/// <summary>
		/// The size arrives as text, matching the string xValue that ChangeXSizeStatusEventHandler
		/// carries.
		/// </summary>
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void ResetViewArea(string xSize);

		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void ShowSamplingData(bool flag);
		
		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void ChangeKneeOff(bool kneeOff);

		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		void ReCalculateTrackPoints(System.Drawing.PointF maxPoint);
	}
}
