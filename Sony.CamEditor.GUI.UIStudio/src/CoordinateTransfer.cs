/*
 * Maps curve data values to screen pixel positions and back, for a plot whose X axis, Y axis or
 * both can be linear, base-10 logarithmic, or base-2 logarithmic after dividing by Denominator. It
 * also checks whether points added to a track curve lie far enough apart on screen.
 * ResetCoordinateTransfer stores the data extents and turns them into log extents when needed. It
 * then calls MatchingDrawArea, which fills a two-element pixels-per-unit coefficient array and the
 * curve origin that every transfer method reads. The SwitchTo…Model methods set the status, record
 * head and rear points and rerun that reset, so a reset has to come before any transfer. Array
 * transfers first convert points with the SwitchNormalTo… helpers, then clamp or filter them
 * against begin and end bounds and scale them to pixels.
 */
using System;
using System.Collections;
using System.Drawing;
using Sony.CamEditorX.Control.PropertyServicer.Warning;


namespace Sony.CamEditor.GUI.UIStudio {
	public class CoordinateTransfer {
		// get the Add point warning message.
		private string		m_AddPointMessage = string.Empty;
		/// <summary>
		/// Holds the text of the last rejection from DistinguishLegality; a successful check leaves
		/// any earlier text in place.
		/// </summary>
		public string AddPointMessage {
			get { return m_AddPointMessage;}
		}
		
		private CTType		m_Type = CTType.DrawZoon;
		public CTType Type {
			get{ return m_Type;}
			set{ m_Type = value;}
		}
		
		/// <summary>
		/// Set to 2 by every SwitchTo…Model call and otherwise only read through MinusMax.
		/// </summary>
		private float		m_MinusMax;
		public float MinusMax {
			get{ return m_MinusMax;}
		}

		/// <summary>
		/// Data extents in log units, filled by ResetCoordinateTransfer; MatchingDrawArea divides
		/// the curve area by this instead of m_DataArea whenever the status is not Normal.
		/// </summary>
		private SizeF		m_LogArea;
		/// <summary>
		/// Selects the mapping used by every transfer; changed only by the SwitchTo…Model methods.
		/// </summary>
		private Status  	m_CurveStatus;		
		
		/// <summary>
		/// Raised by each SwitchTo…Model call and lowered by the next ResetCoordinateTransfer.
		/// While it is raised in Normal status, that reset derives width and height from the head
		/// and rear points instead of the passed size.
		/// </summary>
		private bool m_flag;
		/// <summary>
		/// Minimum screen distance, in pixels, that DistinguishLegalityForValuePoionts requires
		/// between two points; GetClosePoint also uses it as the largest X offset to search.
		/// </summary>
		private float		m_Radius			= 10.5F;
		
		/// <summary>
		/// Track bounds, overwritten with the caller's raw bounds by each clamping transfer;
		/// DistinguishLegality compares track Y values against the end point.
		/// </summary>
		private PointF		m_TrackEndPoint		= new PointF( 800.0f, UIStudioUtility.MAX_Y_LIMIT );
		private PointF		m_TrackBeginPoint	= new PointF( UIStudioUtility.MINUS_X_LIMIT, UIStudioUtility.MINUS_Y_LIMIT );
		/// <summary>
		/// Starts as 1000 points at (0,0) until TrackPoints is assigned. DistinguishLegality reads
		/// the first and last entries as the curve ends, so the array must be ordered by ascending
		/// X.
		/// </summary>
		private PointF[]	m_TrackPoints		= new PointF[1000];

		// head & rear points record value.
		private PointF		m_HeadPoint			= new PointF( 0.0f, 0.0f );
		/// <summary>
		/// Head and rear record the data corners passed to the last SwitchTo…Model call. A reset
		/// uses the rear point as the far extent and adds the head's magnitude when the head
		/// coordinate is negative, e.g. head Y -10 and rear Y 40 give a height of 50.
		/// </summary>
		private PointF		m_RearPoint			= new PointF( 1000, 1000);
		/// <summary>
		/// Lowest value shown on log axes: log modes clamp or drop points below it, and
		/// MatchingDrawArea shifts the origin so that this value lands on the curve area's left or
		/// bottom edge.
		/// </summary>
		private PointF		m_FirstPoint		= new PointF( UIStudioUtility.FirstPoint.X, UIStudioUtility.FirstPoint.Y );
		/// <summary>
		/// Screen position of the draw area's top-left corner, changed only through ResetTopleft.
		/// </summary>
		private PointF		m_DrawAreaTopleft	= new PointF( 0.0f, 0.0f );

		public PointF CTEndPoint {
			get{	return m_TrackEndPoint;	}
		}

		/// <summary>
		/// In Log status this reports m_FirstPoint, because the log transfers take their lower
		/// bound from it rather than from the caller's begin point.
		/// </summary>
		public PointF CTBeginPoint {
			get{ 
				if( Status.Log == m_CurveStatus ) {
					return m_FirstPoint;
				}
				return m_TrackBeginPoint; 
			}
		}
		
		/// <summary>
		/// Copies the array in both directions, so a caller's later changes to its own array do not
		/// reach the stored track; assigning null is ignored.
		/// </summary>
		public PointF[] TrackPoints {
			get{
				return (PointF[]) m_TrackPoints.Clone();
			}
			set{
				if( value != null ) {
					m_TrackPoints = (PointF[]) value.Clone();
				} 
			}
		}
		
		public  PointF FirstPoint {
			get{
				return m_FirstPoint;
			}
			set{
				m_FirstPoint = value;
			}
		}
		
		public Status CurveStatus {
			get{
				return m_CurveStatus;
			}
		}
		
		// matching for data area & draw area.		
		private SizeF    m_DataArea;
		/// <summary>
		/// Full pixel size of the plot region; the curve itself occupies 7/8 of it in each
		/// direction (m_CurveArea).
		/// </summary>
		private SizeF    m_DrawArea;
		private PointF   m_DrawAreaOrigin;			// origin of draw area.
		/// <summary>
		/// Pixels per data or log unit, index 0 for X and index 1 for Y. It is reallocated on each
		/// reset and is null until the first one, so any transfer before a reset throws
		/// NullReferenceException.
		/// </summary>
		private float[]  m_CoefficientDataToDraw;
		private SizeF    m_CurveArea;
		/// <summary>
		/// Screen point that the data value (0,0), or zero in log space, maps to. Screen Y grows
		/// downward, hence the subtraction in every Y transfer.
		/// </summary>
		private PointF   m_CurveOrigin;
		/// <summary>
		/// When true, MatchingDrawArea places the origin at the manes offset from the draw area's
		/// bottom-left corner instead of at that corner.
		/// </summary>
		private bool     m_DrawManesFlag;
		
