/*
 * Keeps mouse drags on the wrapped curve inside the coordinate range of its transform. A move is
 * converted to curve values and, unless one of the start, end or numbered adjust points is the
 * virtual selection, clamped to the transform's begin and end points. It is then converted back to
 * a screen position and forwarded. Hit tests pass straight through, except that the wrapper's near
 * flag for the virtual maximum point is cleared first.
 */
namespace Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw
{
    using System.Drawing;
    using System.Windows.Forms;
    using Sony.CamEditor.GUI.UIStudio;

    public class OutRangeCurve: Decorate
    {
        public OutRangeCurve(DrawingCurveData curve) : base(curve)
        {
        }

        public override bool MouseDownAction(PointF mousePosition, MouseButtons btn, Point scrollPos)
        {
            return this.m_GammaCurve.MouseDownAction(mousePosition, btn, scrollPos);
        }

        public override bool MouseMoveAction(PointF mousePosition, Point scrollPos)
        {
            PointF adjustPos = this.m_GammaCurve.CT.TransferToValue(new PointF(mousePosition.X - scrollPos.X, mousePosition.Y - scrollPos.Y));
            // Positions are clamped only when the virtual selection is none of the start, end or
            // three numbered points. For those five types the position is converted and converted
            // back without clamping.
            if ((CvpAdjustPointStyleType.POINT1 != this.m_GammaCurve.VirtualSelectPointType)
             && (CvpAdjustPointStyleType.POINT2 != this.m_GammaCurve.VirtualSelectPointType)
              && (CvpAdjustPointStyleType.POINT3 != this.m_GammaCurve.VirtualSelectPointType)
              && (CvpAdjustPointStyleType.ENDPOINT != this.m_GammaCurve.VirtualSelectPointType)
              && (CvpAdjustPointStyleType.STARTPOINT != this.m_GammaCurve.VirtualSelectPointType)
               )
            {
                // Each axis is clamped separately: with begin (0, 0) and end (100, 100), a value
                // of (120, -5) becomes (100, 0). The begin checks run last, so they win if a begin
                // coordinate ever exceeds the end one.
                if (adjustPos.X > this.m_GammaCurve.CT.CTEndPoint.X)
                {
                    adjustPos.X = this.m_GammaCurve.CT.CTEndPoint.X;
                }
                if (adjustPos.X < this.m_GammaCurve.CT.CTBeginPoint.X)
                {
                    adjustPos.X = this.m_GammaCurve.CT.CTBeginPoint.X;
                }
                if (adjustPos.Y > this.m_GammaCurve.CT.CTEndPoint.Y)
                {
                    adjustPos.Y = this.m_GammaCurve.CT.CTEndPoint.Y;
                }
                if (adjustPos.Y < this.m_GammaCurve.CT.CTBeginPoint.Y)
                {
                    adjustPos.Y = this.m_GammaCurve.CT.CTBeginPoint.Y;
                }
            }

            PointF loc = this.m_GammaCurve.CT.TransferToLocation(adjustPos);
            // The scroll offset is added back because the wrapped curve takes positions in the
            // same scrolled form this method received.
            PointF newPos = new PointF(loc.X + scrollPos.X, loc.Y + scrollPos.Y);
            return this.m_GammaCurve.MouseMoveAction(newPos, scrollPos);
        }

        public override CurveStateStyle CurveIsActivated(PointF mousePosition, Point scrollPos)
        {
            this.NearVirtualMaxPointFlag = false;
            return this.m_GammaCurve.CurveIsActivated(mousePosition, scrollPos);
        }

        public override CursorState PointIsActivated(PointF mousePosition, Point scrollPos)
        {
            return this.m_GammaCurve.PointIsActivated(mousePosition, scrollPos);
        }
    }
}
