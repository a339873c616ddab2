/*
 * Draws slope, lift, offset and power curves for the red, green, blue and master channels in two
 * forms: as small previews on buttons and as the full-size editable curve. It also turns mouse
 * positions back into new parameter values. Full-size drawing goes through the shared m_CT mapping
 * between unit-square values and pixels. Each full-size draw also records the pixel position of
 * that channel's handle, in m_RGBTopRightPointStruct for slope and lift or m_MidControlPointStruct
 * for offset and power, and the handle-drawing methods read those positions back, so a curve must
 * be drawn before its handle. The flag properties, set from outside, choose which channel's handle
 * appears and which image it uses, while the Recalculate methods clamp their results to the
 * UIStudioUtility limits and raise InvalidOperation when they do. The four pens belong to the
 * instance and are released by Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.MLUTEditor.Resources;


namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Keeps the pens, line widths, interaction flags and handle positions that every draw,
    /// hit-test and recalculate method below shares; it must be disposed to release its pens.
    /// </summary>
    class CDLCurveDraw : IDisposable
    {
        /// <summary>
        /// Returned by the Recalculate methods, before clamping, when the mouse lies in a region
        /// that should push the parameter upward instead of being computed; it then passes through
        /// the same maximum clamp as a computed value.
        /// </summary>
        private const float POSITIVEINVALIDPARAM = 10000f;
        /// <summary>
        /// Counterpart of the positive sentinel for regions that should push the parameter
        /// downward; it goes through the minimum clamp.
        /// </summary>
        private const float NEGATIVEINVALIDPARAM = -10000f;
        /// <summary>
        /// Side length in pixels of the square area a button preview is drawn into, placed at
        /// m_PreviewLoc inside the button.
        /// </summary>
        private const int m_PreviewWidth = 24;
        /// <summary>
        /// BlackPen also draws every full-size curve: GetCurrentPenStyle and GetOriginPenStyle
        /// rewrite its brush and width before each such draw, so it keeps the style the last
        /// full-size draw left, and the master preview inherits that style. The red, green and blue
        /// pens keep their constructor colour and 1 px width.
        /// </summary>
        private Pen BlackPen;
        private Pen RedPen;
        private Pen GreenPen;
        private Pen BluePen;


        /// <summary>
        /// Width of the red full-size curve; like the green, blue and master widths below it is
        /// read only by GetCurrentPenStyle, so a change shows on the next draw and affects neither
        /// previews nor the grey reference curve.
        /// </summary>
        private int m_RedLineWidth = 1;
        public int RedLineWidth
        {
            get { return m_RedLineWidth; }
            set { m_RedLineWidth = value; }
        }
        private int m_GreenLineWidth = 1;
        public int GreenLineWidth
        {
            get { return m_GreenLineWidth; }
            set { m_GreenLineWidth = value; }
        }
        private int m_BlueLineWidth = 1;
        public int BlueLineWidth
        {
            get { return m_BlueLineWidth; }
            set { m_BlueLineWidth = value; }
        }
        private int m_MasterLineWidth = 1;
        public int MasterLineWidth
        {
            get { return m_MasterLineWidth; }
            set { m_MasterLineWidth = value; }
        }

        /// <summary>
        /// Mapping between unit-square values and pixels used by every full-size draw, hit test and
        /// Recalculate method; this class sets only its Type, so its sizes and origin come from
        /// whatever is configured through CT.
        /// </summary>
        private CoordinateTransfer m_CT;
        public CoordinateTransfer CT
        {
            get { return m_CT; }
        }

        /// <summary>
        /// Native handle kept for callers; DrawCDLPreviewCurve reads from the handle passed to it,
        /// not from this one.
        /// </summary>
        private IntPtr m_CfeIntPtr = IntPtr.Zero;
        public IntPtr Cfe
        {
            get { return m_CfeIntPtr; }
            set { m_CfeIntPtr = value; }
        }

        /// <summary>
        /// Pixel positions, per channel, of the slope and lift handles; written by
        /// ResetRGBTopRightPoint during DrawSlopeCurve and DrawLiftCurve and read by
        /// DrawControlPoint.
        /// </summary>
        private RGBTopRightPointStruct m_RGBTopRightPointStruct;
        public RGBTopRightPointStruct GetRGBTopRightPointStruct
        {
            get { return m_RGBTopRightPointStruct; }
        }

        /// <summary>
        /// Pixel positions, per channel, of the offset and power handles; written by
        /// ResetMidControlPoint and read by DrawOffsetControlPoint and DrawPowerControlPoint.
        /// </summary>
        private MidControlPointStruct m_MidControlPointStruct;
        public MidControlPointStruct GetMidControlPointStruct
        {
            get { return m_MidControlPointStruct; }
        }

        private bool m_NearRLineFlag = false;
        public bool NearRLineFlag
        {
            get { return m_NearRLineFlag; }
            set { m_NearRLineFlag = value; }
        }

        private bool m_NearGLineFlag = false;
        public bool NearGLineFlag
        {
            get { return m_NearGLineFlag; }
            set { m_NearGLineFlag = value; }
        }

        private bool m_NearBLineFlag = false;
        public bool NearBLineFlag
        {
            get { return m_NearBLineFlag; }
            set { m_NearBLineFlag = value; }
        }

        private bool m_NearMLineFlag = false;
        public bool NearMLineFlag
        {
            get { return m_NearMLineFlag; }
            set { m_NearMLineFlag = value; }
        }

        /// <summary>
        /// Hover state of the red handle; combined with EditRPointFlag it picks the hovered image
        /// variant in the three handle-drawing methods, and the green, blue and master flags below
        /// do the same for their channels.
        /// </summary>
        private bool m_NearRPointFlag = false;
        public bool NearRPointFlag
        {
            get { return m_NearRPointFlag; }
            set { m_NearRPointFlag = value; }
        }

        private bool m_NearGPointFlag = false;
        public bool NearGPointFlag
        {
            get { return m_NearGPointFlag; }
            set { m_NearGPointFlag = value; }
        }

        private bool m_NearBPointFlag = false;
        public bool NearBPointFlag
        {
            get { return m_NearBPointFlag; }
            set { m_NearBPointFlag = value; }
        }

        private bool m_NearMPointFlag = false;
        public bool NearMPointFlag
        {
            get { return m_NearMPointFlag; }
            set { m_NearMPointFlag = value; }
        }

        /// <summary>
        /// Chooses which channel's handle is drawn. The handle methods test blue, red, green, then
        /// master, so when several of these flags are true only the first in that order gets a
        /// handle.
        /// </summary>
        private bool m_EditRCurveFlag = false;
        public bool EditRCurveFlag
        {
            get { return m_EditRCurveFlag; }
            set { m_EditRCurveFlag = value; }
        }

        private bool m_EditGCurveFlag = false;
        public bool EditGCurveFlag
        {
            get { return m_EditGCurveFlag; }
            set { m_EditGCurveFlag = value; }
        }

        private bool m_EditBCurveFlag = false;
        public bool EditBCurveFlag
        {
            get { return m_EditBCurveFlag; }
            set { m_EditBCurveFlag = value; }
        }

        private bool m_EditMCurveFlag = false;
        public bool EditMCurveFlag
        {
            get { return m_EditMCurveFlag; }
            set { m_EditMCurveFlag = value; }
        }

        /// <summary>
        /// Selected state of the red handle; when true the handle uses the select_over or push
        /// image instead of mouseover or normal.
        /// </summary>
        private bool m_EditRPointFlag = false;
        public bool EditRPointFlag
        {
            get { return m_EditRPointFlag; }
            set { m_EditRPointFlag = value; }
        }

        private bool m_EditGPointFlag = false;
        public bool EditGPointFlag
        {
            get { return m_EditGPointFlag; }
            set { m_EditGPointFlag = value; }
        }

        private bool m_EditBPointFlag = false;
        public bool EditBPointFlag
        {
            get { return m_EditBPointFlag; }
            set { m_EditBPointFlag = value; }
        }

        private bool m_EditMPointFlag = false;
        public bool EditMPointFlag
        {
            get { return m_EditMPointFlag; }
            set { m_EditMPointFlag = value; }
        }

        private bool m_AddRPointFlag = false;
        public bool AddRPointFlag
        {
            get { return m_AddRPointFlag; }
            set { m_AddRPointFlag = value; }
        }

        private bool m_AddGPointFlag = false;
        public bool AddGPointFlag
        {
            get { return m_AddGPointFlag; }
            set { m_AddGPointFlag = value; }
        }

        private bool m_AddBPointFlag = false;
        public bool AddBPointFlag
        {
            get { return m_AddBPointFlag; }
            set { m_AddBPointFlag = value; }
        }

        private bool m_AddMPointFlag = false;
        public bool AddMPointFlag
        {
            get { return m_AddMPointFlag; }
            set { m_AddMPointFlag = value; }
        }

        /// <summary>
        /// Subtracted from both coordinates of a stored handle position, so each handle image's
        /// top-left corner lands 9 px left of and above the point.
        /// </summary>
        private float m_DrawPointOffset = 9f;
        private Point m_RControlPoint = Point.Empty;
        private Point m_GControlPoint = Point.Empty;
        private Point m_BControlPoint = Point.Empty;
        private Point m_MControlPoint = Point.Empty;

        /// <summary>
        /// Set to true by a Recalculate method whenever it clamps its result; this class never sets
        /// it back to false, so clearing it is left to the caller.
        /// </summary>
        private bool m_InvalidOperation = false;
        public bool InvalidOperation
        {
            get { return m_InvalidOperation; }
            set { m_InvalidOperation = value; }
        }
        /// <summary>
        /// Top-left corner, in button pixels, of the preview area.
        /// </summary>
        private Point m_PreviewLoc = new Point(5, 5);

        /// <summary>
        /// Creates the full-size mapping with RABT_TYPE and the four pens at 1 px; the pens are
        /// released in Dispose.
        /// </summary>
        public CDLCurveDraw()
        {
            m_CT = new CoordinateTransfer();
            m_CT.Type = CTType.RABT_TYPE;
            BlackPen = new Pen(Brushes.Black, 1f);
            RedPen = new Pen(Brushes.Red, 1f);
            GreenPen = new Pen(Brushes.Green, 1f);
            BluePen = new Pen(Brushes.Blue, 1f);
        }

        public void DrawCDLPreviewStr(Graphics DC, Button m_Button, CDLParaType m_type)
        {

        }

        /// <summary>
        /// Draws the small preview of one parameter on a button. It reads the current MLUT name
        /// from the native handle, fetches that entry's property data and converts it to the UI
        /// structure, then builds a local mapping, so the preview changes neither m_CT nor any
        /// stored handle position. The type chooses both the parameter value and the pen.
        /// </summary>
        public void DrawCDLPreviewCurve(Graphics DC, Button m_Button, CDLParaType m_type, IntPtr tempCfe)
        {
            string name = CfeWrapper.GetCurrentMLUTName_Method(tempCfe);
            // Property data is looked up by the current MLUT name, so the preview always shows the
            // entry that is current on the given handle.
            CDLPropertyDataCollection test = CfeWrapper.GetCDLPropertyDataByName_Method(tempCfe, name);
            CDLTypeStruct paraStruct = Utility.convertModelDateToUI(test);
            CoordinateTransfer m_PreviewCT = new CoordinateTransfer();
            m_PreviewCT.Type = CTType.RABT_TYPE;
            // Maps a 1 by 1 value range onto the button, so each preview helper can work with
            // points between 0 and 1.
            m_PreviewCT.ResetCoordinateTransfer(new SizeF(1, 1), new SizeF(m_Button.Width, m_Button.Height), false);
            float m_drawLength = m_PreviewWidth;
            // Limits drawing to an m_PreviewWidth square whose top-left corner is m_PreviewLoc,
            // independent of the button's size.
            m_PreviewCT.ResetDrawArea(new SizeF(m_drawLength, m_drawLength));
            m_PreviewCT.ResetTopleft(m_PreviewLoc);
            Graphics PreviewDC = DC;
            switch (m_type)
            {
                case CDLParaType.CDL_SLOP_R:
                    {
                        DrawSlopPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.SlopeR, RedPen);
                    }
                    break;
                case CDLParaType.CDL_SLOP_G:
                    {
                        DrawSlopPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.SlopeG, GreenPen);
                    }
                    break;
                case CDLParaType.CDL_SLOP_B:
                    {
                        DrawSlopPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.SlopeB, BluePen);
                    }
                    break;
                case CDLParaType.CDL_SLOP_M:
                    {
                        DrawSlopPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.SlopeM, BlackPen);
                    }
                    break;
                case CDLParaType.CDL_LIFT_R:
                    {
                        DrawLiftPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.LiftR, RedPen);
                    }
                    break;
                case CDLParaType.CDL_LIFT_G:
                    {
                        DrawLiftPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.LiftG, GreenPen);
                    }
                    break;
                case CDLParaType.CDL_LIFT_B:
                    {
                        DrawLiftPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.LiftB, BluePen);
                    }
                    break;
                case CDLParaType.CDL_LIFT_M:
                    {
                        DrawLiftPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.LiftM, BlackPen);
                    }
                    break;
                case CDLParaType.CDL_OFFSET_R:
                    {
                        DrawOffsetPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.OffsetR, RedPen);
                    }
                    break;
                case CDLParaType.CDL_OFFSET_G:
                    {
                        DrawOffsetPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.OffsetG, GreenPen);
                    }
                    break;
                case CDLParaType.CDL_OFFSET_B:
                    {
                        DrawOffsetPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.OffsetB, BluePen);
                    }
                    break;
                case CDLParaType.CDL_OFFSET_M:
                    {
                        DrawOffsetPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.OffsetM, BlackPen);
                    }
                    break;
                case CDLParaType.CDL_POWER_R:
                    {
                        DrawPowerPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.PowerR, RedPen);
                    }
                    break;
                case CDLParaType.CDL_POWER_G:
                    {
                        DrawPowerPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.PowerG, GreenPen);
                    }
                    break;
                case CDLParaType.CDL_POWER_B:
                    {
                        DrawPowerPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.PowerB, BluePen);
                    }
                    break;
                case CDLParaType.CDL_POWER_M:
                    {
                        DrawPowerPriviewCurve(PreviewDC, m_PreviewCT, paraStruct.PowerM, BlackPen);
                    }
                    break;
                // Any other type draws nothing.
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Draws y = slope * x from the origin, clipped at the unit square: below 1 the line leaves
        /// through the right edge at (1, slope), otherwise through the top edge at (1/slope, 1).
        /// Slope 0.5 ends at (1, 0.5) and slope 2 at (0.5, 1). Zero and negative slopes take the
        /// first branch, so there is no division by zero; a negative slope ends below the square.
        /// </summary>
        public void DrawSlopPriviewCurve(Graphics DC, CoordinateTransfer CT, float slope, Pen pen)
        {
            PointF tempEnd;
            if (slope < 1f)
            {
                tempEnd = new PointF(1f, slope);
            }
            else
            {
                tempEnd = new PointF(1f / slope, 1f);
            }
            PointF origin = new PointF(0f, 0f);
            PointF end = tempEnd;
            PointF[] drawCoor = new PointF[2];
            drawCoor[0] = origin;
            drawCoor[1] = end;
            // Maps the value points to pixels; only the first two returned points are drawn.
            PointF[] TransferDrawPoints = CT.TransferBeginAndEnd(origin, end, drawCoor);
            DC.DrawLine(pen, TransferDrawPoints[0], TransferDrawPoints[1]);
        }

        /// <summary>
        /// Draws a line of gradient Lift through (1, 1), ending on the left edge when Lift &lt;= 1
        /// and on the bottom edge when Lift &gt; 1. Both branches lie on y = 1 + Lift * (x - 1):
        /// Lift 0.25 ends at (0, 0.75) and Lift 2 at (0.5, 0). Lift 0 draws along the top edge, and
        /// a negative Lift ends above the square.
        /// </summary>
        public void DrawLiftPriviewCurve(Graphics DC, CoordinateTransfer CT, float Lift, Pen pen)
        {
            PointF Lift2Pt = PointF.Empty;
            if (Lift > 1f)
            {
                Lift2Pt = new PointF(1f - 1f / Lift, 0f);
            }
            else
            {
                Lift2Pt = new PointF(0f, 1f - Lift);
            }
            PointF Lift1Pt = new PointF(1f, 1f);
            PointF[] CoordinatePoint = new PointF[2];
            CoordinatePoint[0] = CT.TransferToLocation(Lift1Pt);
            CoordinatePoint[1] = CT.TransferToLocation(Lift2Pt);
            DC.DrawLine(pen, CoordinatePoint[0], CoordinatePoint[1]);
        }

        /// <summary>
        /// Draws y = x + Offset clipped to the unit square. Offset 0.2 gives (0, 0.2) to (0.8, 1)
        /// and -0.3 gives (0.3, 0) to (1, 0.7); zero takes the second branch and draws the
        /// diagonal. An offset beyond plus or minus 1 puts both ends outside the square.
        /// </summary>
        public void DrawOffsetPriviewCurve(Graphics DC, CoordinateTransfer CT, float Offset, Pen pen)
        {
            PointF PreviewOffsetOrigin = PointF.Empty;
            PointF PreviewOffsetEnd = PointF.Empty;
            if (Offset - 0f > 0f)
            {
                PreviewOffsetOrigin = new PointF(0f, Offset);
                PreviewOffsetEnd = new PointF(1f - Offset, 1f);
            }
            else
            {
                PreviewOffsetOrigin = new PointF(0f - Offset, 0f);
                PreviewOffsetEnd = new PointF(1f, 1f + Offset);
            }
            PointF[] offSetTemP = new PointF[2];
            offSetTemP[0] = PreviewOffsetOrigin;
            offSetTemP[1] = PreviewOffsetEnd;
            PointF[] TransferDrawPoints = CT.TransferBeginAndEnd(PreviewOffsetOrigin, PreviewOffsetEnd, offSetTemP);
            DC.DrawLine(pen, TransferDrawPoints[0], TransferDrawPoints[1]);
        }

        /// <summary>
        /// Draws y = x^Power as a 103-point polyline. Index 0 is (0, 0), indices 1 to 101 sample x
        /// = 0, 0.01, ..., 1, and index 102 is (1, 1), so both ends appear twice. With Power 0,
        /// Math.Pow(0, 0) is 1, so index 1 is (0, 1) and the line begins with a vertical stroke up
        /// the left edge.
        /// </summary>
        public void DrawPowerPriviewCurve(Graphics DC, CoordinateTransfer CT, float Power, Pen pen)
        {
            PointF[] CoodinatePoint = new PointF[103];
            CoodinatePoint[0] = new PointF(0f, 0f);
            CoodinatePoint[102] = new PointF(1f, 1f);
            float x = 0f;
            float y = 0f;
            double d = 0.01;
            for (int i = 0; i < 101; i++)
            {
                // The step is multiplied rather than accumulated, so the last sample is x = 1
                // without summed rounding drift.
                x = (float)(d * i);
                y = (float)Math.Pow(x, Power);
                CoodinatePoint[i + 1] = new PointF(x, y);
            }
            PointF origin = new PointF(0f, 0f);
            PointF end = new PointF(1f, 1f);
            PointF[] TransferDrawPoints = CT.TransferBeginAndEnd(origin, end, CoodinatePoint);
            DC.DrawLines(pen, TransferDrawPoints);
        }

        /// <summary>
        /// Draws the edited curve for one parameter in its channel colour, then the active handle.
        /// The handle must come second because each curve draw stores the handle's pixel position
        /// that the handle drawer reads. Slope and lift store that position in the top-right
        /// structure and offset and power in the mid-point structure, which is why two kinds of
        /// handle call appear.
        /// </summary>
        public void DrawCDLParaCurve(Graphics DC, CDLParaType m_Type, PointF m_OriginP, CDLTypeStruct paraStruct, PointF mousePt)
        {
            switch (m_Type)
            {
                case CDLParaType.CDL_SLOP_R:
                case CDLParaType.CDL_SLOP_B:
                case CDLParaType.CDL_SLOP_G:
                case CDLParaType.CDL_SLOP_M:
                    {
                        DrawSlopeCurve(DC, m_Type, m_OriginP, paraStruct, CDLCurveType.CDLParaCurve);
                        DrawControlPoint(DC);
                    }
                    break;
                case CDLParaType.CDL_LIFT_R:
                case CDLParaType.CDL_LIFT_B:
                case CDLParaType.CDL_LIFT_G:
                case CDLParaType.CDL_LIFT_M:
                    {
                        DrawLiftCurve(DC, m_Type, m_OriginP, paraStruct, CDLCurveType.CDLParaCurve);
                        DrawControlPoint(DC);
                    }
                    break;
                case CDLParaType.CDL_OFFSET_R:
                case CDLParaType.CDL_OFFSET_B:
                case CDLParaType.CDL_OFFSET_G:
                case CDLParaType.CDL_OFFSET_M:
                    {
                        drawOffsetCurve(DC, m_Type, m_OriginP, paraStruct, CDLCurveType.CDLParaCurve);
                        DrawOffsetControlPoint(DC, paraStruct.OffsetM);
                    }
                    break;
                case CDLParaType.CDL_POWER_R:
                case CDLParaType.CDL_POWER_B:
                case CDLParaType.CDL_POWER_G:
                case CDLParaType.CDL_POWER_M:
                    {
                        DrawPowerCure(DC, m_Type, m_OriginP, paraStruct, CDLCurveType.CDLParaCurve);
                        DrawPowerControlPoint(DC, paraStruct.PowerM);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws the reference curve for one parameter in grey at 2 px, with no handle. The curve
        /// helpers store the handle position whichever curve they draw, so for the same type the
        /// later of this call and DrawCDLParaCurve decides where the handle sits; drawing this one
        /// first keeps the handle on the edited curve.
        /// </summary>
        public void DrawCDLOriginCurve(Graphics DC, CDLParaType m_Type, PointF m_OriginP, CDLTypeStruct OriginParaStruct, PointF mousePt)
        {
            switch (m_Type)
            {
                case CDLParaType.CDL_SLOP_R:
                case CDLParaType.CDL_SLOP_B:
                case CDLParaType.CDL_SLOP_G:
                case CDLParaType.CDL_SLOP_M:
                    {
                        DrawSlopeCurve(DC, m_Type, m_OriginP, OriginParaStruct, CDLCurveType.CDLOriginCurve);
                    }
                    break;
                case CDLParaType.CDL_LIFT_R:
                case CDLParaType.CDL_LIFT_B:
                case CDLParaType.CDL_LIFT_G:
                case CDLParaType.CDL_LIFT_M:
                    {
                        DrawLiftCurve(DC, m_Type, m_OriginP, OriginParaStruct, CDLCurveType.CDLOriginCurve);
                    }
                    break;
                case CDLParaType.CDL_OFFSET_R:
                case CDLParaType.CDL_OFFSET_B:
                case CDLParaType.CDL_OFFSET_G:
                case CDLParaType.CDL_OFFSET_M:
                    {
                        drawOffsetCurve(DC, m_Type, m_OriginP, OriginParaStruct, CDLCurveType.CDLOriginCurve);
                    }
                    break;
                case CDLParaType.CDL_POWER_R:
                case CDLParaType.CDL_POWER_B:
                case CDLParaType.CDL_POWER_G:
                case CDLParaType.CDL_POWER_M:
                    {
                        DrawPowerCure(DC, m_Type, m_OriginP, OriginParaStruct, CDLCurveType.CDLOriginCurve);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Perpendicular pixel distance from the mouse to the line of gradient slop through
        /// originP. Screen y grows downward, so the mouse is taken as x' = X - originP.X and y' =
        /// originP.Y - Y, and the distance is |slop * x' - y'| / sqrt(slop^2 + 1). Example: originP
        /// (0, 100), slop 1 and mouse (10, 80) give x' 10, y' 20 and |10 - 20| / 1.414, about 7.07.
        /// </summary>
        public float DisBetweenMouseAndLine(MouseEventArgs e, float slop, PointF originP)
        {
            return (float)(Math.Abs((e.Location.X - originP.X) * slop - (originP.Y - e.Location.Y)) / Math.Sqrt(slop * slop + 1));
        }

        /// <summary>
        /// Pixel distance from a value point to the line x + y = DrawArea.Width, measured from
        /// m_CT.Origin with y counted upward. DrawPowerCure uses it to choose the curve sample
        /// nearest that anti-diagonal as the power handle. Example: with width 200, a point at
        /// local (100, 100) gives |-200 + 200| / sqrt(2) = 0.
        /// </summary>
        public float DisBetweenMToLineForMidCtrlP(PointF pt)
        {
            PointF transferPoint = m_CT.TransferToLocation(pt);
            float x1 = transferPoint.X - m_CT.Origin.X;
            float y1 = m_CT.Origin.Y - m_CT.TransferToLocation(pt).Y;
            return (float)(Math.Abs(x1 * -1 + y1 * (-1) + m_CT.DrawArea.Width) / Math.Sqrt(2));
        }

        /// <summary>
        /// Perpendicular pixel distance from the mouse to the offset line y' = x' + k, with x' and
        /// y' taken from originP as in DisBetweenMouseAndLine and k the offset converted to pixels
        /// by DrawArea.Height / DataArea.Height. Example: offset 0.1 over 200 px for a data height
        /// of 1 gives k = 20, so a mouse at x' 50, y' 70 gives |50 - 70 + 20| / sqrt(2) = 0,
        /// exactly on the line.
        /// </summary>
        public float DisBetweenMouseAndLine_Offset(MouseEventArgs e, float offset, PointF originP)
        {
            return (float)(Math.Abs(e.Location.X - originP.X - (originP.Y - e.Location.Y) + offset * (m_CT.DrawArea.Height / m_CT.DataArea.Height)) / Math.Sqrt(2));
        }

        /// <summary>
        /// Vertical distance only: maps the mouse to a value, evaluates x^power at that x, maps the
        /// curve point back, and returns the pixel gap in y. Because it is not perpendicular, it
        /// grows faster than the true gap where the curve is steep.
        /// </summary>
        public float DisBetweenMouseAndLine_Power(MouseEventArgs e, float power, PointF originP)
        {
            PointF tempValue = m_CT.TransferToValueForMousePos(e.Location);
            PointF tempLocation = m_CT.TransferToLocation(new PointF(tempValue.X, (float)Math.Pow(tempValue.X, power)));
            float tempDelta = Math.Abs(e.Location.Y - tempLocation.Y);
            return tempDelta;
        }

        /// <summary>
        /// Plain Euclidean distance, in the units the two points share.
        /// </summary>
        public float DisBetweenPoints(PointF pt1, PointF pt2)
        {
            return (float)Math.Sqrt((pt1.X - pt2.X) * (pt1.X - pt2.X) + (pt1.Y - pt2.Y) * (pt1.Y - pt2.Y));
        }

        /// <summary>
        /// Turns a mouse position into a slope. When the mouse is right of and above startPoint,
        /// the slope is the mouse's value y divided by its value x, the gradient of the line from
        /// the value origin through it: value (0.5, 0.25) gives 0.5. At or left of startPoint and
        /// above it gives the positive sentinel, right of it and below gives the negative one, and
        /// at or left and not above keeps oldSlop. Every result is then clamped, and clamping sets
        /// InvalidOperation.
        /// </summary>
        public float RecalculateSlop(float oldSlop, PointF startPoint, PointF endPoint)
        {
            // The value point depends only on endPoint, so the computed slope is measured from the
            // value origin, not from startPoint.
            var mouseEl = m_CT.TransferToValue(endPoint);

            float tempSlope = 0f;

            // Screen y grows downward, so startPoint.Y - endPoint.Y < 0 means the mouse is below
            // the start; level with it and to its right falls through to the formula.
            if (endPoint.X - startPoint.X <= 0 || (startPoint.Y - endPoint.Y) < 0)
            {
                if (endPoint.X <= startPoint.X && startPoint.Y > endPoint.Y)
                {
                    tempSlope = POSITIVEINVALIDPARAM;
                }
                else if (endPoint.X > startPoint.X && startPoint.Y < endPoint.Y)
                {
                    tempSlope = NEGATIVEINVALIDPARAM;
                }
                else
                {
                    tempSlope = oldSlop;
                }
            }
            else
            {
                tempSlope = (float)(mouseEl.Y / mouseEl.X);
            }

            // The sentinels pass through this clamp too, so they end up on a limit whenever they
            // lie beyond it.
            if (tempSlope > UIStudioUtility.SLOPE_MAX_VALUE)
            {
                tempSlope = UIStudioUtility.SLOPE_MAX_VALUE;
                InvalidOperation = true;
            }
            else if (tempSlope < UIStudioUtility.SLOPE_MIN_VALUE)
            {
                tempSlope = UIStudioUtility.SLOPE_MIN_VALUE;
                InvalidOperation = true;
            }
            return tempSlope;
        }

        /// <summary>
        /// Turns a mouse position into a lift, the gradient of the line from the mouse through
        /// value (1, 1). The formula applies when the mouse is left of and below that corner's
        /// pixel: value (0.5, 0.75) gives 0.25 / 0.5 = 0.5. Left and above gives the negative
        /// sentinel, at or right of it and below gives the positive one, and at or right and not
        /// below keeps oldLift. Level with the corner and to its left computes 0. The result is
        /// clamped like the slope.
        /// </summary>
        public float RecalculateLift(float oldLift, PointF startPoint, PointF endPoint)
        {
            var mouseEl = m_CT.TransferToValue(endPoint);
            // Pixel position of value (1, 1), the fixed end every lift line passes through.
            var referP = m_CT.TransferToLocation(new PointF(1f, 1f));
            float tempLift = 0f;

            if (referP.X - endPoint.X <= 0 || (endPoint.Y - referP.Y) < 0)
            {
                if (referP.X > endPoint.X && endPoint.Y < referP.Y)
                {
                    tempLift = NEGATIVEINVALIDPARAM;
                }
                else if (referP.X <= endPoint.X && endPoint.Y > referP.Y)
                {
                    tempLift = POSITIVEINVALIDPARAM;
                }
                else
                {
                    tempLift = oldLift;
                }
            }
            else
            {
                // (1 - y) / (1 - x) inverts the drawn line y = 1 + lift * (x - 1), so dragging the
                // handle through a point reproduces a line through that point.
                float ge = (float)((1f - mouseEl.Y) / (1f - mouseEl.X));
                tempLift = ge;
            }

            if (tempLift > UIStudioUtility.LIFT_MAX_VALUE)
            {
                tempLift = UIStudioUtility.LIFT_MAX_VALUE;
                InvalidOperation = true;
            }
            else if (tempLift < UIStudioUtility.LIFT_MIN_VALUE)
            {
                tempLift = UIStudioUtility.LIFT_MIN_VALUE;
                InvalidOperation = true;
            }

            return tempLift;
        }

        /// <summary>
        /// The offset is the mouse's value y minus its value x, the vertical shift of y = x that
        /// passes through it: value (0.3, 0.5) gives 0.2. The result is clamped like the others; if
        /// the mapping throws, 0 is returned.
        /// </summary>
        public float RecalculateOffset(PointF startPt, PointF endPt)
        {
            float tempOffSet = 0;
            try
            {
                PointF m_Mouse = m_CT.TransferToValue(endPt);
                tempOffSet = (float)(m_Mouse.Y - m_Mouse.X);
                if (tempOffSet > UIStudioUtility.OFFSET_MAX_VALUE)
                {
                    tempOffSet = UIStudioUtility.OFFSET_MAX_VALUE;
                    InvalidOperation = true;
                }
                else if (tempOffSet < UIStudioUtility.OFFSET_MIN_VALUE)
                {
                    tempOffSet = UIStudioUtility.OFFSET_MIN_VALUE;
                    InvalidOperation = true;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return tempOffSet;
        }

        /// <summary>
        /// Turns a mouse position into a power, the exponent p with x^p = y at the mouse's value
        /// point, computed as the logarithm of y to base x: value (0.25, 0.5) gives 0.5. The
        /// formula is used only when the mouse lies strictly inside the draw area measured from
        /// originPt. Left of originPt and at or above the top edge gives the negative sentinel, at
        /// or past the right edge and below originPt gives the positive one, and any other outside
        /// position keeps oldPower. An exception during the calculation also returns oldPower.
        /// </summary>
        public float RecalculatePower(PointF originPt, PointF mouseLoc, float oldPower)
        {
            float tempPower = 0f;
            try
            {
                // The horizontal offset and the upward offset (originPt.Y - mouseLoc.Y) must both
                // lie strictly between 0 and the draw area's width and height for the formula
                // branch to run.
                if ((mouseLoc.X - originPt.X <= 0) || (mouseLoc.X - originPt.X >= m_CT.DrawArea.Width) || ((originPt.Y - mouseLoc.Y <= 0) ||
                    (originPt.Y - mouseLoc.Y >= m_CT.DrawArea.Height)))
                {
                    if (mouseLoc.X < originPt.X && (originPt.Y - mouseLoc.Y) >= m_CT.DrawArea.Height)
                    {
                        tempPower = NEGATIVEINVALIDPARAM;
                    }
                    else if (mouseLoc.X - originPt.X >= m_CT.DrawArea.Width)
                    {
                        if (originPt.Y < mouseLoc.Y)
                        {
                            tempPower = POSITIVEINVALIDPARAM;
                        }
                        else
                        {
                            tempPower = oldPower;
                        }
                    }
                    else
                    {
                        tempPower = oldPower;
                    }
                }
                else
                {
                    PointF curDiffLocation = m_CT.TransferToValue(mouseLoc);
                    // Math.Log with two arguments takes the second as the base, so this solves x^p
                    // = y for p.
                    tempPower = (float)Math.Log((double)curDiffLocation.Y, (double)curDiffLocation.X);
                }
                // Same clamp as the other parameters; landing on a limit sets InvalidOperation.
                if (tempPower > UIStudioUtility.POWER_MAX_VALUE)
                {
                    tempPower = UIStudioUtility.POWER_MAX_VALUE;
                    InvalidOperation = true;
                }
                else if (tempPower < UIStudioUtility.POWER_MIN_VALUE)
                {
                    tempPower = UIStudioUtility.POWER_MIN_VALUE;
                    InvalidOperation = true;
                }
            }

            catch (Exception e)
            {
                tempPower = oldPower;
                e.ToString();
            }
            return tempPower;
        }
        /// <summary>
        /// Releases the four pens and clears each field, so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (BlackPen != null)
            {
                BlackPen.Dispose();
                BlackPen = null;
            }
            if (RedPen != null)
            {
                RedPen.Dispose();
                RedPen = null;
            }
            if (GreenPen != null)
            {
                GreenPen.Dispose();
                GreenPen = null;
            }
            if (BluePen != null)
            {
                BluePen.Dispose();
                BluePen = null;
            }
        }

        /// <summary>
        /// Draws one channel's slope line from the origin, styled for the edited or the reference
        /// curve, and stores its far end as that channel's handle. Unlike the preview, only slopes
        /// from 0 to 1 end on the right edge; every other slope, negative ones included, ends on
        /// the top edge at (1/slope, 1). Slope 4 gives (0.25, 1) and slope -2 gives (-0.5, 1).
        /// </summary>
        private void DrawSlopeCurve(Graphics DC, CDLParaType type, PointF originP, CDLTypeStruct paraStruct, CDLCurveType curveType)
        {
            float tempSlop = 0f;
            if (curveType == CDLCurveType.CDLParaCurve)
            {
                GetCurrentPenStyle(type, BlackPen);
            }
            else
            {
                GetOriginPenStyle(BlackPen);
            }
            // A non-slope type leaves tempSlop at 0, which draws a flat line to (1, 0).
            switch (type)
            {
                case CDLParaType.CDL_SLOP_R:
                    tempSlop = paraStruct.SlopeR;
                    break;
                case CDLParaType.CDL_SLOP_G:
                    tempSlop = paraStruct.SlopeG;
                    break;
                case CDLParaType.CDL_SLOP_B:
                    tempSlop = paraStruct.SlopeB;
                    break;
                case CDLParaType.CDL_SLOP_M:
                    tempSlop = paraStruct.SlopeM;
                    break;
            }
            PointF endPoint;
            if (0f <= tempSlop && tempSlop <= 1f)
            {
                endPoint = new PointF(1f, tempSlop);
            }
            else
            {
                endPoint = new PointF(1f / tempSlop, 1f);
            }
            PointF origin = new PointF(0f, 0f);
            PointF end = endPoint;
            PointF[] drawCoor = new PointF[2];
            drawCoor[0] = origin;
            drawCoor[1] = end;
            PointF[] TransferDrawPoints = m_CT.TransferBeginAndEnd(origin, end, drawCoor);
            DC.DrawLine(BlackPen, TransferDrawPoints[0], TransferDrawPoints[1]);
            // The drawn end in pixels becomes the handle position that DrawControlPoint reads on
            // the same paint.
            ResetRGBTopRightPoint(type, TransferDrawPoints[1]);
        }

        /// <summary>
        /// Draws the handle at the stored slope or lift position for the first channel, in the
        /// order blue, red, green, master, whose Edit*Curve flag is set. The image is select_over
        /// when the handle is both selected (Edit*Point) and hovered (Near*Point), push when only
        /// selected, mouseover when only hovered, and normal otherwise. Coordinates are truncated
        /// to int after the offset is subtracted.
        /// </summary>
        private void DrawControlPoint(Graphics DC)
        {

            if (m_EditBCurveFlag)
            {
                if (m_EditBPointFlag)
                {
                    if (m_NearBPointFlag)
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_select_over, new Point((int)(m_RGBTopRightPointStruct.B_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.B_TopRight.Y - m_DrawPointOffset)));
                    }
                    else
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_push, new Point((int)(m_RGBTopRightPointStruct.B_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.B_TopRight.Y - m_DrawPointOffset)));
                    }
                }
                else
                {
                    if (m_NearBPointFlag)
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_mouseover, new Point((int)(m_RGBTopRightPointStruct.B_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.B_TopRight.Y - m_DrawPointOffset)));
                    }
                    else
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_normal, new Point((int)(m_RGBTopRightPointStruct.B_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.B_TopRight.Y - m_DrawPointOffset)));
                    }
                }
            }
            else if (m_EditRCurveFlag)
            {
                // Red is reached only when the blue edit flag is false, whatever the red flags
                // hold.
                if (m_EditRPointFlag)
                {
                    if (m_NearRPointFlag)
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_select_over, new Point((int)(m_RGBTopRightPointStruct.R_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.R_TopRight.Y - m_DrawPointOffset)));
                    }
                    else
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_push, new Point((int)(m_RGBTopRightPointStruct.R_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.R_TopRight.Y - m_DrawPointOffset)));
                    }
                }
                else
                {
                    if (m_NearRPointFlag)
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_mouseover, new Point((int)(m_RGBTopRightPointStruct.R_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.R_TopRight.Y - m_DrawPointOffset)));
                    }
                    else
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_normal, new Point((int)(m_RGBTopRightPointStruct.R_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.R_TopRight.Y - m_DrawPointOffset)));
                    }
                }
            }
            else if (m_EditGCurveFlag)
            {
                if (m_EditGPointFlag)
                {
                    if (m_NearGPointFlag)
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_select_over, new Point((int)(m_RGBTopRightPointStruct.G_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.G_TopRight.Y - m_DrawPointOffset)));
                    }
                    else
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_push, new Point((int)(m_RGBTopRightPointStruct.G_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.G_TopRight.Y - m_DrawPointOffset)));
                    }
                }
                else
                {
                    if (m_NearGPointFlag)
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_mouseover, new Point((int)(m_RGBTopRightPointStruct.G_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.G_TopRight.Y - m_DrawPointOffset)));
                    }
                    else
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_normal, new Point((int)(m_RGBTopRightPointStruct.G_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.G_TopRight.Y - m_DrawPointOffset)));
                    }
                }
            }
            else if (m_EditMCurveFlag)
            {
                if (m_EditMPointFlag)
                {
                    if (m_NearMPointFlag)
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_select_over, new Point((int)(m_RGBTopRightPointStruct.M_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.M_TopRight.Y - m_DrawPointOffset)));
                    }
                    else
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_push, new Point((int)(m_RGBTopRightPointStruct.M_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.M_TopRight.Y - m_DrawPointOffset)));
                    }
                }
                else
                {
                    if (m_NearMPointFlag)
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_mouseover, new Point((int)(m_RGBTopRightPointStruct.M_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.M_TopRight.Y - m_DrawPointOffset)));
                    }
                    else
                    {
                        DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_normal, new Point((int)(m_RGBTopRightPointStruct.M_TopRight.X - m_DrawPointOffset), (int)(m_RGBTopRightPointStruct.M_TopRight.Y - m_DrawPointOffset)));
                    }
                }
            }

        }

        /// <summary>
        /// Uses the same channel order and image choice as DrawControlPoint, but places the handle
        /// at the stored offset or power mid point. Any exception from drawing is caught and
        /// discarded, so painting continues without the handle.
        /// </summary>
        public void DrawOffsetControlPoint(Graphics DC, float offSet)
        {
            try
            {
                if (m_EditBCurveFlag)
                {
                    if (m_EditBPointFlag)
                    {
                        if (m_NearBPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_select_over, new Point((int)(m_MidControlPointStruct.B_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.B_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_push, new Point((int)(m_MidControlPointStruct.B_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.B_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                    else
                    {
                        if (m_NearBPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_mouseover, new Point((int)(m_MidControlPointStruct.B_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.B_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_normal, new Point((int)(m_MidControlPointStruct.B_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.B_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                }
                else if (m_EditRCurveFlag)
                {
                    if (m_EditRPointFlag)
                    {
                        if (m_NearRPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_select_over, new Point((int)(m_MidControlPointStruct.R_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.R_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_push, new Point((int)(m_MidControlPointStruct.R_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.R_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                    else
                    {
                        if (m_NearRPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_mouseover, new Point((int)(m_MidControlPointStruct.R_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.R_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_normal, new Point((int)(m_MidControlPointStruct.R_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.R_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                }
                else if (m_EditGCurveFlag)
                {
                    if (m_EditGPointFlag)
                    {
                        if (m_NearGPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_select_over, new Point((int)(m_MidControlPointStruct.G_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.G_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_push, new Point((int)(m_MidControlPointStruct.G_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.G_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                    else
                    {
                        if (m_NearGPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_mouseover, new Point((int)(m_MidControlPointStruct.G_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.G_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_normal, new Point((int)(m_MidControlPointStruct.G_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.G_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                }
                else if (m_EditMCurveFlag)
                {
                    if (m_EditMPointFlag)
                    {
                        if (m_NearMPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_select_over, new Point((int)(m_MidControlPointStruct.M_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.M_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_push, new Point((int)(m_MidControlPointStruct.M_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.M_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                    else
                    {
                        if (m_NearMPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_mouseover, new Point((int)(m_MidControlPointStruct.M_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.M_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_normal, new Point((int)(m_MidControlPointStruct.M_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.M_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Works like DrawOffsetControlPoint; both read m_MidControlPointStruct, so the handle
        /// appears wherever the most recent offset or power draw for that channel put it.
        /// </summary>
        public void DrawPowerControlPoint(Graphics DC, float power)
        {
            try
            {
                if (m_EditBCurveFlag)
                {
                    if (m_EditBPointFlag)
                    {
                        if (m_NearBPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_select_over, new Point((int)(m_MidControlPointStruct.B_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.B_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_push, new Point((int)(m_MidControlPointStruct.B_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.B_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                    else
                    {
                        if (m_NearBPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_mouseover, new Point((int)(m_MidControlPointStruct.B_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.B_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_B_normal, new Point((int)(m_MidControlPointStruct.B_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.B_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                }
                else if (m_EditRCurveFlag)
                {
                    if (m_EditRPointFlag)
                    {
                        if (m_NearRPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_select_over, new Point((int)(m_MidControlPointStruct.R_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.R_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_push, new Point((int)(m_MidControlPointStruct.R_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.R_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                    else
                    {
                        if (m_NearRPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_mouseover, new Point((int)(m_MidControlPointStruct.R_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.R_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_R_normal, new Point((int)(m_MidControlPointStruct.R_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.R_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                }
                else if (m_EditGCurveFlag)
                {

                    if (m_EditGPointFlag)
                    {
                        if (m_NearGPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_select_over, new Point((int)(m_MidControlPointStruct.G_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.G_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_push, new Point((int)(m_MidControlPointStruct.G_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.G_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                    else
                    {
                        if (m_NearGPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_mouseover, new Point((int)(m_MidControlPointStruct.G_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.G_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_G_normal, new Point((int)(m_MidControlPointStruct.G_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.G_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                }
                else if (m_EditMCurveFlag)
                {
                    if (m_EditMPointFlag)
                    {
                        if (m_NearMPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_select_over, new Point((int)(m_MidControlPointStruct.M_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.M_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_push, new Point((int)(m_MidControlPointStruct.M_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.M_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                    else
                    {
                        if (m_NearMPointFlag)
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_mouseover, new Point((int)(m_MidControlPointStruct.M_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.M_MidPt.Y - m_DrawPointOffset)));
                        }
                        else
                        {
                            DC.DrawImageUnscaled(Sony.CamEditorX.GUI.MLUTEditor.Resources.Resources.edit_mark_M_normal, new Point((int)(m_MidControlPointStruct.M_MidPt.X - m_DrawPointOffset), (int)(m_MidControlPointStruct.M_MidPt.Y - m_DrawPointOffset)));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Draws one channel's lift line through (1, 1), using the preview's geometry, and stores
        /// its other end, on the left or bottom edge, as the handle. For lift the handle therefore
        /// sits at the low end, not at (1, 1): lift 0.5 puts it at value (0, 0.5) and lift 4 at
        /// (0.75, 0). A non-lift type leaves 0, a horizontal line along the top.
        /// </summary>
        private void DrawLiftCurve(Graphics DC, CDLParaType type, PointF originP, CDLTypeStruct paraStruct, CDLCurveType curveType)
        {
            float tempLift = 0f;
            if (curveType == CDLCurveType.CDLParaCurve)
            {
                GetCurrentPenStyle(type, BlackPen);
            }
            else
            {
                GetOriginPenStyle(BlackPen);
            }
            switch (type)
            {
                case CDLParaType.CDL_LIFT_R:
                    tempLift = paraStruct.LiftR;
                    break;
                case CDLParaType.CDL_LIFT_G:
                    tempLift = paraStruct.LiftG;
                    break;
                case CDLParaType.CDL_LIFT_B:
                    tempLift = paraStruct.LiftB;
                    break;
                case CDLParaType.CDL_LIFT_M:
                    tempLift = paraStruct.LiftM;
                    break;
            }
            PointF lift2Pt = PointF.Empty;
            if (tempLift > 1f)
            {
                lift2Pt = new PointF(1f - 1f / tempLift, 0f);
            }
            else
            {
                lift2Pt = new PointF(0f, 1f - tempLift);
            }
            PointF lift1Pt = new PointF(1f, 1f);
            PointF[] drawCoor = new PointF[2];
            drawCoor[0] = m_CT.TransferToLocation(lift1Pt);
            drawCoor[1] = m_CT.TransferToLocation(lift2Pt);
            DC.DrawLine(BlackPen, drawCoor[0], drawCoor[1]);
            // drawCoor[1] is the left or bottom end, so that end becomes the handle
            // DrawControlPoint shows.
            ResetRGBTopRightPoint(type, drawCoor[1]);
        }

        /// <summary>
        /// Draws one channel's power curve and finds its handle. The 301 samples run at x = i / 303
        /// for i from 0 to 300, so the last sample sits near 0.990 before the fixed (1, 1) end, and
        /// index 0 holds (0, 0). While sampling, the code keeps the sample with the smallest pixel
        /// distance to the anti-diagonal from DisBetweenMToLineForMidCtrlP, and that sample becomes
        /// the mid handle. Any exception is swallowed, leaving the curve and its handle undrawn.
        /// </summary>
        private void DrawPowerCure(Graphics DC, CDLParaType type, PointF originP, CDLTypeStruct paraStruct, CDLCurveType curveType)
        {
            try
            {
                float tempPower = 0;
                if (curveType == CDLCurveType.CDLParaCurve)
                {
                    GetCurrentPenStyle(type, BlackPen);
                }
                else
                {
                    GetOriginPenStyle(BlackPen);
                }
                switch (type)
                {
                    case CDLParaType.CDL_POWER_R:
                        tempPower = paraStruct.PowerR;
                        break;
                    case CDLParaType.CDL_POWER_G:
                        tempPower = paraStruct.PowerG;
                        break;
                    case CDLParaType.CDL_POWER_B:
                        tempPower = paraStruct.PowerB;
                        break;
                    case CDLParaType.CDL_POWER_M:
                        tempPower = paraStruct.PowerM;
                        break;
                }
                // Powers below 0.0005, negatives included, are treated as 0, so the first sample
                // 0^p is never infinite. With 0, Math.Pow(0, 0) is 1 and every sample is 1, which
                // draws a vertical rise from (0, 0) and then a flat line along the top.
                if (tempPower < 0.0005)
                {
                    tempPower = 0f;
                }

                int nums = 303;
                PointF[] coordinatePts = new PointF[nums];
                coordinatePts[0] = new PointF(0f, 0f);
                coordinatePts[nums - 1] = new PointF(1f, 1f);
                float x = 0;
                float y = 0;
                double d = 1.0 / nums;
                float tempD = 0f;
                // D starts at 100 px; if no sample comes closer, count stays 0 and the handle
                // falls on (0, 0).
                float D = 100f;
                int count = 0;
                for (int i = 0; i < nums - 2; i++)
                {
                    x = (float)(d * i);
                    y = (float)Math.Pow(x, tempPower);
                    coordinatePts[i + 1] = new PointF(x, y);
                    tempD = DisBetweenMToLineForMidCtrlP(coordinatePts[i + 1]);
                    // Strict less-than keeps the earliest of equally near samples.
                    if (tempD - D < 0)
                    {
                        D = tempD;
                        count = i + 1;
                    }
                }
                // If the draw area maps the unit square onto a W by W square, the anti-diagonal is
                // x + y = 1: power 1 puts the handle at the sample nearest (0.5, 0.5), and power 2
                // near x = 0.618, where x + x^2 = 1.
                ResetMidControlPoint(type, tempPower, coordinatePts[count]);
                PointF start = new PointF(0f, 0f);
                PointF end = new PointF(1f, 1f);
                PointF[] drawCoor = m_CT.TransferBeginAndEnd(start, end, coordinatePts);
                DC.DrawLines(BlackPen, drawCoor);
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Draws one channel's offset line, using the preview's geometry, and stores the segment's
        /// midpoint as the handle. Both branches store ((1 - offset) / 2, (1 + offset) / 2), which
        /// lies on x + y = 1, the same anti-diagonal the power handle uses: 0.2 gives (0.4, 0.6)
        /// and -0.3 gives (0.65, 0.35). The handle is stored before the line is drawn, so it is
        /// updated even if drawing then throws; exceptions are swallowed.
        /// </summary>
        private void drawOffsetCurve(Graphics DC, CDLParaType type, PointF originP, CDLTypeStruct paraStruct, CDLCurveType curveType)
        {
            try
            {
                float offset = 0f;
                if (curveType == CDLCurveType.CDLParaCurve)
                {
                    GetCurrentPenStyle(type, BlackPen);
                }
                else
                {
                    GetOriginPenStyle(BlackPen);
                }
                switch (type)
                {
                    case CDLParaType.CDL_OFFSET_R:
                        offset = paraStruct.OffsetR;
                        break;
                    case CDLParaType.CDL_OFFSET_G:
                        offset = paraStruct.OffsetG;
                        break;
                    case CDLParaType.CDL_OFFSET_B:
                        offset = paraStruct.OffsetB;
                        break;
                    case CDLParaType.CDL_OFFSET_M:
                        offset = paraStruct.OffsetM;
                        break;
                }
                PointF Origin_P = PointF.Empty;
                PointF End_P = PointF.Empty;
                if (offset - 0f > 0f)
                {
                    Origin_P = new PointF(0f, offset);
                    End_P = new PointF(1f - offset, 1f);
                    // Origin_P.X is 0 in this branch, so the difference equals the sum used in the
                    // other branch.
                    float midX = (float)((End_P.X - Origin_P.X) / 2f);
                    ResetMidControlPoint(type, offset, new PointF(midX, midX + offset));
                }
                else
                {
                    Origin_P = new PointF(0f - offset, 0f);
                    End_P = new PointF(1f, 1f + offset);
                    float midX = (float)((End_P.X + Origin_P.X) / 2f);
                    ResetMidControlPoint(type, offset, new PointF(midX, midX + offset));
                }
                PointF[] PreviewTemP = new PointF[2];
                PreviewTemP[0] = Origin_P;
                PreviewTemP[1] = End_P;
                PointF[] TransferDrawPoints = m_CT.TransferBeginAndEnd(Origin_P, End_P, PreviewTemP);
                DC.DrawLine(BlackPen, TransferDrawPoints[0], TransferDrawPoints[1]);
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Restyles the given pen, in practice the shared BlackPen, for the edited curve with the
        /// channel colour and that channel's width. An unknown type sets black only and keeps the
        /// width from the previous draw.
        /// </summary>
        private void GetCurrentPenStyle(CDLParaType m_Type, Pen m_Pen)
        {
            switch (m_Type)
            {
                case CDLParaType.CDL_LIFT_R:
                case CDLParaType.CDL_OFFSET_R:
                case CDLParaType.CDL_POWER_R:
                case CDLParaType.CDL_SLOP_R:
                    m_Pen.Brush = Brushes.Red;
                    m_Pen.Width = (float)m_RedLineWidth;
                    break;
                case CDLParaType.CDL_LIFT_G:
                case CDLParaType.CDL_OFFSET_G:
                case CDLParaType.CDL_POWER_G:
                case CDLParaType.CDL_SLOP_G:
                    m_Pen.Brush = Brushes.Green;
                    m_Pen.Width = (float)m_GreenLineWidth;
                    break;
                case CDLParaType.CDL_LIFT_B:
                case CDLParaType.CDL_OFFSET_B:
                case CDLParaType.CDL_POWER_B:
                case CDLParaType.CDL_SLOP_B:
                    m_Pen.Brush = Brushes.Blue;
                    m_Pen.Width = (float)m_BlueLineWidth;
                    break;
                case CDLParaType.CDL_LIFT_M:
                case CDLParaType.CDL_OFFSET_M:
                case CDLParaType.CDL_POWER_M:
                case CDLParaType.CDL_SLOP_M:
                    m_Pen.Brush = Brushes.Black;
                    m_Pen.Width = (float)m_MasterLineWidth;
                    break;
                default:
                    m_Pen.Brush = Brushes.Black;
                    break;
            }
        }

        /// <summary>
        /// Reference-curve style: grey at 2 px, independent of the per-channel widths.
        /// </summary>
        private void GetOriginPenStyle(Pen tempPen)
        {
            tempPen.Brush = Brushes.Gray;
            tempPen.Width = 2f;
        }

        /// <summary>
        /// Draws a straight segment with the red pen, which keeps its constructor style; the green
        /// and blue helpers below do the same with their pens.
        /// </summary>
        private void DrawPreviewRCurve(Graphics DC, PointF m_StartP, PointF m_EndP)
        {
            DC.DrawLine(RedPen, m_StartP, m_EndP);
        }

        private void DrawPreviewGCurve(Graphics DC, PointF m_StartP, PointF m_EndP)
        {
            DC.DrawLine(GreenPen, m_StartP, m_EndP);
        }

        private void DrawPreviewBCurve(Graphics DC, PointF m_StartP, PointF m_EndP)
        {
            DC.DrawLine(BluePen, m_StartP, m_EndP);
        }

        /// <summary>
        /// Uses BlackPen, so its colour and width are whatever the last full-size draw set.
        /// </summary>
        private void DrawPreviewMCurve(Graphics DC, PointF m_StartP, PointF m_EndP)
        {
            DC.DrawLine(BlackPen, m_StartP, m_EndP);
        }

        /// <summary>
        /// Copies a pixel point into the handle slot for the type's channel. Slope and lift share
        /// one slot per channel, and offset and power types store nothing here.
        /// </summary>
        private void ResetRGBTopRightPoint(CDLParaType type, PointF topRightPoint)
        {
            switch (type)
            {
                case CDLParaType.CDL_SLOP_R:
                case CDLParaType.CDL_LIFT_R:
                    m_RGBTopRightPointStruct.R_TopRight = new PointF(topRightPoint.X, topRightPoint.Y);
                    break;
                case CDLParaType.CDL_SLOP_G:
                case CDLParaType.CDL_LIFT_G:
                    m_RGBTopRightPointStruct.G_TopRight = new PointF(topRightPoint.X, topRightPoint.Y);
                    break;
                case CDLParaType.CDL_SLOP_B:
                case CDLParaType.CDL_LIFT_B:
                    m_RGBTopRightPointStruct.B_TopRight = new PointF(topRightPoint.X, topRightPoint.Y);
                    break;
                case CDLParaType.CDL_SLOP_M:
                case CDLParaType.CDL_LIFT_M:
                    m_RGBTopRightPointStruct.M_TopRight = new PointF(topRightPoint.X, topRightPoint.Y);
                    break;
            }
        }

        /// <summary>
        /// Maps a value point to pixels and stores it as the mid handle for the type's channel.
        /// Only offset and power types are stored; for any other type the point stays at (0, 0), is
        /// mapped, and is then discarded because the second switch has no case for it. The method
        /// is public, so callers can also place a handle directly.
        /// </summary>
        public void ResetMidControlPoint(CDLParaType type, float value, PointF midPt)
        {
            PointF tempPt = PointF.Empty;
            switch (type)
            {
                case CDLParaType.CDL_OFFSET_R:
                case CDLParaType.CDL_OFFSET_B:
                case CDLParaType.CDL_OFFSET_G:
                case CDLParaType.CDL_OFFSET_M:
                    tempPt = midPt;
                    break;
                case CDLParaType.CDL_POWER_R:
                case CDLParaType.CDL_POWER_B:
                case CDLParaType.CDL_POWER_G:
                case CDLParaType.CDL_POWER_M:
                    tempPt = midPt;
                    break;
            }

            // Stored in pixels, so the handle drawers can use it without another mapping.
            PointF tempMid_P = m_CT.TransferToLocation(tempPt);
            switch (type)
            {
                case CDLParaType.CDL_OFFSET_R:
                case CDLParaType.CDL_POWER_R:
                    m_MidControlPointStruct.R_MidPt = tempMid_P;
                    break;
                case CDLParaType.CDL_OFFSET_G:
                case CDLParaType.CDL_POWER_G:
                    m_MidControlPointStruct.G_MidPt = tempMid_P;
                    break;
                case CDLParaType.CDL_OFFSET_B:
                case CDLParaType.CDL_POWER_B:
                    m_MidControlPointStruct.B_MidPt = tempMid_P;
                    break;
                case CDLParaType.CDL_OFFSET_M:
                case CDLParaType.CDL_POWER_M:
                    m_MidControlPointStruct.M_MidPt = tempMid_P;
                    break;
            }
        }

    }
}