		/// <summary>
		/// Manes offsets in data units, scaled by the coefficients when DrawManesFlag is on; e.g.
		/// 100 with an X coefficient of 7 puts the origin 700 pixels right of the left edge.
		/// </summary>
		private float    m_ManesXData = 100.0f;
		private float    m_ManesYData = 50.0f;
// Initialize./////////////////////////////////////////////////////////////////////////////
		public CoordinateTransfer() {
			
		}

// Transfering./////////////////////////////////////////////////////////////////////////////
		public PointF Origin {
			get{	return m_CurveOrigin;	}
		}

		public SizeF DataArea {
			get{ 	return m_DataArea;	}
		}

		/// <summary>
		/// Reports the 7/8 curve area, not the full draw area passed to the resets.
		/// </summary>
		public SizeF DrawArea {
			get{ 	return m_CurveArea;	}
		}

		public bool DrawManesFlag {
			set{	m_DrawManesFlag = value; }
			get{	return m_DrawManesFlag; }
		}

		public float ManesXData {
			set{	m_ManesXData = value; }
			get{	return m_ManesXData; }
		}

		public float ManesYData {
			set{	m_ManesYData = value; }
			get{	return m_ManesYData; }
		}

		/// <summary>
		/// Maps one data value to a screen point for the current status. For LogX and LogY the log
		/// axis value is first replaced by its base-10 logarithm; for Log, X is replaced by log2(X
		/// / Denominator). The value is then scaled and offset from the curve origin. A
		/// non-positive value on a log axis yields PointF.Empty. Normal example: origin (50,375),
		/// coefficients 7 and 7, value (10,20) gives (120,235).
		/// </summary>
		public PointF TransferToLocation( PointF pointsValue ) {
			PointF ret = PointF.Empty;
			
			switch(m_CurveStatus) {
				case Status.Normal:
					ret.X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue.X;
					ret.Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue.Y;					
					break;
					
				case Status.LogX:
					if( 0 >= pointsValue.X ) {
						return PointF.Empty;
					}
					pointsValue.X = (float)Math.Log10( (double)pointsValue.X );					
					ret.X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue.X;
					ret.Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue.Y;					
					break;
					
				case Status.LogY:
					if( 0 >= pointsValue.Y ) {
						return PointF.Empty;
					}
					pointsValue.Y = (float)Math.Log10( (double)pointsValue.Y );
					ret.X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue.X;
					ret.Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue.Y;					
					break;
					
				case Status.Log:
					if( 0 >= pointsValue.X ) {
						return PointF.Empty;
					}
					pointsValue.X = ( float )Math.Log( (double)( pointsValue.X / UIStudioUtility.Denominator ), 2 );
					ret.X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue.X;
					ret.Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue.Y;					
					break;
			}
			return ret;
		}

		/// <summary>
		/// Maps a data curve to screen points bounded by beginPoint and endPoint; the raw bounds
		/// are stored as the track bounds first. It returns null for a null or empty array, or when
		/// the log conversion returns null. Normal, LogX and LogY clamp points to the bounds; Log
		/// drops out-of-range points and may prepend a boundary point through AddPointAtBeginning.
		/// </summary>
		public PointF[] TransferToLocation(  PointF beginPoint, PointF endPoint, PointF[] pointsValue ) {
			if( null == pointsValue || 0 == pointsValue.Length ) {
				return null;
			}
			
			m_TrackEndPoint = endPoint;
			m_TrackBeginPoint = beginPoint;
				
			int arrayPointsLength = pointsValue.Length;
			PointF[] ret = new PointF[arrayPointsLength]; 			
			switch(m_CurveStatus) {
				case Status.Normal:
					arrayPointsLength   = pointsValue.Length;
					PointF[] matchingPoint = new PointF[arrayPointsLength];
					for( int i = 0; i < arrayPointsLength; ++i ) {
						// Only one coordinate is clamped per point, and X is tested first. With
						// begin (0,0) and end (100,50), the point (120,60) takes X = 100 but keeps
						// Y = 60, because the X branch wins.
						if( pointsValue[i].X < beginPoint.X ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * beginPoint.X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						} else if ( pointsValue[i].X > endPoint.X ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * endPoint.X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						} else if ( pointsValue[i].Y < beginPoint.Y ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * beginPoint.Y;											
						} else if ( pointsValue[i].Y > endPoint.Y ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * endPoint.Y;											
						} else {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						}
					}	

					ret = (PointF[])matchingPoint.Clone();
					break;
				
				case Status.LogX:
					// The lower X bound comes from m_FirstPoint, not beginPoint, and both X bounds
					// move into log10 space to match the converted points; the Y bounds stay
					// linear.
					beginPoint.X = (float)Math.Log10((double)this.m_FirstPoint.X);
					endPoint.X = (float)Math.Log10((double)endPoint.X);
					// SwitchNormalToLogX rewrites leading entries of the caller's array in place
					// and may return fewer points than it received.
					PointF[] newPoints = this.SwitchNormalToLogX(pointsValue);
					if( null == newPoints ) {
						return null;
					}

					arrayPointsLength = newPoints.Length;
					
					for( int i = 0; i < arrayPointsLength; i++	) {
						if( newPoints[i].X < beginPoint.X  ){
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * beginPoint.X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
						} else if ( newPoints[i].X > endPoint.X ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * endPoint.X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
						} else if ( newPoints[i].Y < beginPoint.Y  ){
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * beginPoint.Y;
						} else if ( newPoints[i].Y > endPoint.Y ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * endPoint.Y;
						} else {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;							
						}
					}

					ret =  (PointF[])newPoints.Clone();
					break;
					
				case Status.LogY:
					// Mirror of the LogX case: the lower Y bound comes from m_FirstPoint and both
					// Y bounds go to log10 space, while the X bounds stay linear.
					beginPoint.Y = (float)Math.Log10((double)this.m_FirstPoint.Y);
					endPoint.Y = (float)Math.Log10((double)endPoint.Y);
					newPoints = this.SwitchNormalToLogY(pointsValue);
					if( null == newPoints ) {
						return null;
					}

					arrayPointsLength = newPoints.Length;
					
					for( int i = 0; i < arrayPointsLength; i++	) {
						if( newPoints[i].X < beginPoint.X  ){
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * beginPoint.X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
						} else if ( newPoints[i].X > endPoint.X ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * endPoint.X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
						} else if ( newPoints[i].Y < beginPoint.Y  ){
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * beginPoint.Y;
						} else if ( newPoints[i].Y > endPoint.Y ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * endPoint.Y;
						} else {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;							
						}
					}

					ret =  (PointF[])newPoints.Clone();
					break;
					
				case Status.Log:
					// ForLog2 converts only X to base-2 space, so the Y bounds remain linear, with
					// the lower one equal to m_FirstPoint.Y.
					beginPoint = ForLog2( this.m_FirstPoint );
					endPoint = ForLog2( endPoint );
					newPoints = this.SwitchNormalToLog(pointsValue);
					if( null == newPoints ) {
						return null;
					}
					
					arrayPointsLength = newPoints.Length;
					ArrayList	scrArray = new ArrayList();
					
					for( int i = 0; i < arrayPointsLength; i++ ) {
						// Points outside the rectangle are dropped rather than clamped, so the
						// result can be shorter than the input or empty.
						if( newPoints[i].X >= beginPoint.X && newPoints[i].X <= endPoint.X && newPoints[i].Y >= beginPoint.Y && newPoints[i].Y <= endPoint.Y ){
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
							scrArray.Add( newPoints[i] );
						}
					}
					// add the points which is beginPoint and endPoint.
					AddPointAtBeginning( new PointF( m_CurveOrigin.X + m_CoefficientDataToDraw[0] * beginPoint.X, m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * beginPoint.Y ),
										 new PointF( m_CurveOrigin.X + m_CoefficientDataToDraw[0] * endPoint.X, m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * endPoint.Y ),
										 scrArray
									   );
					// AddPointAtBeginning may have inserted one extra point, so the result is
					// sized from the list.
					ret = new PointF[scrArray.Count];
					scrArray.CopyTo(ret);
					break;
			}
			return ret;
		}

