/*
 * Limits mouse editing of the wrapped curve to the knee range. When the knee is off and the curve
 * uses the V2 file version, positions right of UIStudioUtility.KNEEOFFXLIMIT in value space count
 * as outside the curve. Mouse down, mouse move and hit tests there return a miss without reaching
 * the wrapped curve. The custom edit draw zone status, read through CfeWrapper on each call, lifts
 * this cursor check, but the point hit test still rejects a near point that lies outside the
 * range.
 */
namespace Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw
{
    using System.Drawing;
    using System.Windows.Forms;
    using Sony.CamEditor.CppWrapper;
    using Sony.CamEditor.GUI.UIStudio;

    internal class KneeCurve: Decorate
    {
        public KneeCurve(DrawingCurveData curve) : base(curve)
        {
        }

        /// <summary>
        /// Returns false without forwarding when the press is outside the knee range and the draw
        /// zone is not in custom edit, so the wrapped curve never starts a drag there.
        /// </summary>
        public override bool MouseDownAction(PointF mousePosition, MouseButtons btn, Point scrollPos)
        {
            bool kneeSelect = this.InTheKneeRange(mousePosition, scrollPos);
            CurvesVectorStyle status = CfeWrapper.GetDrawZoneStatus_Method(this.m_GammaCurve.DllCfePtr);
            if ((!kneeSelect && (CurvesVectorStyle.VectorCustomEdit != status)))
            {
                return false;
            }
            else
                return this.m_GammaCurve.MouseDownAction(mousePosition, btn, scrollPos);
        }

        public override bool MouseMoveAction(PointF mousePosition, Point scrollPos)
        {
            bool kneeSelect = this.InTheKneeRange(mousePosition, scrollPos);
            CurvesVectorStyle status = CfeWrapper.GetDrawZoneStatus_Method(this.m_GammaCurve.DllCfePtr);
            if ((!kneeSelect) && (CurvesVectorStyle.VectorCustomEdit != status))
            {
                return false;
            }
            return this.m_GammaCurve.MouseMoveAction(mousePosition, scrollPos);
        }

        /// <summary>
        /// On a miss, the wrapped curve's near state and near point type are reset to Normal and
        /// none, so no near marking left from an earlier in-range position survives.
        /// </summary>
        public override CurveStateStyle CurveIsActivated(PointF mousePosition, Point scrollPos)
        {
            bool kneeSelect = this.InTheKneeRange(mousePosition, scrollPos);
            CurvesVectorStyle status = CfeWrapper.GetDrawZoneStatus_Method(this.m_GammaCurve.DllCfePtr);
            if ((!kneeSelect) && (CurvesVectorStyle.VectorCustomEdit != status))
            {
                this.m_GammaCurve.CurveNearState = CurveStateStyle.Normal;
                this.m_GammaCurve.NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
                return CurveStateStyle.Normal;
            }
            return this.m_GammaCurve.CurveIsActivated(mousePosition, scrollPos);
        }

        public override CursorState PointIsActivated(PointF mousePosition, Point scrollPos)
        {
            bool kneeSelect = this.InTheKneeRange(mousePosition, scrollPos);
            CurvesVectorStyle status = CfeWrapper.GetDrawZoneStatus_Method(this.m_GammaCurve.DllCfePtr);
            CursorState result = CursorState.NoPointSelectedArea;
            if ((kneeSelect) || (CurvesVectorStyle.VectorCustomEdit == status))
            {
                result = this.m_GammaCurve.PointIsActivated(mousePosition, scrollPos);
                if (CursorState.PointSelected == result)
                {
                    PointF nearPoint = PointF.Empty;
                    // The move-max-point type is located through VirtualMaxPoint; every other near
                    // point type is looked up in the adjust points by its type.
                    if (CvpAdjustPointStyleType.MOVEMAXPOINT == this.m_GammaCurve.NearPointType)
                    {
                        nearPoint = this.m_GammaCurve.VirtualMaxPoint;
                    }
                    else
                    {
                        nearPoint = this.m_GammaCurve.GetPointByTypeFromAdjustPoints((CvpAdjustPointStyleType)this.m_GammaCurve.NearPointType);
                    }

                    // Even when the cursor is in range or custom edit is on, a hit is dropped if
                    // the point itself lies outside the knee range or the curve is moving its
                    // start or end point. The near point type is cleared as well, so the wrapped
                    // curve no longer holds it as near.
                    if ((!this.PointInKneeRange(nearPoint))
                        || CurveModifyStatus.CMS_MoveStartPoint == this.m_GammaCurve.CurveModifyState
                        || CurveModifyStatus.CMS_MoveEndPoint == this.m_GammaCurve.CurveModifyState
                        )
                    {
                        this.m_GammaCurve.NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
                        result = CursorState.NoPointSelectedArea;
                    }
                }
            }
            else
            {
                result = CursorState.NoPointSelectedArea;
            }

            return result;
        }

        private bool InTheKneeRange(PointF mousePosition, Point scrollPos)
        {
            bool result = true;
            PointF nowLoc = new PointF();
            // The scroll offset is removed before converting to curve values. For example, a mouse
            // at (350, 120) with scroll (50, 20) converts the point (300, 100).
            nowLoc = this.m_GammaCurve.CT.TransferToValue(new PointF(mousePosition.X - scrollPos.X, mousePosition.Y - scrollPos.Y));
            result = this.PointInKneeRange(nowLoc);
            return result;
        }

        private bool PointInKneeRange(PointF nowloc)
        {
            bool result = true;
            // All three conditions must hold to reject a point. With the knee on, or with any
            // other file version, every position is in range, and an X equal to the limit still
            // counts as inside.
            if ((!this.m_GammaCurve.GammaKneeOn)
                && (GammaFileVersion.GammaFileV2 == this.m_GammaCurve.FileVersion)
                 && (nowloc.X > UIStudioUtility.KNEEOFFXLIMIT)
                )
            {
                result = false;
            }

           return result;
        }
    }
}
