/*
 * Wraps one named curve held by a native curve engine that is reached through CfeWrapper and the
 * m_DllCfePtr handle. It caches that curve's track, sample and adjust points for drawing, and
 * turns mouse and panel input into engine edits. LoadCurveData must run first: it stores the
 * handle, the coordinate transfer and the name, and fetches the point collections that nearly
 * every other member reads. The mouse down, move and up handlers each split on ParameterEditMode
 * into a parametric path and a custom path. These paths share m_MouseUpFlag, the near and selected
 * point types, and m_CurveModifyState, which steps between MoveCurve and PrepareMoveCurve during
 * whole-curve drags. Hit tests subtract the scroll offset, convert to value space with m_CT, and
 * compare distances in location space.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw
{
	public class DrawingCurveData
	{
		#region virtual properties

		/// <summary>
		/// Read-only. Only LoadCurveData sets it, so it stays IntPtr.Zero until then;
		/// ParameterEditMode and IsEditorCurveData check for that value before they query the
		/// engine.
		/// </summary>
		public virtual IntPtr DllCfePtr
		{
			get
			{
				return this.m_DllCfePtr;
			}
		}

		public virtual int CurveID
		{
			get
			{
				return this.m_CurveID;
			}
			set
			{
				this.m_CurveID = value;
			}
		}

		public virtual GammaFileVersion FileVersion
		{
			get
			{
				return this.m_FileVersion;
			}
			set
			{
				this.m_FileVersion = value;
			}
		}

		public virtual bool GammaKneeOn
		{
			get
			{
				return this.m_GammaKneeOn;
			}
			set
			{
				this.m_GammaKneeOn = value;
			}
		}

		public virtual bool BlackClipOff
		{
			get
			{
				return this.m_BlackClipOff;
			}
			set
			{
				this.m_BlackClipOff = value;
			}
		}

		public virtual CvpAdjustPointStyleType NearPointType
		{
			get
			{
				return this.m_NearPointType;
			}
			set
			{
				this.m_NearPointType = value;
			}
		}

		/// <summary>
		/// Reads and writes the same field as NearPointType, so the two properties are
		/// interchangeable.
		/// </summary>
		public virtual CvpAdjustPointStyleType VirtualNearPointType
		{
			get
			{
				return this.m_NearPointType;
			}
			set
			{
				this.m_NearPointType = value;
			}
		}

		/// <summary>
		/// Same backing field and same setter logic as SelectedPointType, so it also refreshes
		/// m_SelectedPointStruct for any type other than ADJUSTPOINTNONE.
		/// </summary>
		public virtual CvpAdjustPointStyleType VirtualSelectPointType
		{
			get
			{
				return this.m_SelectedPointType;
			}
			set
			{
				if (CvpAdjustPointStyleType.ADJUSTPOINTNONE != value)
				{
					this.m_SelectedPointStruct = this.GetPointStructByTypeFromAdjustPoints(value);
				}
				this.m_SelectedPointType = value;
			}
		}

		/// <summary>
		/// For any type other than ADJUSTPOINTNONE, the setter also keeps a copy of that point's
		/// struct from m_AdjustPointAry. After a reload, LoadCurveData finds the selection again by
		/// matching those coordinates. Setting ADJUSTPOINTNONE keeps the previous copy. The lookup
		/// walks AdjustPointAry, so adjust points must already be loaded.
		/// </summary>
		public virtual CvpAdjustPointStyleType SelectedPointType
		{
			get
			{
				return this.m_SelectedPointType;
			}
			set
			{
				if (CvpAdjustPointStyleType.ADJUSTPOINTNONE != value)
				{
					this.m_SelectedPointStruct = this.GetPointStructByTypeFromAdjustPoints(value);
				}
				this.m_SelectedPointType = value;
			}
		}

		/// <summary>
		/// Value-space point, (500, 50) by default. CurveIsActivated reports Near when the mouse is
		/// within m_CurveActiveScope of it, and AdjustPointCanBeMoved starts its upper bound here.
		/// </summary>
		public virtual PointF VirtualMaxPoint
		{
			get
			{
				return this.m_VirtualMaxPoint;
			}
			set
			{
				this.m_VirtualMaxPoint = value;
			}
		}
		#endregion
		private IntPtr m_DllCfePtr = IntPtr.Zero;

		/// <summary>
		/// Pen widths. CurveNearState copies one of them into m_CurveWidth when its state changes.
		/// </summary>
		protected int m_CurveNormalWidth = 2;
		protected int m_CurveSelectedWidth = 3;
		protected int m_CurveNearWidth = 3;
		private const int m_PointsNumLimit = 3;
		/// <summary>
		/// Mouse position in value space, rounded to one decimal. A press in move-curve mode
		/// records it, and the custom move handler measures both the vertical drag and its 1-pixel
		/// move threshold from it.
		/// </summary>
		private PointF m_LastLoc = PointF.Empty;
		/// <summary>
		/// Position of the CUSTOM_POSITIVEMIN point at the moment a move-curve drag starts.
		/// </summary>
		private PointF m_LastZeroPoint = PointF.Empty;
		/// <summary>
		/// Record whether the current press started an engine point edit or curve drag, so that
		/// mouse up sends MouseUpAction_Method only in those cases.
		/// </summary>
		private bool m_SelectExistPtMouseDown = false;
		private bool m_MouvCurveMouseDown = false;
		private bool m_ModifySuccess = false;
		private GammaFileVersion m_FileVersion = GammaFileVersion.VER1;
		private int m_CurveID;
		private bool m_GammaKneeOn = false;
		private bool m_BlackClipOff = false;
		protected CvpAdjustPointStyleType m_NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
		protected CvpAdjustPointStyleType m_SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
		private AdjustPointStruct m_SelectedPointStruct;
		private PointF m_VirtualMaxPoint = new PointF(500F, 50F);
		/// <summary>
		/// Y of CUSTOM_POSITIVEMIN when move-curve mode is entered. Whole-curve drag offsets are
		/// computed relative to it.
		/// </summary>
		private float m_MoveCurveBenchmark;
		private float m_MoveCurveNewMark;
		private CurveStateStyle m_CurveNearState;
		private CurveModifyStatus m_CurveModifyState;
		private CoordinateTransfer m_CT;
		private AdjustPointStruct[] m_AdjustPointAry;
		private CurveStateStyle m_CurveState;
		private CurvePointFCollection m_CurvePointCollection;

		/// <summary>
		/// True while no button is held on a point. CurveIsActivated hit-tests only while it is
		/// true, and both move handlers drag only while it is false. A press on a point clears it
		/// and any mouse up sets it again.
		/// </summary>
		protected bool m_MouseUpFlag = true;
		private PointF m_StartPoint = PointF.Empty;
		private PointF m_DrawStartPoint = PointF.Empty;
		/// <summary>
		/// Default only. The DrawEndPoint getter replaces it with CT.CTEndPoint whenever CT is set.
		/// </summary>
		private PointF m_DrawEndPoint = new PointF(1000F, 109F);
		/// <summary>
		/// Radii passed to PointInTheRegion. They are compared against distances in location space,
		/// so they act as pixel distances whatever the axis scale.
		/// </summary>
		protected float m_PointActiveScope = 5F;
		protected float m_CurveActiveScope = 5F;
		public static Color COLOR_BROWN_BACKCOLOR = Color.FromArgb(0x99, 0x33, 0);
		public static Color COLOR_YELLOW_BACKCOLOR = Color.Gold;
		public static Color COLOR_PURPLE_BACKCOLOR = Color.Purple;
		public static Color COLOR_CYAN_BACKCOLOR = Color.FromArgb(0, 128, 128);
		public static Color COLOR_AZURE_BACKCOLOR = Color.FromArgb(0, 204, 255);
		protected float m_PointsNearScope = 5F;
		protected PointF m_OriginalStartPt = new PointF(UIStudioUtility.ZERO_X_LIMIT, UIStudioUtility.ZERO_X_LIMIT);
		protected PointF m_OriginalMaxPt = new PointF(UIStudioUtility.MAX_X_LIMIT, UIStudioUtility.MAX_Y_LIMIT);

		/// <summary>
		/// X used in place of a zero centre X in PointInTheRegion when the curve status is acHigh,
		/// so the point can be converted to a location.
		/// </summary>
		protected static readonly float LOGSCALE_MIN_LIMIT_X = 0.28125F;

		#region Constructer

		public DrawingCurveData()
		{

		}

		#endregion

		#region Undo redo restore

		/// <returns>return true if Undo saved</returns>
		public virtual bool IsUndoValid
		{
			// Asks the engine about this curve by name. Any exception is swallowed and reported as
			// false, so false covers both "nothing to undo" and a failed query.
			get
			{
				bool returnValue = false;
				try
				{
					returnValue = CfeWrapper.IsUndoValid_Method(m_DllCfePtr, CurveName);
				}
				catch (System.Exception ex)
				{
					ex.ToString();
				}
				return returnValue;
			}
		}

		/// <returns>return true if Redo saved</returns> 
		public virtual bool IsRedoValid
		{
			get
			{
				bool returnValue = false;
				try
				{
					returnValue = CfeWrapper.IsRedoValid_Method(m_DllCfePtr, CurveName);
				}
				catch (System.Exception ex)
				{
					ex.ToString();
				}
				return returnValue;
			}
		}

		/// <returns>return true if Restore saved</returns> 
		public virtual bool IsRestoreValid
		{
			get
			{
				bool returnValue = false;
				try
				{
					returnValue = CfeWrapper.IsRestoreValid_Method(m_DllCfePtr, CurveName);
				}
				catch (System.Exception ex)
				{
					ex.ToString();
				}
				return returnValue;
			}
		}

		#endregion

		#region MoveCurve

		public virtual float MoveCurveBenchmark
		{
			get
			{
				return this.m_MoveCurveBenchmark;
			}
		}

		/// <summary>
		/// The getter has a side effect: it re-reads the current Y of CUSTOM_POSITIVEMIN and stores
		/// it, and MoveCurveDistance depends on that stored value.
		/// </summary>
		public virtual float MoveCurveNewMark
		{
			get
			{
				m_MoveCurveNewMark = this.GetPointByTypeFromAdjustPoints(CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN).Y;
				return this.m_MoveCurveNewMark;
			}
		}

		/// <summary>
		/// Uses only stored fields, so read MoveCurveNewMark first to refresh the new mark.
		/// Example: benchmark 10, new mark 12.5, distance 2.5.
		/// </summary>
		public virtual float MoveCurveDistance
		{
			get
			{
				float value = this.m_MoveCurveNewMark - this.m_MoveCurveBenchmark;
				return value;
			}
		}

		#endregion

		#region undo
		/// <summary>UndoAction</summary>
		public virtual void UndoAction()
		{
			// The near and selected types are cleared before the engine changes the point set, so
			// neither can keep pointing at a point that the undo removes or moves. Exceptions are
			// swallowed.
			try
			{
				this.NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				this.SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				CfeWrapper.Undo_Method(m_DllCfePtr, CurveName);
			}
			catch (System.Exception ex)
			{
				ex.ToString(); 
			}
		}

		/// <summary>RedoAction</summary>
		public virtual void RedoAction()
		{
			try
			{
				this.NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				this.SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				CfeWrapper.Redo_Method(m_DllCfePtr, CurveName);
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>RestoreAction</summary>
		public virtual void RestoreAction()
		{
			try
			{
				this.NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				this.SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				CfeWrapper.Restore_Method(m_DllCfePtr, CurveName);
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
		}
		#endregion

		#region Draw Zone
		private int m_CurveWidth = 2;

		/// <summary>
		/// Get or set whether current curve activated.	
		/// </summary>
		public virtual CurveStateStyle CurveNearState
		{
			get
			{
				return this.m_CurveNearState;
			}
			set
			{
				// Near uses m_CurveNearWidth (3 by default); Normal and Selected both use
				// m_CurveNormalWidth (2). Any other value leaves the width unchanged.
				// CurveIsActivated writes m_CurveNearState directly, which skips this width
				// update.
				switch (value)
				{
					case CurveStateStyle.Normal:
						this.m_CurveWidth = this.m_CurveNormalWidth;
						break;
					case CurveStateStyle.Near:
						this.m_CurveWidth = this.m_CurveNearWidth;
						break;
					case CurveStateStyle.Selected:
						this.m_CurveWidth = this.m_CurveNormalWidth;
						break;
				}
				this.m_CurveNearState = value;
			}
		}

		/// <summary>
		/// Get/set whether the curve is modified.
		/// </summary>
		public virtual CurveModifyStatus CurveModifyState
		{
			get
			{
				return m_CurveModifyState;
			}
			set
			{
				m_CurveModifyState = value;
			}
		}

		/// <summary>
		/// Whether the draw zone is in parameter edit mode.
		/// </summary>
		public virtual bool ParameterEditMode
		{
			get
			{
				// False while no handle is loaded. Otherwise it queries the engine on every read,
				// so each mouse event re-checks the draw zone mode.
				bool parameterEditMode = false;

				if (IntPtr.Zero != this.m_DllCfePtr)
				{
					CurvesVectorStyle dZone = CfeWrapper.GetDrawZoneStatus_Method(this.m_DllCfePtr);
					if (dZone == CurvesVectorStyle.VectorParamEdit)
					{
						parameterEditMode = true;
					}
				}

				return parameterEditMode;
			}
		}

		public PointF StartPoint
		{
			get
			{
				return this.m_StartPoint;
			}
			set
			{
				this.m_StartPoint = value;
			}
		}

		public PointF DrawStartPoint
		{
			get
			{
				return this.m_DrawStartPoint;
			}
			set
			{
				this.m_DrawStartPoint = value;
			}
		}

		public virtual PointF DrawEndPoint
		{
			get
			{
                // The getter overwrites the cached point with the transfer's end point whenever CT
                // is set, so the stored default applies only before CT is assigned.
                if (CT != null)
                {
                    this.m_DrawEndPoint = CT.CTEndPoint;
                }
				return this.m_DrawEndPoint;
			}
			set
			{
				// Only value.X is used: the stored point is the track point found at that X, so
				// TrackPoints must be loaded first.
				this.m_DrawEndPoint = GetPointFromX(TrackPoints, value.X);
			}
		}

		public virtual PointF OriginalStartPt
		{
			get
			{
                return this.m_OriginalStartPt;
			}
			set
			{
				this.m_OriginalStartPt = value;
			}
		}

		public virtual PointF OriginalMaxPt
		{
			get
			{
                return this.m_OriginalMaxPt;
			}
			set
			{
				this.m_OriginalMaxPt = value;
			}
		}
		#endregion

		#region Data process

		private string m_CurveName = string.Empty;

		/// <summary>
		/// Curve name.
		/// </summary>
		public virtual String CurveName
		{
			get { return this.m_CurveName; }
			set { this.m_CurveName = value; }
		}

		/// <summary>
		/// Get or set the CT parameter.
		/// </summary>
		public virtual CoordinateTransfer CT
		{
			get { return this.m_CT; }
			set { this.m_CT = value; }
		}

		/// <summary>
		/// Load curve data.
		/// </summary>
		/// <param name="pCurrentCfe">Cfe pointer.</param>
		/// <param name="ct">Coordinate transfer.</param>
		/// <param name="curveName">Curve name.</param>
		public virtual void LoadCurveData(IntPtr pCurrentCfe, CoordinateTransfer ct, String curveName)
		{
			// Empty names are rejected as well as null ones. The parameter name is combined with a
			// prefix into the exception's paramName string.
			if (IntPtr.Zero == pCurrentCfe)
			{
				throw new System.ArgumentNullException("LoadCurveData : " + "pCurrentCfe");
			}

			if (null == curveName || 0 == curveName.Length)
			{
				throw new System.ArgumentNullException("LoadCurveData : " + "curveName");
			}

			if (null == ct)
			{
				throw new System.ArgumentNullException("LoadCurveData : " + "ct");
			}
			try
			{
				// Handle, transfer and name are stored before the engine is queried. An exception
				// in any later call is swallowed, so fields fetched before the failure hold new
				// data and those after it keep old data.
				m_DllCfePtr = pCurrentCfe;
				m_CT = ct;
				m_CurveName = curveName;

				m_CurvePointCollection = CfeWrapper.GetPointCollection_Method(pCurrentCfe, curveName); ;
				m_CurveID = CfeWrapper.GetCurveID(pCurrentCfe, curveName);

				//Get all Adjustment point of current Curve
				Sony.CamEditor.CppWrapper.AdjustPointCollection adjCollect = Sony.CamEditor.CppWrapper.CfeWrapper.GetAdjustPointCollection_Method(pCurrentCfe, curveName);
				m_AdjustPointAry = adjCollect.adjustPoints;

				m_GammaKneeOn = Sony.CamEditor.CppWrapper.CfeWrapper.GetCurveKneeOffFlag_Method(m_DllCfePtr, m_CurveName);
				m_FileVersion = CfeWrapper.GetCurveGammaFileVersion_Method(m_DllCfePtr, m_CurveName);

				m_BlackClipOff = Sony.CamEditor.CppWrapper.CfeWrapper.GetCurveBlackClipOnFlag_Method(m_DllCfePtr, m_CurveName);
				// After a reload, the selection is moved to the visible point whose coordinates
				// equal the saved struct, compared with CompareFloat. The selection therefore
				// follows the same location even if that point now has a different style. If
				// nothing matches, the type is left unchanged.
				if (this.m_SelectedPointType != CvpAdjustPointStyleType.ADJUSTPOINTNONE)
				{
					foreach (AdjustPointStruct adjPointStruct in m_AdjustPointAry)
					{
						if (1 == adjPointStruct.isVisible &&
							0 == UIStudioUtility.CompareFloat((float)adjPointStruct.x, (float)m_SelectedPointStruct.x) &&
							0 == UIStudioUtility.CompareFloat((float)adjPointStruct.y, (float)m_SelectedPointStruct.y)
							)
						{
							this.m_SelectedPointType = (CvpAdjustPointStyleType)adjPointStruct.adjustPointStyle;
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
		}

		public virtual AdjustPointStruct[] AdjustPointAry
		{
			get
			{
				return this.m_AdjustPointAry;
			}
		}

		public virtual int CurveWidth
		{
			get
			{
				return this.m_CurveWidth;
			}
			set
			{
				this.m_CurveWidth = value;
			}
		}

		/// <summary>
		/// Curve color
		/// </summary>
		public virtual Color CurveColor
		{
			get
			{
				// EditedBlack maps straight to Black; every other style goes through
				// ConvertCurveColor, which can return Color.Empty.
				CurrentCurveStyleColor colorStyle = (CurrentCurveStyleColor)m_CurvePointCollection.curvePointColor;

				Color curColor = Color.Empty;

				switch (colorStyle)
				{
					case CurrentCurveStyleColor.EditedBlack:
						curColor = Color.Black;
						break;
					default:
						curColor = ConvertCurveColor(colorStyle);
						break;
				}
				//drawing brown when the curve kind is edit(custom)
				if (CurvesVectorStyle.VectorParamEdit == CfeWrapper.GetDrawZoneStatus_Method(this.m_DllCfePtr))
				{
					curColor = Color.Brown;
					m_CurveState = CurveStateStyle.Selected;
				}

				// Reading this property rewrites m_CurveState: a colour equal to
				// DrawingCurveColors.EditedBlack marks the curve Selected, and otherwise a
				// Selected state is demoted to Normal. Reading CurveColor therefore changes
				// CurveState.
				if (curColor == DrawingCurveColors.EditedBlack)
				{
					m_CurveState = CurveStateStyle.Selected;
				}
				else if (CurveStateStyle.Selected == m_CurveState)
				{
					m_CurveState = CurveStateStyle.Normal;
				}

				return curColor;
			}
		}


		/// <summary>
		/// Convert specify curve color style to .Net color object.
		/// </summary>
		/// <param name="color"></param>
		/// <returns></returns>
		private Color ConvertCurveColor(CurrentCurveStyleColor color)
		{
			// Styles without a case return Color.Empty.
			Color returnVal = Color.Empty;
			switch (color)
			{
				case CurrentCurveStyleColor.Brown:
					returnVal = COLOR_BROWN_BACKCOLOR;
					break;
				case CurrentCurveStyleColor.Yellow:
					returnVal = COLOR_YELLOW_BACKCOLOR;
					break;
				case CurrentCurveStyleColor.Purple:
					returnVal = COLOR_PURPLE_BACKCOLOR;
					break;
				case CurrentCurveStyleColor.LightBlue:
					returnVal = COLOR_CYAN_BACKCOLOR;
					break;
				case CurrentCurveStyleColor.LightGreen:
					returnVal = COLOR_AZURE_BACKCOLOR;
					break;
				// The engine colours the focused curve of a preview LightRed; without a case it
				// was Color.Empty and the clicked curve was not drawn.
				case CurrentCurveStyleColor.LightRed:
					returnVal = Color.Red;
					break;
				default:
					break;
			}
			return returnVal;
		}

		public virtual CurveStateStyle CurveState
		{
			get
			{
				return m_CurveState;
			}
			set
			{
				m_CurveState = value;
			}
		}

		public virtual PointF[] TrackPoints
		{
			get
			{
				return this.m_CurvePointCollection.controlPoints;
			}
		}

		public virtual AdjustPointStruct[] VirtualPointsSelected
		{
			get
			{
				return AdjustPointAry;
			}
		}
		private System.Drawing.PointF[] m_AdjustPoints;

		/// <summary>
		/// Builds a new array on every read by converting each entry of m_AdjustPointAry from
		/// double to float. Index i matches AdjustPointAry[i], and PointIsActivated and
		/// GetPointByTypeFromAdjustPoints rely on that.
		/// </summary>
		public virtual PointF[] AdjustPoints
		{
			get
			{
				int adjNum = this.m_AdjustPointAry.Length;

				m_AdjustPoints = new PointF[adjNum];
				for (int i = 0; i < adjNum; i++)
				{
					m_AdjustPoints[i].X = (float)this.m_AdjustPointAry[i].x;
					m_AdjustPoints[i].Y = (float)this.m_AdjustPointAry[i].y;
				}
				return this.m_AdjustPoints;
			}
		}

		/// <summary>
		/// Get CG track points.
		/// </summary>
		public virtual PointF[] SamplePoints
		{
			get
			{
				return this.m_CurvePointCollection.samplePoints;
			}
		}

		/// <summary>
		/// Get Original track points.
		/// </summary>
		public virtual PointF[] OriginalPoints
		{
			get
			{
				return this.m_CurvePointCollection.originalPoints;
			}
		}

		/// <summary>
		/// Get drawing curve data kind.
		/// </summary>
		public virtual DrawingCurveDataKindType CurveKind
		{
			get
			{
				DrawingCurveDataKindType curveKindType;
				// Direct cast of the engine's integer curve type; no range check is made.
				curveKindType = (DrawingCurveDataKindType)this.m_CurvePointCollection.curvePointType;
				return curveKindType;
			}
		}

		
		/// <summary>
		/// Judge whether the current Curve is editor-white color.
		/// </summary>
		/// <returns>true:is editor-white curve/false is camera-orange color curve.</returns>
		public virtual bool IsEditorCurveData()
		{
			// True when the stored colour style is EditedBlack or the draw zone is in parameter
			// edit mode. Always false before a handle is loaded.
			bool isEditor = false;
			if (IntPtr.Zero != m_DllCfePtr)
			{
				CurrentCurveStyleColor dColor = (CurrentCurveStyleColor)m_CurvePointCollection.curvePointColor;
				if (CurrentCurveStyleColor.EditedBlack == dColor)
				{
					isEditor = true;
				}
				
				//If Draw zone state == custom - Editor = true
				CurvesVectorStyle dZoneStatus = CfeWrapper.GetDrawZoneStatus_Method(this.m_DllCfePtr);
				if (dZoneStatus == CurvesVectorStyle.VectorParamEdit)
				{
					isEditor = true;
				}
			}

			return isEditor;
		}

		/// <summary>
		/// Curve is activated.
		/// </summary>
		public virtual CurveStateStyle CurveIsActivated(PointF mousePosition, Point scrollPos)
		{
			// Mouse position minus the scroll offset, converted to value space.
			PointF currentLoc = m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y));

			// Hit-tests only while no button is held; during a drag it always reports Normal
			// without touching NearPointType.
			if (m_MouseUpFlag)
			{
				// Being near VirtualMaxPoint counts as Near before the curve itself is tested.
				if (this.PointInTheRegion(this.VirtualMaxPoint, currentLoc, m_CurveActiveScope))
				{
					NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
					m_CurveNearState = CurveStateStyle.Near;
					return CurveStateStyle.Near;
				}

				PointF currentPointXInPTOr = currentLoc;                            //所在点
				bool inTheRegionX = false;
				// Two projections onto the control points: the track point at the mouse X
				// (vertical projection) and the track point at the mouse Y (horizontal
				// projection). A hit on either one means Near, so both steep and flat parts of the
				// curve can be picked.
				PointF pPointInX =
					GetPointFromX(m_CurvePointCollection.controlPoints, currentLoc.X);
				PointF pPointInY =
					GetPointFromY(m_CurvePointCollection.controlPoints, currentLoc.Y);   //所在点在NPIPT曲线上的X点

				// A vertical projection that lies above DrawEndPoint.Y is never a hit.
				if (pPointInX.Y > DrawEndPoint.Y)
				{
					inTheRegionX = false;
				}
				else
				{
					inTheRegionX = this.PointInTheRegion(pPointInX, currentPointXInPTOr, m_CurveActiveScope);
				}

				bool inTheRegionY = false;
				// A horizontal projection at negative X is ignored unless black clip is off.
				if (pPointInY.X < 0 && !this.BlackClipOff)
				{
					inTheRegionY = false;
				}
				else
				{
					inTheRegionY = this.PointInTheRegion(pPointInY, currentPointXInPTOr, m_CurveActiveScope);
				}

				// NearPointType is cleared in both outcomes; only PointIsActivated sets it to a
				// real point.
				if (!inTheRegionY && !inTheRegionX)
				{
					NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
					m_CurveNearState = CurveStateStyle.Normal;
					return CurveStateStyle.Normal;
				}
				else
				{
					NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
					m_CurveNearState = CurveStateStyle.Near;
					return CurveStateStyle.Near;
				}
			}
			return CurveStateStyle.Normal;
		}

		/// <summary>
		/// Point is activated.
		/// </summary>
		public virtual CursorState PointIsActivated(PointF mousePosition, Point scrollPos)
		{
			// Starts from NoPointSelectedArea and takes the first visible adjust point within
			// m_PointActiveScope. The mouse is passed as select and the adjust point as center, so
			// PointInTheRegion's origin exclusion applies to the adjust point.
			CursorState retVal = CursorState.NoPointSelectedArea;
			int pointNum = this.AdjustPoints.Length;
			NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;            //默认为二者都不靠近，在循环中修改
			PointF curP = m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y));            //当前的坐标点

			int i = 0;                                  //判断鼠标的坐标点是不是在某调整点的附近，如果是，并且CT状态High，该调整点是043/000 end point, 则true; end point 

			for (i = 0; i < pointNum; i++)
			{
				if (this.PointInTheRegion(curP, this.AdjustPoints[i], this.m_PointActiveScope))
				{
					// When the curve status is acHigh, the six listed styles cannot be picked.
					// Hidden or excluded points that are hit do not stop the loop.
					if (!(Status.acHigh == this.CT.CurveStatus &&
						(this.AdjustPointAry[i].adjustPointStyle == (int)CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN
						 || this.AdjustPointAry[i].adjustPointStyle == (int)CvpAdjustPointStyleType.acCvpAdjustPointStyle11WhtGmStS
						 || this.AdjustPointAry[i].adjustPointStyle == (int)CvpAdjustPointStyleType.CUSTOM_MINUSMIN
						 || this.AdjustPointAry[i].adjustPointStyle == (int)CvpAdjustPointStyleType.acCvpAdjustPointStyle5BlkGmL
						 || this.AdjustPointAry[i].adjustPointStyle == (int)CvpAdjustPointStyleType.acCvpAdjustPointStyle6BlkGmS
						 || this.AdjustPointAry[i].adjustPointStyle == (int)CvpAdjustPointStyleType.acCvpAdjustPointStyle7BlkOfsL
						 )))
					{
						if (this.AdjustPointAry[i].isVisible == 1)
						{
							NearPointType = (CvpAdjustPointStyleType)this.AdjustPointAry[i].adjustPointStyle;
							retVal = CursorState.PointSelected;
							break;
						}
					}
				}
			}

			// i equals pointNum only when the loop ran to the end without a break. Then the cursor
			// shows MoveArea, except in parameter edit mode, where it stays NoPointSelectedArea.
			if (i == pointNum)
			{
				NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				//No point near this point
				if (!ParameterEditMode)
				{
					retVal = CursorState.MoveArea;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Get track point value by input x value.
		/// </summary>
		/// <param name="curve">Track point data.</param>
		/// <param name="Xf">Input x value.</param>
		/// <returns>Point value.</returns>
		public PointF GetPointFromX(PointF[] curve, float Xf)
		{
			// Assumes curve is sorted by ascending X. It returns a vertex whose X equals Xf
			// exactly, otherwise it stops at the first vertex with a larger X and interpolates
			// from the vertex before it.
			if (null == curve)
			{
				throw new ArgumentNullException("curve",
					"GetPointFromX(PointF[]curve, float Xf) parameter curve can't be null.");
			}
			PointF returnValue = PointF.Empty;
			int curveLen = curve.Length;

			int lastNum = 0;
			int nextNum = 0;

			PointF currentP;

			for (int i = 0; i < curveLen; i++)
			{
				currentP = curve[i];
				returnValue.X = currentP.X;
				returnValue.Y = currentP.Y;

				if (Xf == currentP.X)
				{
					return returnValue;
				}

				lastNum = i - 1;
				if (Xf < currentP.X)
				{
					nextNum = i;
					break;
				}
			}

			// When Xf is below the first X, lastNum is -1 and the first vertex is returned. When
			// Xf is past the last X on a curve with more than two vertices, nextNum stays 0 and
			// the last vertex is returned. An empty array returns PointF.Empty through the length
			// check.
			if (nextNum < lastNum)
			{
				return returnValue;
			}
			if (0 > lastNum)
			{
				return returnValue;
			}
			if (lastNum >= curveLen || nextNum >= curveLen)
			{
				return returnValue;
			}

			PointF lastP = curve[lastNum];
			PointF nextP = curve[nextNum];
			float differenceX = nextP.X - lastP.X;
			// Linear interpolation written as a weighted sum: Y = ((Xf-x0)*y1 + (x1-Xf)*y0) /
			// (x1-x0). Example: (0,0) and (10,20) with Xf 2.5 give (2.5*20 + 7.5*0)/10 = 5.
			float fTemp = (Xf - lastP.X) * (nextP.Y);
			fTemp += (nextP.X - Xf) * (lastP.Y);
			fTemp /= differenceX;


			returnValue.X = Xf;
			returnValue.Y = fTemp;

			return returnValue;
		}

        /// <summary>
        /// Get track point value by input x value.Not limited in value area.
        /// </summary>
        /// <param name="curve"></param>
        /// <param name="xValue"></param>
        /// <returns></returns>
        public PointF GetPointFromXNoLimit(PointF[] curve, float xValue)
        {
            //判断当前的是否超出范围, 如果超出，用最后两点计算一个近似点,给定一个值域范围之外，高于值域的值-121dB ~ 124dB; 低于值域的值-126dB ~ 119dB
            if (curve == null || curve.Length < 2)
                throw new System.ArgumentException("GetPointFromXNoLimit: parameter :curve is invalid");

            // X is always xValue. Outside the X range, Y is extrapolated along the line through
            // the two end vertices on that side. Example: first vertices (0,10) and (10,30) with
            // xValue -5 give -5*20/10 + 10 = 0. Inside the range, GetPointFromX does the work.
            PointF returnValue = new PointF(xValue, 0);
            PointF zeroPoint = PointF.Empty;
            PointF originalPoint = PointF.Empty;
            if (xValue < curve[0].X)
            {
                zeroPoint = curve[0];
                originalPoint = curve[1];
                if (originalPoint.X != zeroPoint.X)
                {

                    returnValue.Y = ((xValue - zeroPoint.X) * (originalPoint.Y - zeroPoint.Y) / (originalPoint.X - zeroPoint.X)) + zeroPoint.Y;
                }
                else
                {
                    throw new System.ArgumentException("GetPointFromXNoLimit: parameter :curve is invalid");
                }

            }
            else if (xValue > curve[curve.Length - 1].X)
            {
                zeroPoint = curve[curve.Length - 1];
                originalPoint = curve[curve.Length - 2];
                if (originalPoint.X != zeroPoint.X)
                {

                    returnValue.Y = ((xValue - zeroPoint.X) * (originalPoint.Y - zeroPoint.Y) / (originalPoint.X - zeroPoint.X)) + zeroPoint.Y;
                }
                else
                {
                    throw new System.ArgumentException("GetPointFromXNoLimit: parameter :curve is invalid");
                }
            }
            else
            {
                returnValue = GetPointFromX(curve, xValue);
            }
            return returnValue;
        }


        /// <summary>
        /// Get track point value by input Y Value.
        /// </summary>
        /// <param name="orgCurve">Track point data.</param>
        /// <param name="yValue">Input y value.</param>
        /// <returns>Point value.</returns>
        public PointF GetPointFromY(PointF[] orgCurve, float yValue)
        {
            // Mirror of GetPointFromX on the Y axis. It assumes Y ascends along the array and
            // makes no null check. The same edge cases return the first vertex, the last vertex or
            // the origin point.
            float Xf = 0;
            PointF pRetVal = new PointF(0, 0);
            int lenTemp = orgCurve.Length;
            int lowerIndex = 0;
            int upperIndex = 0;


            for (int i = 0; i < lenTemp; ++i)
            {
                PointF pTmp = orgCurve[i];
                pRetVal.X = pTmp.X;
                pRetVal.Y = pTmp.Y;
                if (yValue == pTmp.Y)
                    return pRetVal;

                lowerIndex = i - 1;
                if (yValue < pTmp.Y)
                {
                    upperIndex = i;
                    break;
                }
            }

            if (upperIndex < lowerIndex)
                return pRetVal;

            if (0 > lowerIndex)
                return pRetVal;

            lenTemp = orgCurve.Length;
            if (lowerIndex >= lenTemp || upperIndex >= lenTemp)
                return pRetVal;

            PointF lastP = orgCurve[lowerIndex];
            PointF nextP = orgCurve[upperIndex];
            // Example: (0,0) and (10,20) with yValue 5 give X = 5*10/20 + 0 = 2.5.
            float fDifferenceY = (float)(nextP.Y - lastP.Y);
            float fTemp = (yValue - lastP.Y) * (nextP.X - lastP.X);
            fTemp /= fDifferenceY;
            fTemp += lastP.X;

            Xf = fTemp;

            pRetVal.X = Xf;
            pRetVal.Y = yValue;

            return pRetVal;
        }

        /// <summary>
        /// Get track point value by input Y Value.Not limited in value area.
        /// </summary>
        /// <param name="orgCurve">Track point data.</param>
        /// <param name="yValue">Input y value.</param>
        /// <returns>Point value</returns>
        public PointF GetPointFromYNoLimit(PointF[] orgCurve, float yValue)
        {
            // Y is always yValue; outside the Y range, X is extrapolated from the two end
            // vertices.
            PointF pRetVal = new PointF(0, yValue);
            try
            {
                if (orgCurve == null || orgCurve.Length < 2)
                    throw new System.ArgumentException();


                PointF zeroPoint = PointF.Empty;
                PointF originalPoint = PointF.Empty;
                if (yValue < orgCurve[0].Y)
                {
                    zeroPoint = orgCurve[0];
                    originalPoint = orgCurve[1];
                    if (UIStudioUtility.CompareFloat(originalPoint.Y, zeroPoint.Y) != 0)
                    {
                        pRetVal.X = ((yValue - zeroPoint.Y) * (originalPoint.X - zeroPoint.X) / (originalPoint.Y - zeroPoint.Y)) + zeroPoint.X;
                    }
                    else
                    {
                        throw new System.ArgumentException();
                    }
                }
                else if (yValue > orgCurve[orgCurve.Length - 1].Y)
                {
                    zeroPoint = orgCurve[orgCurve.Length - 1];
                    originalPoint = orgCurve[orgCurve.Length - 2];
                    if (UIStudioUtility.CompareFloat(originalPoint.Y, zeroPoint.Y) != 0)
                    {
                        pRetVal.X = ((yValue - zeroPoint.Y) * (originalPoint.X - zeroPoint.X) / (originalPoint.Y - zeroPoint.Y)) + zeroPoint.X;
                    }
                    else
                    {
                        throw new System.ArgumentException();
                    }
                }
                else
                {
                    pRetVal = GetPointFromY(orgCurve, yValue);
                }
            }
            catch
            {
                // Any failure, including a null or short array, a flat end segment or an exception
                // from GetPointFromY, returns a point one past UIStudioUtility.DRangeShowRange on
                // both axes instead of throwing.
                pRetVal = new PointF(UIStudioUtility.DRangeShowRange + 1, UIStudioUtility.DRangeShowRange + 1);
            }
            return pRetVal;
        }

		/// <summary>
		/// Filter scope radius.
		/// </summary>
		/// <param name="select">Point found.</param>
		/// <param name="center">user clicked point.</param>
		/// <param name="radius">Filter scope set up default is 4</param>
		/// <returns></returns>
		public virtual bool PointInTheRegion(PointF select, PointF center, float radius)
		{//value and location switch for modified ---4.1.3.5B
			// A center within the FirstPoint bounds is never in range while the status is acHigh,
			// acMiddle or acLow. X must be strictly inside the bound, while Y may equal it.
			if (Math.Abs(center.X) < UIStudioUtility.FirstPoint.X &&
							 Math.Abs(center.Y) <= UIStudioUtility.FirstPoint.Y)
			{
				if (Status.acHigh == m_CT.CurveStatus ||
					Status.acMiddle == m_CT.CurveStatus ||
					Status.acLow == m_CT.CurveStatus)
				{
					return false;
				}
			}

			// center is a copy of the caller's struct, so replacing a zero X here does not change
			// the caller's point.
			if (Status.acHigh == m_CT.CurveStatus)
			{//if is Go1000 - Go002.125 curve, choose 0 point, should convert 0 to 0.28125
				if (0 == UIStudioUtility.CompareFloat(center.X, 0))
				{
					center.X = LOGSCALE_MIN_LIMIT_X;
				}
			}

			// The distance is measured after conversion to locations, so radius is in pixels. The
			// test is strict: with radius 5, dx 3 and dy 4 give 25, which is not below 25, so the
			// result is false.
			PointF pDrawCenter = m_CT.TransferToLocation(center);
			PointF pDrawSelect = m_CT.TransferToLocation(select);
			float x1 = pDrawSelect.X - pDrawCenter.X;
			float y1 = pDrawSelect.Y - pDrawCenter.Y;
			float temp = x1 * x1 + y1 * y1;

			if (temp < radius * radius)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Mouse event method

		/// <summary>
		/// Process mouse up action.
		/// </summary>
		/// <param name="btn">Mouse triggered button.</param>
		/// <param name="scrollPos"> curve panel Scroll position.</param>
		/// <returns>true:return process success or error.</returns>
		public virtual bool MouseUpAction(MouseButtons btn, PointF scrollPos)
		{
			// Routes to the parametric or custom handler by the engine's current draw zone mode.
			bool isSuccessful = true;

			if (ParameterEditMode)
			{
				isSuccessful = this.MouseUpActionForParamCurve(btn, scrollPos);
			}
			else
			{
				isSuccessful = this.MouseUpActionForCustomCurve(btn, scrollPos);
			}
			return isSuccessful;
		}

		private bool MouseUpActionForCustomCurve(MouseButtons btn, PointF newLocation)
		{
			if (btn == MouseButtons.Right)
			{
				return false;
			}


			// A press in move mode sets PrepareMoveCurve; release returns it to MoveCurve so the
			// next press starts another drag. MoveCurve is kept, and any other state resets to
			// Nomal.
			if (CurveModifyStatus.PrepareMoveCurve == m_CurveModifyState)
			{
				m_CurveModifyState = CurveModifyStatus.MoveCurve;
			}
			else if (CurveModifyStatus.MoveCurve != m_CurveModifyState)
			{
				m_CurveModifyState = CurveModifyStatus.Nomal;
			}

			if (m_ModifySuccess)
			{
				m_ModifySuccess = false;
			}

			this.m_MouseUpFlag = true;
			// The engine is told about the release only when the press started a point edit or a
			// curve drag. Both flags are then cleared for the next press.
			if (m_SelectExistPtMouseDown || m_MouvCurveMouseDown)
			{
				CfeWrapper.MouseUpAction_Method(m_DllCfePtr, CurveName);
			}
			m_SelectExistPtMouseDown = false;
			m_MouvCurveMouseDown = false;
			return false;
		}

		private bool MouseUpActionForParamCurve(MouseButtons btn, PointF newLocation)
		{
			if (btn == MouseButtons.Right)
			{
				return false;
			}

			if (CurveModifyStatus.PrepareMoveCurve == m_CurveModifyState)
			{
				m_CurveModifyState = CurveModifyStatus.MoveCurve;
			}

			bool isSuccessful = false;
			// Only the point-drag flag matters here; the parametric mouse move sets it once it has
			// sent the engine an edit.
			if (m_SelectExistPtMouseDown)
			{
				CfeWrapper.MouseUpAction_Method(m_DllCfePtr, CurveName);
			}

			m_SelectExistPtMouseDown = false;
			this.m_MouseUpFlag = true;
			return isSuccessful;
		}

		/// <summary>
		/// Process mouse down action.
		/// </summary>
		/// <param name="mousePosition">Mouse test position.</param>
		/// <param name="btn">Mouse triggered button.</param>
		/// <param name="scrollPos">Curve panel scroll position.</param>
		/// <returns>true:Process success or error.false:mouse triggered exception or right button triggered.</returns>
		public virtual bool MouseDownAction(PointF mousePosition, MouseButtons btn, Point scrollPos)
		{
			bool isSuccessful = false;

			if (ParameterEditMode)
			{
				isSuccessful = this.MouseDownActionForParamCurve(mousePosition, btn, scrollPos);
			}
			else
			{
				isSuccessful = this.MouseDownActionForCustomCurve(mousePosition, btn, scrollPos);
			}
			return isSuccessful;
		}

		private bool MouseDownActionForCustomCurve(PointF mousePosition, MouseButtons btn, Point scrollPos)
		{
			if (btn == MouseButtons.Right || btn == MouseButtons.Middle)
			{
				return false;
			}


			// In move mode a press does not select anything. It records the start position,
			// rounded to one decimal, and the current origin point, and switches to
			// PrepareMoveCurve so that the next moves drag the whole curve.
			if (CurveModifyStatus.MoveCurve == m_CurveModifyState)
			{
				m_CurveModifyState = CurveModifyStatus.PrepareMoveCurve;
				m_MouvCurveMouseDown = true;
				this.m_LastLoc.X = m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y)).X;
				this.m_LastLoc.Y = m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y)).Y;

				//round
				this.m_LastLoc.X = (float)Math.Round(this.m_LastLoc.X, 1);
				this.m_LastLoc.Y = (float)Math.Round(this.m_LastLoc.Y, 1);

				this.m_LastZeroPoint = GetPointByTypeFromAdjustPoints(CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN);
				return false;
			}

			PointF virtualPoint =
				m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y));

			// The click is snapped to the nearest candidate on the track. When
			// DistinguishLegalityForValuePoionts returns true for the snapped point and the raw
			// point, the press is ignored.
			PointF newP = GetApproximatePoint(virtualPoint, TrackPoints);
			if (m_CT.DistinguishLegalityForValuePoionts(newP, virtualPoint))
			{
				return false;
			}

			//when the point is near
			if (this.NearPointType != CvpAdjustPointStyleType.ADJUSTPOINTNONE)
			{
				SelectedPointType = this.NearPointType;

				m_MouseUpFlag = false;
				CfeWrapper.ProcessExistAdjPtMouseClicked_Method(this.m_DllCfePtr, this.CurveName, this.m_SelectedPointType);
				m_SelectExistPtMouseDown = true;
				return false;
			}

			//when the point is not near.
			bool canBeAdded;
			// Otherwise a new adjust point is added at the snapped location if PointsCanBeAdded
			// allows it. Engine exceptions are swallowed, and every path returns false.
			try
			{
				canBeAdded = PointsCanBeAdded(newP);

				if (canBeAdded)
				{
					CfeWrapper.AddNewAdjustPointToCtrlPoints_Method(this.m_DllCfePtr, this.CurveName, newP);
				}
			}
			catch
			{
			}

			return false;
		}

		private bool MouseDownActionForParamCurve(PointF mousePosition, MouseButtons btn, Point scrollPos)
		{
			bool result = false;
			// Only the left button acts. Unlike the custom path, this path runs its own hit test
			// and returns true when a visible point is selected. The engine is not contacted until
			// the mouse moves.
			if (btn == MouseButtons.Left)
			{
				PointF pt =
					m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y));

				int pointNum = this.AdjustPoints.Length;
				NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;            //默认为二者都不靠近，在循环中修改
				for (int i = 0; i < pointNum; i++)
				{
					if (this.AdjustPointAry[i].isVisible == 1 &&
						this.PointInTheRegion(pt, this.AdjustPoints[i], this.m_PointActiveScope))
					{
						SelectedPointType = (CvpAdjustPointStyleType)this.AdjustPointAry[i].adjustPointStyle;
						NearPointType = SelectedPointType;
						m_MouseUpFlag = false;
						result = true;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Process mouse move action.
		/// </summary>
		/// <param name="mousePosition">Mouse triggered button.</param>
		/// <param name="scrollPos">Curve panel scroll position.</param>
		/// <returns>Process success or error.</returns>
		public virtual bool MouseMoveAction(PointF mousePosition, Point scrollPos)
		{
			bool retVal = false;

			if (ParameterEditMode)
			{
				retVal = MouseMoveActionForParamCurve(mousePosition, scrollPos);
			}
			else
			{
				retVal = MouseMoveActionForCustomCurve(mousePosition, scrollPos);
			}
			return retVal;
		}

		private bool MouseMoveActionForCustomCurve(PointF mousePosition, Point scrollPos)
		{
			// Whole-curve drag. The offset sent is the vertical drag plus the origin's Y at press
			// time minus the benchmark, so it is relative to the curve's position when move mode
			// began. Example: benchmark 10, origin 12 at press, pressed Y 40.0, current Y 43.5
			// give 3.5 + 12 - 10 = 5.5.
			if (CurveModifyStatus.PrepareMoveCurve == m_CurveModifyState)
			{
				PointF newPoint = new PointF();
				newPoint.X =
					m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y)).X;
				newPoint.Y =
					m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y)).Y;

				//round
				newPoint.X = (float)Math.Round(newPoint.X, 1);
				newPoint.Y = (float)Math.Round(newPoint.Y, 1);

				float moveDistence = (float)(newPoint.Y - m_LastLoc.Y);
				bool isSuccess = MoveGammaCurve(moveDistence + m_LastZeroPoint.Y - this.m_MoveCurveBenchmark);
				return isSuccess;
			}



			//Control the origin point can't be moved to below the miniMaxY
			//Only for newly created curve
			PointF newLoc = m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y));

			if (this.m_OriginalStartPt.Y > newLoc.Y)
			{
				newLoc.Y = this.m_OriginalStartPt.Y;
			}

			// Point dragging only happens while a button is held on a point.
			if (!m_MouseUpFlag)
			{//point active
				if (this.m_SelectedPointType != CvpAdjustPointStyleType.ADJUSTPOINTNONE)
				{
					this.NearPointType = this.m_SelectedPointType;
					// While the status is acHigh, the two origin-type points cannot be dragged.
					if (CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN == m_SelectedPointType ||
						   CvpAdjustPointStyleType.CUSTOM_MINUSMIN == m_SelectedPointType)
					{
						//if this is Go1000 - Go002.125 curve (Log Scale) or equalRatio.
						if (Status.acHigh == this.m_CT.CurveStatus)
						{
							return false;
						}
					}

				}

				PointF currentP;
				currentP = m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y));
				// These four styles are snapped onto the track before the bound check.
				if (this.SelectedPointType == CvpAdjustPointStyleType.acCvpAdjustPointStyle10WhtGmStL ||
				   this.SelectedPointType == CvpAdjustPointStyleType.acCvpAdjustPointStyle8BlkOfsS ||
				   this.SelectedPointType == CvpAdjustPointStyleType.acCvpAdjustPointStyle5BlkGmL ||
				   this.SelectedPointType == CvpAdjustPointStyleType.acCvpAdjustPointStyle7BlkOfsL
				   )
				{
					currentP = GetApproximatePoint(currentP, TrackPoints);
				}

				// With correction on, this may replace currentP with a clamped location on the
				// track; false aborts the move.
				if (!AdjustPointCanBeMoved(this.m_SelectedPointType, ref currentP, true))
				{
					return false;//the point cannot be moved here 
				}

				// The engine is updated only when the target is at least 1 pixel away from
				// m_LastLoc; otherwise the method returns true without an edit.
				if (!this.PointInTheRegion(currentP, m_LastLoc, 1))
				{
					// While the status is acHigh, targets left of or below the transfer's begin
					// point are rejected.
					if (m_CT.CurveStatus == Status.acHigh)
					{
						if (currentP.X < m_CT.CTBeginPoint.X || currentP.Y < m_CT.CTBeginPoint.Y)
						{
							return false;
						}
					}

					bool modifySuccess = false;
					try
					{
						// The state becomes ModifyWithY unless it is already acMovePoint or
						// ModifyWithY, and CUSTOM_POSITIVEMAX uses acMovePointInNormal instead.
						// After the engine call the state drops back to Nomal, except
						// acMovePointInNormal, which lasts across moves.
						if (CurveModifyStatus.acMovePoint != this.m_CurveModifyState && CurveModifyStatus.ModifyWithY != this.m_CurveModifyState)
						{
							this.m_CurveModifyState = CurveModifyStatus.ModifyWithY;
						}

						if (CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX == this.SelectedPointType &&
							CurveModifyStatus.acMovePointInNormal != this.m_CurveModifyState &&
							CurveModifyStatus.acMovePoint != this.m_CurveModifyState)
						{
							this.m_CurveModifyState = CurveModifyStatus.acMovePointInNormal;
						}

						ChangedItem changedItem = CalcChangedItemTypeByPointType(this.SelectedPointType);
						CfeWrapper.AdjustCurveThroughMouse_Method(this.m_DllCfePtr, this.CurveName, changedItem, (double)currentP.X, (double)currentP.Y);

						if (CurveModifyStatus.acMovePointInNormal != this.m_CurveModifyState)
						{
							this.m_CurveModifyState = CurveModifyStatus.Nomal;
						}
						modifySuccess = true;
					}
					catch (System.ArgumentOutOfRangeException ex)
					{
						this.m_CurveModifyState = CurveModifyStatus.Nomal;
						modifySuccess = false;
						ex.ToString();
					}
					
					// The adjust points are re-read so that the next hit test and bound check see
					// the engine's result, and the selected point's saved coordinates are
					// refreshed.
					if (CvpAdjustPointStyleType.ADJUSTPOINTNONE != this.SelectedPointType)
					{
						AdjustPointCollection adjCollect = Sony.CamEditor.CppWrapper.CfeWrapper.GetAdjustPointCollection_Method(DllCfePtr, CurveName);
						this.m_AdjustPointAry = adjCollect.adjustPoints;

						this.m_SelectedPointStruct = GetPointStructByTypeFromAdjustPoints(this.SelectedPointType);
					}

					return modifySuccess;
				}
			}
			return true;
		}

		/// <summary>
		/// Judge whether the adjust point can be moved to specify point.
		/// </summary>
		/// <param name="pointType">Adjust point type.</param>
		/// <param name="newloc">Specify point in value space.</param>
		/// <param name="withCorrection">true:also corrct the location if out of range. false: just tell whether can be moved there.</param>
		/// <returns></returns>
		public virtual bool AdjustPointCanBeMoved(CvpAdjustPointStyleType pointType, ref PointF newloc, bool withCorrection)
		{
			//types shold not be moved 
			bool retVal = true;
			// Choose the lower bound. A visible CUSTOM_MINUSMIN with black clip off becomes the
			// bound, and CUSTOM_POSITIVEMIN then cannot move. Otherwise CUSTOM_POSITIVEMIN is the
			// bound. A missing style yields a default struct with isVisible 0.
			AdjustPointStruct knee = GetPointStructByTypeFromAdjustPoints(CvpAdjustPointStyleType.CUSTOM_MINUSMIN);
			AdjustPointStruct originalPoint;
			if (1 == knee.isVisible && this.BlackClipOff)
			{
				originalPoint = GetPointStructByTypeFromAdjustPoints(CvpAdjustPointStyleType.CUSTOM_MINUSMIN);//get the origianl point(0,0);
				if (CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN == pointType)
				{
					return false;
				}
			}
			else
			{
				originalPoint = GetPointStructByTypeFromAdjustPoints(CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN);
			}

			//inversed point e.g. inversed point could not upturned beyond the original point
			if (CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX != pointType && originalPoint.adjustPointStyle != (int)pointType)
			{
				AdjustPointStruct current = GetPointStructByTypeFromAdjustPoints(pointType);
				AdjustPointStruct big = GetPointStructByTypeFromAdjustPoints(CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX);
				PointF oPoint;
				PointF cPoint;
				PointF bPoint;

				// The upper bound starts at VirtualMaxPoint and keeps the CUSTOM_POSITIVEMAX style
				// number. For version 2 files with knee off, a VirtualMaxPoint beyond
				// KNEEOFFXLIMIT is replaced by the track point at that limit.
				PointF vMaxPT = VirtualMaxPoint;
				big.x = vMaxPT.X;
				vMaxPT = VirtualMaxPoint;
				big.y = vMaxPT.Y;
				if (FileVersion == GammaFileVersion.GammaFileV2 && !GammaKneeOn)//ver2 && kneeoff
				{
					if (UIStudioUtility.KNEEOFFXLIMIT < VirtualMaxPoint.X)
					{//addedby ---bug 5180
						bPoint = CT.GetPointFromX(TrackPoints, UIStudioUtility.KNEEOFFXLIMIT);
						big.x = UIStudioUtility.KNEEOFFXLIMIT;
						big.y = bPoint.Y;
					}
				}

				// Narrow the bounds to the nearest visible neighbours by style number. A point
				// with a style above current becomes the upper bound if its style and its X are
				// both below the present bound's; a point with a style below current becomes the
				// lower bound if its style and its X are both above the present bound's.
				foreach (AdjustPointStruct aps in AdjustPointAry)
				{
					if (1 == aps.isVisible)
					{
						if (aps.adjustPointStyle > current.adjustPointStyle)
						{
							if (aps.adjustPointStyle < big.adjustPointStyle && aps.x < big.x)
								big = aps;
						}
						else if (aps.adjustPointStyle < current.adjustPointStyle && aps.adjustPointStyle > originalPoint.adjustPointStyle && aps.x > originalPoint.x)
							originalPoint = aps;
					}

				}
				// oPoint is the lower bound, cPoint the upper bound and bPoint the point being
				// moved.
				oPoint = new PointF((float)originalPoint.x, (float)originalPoint.y);
				cPoint = new PointF((float)big.x, (float)big.y);
				bPoint = new PointF((float)current.x, (float)current.y);
				// Without correction, the move is refused when the target lies at or left of the
				// lower bound or fails the legality check against it, or lies at or right of the
				// upper bound or fails against it. It is also refused when the current point
				// already fails against a bound on the side the target moves toward.
				if (!withCorrection)
				{
					if ((!CT.DistinguishLegalityForValuePoionts(oPoint, bPoint) && newloc.X <= bPoint.X) ||
						(!CT.DistinguishLegalityForValuePoionts(oPoint, newloc) || oPoint.X >= newloc.X))
					{
						retVal = false;
					}
					else if ((!CT.DistinguishLegalityForValuePoionts(cPoint, bPoint) && newloc.X >= bPoint.X) ||
						(!CT.DistinguishLegalityForValuePoionts(cPoint, newloc) || cPoint.X <= newloc.X))
					{
						retVal = false;
					}
				}
				else
				{
					// With correction, moving left is refused only if the current point already
					// fails against the lower bound. A target past that bound, or one failing the
					// check, is replaced by CT.GetClosePoint toward the lower bound; moving right
					// mirrors this with the upper bound.
					if (newloc.X < bPoint.X)
					{
						if (!CT.DistinguishLegalityForValuePoionts(oPoint, bPoint))
						{
							retVal = false;
						}
						else
						{
							retVal = true;
							if (newloc.X > oPoint.X)
							{
								if (!CT.DistinguishLegalityForValuePoionts(oPoint, newloc))
								{
									newloc = CT.GetClosePoint(TrackPoints, oPoint, false);
								}
							}
							else
							{
								newloc = CT.GetClosePoint(TrackPoints, oPoint, false);
							}
						}

					}
					else
					{
						if (!CT.DistinguishLegalityForValuePoionts(cPoint, bPoint))
						{
							retVal = false;
						}
						else
						{
							retVal = true;
							if (newloc.X < cPoint.X)
							{
								if (!CT.DistinguishLegalityForValuePoionts(cPoint, newloc))
								{
									newloc = CT.GetClosePoint(TrackPoints, cPoint, true);
								}
							}
							else
							{
								newloc = CT.GetClosePoint(TrackPoints, cPoint, true);
							}

						}
					}
				}
			}
			return retVal;
		}

		private bool MouseMoveActionForParamCurve(PointF mousePosition, Point scrollPos)
		{
			bool result = false;
			// While a point is held, every move sends the target straight to the engine, without
			// bound checks or rounding.
			if (!m_MouseUpFlag)
			{
				//point active
				PointF currentP =
					m_CT.TransferToValue(new PointF(
					mousePosition.X - scrollPos.X,
					mousePosition.Y - scrollPos.Y));
				if (this.SelectedPointType != CvpAdjustPointStyleType.ADJUSTPOINTNONE)
				{
					try
					{
						ChangedItem changedItem = CalcChangedItemTypeByPointType(this.SelectedPointType);
						if (ChangedItem.ForFxCop != changedItem) //In Add polynominal Mode(ACES3 vs ACES4), this.SelectedPointType = acCvpAdjustPointStyle13Cpt, changedItem also equals Changed_None
						{
							CfeWrapper.AdjustCurveThroughMouse_Method(this.m_DllCfePtr, this.CurveName, changedItem, (double)currentP.X, (double)currentP.Y);
						}
						// Set even when no engine call was made, so that the parametric mouse up
						// always closes the press in the engine.
						m_SelectExistPtMouseDown = true;
					}
					catch (ArgumentOutOfRangeException ex)
					{
						ex.ToString();
					}
				}
			}
			return result;
		}

		private ChangedItem CalcChangedItemTypeByPointType(CvpAdjustPointStyleType pointType)
		{
			// Styles without a case, ADJUSTPOINTNONE included, fall back to Changed_Origine, the
			// same item as CUSTOM_POSITIVEMIN.
			ChangedItem changedItem = ChangedItem.Changed_Origine;
			switch (pointType)
			{
				case CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX:
					changedItem = ChangedItem.GAMMADATEITEM_POSITIVE_MAX;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle5BlkGmL:
					changedItem = ChangedItem.Changed_BlkGmL;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle6BlkGmS:
					changedItem = ChangedItem.Changed_BlkGmS;
					break;
				case CvpAdjustPointStyleType.CUSTOM_MINUSMIN:
					changedItem = ChangedItem.GAMMADATEITEM_MINUS_MIN;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle7BlkOfsL:
					changedItem = ChangedItem.Changed_BlkOfsL;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle8BlkOfsS:
					changedItem = ChangedItem.Changed_BlkOfsS;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle9BlkSlpRatio:
					changedItem = ChangedItem.Changed_BlkSlpRatio;
					break;
				case CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN:
					changedItem = ChangedItem.Changed_Origine;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle10WhtGmStL:
					changedItem = ChangedItem.Changed_WhtGmStL;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle11WhtGmStS:
					changedItem = ChangedItem.Changed_WhtGmStS;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle13Cpt:
					changedItem = ChangedItem.ForFxCop;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle14KneePoint:
					changedItem = ChangedItem.Changed_KneePoint;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle15KneeSlope:
					changedItem = ChangedItem.Changed_KneeSlope;
					break;
				case CvpAdjustPointStyleType.acCvpAdjustPointStyle16CameraKnee:
					changedItem = ChangedItem.Changed_CameraKnee;
					break;
				default:

					break;
			}
			return changedItem;
		}

		private bool PointsCanBeAdded(PointF newPoints) //Check Left and right points numbers.
		{
			bool retVal = false;
			int leftPointNum = 0;
			int rightPointNum = 0;
			// Counts the visible points on each side of X = 0; points at exactly 0 count on
			// neither side.
			for (int i = 0; i < AdjustPointAry.Length; i++)
			{
				if (AdjustPointAry[i].isVisible == 1)
				{
					if (AdjustPointAry[i].x < 0)
						leftPointNum++;
					if (AdjustPointAry[i].x > 0)
						rightPointNum++;
				}
			}

			// A side accepts a new point while it has fewer than four visible points: with 3
			// points, 3-1 = 2 is below 3 and is allowed; with 4 points, 3 is not below 3. A new
			// point at X = 0 is never allowed.
			if (newPoints.X < 0)
			{
				if (leftPointNum - 1 < 3) //3points valid. 1,2,3 can be deleted,4 could not be deleted.
				{
					retVal = true;
				}
			}
			else if (newPoints.X > 0)
			{
				if (rightPointNum - 1 < 3) //3points valid. 1,2,3 can be deleted,4 could not be deleted.
				{
					retVal = true;
				}
			}

			PointF existPoint = PointF.Empty;
			// Any visible point that fails the legality check against the new point vetoes the
			// add, even when the count allows it.
			foreach (AdjustPointStruct aps in AdjustPointAry)
			{
				if (1 == aps.isVisible)
				{
					existPoint.X = (float)aps.x;
					existPoint.Y = (float)aps.y;
					if (!CT.DistinguishLegalityForValuePoionts(existPoint, newPoints))
					{
						retVal = false;
						break;
					}
				}
			}
			return retVal;
		}

        private PointF GetApproximatePoint(PointF target, PointF[] track)
		{
			// Three candidates are compared by squared pixel distance to the target: the nearest
			// track vertex, the track point at the target's X and the track point at the target's
			// Y. The closest one is returned in value space. tempY belongs to the X projection and
			// tempX to the Y projection.
			PointF pXIn = GetPointFromX(track, target.X);
			PointF pYIn = GetPointFromY(track, target.Y);
			target = m_CT.TransferToLocation(target);
			PointF retVal = PointF.Empty;
			double min = 9.999999E+6;
			double temp;
			foreach (PointF p in track)
			{
				PointF p1 = m_CT.TransferToLocation(p);
				temp = (p1.X - target.X) * (p1.X - target.X) + (p1.Y - target.Y) * (p1.Y - target.Y);
				if (temp < min)
				{
					min = temp;
					retVal.X = p.X;
					retVal.Y = p.Y;
				}
			}

			pXIn = m_CT.TransferToLocation(pXIn);
			double tempY = (pXIn.X - target.X) * (pXIn.X - target.X) + (pXIn.Y - target.Y) * (pXIn.Y - target.Y);

			pYIn = m_CT.TransferToLocation(pYIn);
			double tempX = (pYIn.X - target.X) * (pYIn.X - target.X) + (pYIn.Y - target.Y) * (pYIn.Y - target.Y);

			// The comparisons are strict, so on a tie the vertex beats the projections and the X
			// projection beats the Y projection.
			if (tempY < min)
			{
				retVal = m_CT.TransferToValue(pXIn);
				min = tempY;
			}
			if (tempX < min)
			{
				retVal = m_CT.TransferToValue(pYIn);
				min = tempX;
			}

			return retVal;
		}
		#endregion

		#region method for move curve
		/// <summary>
		/// Move curve up or down.
		/// </summary>
		/// <param name="yValue">move distance(up is minus).</param>
		public virtual bool MoveGammaCurve(float yValue)
		{
			// Any engine exception gives false; true means the engine accepted the offset.
			bool isSuccessful = false;
			try
			{
				CfeWrapper.ProcessCurveMoveAction_Method(this.m_DllCfePtr, this.CurveName, (double)yValue);
				isSuccessful = true;
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
			return isSuccessful;
		}

		/// <summary>
		/// Move curve up or down with a special distance.Used by control setting button and trackbar.
		/// </summary>
		/// <param name="yValue"> move distance.</param>
		/// <returns>true is moved success.false is not moved.</returns>
		public virtual bool MoveGammaCurveThroughPanel(float yValue)
		{
			bool isSuccessful = false;
			try
			{
                // Unlike MoveGammaCurve, engine exceptions reach the caller; the method returns
                // true only when no exception occurred.
                CfeWrapper.MoveCurveThroughPanel_Method(this.m_DllCfePtr, this.CurveName, (double)yValue);
			}
			catch (Exception ex)
			{
                throw ex;
			}
            isSuccessful = true;
			return isSuccessful;
		}

		/// <summary>
		/// Modify current control points.
		/// </summary>
		/// <param name="newPoint">If MODIFY adjustment points,this is new point of New point(target).</param>
		public virtual void ModifyControlPoints(PointF newPoint)
		{
			// Checks without correction against the current selection. A refused move throws
			// ArgumentOutOfRangeException carrying the engine's warning text for that key.
			if (!AdjustPointCanBeMoved(VirtualSelectPointType, ref newPoint, false))
			{
				string err = CfeWrapper.GetWarningValueByKey_Method(this.m_DllCfePtr, "ThePointCanNotMoveToThere");
				throw new ArgumentOutOfRangeException(null, err);
			}
			CfeWrapper.AdjustCustomCurveThroughPanel_Method(m_DllCfePtr, CurveName, CalcChangedItemTypeByPointType(VirtualSelectPointType), newPoint.X, newPoint.Y);
		}

		/// <summary>
		/// Move max point.
		/// </summary>
		/// <param name="xValue">New max point X value.</param>
		public virtual void MoveMaxPoint(float xValue)
		{
			// Rescales the curve about its Y at X = 0 so that the Y at xValue becomes MAX_Y_LIMIT,
			// and sends the resulting Y for the point at MAX_X_LIMIT. The Y at xValue is
			// extrapolated when xValue lies outside the track.
			float yValue = UIStudioUtility.MAX_Y_LIMIT;
			PointF ptTemp = GetPointFromXNoLimit(this.TrackPoints, xValue);

			float fGoalY_In_Y;
			float fGoalMaxY_In_Y;
			float fGoalMinY_In_Y;
			float fExpectedY;

			fGoalY_In_Y = ptTemp.Y;
			PointF p = this.GetPointFromX(this.TrackPoints, UIStudioUtility.MAX_X_LIMIT);
			fGoalMaxY_In_Y = p.Y;
			fGoalMinY_In_Y = this.GetPointFromX(this.TrackPoints, 0).Y;
			fExpectedY = 0;
			if (fGoalY_In_Y != fGoalMinY_In_Y)
			{
				// The new Y is (MAX_Y - Y0) * (Ymax - Y0) / (Yx - Y0) + Y0. Example: Y0 0, with
				// the Y at xValue half the Y at MAX_X_LIMIT, gives a new Y of twice MAX_Y_LIMIT.
				fExpectedY = (yValue - fGoalMinY_In_Y) * (fGoalMaxY_In_Y - fGoalMinY_In_Y) / (fGoalY_In_Y - fGoalMinY_In_Y) + fGoalMinY_In_Y;
			}
			else
			{
				// When the Y at xValue equals the Y at 0 the ratio is undefined, so a fixed large
				// Y is sent instead.
				fExpectedY = 1000000;
			}

			CfeWrapper.AdjustCustomCurveThroughPanel_Method(m_DllCfePtr, CurveName, ChangedItem.GAMMADATEITEM_POSITIVE_MAX, UIStudioUtility.MAX_X_LIMIT, fExpectedY);
		}

		public virtual PointF GetMaxYPointValue()
		{
			// The track point where Y reaches MAX_Y_LIMIT, extrapolated past the ends. On failure
			// it returns GetPointFromYNoLimit's marker point.
			return this.GetPointFromYNoLimit(this.TrackPoints, UIStudioUtility.MAX_Y_LIMIT);
		}

		public virtual PointF GetPointByTypeFromAdjustPoints(CvpAdjustPointStyleType type)
		{
			PointF retVal = PointF.Empty;
			// No break, so the last matching entry wins; PointF.Empty means no entry has that
			// style.
			for (int i = 0; i < AdjustPointAry.Length; i++)
			{
				if (AdjustPointAry[i].adjustPointStyle == (int)type)
				{
					retVal = AdjustPoints[i];
				}
			}
			return retVal;
		}

		public virtual AdjustPointStruct GetPointStructByTypeFromAdjustPoints(CvpAdjustPointStyleType type)
		{
			AdjustPointStruct aps = new AdjustPointStruct();
			// The last matching entry wins; with no match a default struct is returned, whose
			// isVisible of 0 fails the visibility checks used by callers.
			for (int i = 0; i < AdjustPointAry.Length; i++)
			{
				if (AdjustPointAry[i].adjustPointStyle == (int)type)
				{
					aps = AdjustPointAry[i];
				}
			}
			return aps;
		}
		#endregion

		#region Other Actions in Drawing Zone
		/// <summary>
		/// Set current curve modifying status before 'MOVE'or 'MOVE UP DOWN' actions being done.
		/// </summary>
		/// <param name="modifyStatus">New curve modify status.</param>
		public virtual void SetModifyModel(CurveModifyStatus modifyStatus)
		{
			// Entering MoveCurve records the origin's Y as the benchmark, clears the selection,
			// switches the engine into move mode and reloads the cached points to reflect that
			// switch. Other states are only stored.
			m_CurveModifyState = modifyStatus;

			if (CurveModifyStatus.MoveCurve == m_CurveModifyState)
			{
				m_MoveCurveBenchmark = GetPointByTypeFromAdjustPoints(CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN).Y;
				SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				CfeWrapper.MakeCfeIntoMoveCurveModel_Method(this.m_DllCfePtr, this.CurveName);
				LoadCurveData(m_DllCfePtr, CT, CurveName);
			}
		}

		
		/// <summary>
		/// Enter MoveCurve mode.
		/// </summary>
		public virtual void EnterMoveCurveMode()
		{
			// Acts only when the state is already MoveCurve or PrepareMoveCurve. It repeats the
			// benchmark and engine setup but does not reload the cached points.
			if (m_CurveModifyState == CurveModifyStatus.MoveCurve || m_CurveModifyState == CurveModifyStatus.PrepareMoveCurve)
			{
				m_MoveCurveBenchmark = GetPointByTypeFromAdjustPoints(CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN).Y;
				SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				CfeWrapper.MakeCfeIntoMoveCurveModel_Method(this.m_DllCfePtr, this.CurveName);
			}
		}

		#endregion
		#region Command code
		/// <summary>
		/// Add points automaticly.
		/// </summary>
		/// <returns>if points have been added, return true, else or process failed return false.</returns>
		public virtual bool AutoSelectPoints()
		{
			//Control the button's status
			bool retVal = false;

			AutoAddPointsBox frmAutoAdd = new AutoAddPointsBox();
			frmAutoAdd.CT = this.CT;
 
			// Version 2 files pass only the track up to the X limit to the dialog. When no vertex
			// sits exactly on the limit, a final point at that limit is added.
			if (FileVersion == GammaFileVersion.GammaFileV2)
			{
				// The cut-off is MAX_X_LIMITV2 with knee on and KNEEOFFXLIMIT with knee off.
				float xLimitValue = UIStudioUtility.MAX_X_LIMITV2;
				if (!this.GammaKneeOn)
				{
					xLimitValue = UIStudioUtility.KNEEOFFXLIMIT;
				}

				ArrayList listPoints = new ArrayList();
				bool isFind = false;
				// Stops at the first vertex past the limit, so TrackPoints must ascend in X.
				// Example: Xs 0, 50, 100 and 150 with limit 120 give 0, 50, 100 and then an
				// interpolated point at 120.
				for (int i = 0; i < this.TrackPoints.Length; i++)
				{
					if (this.TrackPoints[i].X < xLimitValue)
					{
						listPoints.Add(this.TrackPoints[i]);
					}
					else if (0 == UIStudioUtility.CompareFloat(this.TrackPoints[i].X, xLimitValue))
					{
						listPoints.Add(this.TrackPoints[i]);
						isFind = true;
					}
					else
					{
						break;
					}
				}
				if (!isFind)
				{//add the top point

					PointF lastP = CT.GetPointFromX(TrackPoints, xLimitValue);
					listPoints.Add(new PointF(xLimitValue, lastP.Y));
				}
				PointF[] Ver2TrackPoints = new PointF[listPoints.Count];
				listPoints.CopyTo(Ver2TrackPoints);
				frmAutoAdd.TrackPoints = Ver2TrackPoints;
			}
			else
			{
				frmAutoAdd.TrackPoints = this.TrackPoints;
			}
			// The engine receives the dialog's X value and distance only when the dialog closes
			// with OK; engine exceptions give false. The dialog is disposed after either result.
			if (DialogResult.OK == frmAutoAdd.ShowDialog())
			{
				try
				{
					CfeWrapper.AutoAddAdjustPoints_Method(this.m_DllCfePtr, this.CurveName, (double)frmAutoAdd.XValue, (double)frmAutoAdd.Distance);
					retVal = true;
				}
				catch (System.Exception ex)
				{
					ex.ToString();
				}
			}
			frmAutoAdd.Dispose();
			frmAutoAdd = null;
			return retVal;
		}

		/// <summary>
		/// Delete all points.
		/// </summary>
		/// <returns>process success or error.</returns>
		public virtual bool DeleteAllPoint()
		{
			bool retVal = false;
			try
			{
				// The selection is cleared before the engine removes the points.
				SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				CfeWrapper.AutoDeleteALLAdjustPoints_Method(this.m_DllCfePtr, this.CurveName);
				retVal = true;
			}
			catch (System.Exception ex)
			{
				retVal = false;
				ex.ToString();
			}
			return retVal;
		}

		/// <summary>
		/// Delete the current selected point.
		/// </summary>
		/// <returns>true is process success.false is exception occur.</returns>
		public virtual bool DeleteCertainPoint()
		{
			bool retVal = false;
			try
			{
				// Deletes the point under the cursor (NearPointType), which may differ from the
				// selected point. The selection is cleared only when the two are the same.
				CvpAdjustPointStyleType type = this.NearPointType;
				if (m_SelectedPointType == m_NearPointType)
				{
					m_SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				}
				NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				CfeWrapper.DeleteSingleAdjustPoints_Method(this.m_DllCfePtr, this.CurveName, (int)type);
				retVal = true;
			}
			catch
			{
				retVal = false;
			}
			return retVal;
		}

		/// <summary>
		/// Judge current selected point whether can be deleted.
		/// </summary>
		/// <returns>false is can't be deleted. true is can be deleted.</returns>
		public virtual bool PointCanBeDelete()
		{
			bool retVal = true;
			// The three fixed styles cannot be deleted, and ADJUSTPOINTNONE means no point is
			// under the cursor.
			if (this.NearPointType == CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX
				|| this.NearPointType == CvpAdjustPointStyleType.CUSTOM_POSITIVEMIN
				|| this.NearPointType == CvpAdjustPointStyleType.CUSTOM_MINUSMIN
				|| this.NearPointType == CvpAdjustPointStyleType.ADJUSTPOINTNONE
				)
			{
				retVal = false;
			}
			return retVal;
		}

		/// <summary>
		/// Process change gamma fix option.
		/// </summary>
		/// <param name="bgammaFix">Gamma option value.</param>
		public virtual void ChangeGammaFix(bool bgammaFix)
		{
			try
			{
				Sony.CamEditor.CppWrapper.CfeWrapper.SetCurveGammaFixFlag_Method(m_DllCfePtr, CurveName, bgammaFix);
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Change Knee off.
		/// </summary>
		/// <param name="bKneeOff">true is knee off state.</param>
		public virtual void ChangeKneeOff(bool bKneeOff)
		{
			try
			{
				// Clears the selection and stores the flag in the local cache before telling the
				// engine.
				this.m_SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				this.m_GammaKneeOn = bKneeOff;
				Sony.CamEditor.CppWrapper.CfeWrapper.SetCurveKneeOffFlag_Method(m_DllCfePtr, CurveName, bKneeOff);
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Change Black clip state.
		/// </summary>
		/// <param name="bBlackClipOff">True is bblacl clip off.</param>
		public virtual void ChangeBlackClipOff(bool bBlackClipOff)
		{
			try
			{
				// Only the selection is cleared here; m_BlackClipOff keeps its old value until the
				// next LoadCurveData reads it from the engine.
				this.m_SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
				CfeWrapper.SetCurveBlackClipOnFlag_Method(m_DllCfePtr, CurveName, bBlackClipOff);
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Change camera black zero state.
		/// </summary>
		/// <param name="bCameraBlack0">True is black0 state.</param>
		public virtual void ChangeCameraBlack0(bool bCameraBlack0)
		{
			try
			{
				CfeWrapper.SetCurveCameraBlackZeroFlag_Method(m_DllCfePtr, CurveName, bCameraBlack0);
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Change gamma table type.
		/// </summary>
		/// <param name="tableType">New Gamma table type.</param>
		public virtual void ChangeGammaTable(TableSelType tableType)
		{
			try
			{
				CfeWrapper.SetCurveTableSelNo_Method(m_DllCfePtr, CurveName, tableType);
			}
			catch (System.Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Change gamma file version.
		/// </summary>
		/// <param name="deviceType">Curve device type.</param>
		/// <param name="fileVersion">Curve device version.</param>
		public virtual void ChangeGammaVersion(CurveDeviceType deviceType, GammaFileVersion fileVersion)
		{
			// Not wrapped in try. If the engine throws, the selection and the cached file version
			// stay unchanged, because they are set afterwards.
			CfeWrapper.SetCurveGammaFileVersion_Method(m_DllCfePtr, CurveName, deviceType, fileVersion);
			this.m_SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
			m_FileVersion = fileVersion;
		}

		/// <summary>
		/// Process quit Edit Mode action.
		/// </summary>
		public virtual void QuitEditMode()
		{
			// Resets the local selection and modify state only; the engine is not called.
			this.m_SelectedPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
			this.m_CurveModifyState = CurveModifyStatus.Nomal;
		}
		#endregion
	}
}