		/// <summary>
		/// Returns the point with X replaced by log2(X / Denominator) and Y unchanged. X of zero
		/// gives negative infinity and negative X gives NaN from Math.Log; SwitchNormalToLog drops
		/// such points after converting them.
		/// </summary>
		private PointF ForLog2( PointF source ) {
			return new PointF( 0.0f, 0.0f )
								{
									Y = source.Y,
									X = (float)Math.Log( (double)( source.X / UIStudioUtility.Denominator ), 2 )
								};
		}		
		

		/// <summary>
		/// Same mapping as the array TransferToLocation, except that Log status inserts no boundary
		/// point. There is no LogX or LogY case, so in those statuses the result is an array of the
		/// input's length filled with (0,0).
		/// </summary>
		public PointF[] TransferToLocationNoPointAdd(  PointF beginPoint, PointF endPoint, PointF[] pointsValue ) {
			if( null == pointsValue || 0 == pointsValue.Length ) {
				return null;
			}
			
			m_TrackEndPoint = endPoint;
			m_TrackBeginPoint = beginPoint;
				
			int arrayPointsLength = pointsValue.Length;
			PointF[] ret = new PointF[arrayPointsLength]; 			
			switch(m_CurveStatus) {
				case Status.Normal:
					arrayPointsLength   = pointsValue.Length;
					PointF[] matchingPoint = new PointF[arrayPointsLength];
					for( int i = 0; i < arrayPointsLength; ++i ) {
						if( pointsValue[i].X < beginPoint.X ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * beginPoint.X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						} else if ( pointsValue[i].X > endPoint.X ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * endPoint.X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						} else if ( pointsValue[i].Y < beginPoint.Y ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * beginPoint.Y;											
						} else if ( pointsValue[i].Y > endPoint.Y ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * endPoint.Y;											
						} else {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						}
					}	

					ret = (PointF[])matchingPoint.Clone();
					break;
				
				case Status.Log:
					beginPoint = ForLog2( this.m_FirstPoint );
					endPoint = ForLog2( endPoint );
					PointF[] newPoints = this.SwitchNormalToLog(pointsValue);
					if( null == newPoints ) {
						return null;
					}
					
					arrayPointsLength = newPoints.Length;
					ArrayList	scrArray = new ArrayList();
					
					for( int i = 0; i < arrayPointsLength; i++ ) {
						if( newPoints[i].X >= beginPoint.X && newPoints[i].X <= endPoint.X && newPoints[i].Y >= beginPoint.Y && newPoints[i].Y <= endPoint.Y ){
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
							scrArray.Add( newPoints[i] );
						}
					}
					ret = new PointF[scrArray.Count];
					scrArray.CopyTo(ret);
					break;
			}
			return ret;
		}

		/// <summary>
		/// Extends a screen-space curve list to the lower-left boundary. With at least two points,
		/// and the first lying above the bottom edge (screen Y smaller than beginPoint.Y), the line
		/// through the first two points is extended. Its crossing with the bottom, left or top edge
		/// is inserted at index 0. Shorter lists, and curves starting on or below the bottom edge,
		/// are left unchanged.
		/// </summary>
		private void AddPointAtBeginning( PointF beginPoint, PointF endPoint, ArrayList getPointsBeyondLimit ) {
			
			if( 1 < getPointsBeyondLimit.Count )
			{
				PointF firstValuePoints = PointF.Empty;
				PointF secondValuePoints = PointF.Empty;
				
				if( beginPoint.Y > ((PointF)getPointsBeyondLimit[0]).Y )
				{
					firstValuePoints = (PointF)getPointsBeyondLimit[0];
					secondValuePoints = (PointF)getPointsBeyondLimit[1];
					// Curve rising on screen: find where the line meets the bottom edge, and use
					// the left-edge crossing instead if that point is left of the curve area.
					// Example: begin (50,375) and points (100,300), (200,200) meet the bottom at X
					// = 25, which is left of 50, so (50,350) is inserted.
					if( firstValuePoints.Y > secondValuePoints.Y )
					{
						float findPointEndMinus = ( firstValuePoints.X - secondValuePoints.X ) / ( firstValuePoints.Y - secondValuePoints.Y ) * ( beginPoint.Y - firstValuePoints.Y ) + firstValuePoints.X;
						if( findPointEndMinus < beginPoint.X )
						{							
							float searchY = ( firstValuePoints.Y - secondValuePoints.Y ) / ( firstValuePoints.X - secondValuePoints.X ) * ( beginPoint.X - firstValuePoints.X ) + firstValuePoints.Y;
							getPointsBeyondLimit.Insert( 0, new PointF( beginPoint.X, searchY ) );
						} else {
							getPointsBeyondLimit.Insert( 0, new PointF( findPointEndMinus, beginPoint.Y ) );
						}
					} else {
						// Curve falling or flat: a flat line gets a left-edge point at the same Y.
						// Otherwise the crossing with the top edge (endPoint.Y) is found and
						// replaced by the left-edge crossing when it lies left of beginPoint.X.
						float findYMinusMax = 0.0f;
						if( firstValuePoints.Y != secondValuePoints.Y )
						{
							findYMinusMax = ( secondValuePoints.X - firstValuePoints.X ) / ( firstValuePoints.Y - secondValuePoints.Y ) * ( secondValuePoints.Y - endPoint.Y ) + secondValuePoints.X;
						}
						else
						{
							getPointsBeyondLimit.Insert(0, new PointF( beginPoint.X, firstValuePoints.Y ) );
							return;
						}
						
						if( findYMinusMax < beginPoint.X ){
							float markYPointMax = ( firstValuePoints.Y - secondValuePoints.Y ) / ( secondValuePoints.X - firstValuePoints.X ) * ( secondValuePoints.X - beginPoint.X ) + secondValuePoints.Y;
							getPointsBeyondLimit.Insert(0, new PointF( beginPoint.X, markYPointMax ) );
						} else {
							getPointsBeyondLimit.Insert(0, new PointF( findYMinusMax, endPoint.Y ) );
						}						
					}
				}			
			}
			
		}

