/*
 * Draws one or more gamma curves onto a GDI+ surface, clipped to the rectangle between BeginPoint
 * and EndPoint in curve units. DrawCurve stores the CoordinateTransfer it is given and then paints
 * in a fixed order: the editor's original curve, the straight knee-off extension, every curve's
 * track polyline, optional sampling dots, and finally the adjust-point markers. Each polyline is
 * built the same way: edge points are added, negative-X points are dropped unless black clip is
 * off, the points are sorted and filtered to the rectangle, and the result is converted to screen
 * points. CurveDraw holds the shared curve list, rectangle and zoom settings, and GammaDraw
 * supplies the editor-specific layers. The multi-curve passes reverse CurveDataSet while they draw
 * so the first entry paints last and sits on top, then restore its order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using Sony.CamEditor.GUI.UIStudio;

using Sony.CamEditor.CppWrapper;

namespace Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw
{
    /// <summary>
    /// CurveDraw is the base class of GammaDraw
    /// mainly apply the track point method
    /// </summary>
    public class CurveDraw
    {
        protected float m_PointActiveScope = 4.5F;
        protected float m_CurveActiveScope = 4.5F;
        protected float m_PointsNearScope = 4.5F;
        protected float m_OrgDistanceLimit = 15.0F;
        /// <summary>
        /// Line-width multiplier used when drawing under the zoom manager. Pen widths are
        /// multiplied by it directly, for example 2 × 0.667 = 1.334 px. Dot diameters are
        /// multiplied by its square root, so a 10 px dot becomes about 8.17 px.
        /// </summary>
        protected float m_DrawWidthRatio = 0.667F;
        /// <summary>
        /// Only DrawingFixKneeOffLine and DrawingAdjustPoints read this flag. DrawPointArray and
        /// DrawSinglePoint take their scale from CT.Type through GetZoomWidthScale instead.
        /// </summary>
        protected bool m_DrawInZoomManager = false;

        /// <summary>
        /// Set by DrawCurve. DrawingAdjustPoints reads it through the CT property rather than
        /// taking a parameter, so it must be set before adjust points are drawn.
        /// </summary>
        private CoordinateTransfer m_CT = null;
        protected CurveStateStyle m_CurveNearState;

        /// <summary>
        /// Upper-right corner of the drawing rectangle in curve units. It bounds
        /// FilterPointsOutOfRange, decides where curves are extended to the edge, and is passed to
        /// CoordinateTransfer along with m_BeginPoint.
        /// </summary>
        protected PointF m_EndPoint = new PointF(UIStudioUtility.MAX_X_LIMIT, UIStudioUtility.MAX_Y_LIMIT);
        protected PointF m_BeginPoint = new PointF(UIStudioUtility.ZERO_X_LIMIT, UIStudioUtility.ZERO_X_LIMIT);

        /// <summary>
        /// On a log-scale curve, zero coordinates are moved to this value and polylines get an
        /// extra point at this X, so they reach the left edge instead of stopping short.
        /// </summary>
        protected static readonly float LOGSCALE_MIN_LIMIT_X = 0.28125F;
        /// <summary>
        /// CURVE_DATA_MAX_COUNT = 5 ;, the system will remember five drawing data
        /// </summary>
        public static int CURVE_DATA_MAX_COUNT = 5;

        /// <summary>
        /// DrawLines needs at least two points, so DrawPointArray skips arrays shorter than this.
        /// </summary>
        private static readonly int DRAW_POINT_NUMBER_ERROR = 2;
        /// <summary>
        /// Holds DrawingCurveData entries. CURVE_DATA_MAX_COUNT only sets the starting capacity,
        /// and the ArrayList grows past it. Order matters: GetEditorCurveData returns the first
        /// editor entry, and the drawing passes walk the list reversed.
        /// </summary>
        private ArrayList m_CurveDataSet = new ArrayList(CURVE_DATA_MAX_COUNT);
        /// <summary>
        /// While this handle is IntPtr.Zero, DrawTrackPoint never merges adjust points into a track
        /// polyline.
        /// </summary>
        private IntPtr m_CfeDll = IntPtr.Zero;
        public bool DrawInZoomManager
        {
            get { return m_DrawInZoomManager; }
            set { m_DrawInZoomManager = value; }
        }
        /// <summary>
        /// EndPoint, can read and write in the outside
        /// </summary>
        public PointF EndPoint
        {
            get { return m_EndPoint; }
            set { m_EndPoint = value; }
        }
        /// <summary>
        /// BeginPoint, can read and write in the outside
        /// </summary>
        public PointF BeginPoint
        {
            get { return m_BeginPoint; }
            set { m_BeginPoint = value; }
        }
        /// <summary>
        /// Replacing the list with null makes DrawTrackPoint throw. DrawingFixKneeOffLine and
        /// GetEditorCurveData would fail on a null list too.
        /// </summary>
        public ArrayList CurveDataSet
        {
            get { return m_CurveDataSet; }
            set { m_CurveDataSet = value; }
        }
        /// <summary>
        /// The coordinate transfer used for drawing; DrawCurve updates it.
        /// </summary>
        public CoordinateTransfer CT
        {
            get { return m_CT; }
            set { m_CT = value; }
        }

        public IntPtr CfeDll
        {
            get { return m_CfeDll; }
            set { m_CfeDll = value; }
        }

        /// <summary>
        /// Entry point for a full repaint. DC and CT must be non-null. CT is kept in m_CT for the
        /// later adjust-point pass.
        /// </summary>
        public void DrawCurve(Graphics DC, bool drawSamplingPts, CoordinateTransfer CT)
        {
            if (DC == null)
            {
                throw new ArgumentNullException("DrawCurve : DC");
            }
            if (CT == null)
            {
                throw new ArgumentNullException("DrawCurve : CT");
            }

            m_CT = CT;
            DC.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The second assignment overwrites the first, so the mode in effect for the passes
            // below is AntiAlias.
            DC.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Later calls paint over earlier ones. The gray original curve is therefore the bottom
            // layer and the adjust-point markers the top.
            DrawOriginalCurve(DC, CT);
            DrawingFixKneeOffLine(DC, CT);
            DrawTrackPoint(DC, CT);

            if (drawSamplingPts)
            {
                DrawSamplingPoint(DC, CT);
            }

            DrawAdjustPoints(DC, CT);
        }

        /// <summary>
        /// Changes the clip rectangle used by every later filter, edge-point search and coordinate
        /// transfer. Callers must set it before DrawCurve for it to take effect.
        /// </summary>
        public void SetDrawRectangle(PointF beginPoint, PointF endPoint)
        {
            m_BeginPoint = beginPoint;
            m_EndPoint = endPoint;
        }

        /// <summary>
        /// Empty hooks in the base class, so a plain CurveDraw draws only the knee-off line and the
        /// track polylines. GammaDraw overrides all three.
        /// </summary>
        public virtual void DrawSamplingPoint(Graphics DC, CoordinateTransfer CT)
        { }
        public virtual void DrawOriginalCurve(Graphics DC, CoordinateTransfer CT)
        { }
        public virtual void DrawAdjustPoints(Graphics Dc, CoordinateTransfer CT)
        { }
        /// <summary>
        /// Draws one polyline per curve entry that has track points, in the entry's own colour and
        /// width. Entries are visited in reverse list order, so the first entry is painted last.
        /// </summary>
        public virtual void DrawTrackPoint(Graphics DC, CoordinateTransfer CT)
        {
            if (DC == null)
            {
                throw new ArgumentNullException("DrawTrackPoint : DC");
            }
            if (CT == null)
            {
                throw new ArgumentNullException("DrawTrackPoint : CT");
            }
            if (m_CurveDataSet == null)
            {
                throw new ArgumentNullException("DrawTrackPoint : m_CurveDataSet");
            }
            // Reversed in place and reversed back at the end of the method. Other code that reads
            // CurveDataSet during this pass sees the reversed order.
            m_CurveDataSet.Reverse();
            foreach (DrawingCurveData data in CurveDataSet)
            {
                if (data.TrackPoints.Length > 0)
                {
                    // A copy of TrackPoints is used, so the extra points added below never change
                    // the curve data itself.
                    ArrayList trackPs = new ArrayList(data.TrackPoints);

                    //for Adjust points when adjusting
                    for (int i = 0; i < data.AdjustPoints.Length; ++i)
                    {
                        // An adjust point joins the polyline only when it is visible, a handle is
                        // set, this is the editor curve, and its style is none of the five
                        // PARAMETER_* kinds. Loops over AdjustPoints but indexes AdjustPointAry,
                        // so AdjustPointAry must be at least as long.
                        if (1 == data.AdjustPointAry[i].isVisible && IntPtr.Zero != m_CfeDll
                        && data.IsEditorCurveData()
                        && (int)CvpAdjustPointStyleType.PARAMETER_BLACK != data.AdjustPointAry[i].adjustPointStyle
                        && (int)CvpAdjustPointStyleType.PARAMETER_DRANGE != data.AdjustPointAry[i].adjustPointStyle
                        && (int)CvpAdjustPointStyleType.PARAMETER_GRAY18 != data.AdjustPointAry[i].adjustPointStyle
                        && (int)CvpAdjustPointStyleType.PARAMETER_INITIALGAIN != data.AdjustPointAry[i].adjustPointStyle
                        && (int)CvpAdjustPointStyleType.PARAMETER_WHITELIMIT != data.AdjustPointAry[i].adjustPointStyle)
                        {
                            trackPs.Add(data.AdjustPoints[i]);
                        }
                    }

                    PointF EndXPointF = PointF.Empty;
                    // Finds where the curve leaves the rectangle. Take the point at X = EndPoint.X
                    // first. If its Y is above EndPoint.Y, the curve exits through the top, so the
                    // point at Y = EndPoint.Y is used instead. Example: End (1,1) and a curve
                    // reaching Y 1.2 at X 1 uses the point where Y is 1.
                    PointF EndYPointF = data.GetPointFromX(data.TrackPoints, m_EndPoint.X);
                    PointF RightYPointF = data.GetPointFromY(data.TrackPoints, m_EndPoint.Y);
                    if (EndYPointF.Y > m_EndPoint.Y)
                    {
                        EndXPointF = RightYPointF;
                    }
                    else
                    {
                        EndXPointF = EndYPointF;
                    }

                    // PointF.Empty marks that no edge point was found, and it is left out of the
                    // polyline.
                    if (PointF.Empty != EndXPointF)
                    {
                        trackPs.Add(EndXPointF);        //the max(x,y) point on the line 
                    }

                    // The log-scale left-edge point is searched on TrackPoints with the entry's
                    // own transfer status, not the CT passed in.
                    if (data.CT.CurveStatus == Status.Log)
                    {
                        PointF logMinXPointF = PointF.Empty;
                        logMinXPointF = data.GetPointFromX(data.TrackPoints, LOGSCALE_MIN_LIMIT_X);
                        if (PointF.Empty != logMinXPointF)
                        {
                            trackPs.Add(logMinXPointF);
                        }
                    }

                    // When black clip is on (BlackClipOff false), points left of X = 0 are removed
                    // so the line starts at zero.
                    if (data.BlackClipOff == false)
                    {
                        for (int i = 0; i < trackPs.Count; ++i)
                        {
                            PointF tmpPf = (PointF)trackPs[i];
                            if (tmpPf.X < 0.0F)
                            {
                                trackPs.RemoveAt(i);
                                // RemoveAt shifts the next element into slot i, so i is stepped
                                // back to test that element as well.
                                --i;
                            }
                        }
                    }

                    // The added edge and adjust points were appended at the end. Sorting puts them
                    // back into place along the curve before lines are drawn.
                    trackPs.Sort(new AscendingComparer());

                    int length = trackPs.Count;
                    PointF[] sortedTrackPs = new PointF[length];
                    trackPs.CopyTo(sortedTrackPs);

                    // Points outside the rectangle are dropped here, then the rest are converted
                    // to screen coordinates.
                    PointF[] transferPts = TransferMathValueToScreenValue(CT, sortedTrackPs);

                    //if the curve is not visible then the array CT.TransferBeginAndEnd(BeginPoint,EndPoint,sortedTrackPs) will contains zero elements.
                    
                    if (transferPts != null)
                    {
                        // Arrays with fewer than two points are ignored inside DrawPointArray.
                        DrawPointArray(DC, CT, transferPts, data.CurveColor, data.CurveWidth);
                    }
                }
            }
            m_CurveDataSet.Reverse();
        }

        /// <summary>
        /// Drawing Fix knee Off Line
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="ct"></param>
        public virtual void DrawingFixKneeOffLine(Graphics dc, CoordinateTransfer ct)
        {
            if (null == dc)
            {
                throw new ArgumentNullException("dc", "dc can't be null.");
            }
            if (null == ct)
            {
                throw new ArgumentNullException("ct", "ct can't be null.");
            }

            // Only for version-3 entries with gamma knee off. The curve past KNEEOFFXLIMIT is
            // drawn as a straight 1 px SpringGreen line, extrapolated from the last two samples at
            // or below that limit. Entries are visited in reverse list order.
            dc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            ArrayList arrayDrawPoints = new ArrayList();
            m_CurveDataSet.Reverse();
            foreach (DrawingCurveData drawData in CurveDataSet)
            {
                if (GammaFileVersion.GammaFileV3 == drawData.FileVersion //Current
                    && drawData.GammaKneeOn == false)
                {
                    PointF[] originalPoints = drawData.SamplePoints;
                    int pivotIndex = 0;
                    // Runs only when the last sample lies past the limit. This assumes
                    // SamplePoints is sorted by X, so the first sample past the limit is found
                    // below.
                    if (UIStudioUtility.KNEEOFFXLIMIT < originalPoints[originalPoints.Length - 1].X)
                    {
                        for (int i = 0; i < originalPoints.Length; ++i)
                        {
                            if (UIStudioUtility.KNEEOFFXLIMIT < originalPoints[i].X)
                            {
                                // pivotIndex is the last sample at or below the limit, and
                                // pivotIndex - 1 the one before it. The first sample past the
                                // limit must sit at index 2 or later, otherwise the left-point
                                // index is negative.
                                pivotIndex = i - 1;
                                break;
                            }
                        }
                        PointF leftPoint = originalPoints[pivotIndex - 1];
                        PointF rightPoint = originalPoints[pivotIndex];
                        float slope = 0F;
                        // Vertical pairs leave the slope at 0, which gives a flat line. Example:
                        // (0.8, 0.7) and (0.9, 0.75) give a slope of 0.05 / 0.1 = 0.5.
                        if (leftPoint.X != rightPoint.X)
                        {
                            slope = (rightPoint.Y - leftPoint.Y) / (rightPoint.X - leftPoint.X);
                        }
                        float i_X = UIStudioUtility.KNEEOFFXLIMIT;
                        float i_result = 0F;

                        arrayDrawPoints.Clear();
                        // The line passes through rightPoint and is sampled every 1.0 in X from
                        // the limit up to EndPoint.X. With slope 0.5, each step adds 0.5 to Y.
                        for (; i_X <= m_EndPoint.X; i_X += 1.0F)
                        {
                            i_result = slope * (i_X - rightPoint.X) + rightPoint.Y;
                            // Sampling stops at the first point above the rectangle's top, so the
                            // line ends inside the drawing area.
                            if (i_result > m_EndPoint.Y)
                            {
                                break;
                            }
                            else
                            {
                                arrayDrawPoints.Add(new PointF(i_X, i_result));
                            }
                        }

                        PointF[] arrayPoints = new PointF[arrayDrawPoints.Count];
                        arrayDrawPoints.CopyTo(arrayPoints);
                        // FilterPointsOutOfRange is not applied on this path. The sampled points
                        // go straight to TransferToLocationNoPointAdd on ct.
                        PointF[] screenPoints = ct.TransferToLocationNoPointAdd(m_BeginPoint, m_EndPoint, arrayPoints);

                        Color sorceColor = System.Drawing.Color.SpringGreen;
                        if (null != screenPoints && screenPoints.Length >= 2)
                        {
                            float drawWith = 1F;
                            if (m_DrawInZoomManager)
                            {
                                // The width is 1 px normally, or 0.667 px when m_DrawInZoomManager
                                // is set with the default ratio.
                                drawWith = 1F * m_DrawWidthRatio;
                            }
                            using (Pen pen = new Pen(sorceColor, drawWith))
                            {
                                dc.DrawLines(pen, screenPoints);
                            }
                        }
                    }
                }
            }
            m_CurveDataSet.Reverse();
        }

        /// <summary>
        /// Draws screen points that were already converted. The pen width is scaled by the zoom
        /// type, for example width 2 under ZoomManager draws at 1.334.
        /// </summary>
        public void DrawPointArray(Graphics DC, CoordinateTransfer CT, PointF[] trackPoint, Color color, float width)
        {
            if (DC == null)
            {
                throw new ArgumentNullException("DrawPointArray : dc");
            }
            if (CT == null)
            {
                throw new ArgumentNullException("DrawPointArray : ct");
            }
            if (trackPoint == null)
            {
                throw new ArgumentNullException("DrawPointArray : trackPoint");
            }

            float zoomScale = GetZoomWidthScale(CT.Type);
            if (trackPoint.Length >= DRAW_POINT_NUMBER_ERROR)
            {
                using (Pen pen = new Pen(color, width * zoomScale))
                {
                    DC.DrawLines(pen, trackPoint);
                }
            }
        }
        /// <summary>
        /// Draws a filled dot centred on a curve-unit point. A point outside the rectangle is
        /// filtered out, and its screen position then falls back to PointF.Empty.
        /// </summary>
        public void DrawSinglePoint(Graphics DC, CoordinateTransfer ct, PointF singlePoint, Color color, float diameter)
        {
            if (DC == null)
            {
                throw new ArgumentNullException("DrawSinglePoint : DC");
            }
            if (ct == null)
            {
                throw new ArgumentNullException("DrawSinglePoint : ct");
            }
            float zoomScale = GetZoomWidthScale(ct.Type);
            // Scaling by the square root keeps dot area in step with line width. Example: 4 ×
            // √0.667 ≈ 3.27 px.
            float drawDiameter = diameter * (float)System.Math.Sqrt((double)zoomScale);
            using (SolidBrush sb = new SolidBrush(color))
            {
                PointF screenPoint = TransferMathValueToScreenValue(ct, singlePoint, true);
                // The ellipse's bounding square is centred on the screen point by subtracting half
                // the diameter on each axis.
                DC.FillEllipse(sb, screenPoint.X - drawDiameter / 2, screenPoint.Y - drawDiameter / 2, drawDiameter, drawDiameter);
            }
        }
        /// <summary>
        /// Returns m_DrawWidthRatio only for ZoomManager. DrawZoon and every other type draw at
        /// 1.0.
        /// </summary>
        public float GetZoomWidthScale(CTType type)
        {
            float zoomScale = 1.0F;
            switch (type)
            {
                case CTType.ZoomManager:
                    zoomScale = m_DrawWidthRatio;
                    break;
                case CTType.DrawZoon:
                    zoomScale = 1.0F;
                    break;
                default:
                    break;
            }
            return zoomScale;
        }
        /// <summary>
        /// Filters an array to the rectangle, then converts the points that remain. An empty
        /// filtered array is passed on unchanged.
        /// </summary>
        public PointF[] TransferMathValueToScreenValue(CoordinateTransfer CT, PointF[] transferPts)
        {
            //throw if the para is invalid
            if (CT == null)
            {
                throw new ArgumentNullException("CT is null");
            }
            // CT was already checked above, so this test only catches a null transferPts.
            if ((null == CT) || (null == transferPts))
            {
                throw new ArgumentNullException();
            }

            PointF[] validPoints = FilterPointsOutOfRange(transferPts);
            PointF[] screenPts = CT.TransferBeginAndEnd(BeginPoint, EndPoint, validPoints);
            return screenPts;
        }
        /// <summary>
        /// Keeps points inside the closed rectangle between m_BeginPoint and m_EndPoint, in their
        /// original order. Example: with (0,0)–(1,1), point (1, 0.5) is kept and (1.01, 0.5)
        /// dropped. Empty input gives an empty array.
        /// </summary>
        public PointF[] FilterPointsOutOfRange(PointF[] inputPoints)
        {
            if (inputPoints == null)
            {
                throw new ArgumentNullException("PointF[] FilterPointsOutOfRange(PointF[] inputPoints): inputPoints can not be null;");
            }


            ArrayList resultArray = new ArrayList();
            bool isInDrawRange = false;
            for (int i = 0; i < inputPoints.Length; ++i)
            {
                isInDrawRange = ((inputPoints[i].X >= m_BeginPoint.X) && (inputPoints[i].Y >= m_BeginPoint.Y) && (inputPoints[i].X <= m_EndPoint.X) && (inputPoints[i].Y <= m_EndPoint.Y));
                if (isInDrawRange)
                {
                    resultArray.Add(inputPoints[i]);
                }
            }
            int resultNum = resultArray.Count;
            PointF[] result = new PointF[resultNum];

            resultArray.CopyTo(result);
            return result;
        }
        /// <summary>
        /// Converts one curve-unit point to screen coordinates. When filtering is requested and the
        /// point lies outside the rectangle, or the transfer returns nothing, PointF.Empty is
        /// returned.
        /// </summary>
        public PointF TransferMathValueToScreenValue(CoordinateTransfer CT, PointF transferPt, bool bfilterPointsOutofRange)
        {
            if (CT == null)
            {
                throw new ArgumentNullException("TransferMathValueToScreenValue : CT");
            }

            // PointF is a struct passed by value, so these replacements never reach the caller's
            // point.
            if (CT.CurveStatus == Status.Log)
            {
                // " X(Y)=0.0 " will be " X(Y)=LOGSCALE_MIN_LIMIT_X " at the whole drawing area
                if (UIStudioUtility.CompareFloat(transferPt.X, UIStudioUtility.ZERO_X_LIMIT) == 0)
                {
                    // Example: on a log curve (0, 0.5) becomes (0.28125, 0.5), so it lands on the
                    // left edge instead of having no log position.
                    transferPt.X = LOGSCALE_MIN_LIMIT_X;
                }
                if (UIStudioUtility.CompareFloat(transferPt.Y, UIStudioUtility.ZERO_X_LIMIT) == 0)
                {
                    transferPt.Y = LOGSCALE_MIN_LIMIT_X;
                }
            }

            PointF result = PointF.Empty;

            //validDisplayPts have only one element
            PointF[] arraryPoints = new PointF[1];
            arraryPoints[0] = transferPt;

            PointF[] tmpPoints = { transferPt };

            PointF[] validDisplayPts;
            // Adjust-point drawing passes false so markers are positioned even when they lie
            // outside the rectangle. Sampling dots pass true.
            if (bfilterPointsOutofRange)
            {
                validDisplayPts = FilterPointsOutOfRange(tmpPoints);
            }
            else
            {
                validDisplayPts = tmpPoints;
            }

            PointF[] screenPts = CT.TransferBeginAndEnd(BeginPoint, EndPoint, validDisplayPts);
            // Only the first converted point is used, because exactly one point was passed in.
            if ((screenPts != null) && (screenPts.Length != 0))
            {
                result = screenPts[0];
            }
            return result;
        }

        /// <summary>
        /// Returns the first entry, in the list's current order, that reports itself as editor
        /// data, or null when none does. GammaDraw's layers draw only this entry.
        /// </summary>
        public DrawingCurveData GetEditorCurveData()
        {
            DrawingCurveData editorData = null;
            bool isEditorCurveData;
            foreach (DrawingCurveData data in CurveDataSet)
            {
                isEditorCurveData = data.IsEditorCurveData();
                if (isEditorCurveData)
                {
                    editorData = data;
                    break;
                }
            }
            return editorData;
        }
    }

    /// <summary>
    /// Adds the editor-curve layers: the gray original curve, the sampling dots and the
    /// adjust-point markers, all drawn for the entry GetEditorCurveData returns.
    /// </summary>
    public class GammaDraw : CurveDraw
    {
        
        /// <summary>
        /// These are mutable statics, so changing one changes the style for every GammaDraw
        /// instance.
        /// </summary>
        public static  int ORIGINAL_CURVE_WIDTH = 2;
        public static  Color ORIGINAL_CURVE_COLOR = Color.Gray;
       
        public static  int SAMPLING_POINT_WIDTH = 4;
        public static  Color SAMPLING_POINT_COLOR = Color.OrangeRed;

        /// <summary>
        /// Diameters of the smaller markers used for BIAS, LOG_RANGE and CUSTOM_POSITIVEMAX points
        /// while they are not selected. Near is 2 px larger, and that difference becomes the ring's
        /// pen width.
        /// </summary>
        private float m_NormalPointRadius = 7F;
        private float m_NearPointRadius = 9F;

        /// <summary>
        /// Diameters for the other adjust points, which are filled blue by default. Again near
        /// minus normal gives a 2 px ring.
        /// </summary>
        private float m_NormalUsrAdPtRds = 10.0F;
        private float m_NearUsrAdPtRds = 12.0F;

        public override void DrawAdjustPoints(Graphics DC, CoordinateTransfer CT)
        {
            if (DC == null)
            {
                throw new ArgumentNullException("DrawAdjustPoints : DC");
            }
            if (CT == null)
            {
                throw new ArgumentNullException("DrawAdjustPoints : CT");
            }

            // Nothing is drawn when no entry is editor data.
            DrawingCurveData editorData = base.GetEditorCurveData();
            if (editorData != null)
            {
                DrawingAdjustPoints(DC, editorData);
            }
        }

        /// <summary>
        /// Follows the same point pipeline as DrawTrackPoint, but on OriginalPoints of the editor
        /// entry only, with no adjust points merged in. It draws in gray at width 2 as the bottom
        /// layer.
        /// </summary>
        public override void DrawOriginalCurve(Graphics DC, CoordinateTransfer CT) 
        {
            if (DC == null)
            {
                throw new ArgumentNullException("DrawOriginalPoint : DC");
            }
            if (CT == null)
            {
                throw new ArgumentNullException("DrawOriginalPoint : CT");
            }

            DrawingCurveData editorData = base.GetEditorCurveData();
            if (editorData != null)
            {
                DC.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                ArrayList list = new ArrayList(editorData.OriginalPoints);

                PointF endXPointF = PointF.Empty;
                // The edge point is chosen as in DrawTrackPoint: the right-edge point, or the
                // top-edge point when the curve exits through the top.
                PointF endYPointF = editorData.GetPointFromX(editorData.OriginalPoints, m_EndPoint.X);
                PointF rightYPointF = editorData.GetPointFromY(editorData.OriginalPoints, m_EndPoint.Y);
                if (endYPointF.Y > m_EndPoint.Y)
                {
                    endXPointF = rightYPointF;
                }
                else
                {
                    endXPointF = endYPointF;
                }

                if (PointF.Empty != endXPointF)
                {
                    list.Add(endXPointF);//The max(x,y) point on the line.
                }

                //I should calculate the sample points which are the curve cross the left line.  
                if (editorData.CT.CurveStatus == Status.Log)
                {
                    PointF logMinXPointF = PointF.Empty;
                    logMinXPointF = editorData.GetPointFromX(editorData.OriginalPoints, LOGSCALE_MIN_LIMIT_X);
                    if (PointF.Empty != logMinXPointF)
                    {
                        list.Add(logMinXPointF);
                    }
                }

                // Without the backward step after RemoveAt, two adjacent negative points would
                // leave the second one in place.
                if (editorData.BlackClipOff == false)
                {
                    for (int i = 0; i < list.Count; ++i)
                    {
                         PointF tmpPf = (PointF)list[i];
                         if (tmpPf.X < 0.0F)
                         {
                            list.RemoveAt(i);
                            --i;
                         }
                    }
                }

                list.Sort(new AscendingComparer());

                int length = list.Count;
                PointF[] sortedOrginalPs = new PointF[length];
                list.CopyTo(sortedOrginalPs);

                PointF[] transferPts = TransferMathValueToScreenValue(CT, sortedOrginalPs);

                if (transferPts != null)
                {
                    int width = ORIGINAL_CURVE_WIDTH;
                    Color color = ORIGINAL_CURVE_COLOR;
                    DrawPointArray(DC, CT, transferPts, color, width);
                }
            }
        }

        /// <summary>
        /// Draws the editor entry's samples as OrangeRed dots. Negative-X samples appear only when
        /// black clip is off.
        /// </summary>
        public override void DrawSamplingPoint(Graphics DC, CoordinateTransfer ct) 
        {
            if (DC == null)
            {
                throw new ArgumentNullException("DrawOriginalPoint : DC");
            }
            if (ct == null)
            {
                throw new ArgumentNullException("DrawOriginalPoint : ct");
            }

            DrawingCurveData editorData = base.GetEditorCurveData();
            if (editorData != null)
            {
                int width = SAMPLING_POINT_WIDTH;
                Color color = SAMPLING_POINT_COLOR;
                PointF[] samplingPoint = editorData.SamplePoints;
                // Version 1 files, and version 3 files with knee on, show every sample. Any other
                // case takes the branch that hides samples past KNEEOFFXLIMIT.
                if (GammaFileVersion.VER1 == editorData.FileVersion 
                    || (GammaFileVersion.GammaFileV3 == editorData.FileVersion 
                    && true == editorData.GammaKneeOn))
                {
                    foreach (PointF pf in samplingPoint)
                    {
                        if (pf.X >= 0.0F || editorData.BlackClipOff)
                        {
                            DrawSinglePoint(DC, ct, pf, color, width);
                        }                        
                    }
                }
                else
                {
                    foreach (PointF pf in samplingPoint)
                    {
                        //KneeOff's format is different from Version1 and BezierGamma.
                        if (pf.X <= UIStudioUtility.KNEEOFFXLIMIT)
                        {
                            if (pf.X >= 0.0F || editorData.BlackClipOff)
                            {
                                DrawSinglePoint(DC, ct, pf, color, width);
                            }
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Under code access security, the immediate caller must hold unrestricted
        /// EnvironmentPermission to link to this method.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void DrawingAdjustPoints(Graphics dc, DrawingCurveData drawData)
        {
            if (dc == null)
            {
                throw new ArgumentNullException("dc", "DrawingPoints(Graphics dc, PointF[] curvePoints)parameter dc can't be null.");
            }
            if (drawData == null)
            {
                throw new ArgumentNullException("curvePoints", "DrawingPoints(Graphics dc, PointF[] curvePoints)parameter curve can't be null.");
            }

            dc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Marker positions come from VirtualPointsSelected, while visibility and style are
            // read from AdjustPointAry at the same index, so AdjustPointAry must be at least as
            // long.
            AdjustPointStruct[] pFSelected = drawData.VirtualPointsSelected;
            CvpAdjustPointStyleType nearPointType = drawData.VirtualNearPointType;
            CvpAdjustPointStyleType selectPointType = drawData.VirtualSelectPointType;

            // The alpha values of 150 and 200 make markers partly transparent, so the curve stays
            // visible beneath them.
            Color color = Color.FromArgb(150, Color.DarkSlateGray);
            Color colorRed = Color.FromArgb(200, Color.Red);
            Color colorWhite = Color.FromArgb(200, Color.White);
            Color colorBlue = Color.FromArgb(200, Color.Blue);

            using (SolidBrush sb = new SolidBrush(color))
            {
                using (SolidBrush colorSbRed = new SolidBrush(colorRed))
                {
                    using (SolidBrush colorSbWhite = new SolidBrush(colorWhite))
                    {
                        using (SolidBrush colorSbBlue = new SolidBrush(colorBlue))
                        {
                            PointF[] curvePoints = new PointF[pFSelected.Length];

                            for (int i = 0; i < pFSelected.Length; i++)
                            {
                                // Uses the stored CT property, not a parameter. If DrawCurve or
                                // the CT setter has not run, this conversion throws
                                // ArgumentNullException.
                                curvePoints[i] = TransferMathValueToScreenValue(CT, new PointF((float)pFSelected[i].x, (float)pFSelected[i].y), false);

                            }

                            // The ring pen is 2 px wide for both marker sizes, and it is set again
                            // for each point below.
                            using (Pen myPen = new Pen(Color.Black, m_NearUsrAdPtRds - m_NormalUsrAdPtRds))
                            {
                                for (int i = 0; i < curvePoints.Length; i++)
                                {
                                    //Visible
                                    if (1 == drawData.AdjustPointAry[i].isVisible)
                                    {
                                        // A marker is drawn only if it is visible, not right of
                                        // DrawEndPoint.X, not above MAX_Y_LIMIT, and not left of
                                        // zero unless black clip is off.
                                        if (pFSelected[i].x <= drawData.DrawEndPoint.X
                                            && pFSelected[i].y <= UIStudioUtility.MAX_Y_LIMIT
                                                /*Black Level Off  We should show the adjust points*/
                                            && (pFSelected[i].x >= 0.0 || true == drawData.BlackClipOff))
                                        {
                                            // On a log-scale curve the LOG_RANGE point is never
                                            // drawn.
                                            if (!(Status.Log == CT.CurveStatus
                                                && (int)CvpAdjustPointStyleType.CVP_ADJUST_POINT_LOG_RANGE
                                                    == pFSelected[i].adjustPointStyle))
                                            {
                                                CvpAdjustPointStyleType pointType =
                                                    (CvpAdjustPointStyleType)drawData.AdjustPointAry[i].adjustPointStyle;
                                                float nearPt_d = m_NearUsrAdPtRds; //curNearPt of adjust point
                                                float normalPt_d = m_NormalUsrAdPtRds; //not near drawed point
                                                SolidBrush darkerSb = colorSbBlue;
                                                // The three special kinds use the smaller 7/9 gray
                                                // markers unless they are the selected type, in
                                                // which case they keep the 10/12 sizes.
                                                if ((int)CvpAdjustPointStyleType.CVP_ADJUST_POINT_BIAS == (int)pointType
                                                     || (int)CvpAdjustPointStyleType.CVP_ADJUST_POINT_LOG_RANGE == (int)pointType
                                                     || (int)CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX == (int)pointType)
                                                {
                                                    if (pointType != selectPointType)
                                                    {
                                                        nearPt_d = m_NearPointRadius;
                                                        normalPt_d = m_NormalPointRadius;
                                                        darkerSb = sb;
                                                    }
                                                }

                                                // Ring thickness is fixed here, before zoom scaling,
                                                // so under the zoom manager only the diameters
                                                // shrink.
                                                myPen.Width = nearPt_d - normalPt_d;
                                                if (m_DrawInZoomManager)
                                                {
                                                    // Example: 10 × √0.667 ≈ 8.17 px and 12 × √0.667 ≈
                                                    // 9.80 px.
                                                    nearPt_d *= (float)System.Math.Sqrt((double)m_DrawWidthRatio);
                                                    normalPt_d *= (float)System.Math.Sqrt((double)m_DrawWidthRatio);
                                                }
                                                // When a near point exists, the selected type is
                                                // filled red, the near type is filled white with a
                                                // ring, and all other points get their default fill.
                                                if (nearPointType != CvpAdjustPointStyleType.ADJUSTPOINTNONE)
                                                {
                                                    if (pointType == selectPointType)
                                                    {
                                                        //draw the selected point: red
                                                        dc.FillEllipse(colorSbRed, curvePoints[i].X - (normalPt_d + 0.5F) / 2,
                                                            curvePoints[i].Y - (normalPt_d + 0.5F) / 2, normalPt_d, normalPt_d);
                                                        // A point that is both selected and near is filled
                                                        // red and also ringed.
                                                        if (pointType == nearPointType)
                                                        {
                                                            dc.DrawEllipse(myPen, curvePoints[i].X - (nearPt_d + 0.8F) / 2,
                                                                curvePoints[i].Y - (nearPt_d + 0.8F) / 2, nearPt_d, nearPt_d);
                                                        }
                                                    }
                                                    else if (pointType == nearPointType)
                                                    {
                                                        // For normalPt_d 10 the fill box starts at X - 5.25,
                                                        // so its centre sits 0.25 px up and left of the
                                                        // point. The ring with nearPt_d 12 starts at X -
                                                        // 6.4.
                                                        dc.FillEllipse(colorSbWhite, curvePoints[i].X - (normalPt_d + 0.5F) / 2,
                                                            curvePoints[i].Y - (normalPt_d + 0.5F) / 2, normalPt_d, normalPt_d);

                                                        dc.DrawEllipse(myPen, curvePoints[i].X - (nearPt_d + 0.8F) / 2,
                                                            curvePoints[i].Y - (nearPt_d + 0.8F) / 2, nearPt_d, nearPt_d);
                                                    }
                                                    else
                                                    {
                                                        dc.FillEllipse(darkerSb, curvePoints[i].X - (normalPt_d + 0.5F) / 2,
                                                            curvePoints[i].Y - (normalPt_d + 0.5F) / 2, normalPt_d, normalPt_d);
                                                    }
                                                }
                                                else if (selectPointType != CvpAdjustPointStyleType.ADJUSTPOINTNONE)    /*NearPointType = NONE_SPECIAL*/
                                                {
                                                    // When there is no near point but there is a
                                                    // selection, only the selected type changes from its
                                                    // default fill, to red.
                                                    if (pointType == selectPointType)
                                                    {
                                                        //draw the selected point: red
                                                        dc.FillEllipse(colorSbRed, curvePoints[i].X - (normalPt_d + 0.5F) / 2,
                                                            curvePoints[i].Y - (normalPt_d + 0.5F) / 2, normalPt_d, normalPt_d);
                                                    }
                                                    else if (pointType == nearPointType)
                                                    {
                                                        dc.FillEllipse(colorSbWhite, curvePoints[i].X - (normalPt_d + 0.5F) / 2,
                                                            curvePoints[i].Y - (normalPt_d + 0.5F) / 2, normalPt_d, normalPt_d);

                                                        dc.DrawEllipse(myPen, curvePoints[i].X - (nearPt_d + 0.8F) / 2,
                                                            curvePoints[i].Y - (nearPt_d + 0.8F) / 2, nearPt_d, nearPt_d);
                                                    }
                                                    else
                                                    {
                                                        dc.FillEllipse(darkerSb, curvePoints[i].X - (normalPt_d + 0.5F) / 2,
                                                            curvePoints[i].Y - (normalPt_d + 0.5F) / 2, normalPt_d, normalPt_d);
                                                    }
                                                }
                                                else
                                                {
                                                    // When neither a near nor a selected point exists,
                                                    // every marker gets its default fill.
                                                    dc.FillEllipse(darkerSb, curvePoints[i].X - (normalPt_d + 0.5F) / 2,
                                                        curvePoints[i].Y - (normalPt_d + 0.5F) / 2, normalPt_d, normalPt_d);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