		/// <summary>
		/// Works like the array TransferToLocation, including storing the raw bounds and the null
		/// returns, except that in Log status it only filters points and adds no boundary point.
		/// </summary>
		public PointF[] TransferBeginAndEnd(  PointF beginPoint, PointF endPoint, PointF[] pointsValue ) {
			if( null == pointsValue || 0 == pointsValue.Length ) {
				return null;
			}

			int iPointsLength   = pointsValue.Length;			
			PointF[] matchingPoints = new PointF[iPointsLength];
			m_TrackEndPoint		= endPoint;
			m_TrackBeginPoint	= beginPoint;
			switch(m_CurveStatus) {
				case Status.Normal:					
					iPointsLength   = pointsValue.Length;
					PointF[] matchingPoint = new PointF[iPointsLength];
					for( int i = 0; i < iPointsLength; ++i ) {
						if( pointsValue[i].X < beginPoint.X ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * beginPoint.X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						} else if ( pointsValue[i].X > endPoint.X ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * endPoint.X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						} else if ( pointsValue[i].Y < beginPoint.Y ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * beginPoint.Y;											
						} else if ( pointsValue[i].Y > endPoint.Y ) {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * endPoint.Y;											
						} else {
							matchingPoint[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
							matchingPoint[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;
						}
					}	
					
					matchingPoints = (PointF[])matchingPoint.Clone();
					break;
				
				case Status.LogX:
					beginPoint.X = (float)Math.Log10( (double)this.m_FirstPoint.X );
					endPoint.X = (float)Math.Log10( (double)endPoint.X );
					PointF[] newPoints = this.SwitchNormalToLogX( pointsValue );
					if( null == newPoints ) {
						return null;
					}

					iPointsLength = newPoints.Length;
					
					for( int i = 0; i < iPointsLength; i++	) {
						if( newPoints[i].X < beginPoint.X  )
						{
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * beginPoint.X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
						} else if ( newPoints[i].X > endPoint.X ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * endPoint.X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
						} else if ( newPoints[i].Y < beginPoint.Y  ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * beginPoint.Y;
						} else if ( newPoints[i].Y > endPoint.Y ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * endPoint.Y;
						} else {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;							
						}
					}

					matchingPoints =  (PointF[])newPoints.Clone();
					break;
					
				case Status.LogY:
					beginPoint.Y = (float)Math.Log10( (double)this.m_FirstPoint.Y );
					endPoint.Y = (float)Math.Log10( (double)endPoint.Y );
					newPoints = this.SwitchNormalToLogY( pointsValue );
					if( null == newPoints ) {
						return null;
					}

					iPointsLength = newPoints.Length;
					
					for( int i = 0; i < iPointsLength; i++	) {
						if( newPoints[i].X < beginPoint.X  ){
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * beginPoint.X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
						} else if ( newPoints[i].X > endPoint.X ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * endPoint.X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
						} else if ( newPoints[i].Y < beginPoint.Y ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * beginPoint.Y;
						} else if ( newPoints[i].Y > endPoint.Y ) {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * endPoint.Y;
						} else {
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;							
						}
					}

					matchingPoints =  (PointF[])newPoints.Clone();
					break;
					
				case Status.Log:
					beginPoint = ForLog2( this.m_FirstPoint );
					endPoint = ForLog2( endPoint );
					newPoints = this.SwitchNormalToLog(pointsValue);
					if( null == newPoints ) {
						return null;
					}
					
					iPointsLength = newPoints.Length;
					ArrayList	scrArray = new ArrayList();
					
					for( int i = 0; i < iPointsLength; i++ ) {
						if( newPoints[i].X >= beginPoint.X && newPoints[i].X <= endPoint.X && newPoints[i].Y >= beginPoint.Y && newPoints[i].Y <= endPoint.Y ){
							newPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * newPoints[i].X;
							newPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * newPoints[i].Y;
							scrArray.Add( newPoints[i] );
						}
					}
					matchingPoints = new PointF[scrArray.Count];
					scrArray.CopyTo(matchingPoints);
					break;
			}
			return matchingPoints;
		}
		
		/// <summary>
		/// Applies the linear scale and origin to every point whatever the status, with no log
		/// conversion, clamping or filtering; an empty array gives an empty array.
		/// </summary>
		public PointF[] TransferToLocationWithoutLimit( PointF[] pointsValue ) {
			if( null == pointsValue ) {
				return null;
			}
			
			int iPointsLength = pointsValue.Length;
			PointF[] matchingPoints = new PointF[iPointsLength];
			for( int i = 0; i < iPointsLength; i++ ) {
				matchingPoints[i].X = m_CurveOrigin.X + m_CoefficientDataToDraw[0] * pointsValue[i].X;
				matchingPoints[i].Y = m_CurveOrigin.Y - m_CoefficientDataToDraw[1] * pointsValue[i].Y;				
			}
			return matchingPoints;
		}

		/// <summary>
		/// Inverse of TransferToLocation: subtracts the origin, divides by the coefficients and
		/// undoes the log of the status's log axis, e.g. 10^v for X in LogX and 2^v times
		/// Denominator for X in Log. With origin (50,375) and coefficients 7, the screen point
		/// (120,235) returns (10,20) in Normal status. An input of (0,0) is returned as
		/// PointF.Empty without conversion.
		/// </summary>
		public PointF TransferToValue( PointF oldPoint ) {
			if( PointF.Empty == oldPoint ) {
				return PointF.Empty;
			}
			
			PointF vRet = new PointF();
			float fValueX;
			float fValueY;
			if( Status.LogX == m_CurveStatus ) {
				fValueX = ( oldPoint.X - m_CurveOrigin.X )/ m_CoefficientDataToDraw[0];
				fValueX = (float)Math.Pow( 10.0, (double)fValueX );
				fValueY = ( m_CurveOrigin.Y - oldPoint.Y ) / m_CoefficientDataToDraw[1];
				vRet.X = fValueX;
				vRet.Y = fValueY;
			} else if( Status.LogY == m_CurveStatus ) {
				fValueX = ( oldPoint.X - m_CurveOrigin.X ) / m_CoefficientDataToDraw[0];
				fValueY = ( m_CurveOrigin.Y - oldPoint.Y ) / m_CoefficientDataToDraw[1];
				fValueY = (float)Math.Pow( 10.0, (double)fValueY );
				vRet.X = fValueX;
				vRet.Y = fValueY;
			} else if( Status.Log == m_CurveStatus ) {
				fValueX = ( oldPoint.X - m_CurveOrigin.X ) / m_CoefficientDataToDraw[0];
				fValueY = ( m_CurveOrigin.Y - oldPoint.Y ) / m_CoefficientDataToDraw[1];
				fValueX = (float)( Math.Pow( 2.0, (double)fValueX ) * UIStudioUtility.Denominator );
				vRet.X = fValueX;
				vRet.Y = fValueY;
			} else {
				fValueX = ( oldPoint.X - m_CurveOrigin.X ) / m_CoefficientDataToDraw[0];
				fValueY = ( m_CurveOrigin.Y - oldPoint.Y ) / m_CoefficientDataToDraw[1];
				vRet.X = fValueX;
				vRet.Y = fValueY;
			}
			return vRet;
		}
		
		/// <summary>
		/// Both branches apply only the linear inverse, so on a log axis the result stays in log
		/// space rather than data units; an input of (0,0) is returned as PointF.Empty.
		/// </summary>
		public PointF TransferToValueForMousePos( PointF oldPoint ) {
			if( PointF.Empty == oldPoint ) {
				return PointF.Empty;
			}

			PointF vRet = new PointF();
			if( Status.Log == m_CurveStatus ) {
				
				float fValueX = ( oldPoint.X - m_CurveOrigin.X )/ m_CoefficientDataToDraw[0];
				float fValueY = ( m_CurveOrigin.Y - oldPoint.Y ) / m_CoefficientDataToDraw[1];

				vRet.X = fValueX;
				vRet.Y = fValueY;
			} else {
				float fValueX = ( oldPoint.X - m_CurveOrigin.X ) / m_CoefficientDataToDraw[0];
				float fValueY = ( m_CurveOrigin.Y - oldPoint.Y ) / m_CoefficientDataToDraw[1];

				vRet.X = fValueX;
				vRet.Y = fValueY;
			}
			
			return vRet;
		}

		/// <summary>
		/// Same linear inverse as TransferToValueForMousePos, but without the Empty check, so (0,0)
		/// is converted as well.
		/// </summary>
		public PointF TransferToScreenValue( PointF oldPoint ) {
			PointF vRet = new PointF();
						
			float fValueX = ( oldPoint.X - m_CurveOrigin.X ) / m_CoefficientDataToDraw[0];
			float fValueY = ( m_CurveOrigin.Y - oldPoint.Y ) / m_CoefficientDataToDraw[1];
			vRet.X = fValueX;
			vRet.Y = fValueY;
				
			return vRet;			
		}
		
		/// <summary>
		/// Recomputes the curve area, coefficients and origins from the stored sizes. It writes
		/// into m_CoefficientDataToDraw, so a reset must have allocated that array first. Example:
		/// an 800x400 draw area at (0,0) with 100x50 data in Normal status gives a 700x350 curve
		/// area, coefficients 7 and 7, a draw origin of (0,400) and a curve origin of (50,375).
		/// </summary>
		private void MatchingDrawArea() {
			// The curve keeps a margin of 1/16 of the draw size on each side.
			this.m_CurveArea	= new SizeF( m_DrawArea.Width * 7.0F / 8.0F, m_DrawArea.Height * 7.0F / 8.0F );
			
			if( Status.Normal == m_CurveStatus ) {
				this.m_CoefficientDataToDraw[0] = m_CurveArea.Width  / m_DataArea.Width;
				this.m_CoefficientDataToDraw[1] = m_CurveArea.Height / m_DataArea.Height;
			} else {
				// Log statuses divide by the log extents; a zero extent gives infinite
				// coefficients rather than an exception, since this is float division.
				this.m_CoefficientDataToDraw[0] = m_CurveArea.Width  / m_LogArea.Width;
				this.m_CoefficientDataToDraw[1] = m_CurveArea.Height / m_LogArea.Height;
			}
			if( !m_DrawManesFlag ) {
				if( Status.LogX == m_CurveStatus ) {
					// The origin moves left by the pixel length of log10 of the first X, so that
					// the first X lands on the left margin. With first X = 10 and a coefficient of
					// 350, the origin moves 350 pixels left, and log10(10) = 1 maps back to the
					// margin.
					m_DrawAreaOrigin.X = m_DrawAreaTopleft.X - ( (float)Math.Log10 (m_FirstPoint.X ) * m_CoefficientDataToDraw[0] );
					m_DrawAreaOrigin.Y = m_DrawAreaTopleft.Y + m_DrawArea.Height;
				} else if( Status.LogY == m_CurveStatus ) {
					m_DrawAreaOrigin.X = m_DrawAreaTopleft.X;
					// Screen Y grows downward, so the origin moves down by the pixel length of
					// log10 of the first Y, which puts the first Y on the bottom margin.
					m_DrawAreaOrigin.Y = m_DrawAreaTopleft.Y + m_DrawArea.Height + ( (float)Math.Log10 (m_FirstPoint.Y ) * m_CoefficientDataToDraw[1] );
				} else if( Status.Log == m_CurveStatus )  {
					m_DrawAreaOrigin.X = m_DrawAreaTopleft.X - ( (float)Math.Log( m_FirstPoint.X / UIStudioUtility.Denominator , 2.0 ) * m_CoefficientDataToDraw[0] );
					m_DrawAreaOrigin.Y = m_DrawAreaTopleft.Y + m_DrawArea.Height;
				} else {
					m_DrawAreaOrigin.X = m_DrawAreaTopleft.X;
					m_DrawAreaOrigin.Y = m_DrawAreaTopleft.Y + m_DrawArea.Height;
				}
			} else {
				// The manes offset is measured in data units from the bottom-left corner,
				// rightward and upward.
				m_DrawAreaOrigin = new PointF( m_DrawAreaTopleft.X + m_ManesXData * m_CoefficientDataToDraw[0],
											   m_DrawAreaTopleft.Y + m_DrawArea.Height - ( m_ManesYData * m_CoefficientDataToDraw[1] ) );
			}
			// Centering adds half the spare width and lifts by half the spare height: (800-700)/2
			// = 50 and (400-350)/2 = 25 in the example above.
			m_CurveOrigin = new PointF( m_DrawAreaOrigin.X + ( m_DrawArea.Width - m_CurveArea.Width )/2.0F, 
										m_DrawAreaOrigin.Y - ( m_DrawArea.Height - m_CurveArea.Height )/2.0F );
		}
		
		/// <summary>
		/// Stores the data and draw sizes and the manes point, converts the data size to log
		/// extents for the current status, then reallocates the coefficients and calls
		/// MatchingDrawArea. m_DataArea first takes the raw input. In Normal status it is then
		/// replaced by the possibly head/rear-derived size; log statuses keep it raw and put the
		/// converted size in m_LogArea.
		/// </summary>
		public void ResetCoordinateTransfer( SizeF dataArea, SizeF drawArea, bool drawManesFlag, PointF manesPoint ) {
			 this.m_DataArea = dataArea;
			 PointF headPoint = new PointF( this.m_HeadPoint.X, this.m_HeadPoint.Y );
			 PointF rearPoint = new PointF( this.m_RearPoint.X, this.m_RearPoint.Y );
			switch( this.m_CurveStatus ) {
				case Status.LogX:
					// Width becomes the number of decades between the first point and the data
					// width: width 1000 and first X 10 give 3 - 1 = 2.
					dataArea.Width = (float)Math.Log10( (double)dataArea.Width ) - (float)Math.Log10( (double) m_FirstPoint.X );
					m_flag = false;
					break;
				case Status.LogY:
					dataArea.Height = (float)Math.Log10( (double)dataArea.Height ) - (float)Math.Log10( (double) m_FirstPoint.Y );
					m_flag = false;
					break;
				case Status.Log:
					// Log uses base 2 of the width divided by Denominator, and a linear height
					// taken from the head and rear points.
					dataArea.Width = (float)Math.Log( (double)( dataArea.Width / UIStudioUtility.Denominator ), 2.0 ) - (float)Math.Log( (double)( m_FirstPoint.X / UIStudioUtility.Denominator ), 2.0 );
					if( headPoint.Y < 0 ) {
						dataArea.Height = rearPoint.Y - headPoint.Y;
					} else {
						dataArea.Height = rearPoint.Y;
					}
					m_flag = false;
					break;
				case Status.Normal:
					// Only the first reset after a SwitchTo…Model call takes its size from the
					// head and rear points; later resets use the passed size.
					if( m_flag ) {
						if( headPoint.X < 0 ) {
							dataArea.Width = rearPoint.X - headPoint.X;
						} else {
							dataArea.Width = rearPoint.X;
						}
						if( headPoint.Y < 0 ) {
							dataArea.Height = rearPoint.Y - headPoint.Y;
						} else {
							dataArea.Height = rearPoint.Y;
						}
						m_flag = false;
					}
				break; 
			}
			 this.m_DrawManesFlag = drawManesFlag;
			if( Status.Normal == m_CurveStatus ) {
				m_DataArea = dataArea;
			} else {
				m_LogArea = dataArea;
			}
			 this.m_DrawArea = drawArea;
			 this.m_ManesXData = manesPoint.X;
			 this.m_ManesYData = manesPoint.Y;
			 
			 this.m_CoefficientDataToDraw = new float[2];
			 MatchingDrawArea();
		}
		
		/// <summary>
		/// Same conversion as the four-argument overload, but the manes offsets are left unchanged.
		/// In Normal status the head/rear-derived size is not stored, so m_DataArea keeps the
		/// passed size.
		/// </summary>
		public void ResetCoordinateTransfer( SizeF dataArea, SizeF drawArea, bool drawManesFlag ) {
			this.m_DataArea = dataArea;
			PointF headPoint = new PointF( this.m_HeadPoint.X, this.m_HeadPoint.Y );
			PointF rearPoint = new PointF( this.m_RearPoint.X, this.m_RearPoint.Y );
			switch( this.m_CurveStatus ) {
				case Status.LogX:
					dataArea.Width = (float)Math.Log10( (double)dataArea.Width ) - (float)Math.Log10( (double) m_FirstPoint.X );
					m_flag = false;
					break;
				case Status.LogY:
					dataArea.Height = (float)Math.Log10( (double)dataArea.Height ) - (float)Math.Log10( (double) m_FirstPoint.Y );
					m_flag = false;
					break;
				case Status.Log:
					dataArea.Width = (float)Math.Log( (double)( dataArea.Width / UIStudioUtility.Denominator ), 2.0 ) - (float)Math.Log( (double)( m_FirstPoint.X / UIStudioUtility.Denominator ), 2.0 );
					if( headPoint.Y < 0 ) {
						dataArea.Height = rearPoint.Y - headPoint.Y;
					} else {
						dataArea.Height = rearPoint.Y;
					}
					m_flag = false;
					break;
				case Status.Normal:
					if( m_flag ) {
						if( headPoint.X < 0 ) {
							dataArea.Width = rearPoint.X - headPoint.X;
						} else {
							dataArea.Width = rearPoint.X;
						}
						if( headPoint.Y < 0 ) {
							dataArea.Height = rearPoint.Y - headPoint.Y;
						} else {
							dataArea.Height = rearPoint.Y;
						}
						m_flag = false;
					}					
				break; 
			}
			this.m_DrawManesFlag = drawManesFlag;
			if( Status.Normal != m_CurveStatus ) {
				m_LogArea = dataArea;
			}
			 this.m_DrawArea = drawArea;
			 this.m_CoefficientDataToDraw = new float[2];
			 MatchingDrawArea();
		}

		/// <summary>
		/// Rescales for a new draw size while keeping the data extents, status and origin corner.
		/// </summary>
		public void ResetDrawArea( SizeF drawArea ) {
			this.m_DrawArea = drawArea;
			this.m_CoefficientDataToDraw = new float[2];
			 MatchingDrawArea();
		}

		public void ResetDrawArea( SizeF drawArea, PointF manesPoint ) {
			this.m_ManesXData = manesPoint.X;
			this.m_ManesYData = manesPoint.Y;
			
			this.m_DrawArea = drawArea;
			this.m_CoefficientDataToDraw = new float[2];
			 MatchingDrawArea();
		}
		
		/// <summary>
		/// Moves the plot without resizing it; the coefficient array is not reallocated here, so an
		/// earlier reset is needed.
		/// </summary>
		public void ResetTopleft( PointF point ) {
			m_DrawAreaTopleft = point;
			MatchingDrawArea();
		}
		
		/// <summary>
		/// Converts a data curve to log10 X space for the LogX transfers; points are expected in
		/// ascending X. Leading points at or left of m_FirstPoint.X are moved onto that X in the
		/// caller's array. When their Y differs, they take the Y of the line to the first point at
		/// or past it. Points whose X is still not positive are dropped, so the result may be
		/// shorter; null or empty input returns null.
		/// </summary>
		public PointF[] SwitchNormalToLogX( PointF[] pointsValue ) {
			if( null == pointsValue || 0 == pointsValue.Length ) {
				return null;
			}

			ArrayList array = new ArrayList();
			PointF[] ret;
			int i = 0;
			float firstValueX = 0.0f;
			float firstValueY = 0.0f;
			
			// If no point reaches m_FirstPoint.X, the reference point stays (0,0).
			for( i = 0; i < pointsValue.Length; i++ ) {
				if( pointsValue[i].X >= m_FirstPoint.X ) {
					firstValueX = pointsValue[i].X;
					firstValueY = pointsValue[i].Y;
					break;
				}
			}
			
			ret = new PointF[pointsValue.Length];
				
			for( i = 0; i < pointsValue.Length && pointsValue[i].X <= m_FirstPoint.X ; i++ ) {
				// Solve the straight line equation is y = ( ( x - point[i].x ) * ( point[i + 1].y - point[i].y ) ) / ( point[i + 1].x - point[i].x ) + point[i]y;
				if( pointsValue[i].Y != firstValueY ) {
					// Example: with first X 10 and points (5,2) and (20,8), the reference is
					// (20,8), and (5,2) becomes (10, (10-20)(2-8)/(5-20)+8) = (10,4).
					pointsValue[i].Y = ( ( m_FirstPoint.X - firstValueX ) * ( pointsValue[i].Y - firstValueY ) ) / ( pointsValue[i].X - firstValueX ) + firstValueY;
				}
				pointsValue[i].X = m_FirstPoint.X;
			}
			
			for( int j = 0; j < pointsValue.Length; j++ ) {
				ret[j].X = (float)Math.Log10((double)pointsValue[j].X );
				ret[j].Y = pointsValue[j].Y;
				
				if( pointsValue[j].X > 0 ) {
					array.Add( ret[j] );
				} 
			}
			
			ret = new PointF[array.Count];
			array.CopyTo(ret);
			return ret;
		}
		
		/// <summary>
		/// Converts to log10 Y space. Leading points with Y at or below m_FirstPoint.Y are raised
		/// to it in the caller's array, without interpolation, and the loop stops at the first
		/// higher point. Points with non-positive Y are then dropped; null or empty input returns
		/// null.
		/// </summary>
		public PointF[] SwitchNormalToLogY( PointF[] pointsValue ) {
			if( null == pointsValue || 0 == pointsValue.Length ) {
				return null;
			}

			ArrayList array = new ArrayList();
			PointF[] ret;
			int i = 0;
						
			ret = new PointF[pointsValue.Length];
				
			for( i = 0; i < pointsValue.Length && pointsValue[i].Y <= m_FirstPoint.Y ; i++ ) {
				pointsValue[i].Y = m_FirstPoint.Y;
			}
			
			for( int j = 0; j < pointsValue.Length; j++ ) {
				ret[j].Y = (float)Math.Log10((double)pointsValue[j].Y );
				ret[j].X = pointsValue[j].X;
				
				if( pointsValue[j].Y > 0 ) {
					array.Add( ret[j] );
				} 
			}
			
			ret = new PointF[array.Count];
			array.CopyTo(ret);
			return ret;
		}

		/// <summary>
		/// Converts to base-2 X space through ForLog2. It skips every leading point whose X or Y is
		/// below m_FirstPoint and drops any later point with non-positive X or Y. The input array
		/// is not modified; null or empty input returns null, and skipping every point gives an
		/// empty array.
		/// </summary>
		public PointF[] SwitchNormalToLog( PointF[] pointsValue ) {
			if( null == pointsValue || 0 == pointsValue.Length ) {
				return null;
			}
			
			ArrayList array	= new ArrayList();
			PointF[] ret;
			int i			= 0; 
			for( ; i < pointsValue.Length && ( pointsValue[i].X < m_FirstPoint.X ||  pointsValue[i].Y < m_FirstPoint.Y )  ; i++ ) { }			
			ret = new PointF[pointsValue.Length - i];

			for( int j = 0; j < pointsValue.Length - i; j++ ) {
				ret[j] = ForLog2 ( pointsValue[j + i] );
				if( pointsValue[j + i].X > 0 && pointsValue[j + i].Y > 0 ) {
					array.Add( ret[j] );
				}
			}
			
			ret = new PointF[array.Count];
			array.CopyTo(ret);
			return ret;
		}


		/// <summary>
		/// Switches to LogX and rebuilds the mapping from the current data and draw sizes, so an
		/// earlier ResetCoordinateTransfer must have set them. Both branches pass the current manes
		/// flag, and the three-argument reset keeps the manes offsets. m_flag is cleared again
		/// without affecting the size, since only the Normal case reads it.
		/// </summary>
		public void SwitchToLogXModel( PointF headPoint, PointF rearPoint ) {
			this.m_HeadPoint	= headPoint;
			this.m_RearPoint	= rearPoint;
			this.m_MinusMax		= 2.0F;
			this.m_flag = true;
			this.m_CurveStatus	= Status.LogX;
			SizeF rearPointERF = m_DataArea;
			
			if( !this.m_DrawManesFlag ) {
				ResetCoordinateTransfer( rearPointERF, this.m_DrawArea, false );
			} else {
				ResetCoordinateTransfer( rearPointERF, this.m_DrawArea, true );
			}
		}
		
		/// <summary>
		/// Same sequence as SwitchToLogXModel for LogY status.
		/// </summary>
		public void SwitchToLogYModel( PointF headPoint, PointF rearPoint ) {
			this.m_HeadPoint	= headPoint;
			this.m_RearPoint	= rearPoint;
			this.m_MinusMax		= 2.0F;
			this.m_flag = true;
			this.m_CurveStatus	= Status.LogY;
			SizeF rearPointERF = m_DataArea;

			if( !this.m_DrawManesFlag ) {
				ResetCoordinateTransfer( rearPointERF, this.m_DrawArea, false );
			} else {
				ResetCoordinateTransfer( rearPointERF, this.m_DrawArea, true );
			}
			
		}
		
		/// <summary>
		/// Same sequence for Log status; here the head and rear Y values set the linear height.
		/// </summary>
		public void SwitchToLogModel( PointF headPoint, PointF rearPoint ) {
			this.m_HeadPoint	= headPoint;
			this.m_RearPoint	= rearPoint;
			this.m_MinusMax		= 2.0F;
			this.m_flag = true;

			this.m_CurveStatus	= Status.Log;
			SizeF rearPointERF = m_DataArea;

			
			if( !this.m_DrawManesFlag ) {
				ResetCoordinateTransfer( rearPointERF, this.m_DrawArea, false );
			} else {
				ResetCoordinateTransfer( rearPointERF, this.m_DrawArea, true );
			}
		}
		
		/// <summary>
		/// Returns to linear mapping; the three-argument reset it calls clears m_flag and scales by
		/// the current m_DataArea.
		/// </summary>
		public void SwitchToNormalModel( PointF headPoint, PointF rearPoint ) {
			this.m_HeadPoint	= headPoint;
			this.m_RearPoint	= rearPoint;
			this.m_MinusMax		= 2.0F;
			this.m_flag = true;
			this.m_CurveStatus	= Status.Normal;
			SizeF rearPointERF = m_DataArea;
			
			if( !this.m_DrawManesFlag ) {
				ResetCoordinateTransfer( rearPointERF, this.m_DrawArea, false );
			} else {
				ResetCoordinateTransfer( rearPointERF, this.m_DrawArea, true );
			}
		}
		
		// distinguish the legality for value points.
		public bool DistinguishLegalityForValuePoionts( PointF firstPoint, PointF lastPoint ) {
			// Compares in screen pixels: true when the two data points map more than m_Radius
			// apart. Example: points 10 pixels apart give 100, which is not above 10.5 squared
			// (110.25), so the result is false. In log statuses a non-positive value first maps to
			// PointF.Empty.
			firstPoint	= TransferToLocation( firstPoint );
			lastPoint	= TransferToLocation( lastPoint );

			float x = Math.Abs( firstPoint.X - lastPoint.X );
			float y = Math.Abs( firstPoint.Y - lastPoint.Y );
			float r = x * x + y * y ;
			bool  ret = true;
			if( r <= (m_Radius*m_Radius) ) {
				ret = false;
			} else {
				ret = true;
			}
			
			return ret;
		}

		// get close point.
		public PointF GetClosePoint( PointF[] trackPoint, PointF centerPt, bool bSeekLeftPt )  {
			// Steps X by 0.01 data units from centerPt, leftward when bSeekLeftPt is set, for at
			// most about 1050 steps. It stops once the curve point at that X is more than m_Radius
			// pixels from centerPt on screen, or once the X offset reaches m_Radius. The last
			// probed point is returned either way.
			float getPointVariable = 0.01f;
			if( bSeekLeftPt ) {
				getPointVariable = -0.01f;
			}
			
			PointF seekedPoint = PointF.Empty;
			float tmpX = centerPt.X;
			while( Math.Abs( centerPt.X - tmpX ) < m_Radius ) {
				tmpX		+= getPointVariable;
				seekedPoint = GetPointFromX( trackPoint, tmpX );
				if( DistinguishLegalityForValuePoionts( centerPt, seekedPoint ) ) {
					break;
				}
			}
			return seekedPoint;
		}

		/// <summary>
		/// Linear interpolation on a curve sorted by ascending X; it throws on null and returns an
		/// exact match directly. Xf left of the first point returns the first point. Xf past the
		/// end of a curve of three or more points returns the last point. An empty array gives
		/// PointF.Empty.
		/// </summary>
		public PointF GetPointFromX( PointF[] curve, float Xf ) {

			if( null == curve ) {
				throw new System.ArgumentNullException( "curve", "GetPointFromX(PointF[]curve, float Xf) parameter curve can't be null." );
			}
			 
			PointF ret	= PointF.Empty;
			float f		= Xf;
			int n		= curve.Length;
			int i		= 0; 
			int k		= 0;
			for( int j = 0; j < n; j++ ) {
				PointF ptTmp = curve[j];
				ret.X		= ptTmp.X;
				ret.Y		= ptTmp.Y;
				if( f == ptTmp.X ) {
					return ret;
				}
				i			= j - 1;
				if( f < ptTmp.X ) {
					k		= j;
					break;
				}
			}

			if( k < i ){
				return ret;
			}
			if( 0 > i ) {
				return ret;
			}
			
			n			= curve.Length;
 
			if( i >= n || k >= n ) {
				return ret;
			}

			// Y is the weighted mean ((f - x0)*y1 + (x1 - f)*y0)/(x1 - x0): between (0,0) and
			// (10,20), Xf = 4 gives (80 + 0)/10 = 8.
			PointF pt0= curve[i],  pt1 = curve[k];
			float dx = pt1.X - pt0.X;
			float dy = (f - pt0.X)*pt1.Y;
			dy			+= (pt1.X - f) * pt0.Y;
			dy			/= dx;

			ret.X		= Xf;
			ret.Y		= dy;
			return ret;
		}
		
		// distinguish legiality for TrackBar input and fix value.
		public bool DistinguishLegality( float input, float fix ) {
			// Checks whether points at input - fix and input + fix can be added around input on
			// the stored track, all in data X. Each failure stores a localized message in
			// AddPointMessage and returns false, and input of zero always fails. Positive input
			// must stay inside the track bounds and right of the curve point at X = 0. The new
			// points must also be more than m_Radius pixels from that point, from the last track
			// point and from the input point.
			PointF myInputTrackPoint = GetPointFromX( this.m_TrackPoints, input );
			PointF myMinusFixedTrackPoint = GetPointFromX( this.m_TrackPoints, input - fix );
			PointF myPlusFixedTrackPoint = GetPointFromX( this.m_TrackPoints, input + fix );
			// The curve point at X = 0 separates the negative and positive regions checked below.
			PointF originalPoint = GetPointFromX( this.m_TrackPoints, 0.0f );
			
			if( input > 0.0f ) {				
				// Uses CTBeginPoint, so in Log status the lower bound is m_FirstPoint.
				if( ( myPlusFixedTrackPoint.Y > this.m_TrackEndPoint.Y ) || 
					( myMinusFixedTrackPoint.X < this.CTBeginPoint.X || myMinusFixedTrackPoint.Y < this.CTBeginPoint.Y ) ) {
					m_AddPointMessage	= Service.GetMessageString( "AddingPointsAreOutOfDrawingRange" );
					return false;
				}
				if( myMinusFixedTrackPoint.X < originalPoint.X ) {
					m_AddPointMessage	= Service.GetMessageString( "AddPointsAreNotInTheRangeOfTheCurve" );
					return false;
				}
				if( !DistinguishLegalityForValuePoionts( myMinusFixedTrackPoint, originalPoint ) ) {
					m_AddPointMessage	= Service.GetMessageString( "AddingPointsAreTooCloseToMinPoint" );
					return false;					
				}
				// The last track entry is taken as the right end of the curve.
				if( input + fix > this.m_TrackPoints[this.m_TrackPoints.Length - 1].X ) {
					m_AddPointMessage	= Service.GetMessageString( "AddingPointsAreNotInTheRangeOfTheCurve" );
					return false;					
				}
				if( !DistinguishLegalityForValuePoionts( myPlusFixedTrackPoint, this.m_TrackPoints[this.m_TrackPoints.Length - 1] ) ) {
					m_AddPointMessage	= Service.GetMessageString( "AddingPointsAreTooCloseToMaxPoint" );
					return false;					
				}
				if( DistinguishLegalityForValuePoionts( myInputTrackPoint, myMinusFixedTrackPoint ) &&
					DistinguishLegalityForValuePoionts( myInputTrackPoint, myPlusFixedTrackPoint ) ) {
					return true;
				} else {
					m_AddPointMessage	= Service.GetMessageString( "TheFixPointIsTooSmall" );
					return false;
				}
			} else if ( input < 0.0f ) {
				// Negative input mirrors the positive checks toward the first track point, and
				// input + fix must stay below zero.
				if( input - fix < this.m_TrackPoints[0].X ) {
					m_AddPointMessage	= Service.GetMessageString( "AddingPointsAreNotInTheRangeOfTheCurve" );
					return false;					
				}
				if( !DistinguishLegalityForValuePoionts( myMinusFixedTrackPoint, this.m_TrackPoints[0] ) ) {
					m_AddPointMessage	= Service.GetMessageString( "AddingPointsAreTooCloseToMinPoint" );
					return false;					
				}
				if( input + fix >= 0 ) {
					m_AddPointMessage	= Service.GetMessageString( "AddingPointsAreNotInTheNegativeRegion" );
					return false;					
				}
				if( !DistinguishLegalityForValuePoionts( myPlusFixedTrackPoint, originalPoint ) ) {
					m_AddPointMessage	= Service.GetMessageString( "AddingPointsAreTooCloseToOrininalPoint" );
					return false;					
				}
				if( DistinguishLegalityForValuePoionts( myInputTrackPoint, myMinusFixedTrackPoint ) &&
					DistinguishLegalityForValuePoionts( myInputTrackPoint, myPlusFixedTrackPoint ) ) {
					return true;
				} else {
					m_AddPointMessage	= Service.GetMessageString( "TheFixPointIsTooSmall" );
					return false;
				}
			} else {
				m_AddPointMessage	= Service.GetMessageString( "NumberIsWrong" );
				return false;				
			}
			
		}
	}
}
