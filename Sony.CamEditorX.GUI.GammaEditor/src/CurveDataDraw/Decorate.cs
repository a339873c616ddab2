/*
 * Wraps another curve object and passes almost every property, query and edit call straight
 * through to it. A subclass can therefore override only the calls it wants to filter or reshape,
 * while the wrapped curve keeps the curve data and edit state. Because the wrapper is itself a
 * DrawingCurveData, wrappers can be nested, and each one adds its own check before handing the
 * call inward. The wrapper keeps only a few flags of its own, about the virtual maximum point and
 * the mouse-up state. Reading or writing any forwarded property touches the wrapped curve, so
 * every wrapper around the same curve sees the same values.
 */
namespace Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Sony.CamEditor.CppWrapper;
    using Sony.CamEditor.GUI.UIStudio;
    /// <summary>
    /// Subclasses call m_GammaCurve directly, which goes past this class's forwarding overrides.
    /// Calls made through this object go through the virtual members instead, so a subclass
    /// override of a member applies to them.
    /// </summary>
    public class Decorate : DrawingCurveData, IDisposable
    {
        protected float m_CornerRange = 10f;
        protected bool m_CornerFlag = false;
        /// <summary>
        /// Stored on the wrapper rather than forwarded. MouseUpAction clears it, and OutRangeCurve
        /// clears it before each curve hit test.
        /// </summary>
        private bool m_NearVirtualMaxPointFlag = false;
        protected float m_MaxYValue = UIStudioUtility.MAX_Y_LIMIT;
        /// <summary>
        /// Set only by the constructor and never checked for null, so with a null argument every
        /// forwarded member throws NullReferenceException.
        /// </summary>
        protected DrawingCurveData m_GammaCurve;
        /// <summary>
        /// Cleared on every mouse up, together with NearVirtualMaxPointFlag.
        /// </summary>
        protected bool m_SelectedVirtualMaxPointFlag = false;
        protected bool m_ShowVirtualMaxPoint = false;
        /// <summary>
        /// The argument is the curve being wrapped, despite its parameter name. Only the reference
        /// is stored, so changes made through this wrapper land on that same object.
        /// </summary>
        public Decorate(DrawingCurveData constructor)
        {
            this.m_GammaCurve = constructor;
        }

        /// <summary>
        /// Forwarded in both directions. Setting the transform on any wrapper changes the transform
        /// the wrapped curve uses, and KneeCurve and OutRangeCurve convert mouse positions with it.
        /// </summary>
        public override CoordinateTransfer CT
        {
            get
            {
                return this.m_GammaCurve.CT;
            }
            set
            {
                this.m_GammaCurve.CT = value;
            }
        }

        public override PointF VirtualMaxPoint
        {
            get
            {
                return this.m_GammaCurve.VirtualMaxPoint;
            }
            set
            {
                this.m_GammaCurve.VirtualMaxPoint = value;
            }
        }

        /// <summary>
        /// Public so that code holding the wrapper can read or clear it. Unlike most properties
        /// here, it is stored on this object and not in the wrapped curve.
        /// </summary>
        public bool NearVirtualMaxPointFlag
        {
            get
            {
                return this.m_NearVirtualMaxPointFlag;
            }
            set
            {
                this.m_NearVirtualMaxPointFlag = value;
            }
        }

        protected bool SelectedVirtualMaxPointFlag
        {
            get
            {
                return this.m_SelectedVirtualMaxPointFlag;
            }
            set
            {
                this.m_SelectedVirtualMaxPointFlag = value;
            }
        }

        public override PointF[] TrackPoints
        {
            get
            {
                return this.m_GammaCurve.TrackPoints;
            }
        }

        public override AdjustPointStruct[] VirtualPointsSelected
        {
            get
            {
                return this.m_GammaCurve.VirtualPointsSelected;
            }
        }

        public override GammaFileVersion FileVersion
        {
            get
            {
                return this.m_GammaCurve.FileVersion;
            }
            set
            {
                this.m_GammaCurve.FileVersion = value;
            }
        }

        public override AdjustPointStruct[] AdjustPointAry
        {
            get
            {
                return this.m_GammaCurve.AdjustPointAry;
            }
        }

        public override PointF[] AdjustPoints
        {
            get
            {
                return this.m_GammaCurve.AdjustPoints;
            }
        }

        public override PointF[] SamplePoints
        {
            get
            {
                return this.m_GammaCurve.SamplePoints;
            }
        }

        public override PointF[] OriginalPoints
        {
            get
            {
                return this.m_GammaCurve.OriginalPoints;
            }
        }

        public override DrawingCurveDataKindType CurveKind
        {
            get
            {
                return this.m_GammaCurve.CurveKind;
            }
        }

        public override Color CurveColor
        {
            get
            {
                return this.m_GammaCurve.CurveColor;
            }
        }

        public override int CurveWidth
        {
            get
            {
                return this.m_GammaCurve.CurveWidth;
            }
        }

        public override CurveStateStyle CurveNearState
        {
            get
            {
                return this.m_GammaCurve.CurveNearState;
            }
            set
            {
                this.m_GammaCurve.CurveNearState = value;
            }
        }

        public override bool ParameterEditMode
        {
            get
            {
                return this.m_GammaCurve.ParameterEditMode;
            }
        }

        public override CvpAdjustPointStyleType SelectedPointType
        {
            get
            {
                return this.m_GammaCurve.SelectedPointType;
            }
            set
            {
                this.m_GammaCurve.SelectedPointType = value;
            }
        }

        public override int CurveID
        {
            get
            {
                return this.m_GammaCurve.CurveID;
            }
            set
            {
                this.m_GammaCurve.CurveID = value;
            }
        }

        public override bool GammaKneeOn
        {
            get
            {
                return this.m_GammaCurve.GammaKneeOn;
            }
            set
            {
                this.m_GammaCurve.GammaKneeOn = value;
            }
        }

        public override bool BlackClipOff
        {
            get
            {
                return this.m_GammaCurve.BlackClipOff;
            }
            set
            {
                this.m_GammaCurve.BlackClipOff = value;
            }
        }

        public override CvpAdjustPointStyleType NearPointType
        {
            get
            {
                return this.m_GammaCurve.NearPointType;
            }
            set
            {
                this.m_GammaCurve.NearPointType = value;
            }
        }

        public override PointF DrawEndPoint
        {
            get
            {
                return this.m_GammaCurve.DrawEndPoint;
            }
            set
            {
                this.m_GammaCurve.DrawEndPoint = value;
            }
        }

        public override CvpAdjustPointStyleType VirtualNearPointType
        {
            get
            {
                return this.m_GammaCurve.VirtualNearPointType;
            }
            set
            {
                this.m_GammaCurve.VirtualNearPointType = value;
            }
        }

        public override CvpAdjustPointStyleType VirtualSelectPointType
        {
            get
            {
                return this.m_GammaCurve.VirtualSelectPointType;
            }
            set
            {
                this.m_GammaCurve.VirtualSelectPointType = value;
            }
        }

        public override CurveModifyStatus CurveModifyState
        {
            get
            {
                return this.m_GammaCurve.CurveModifyState;
            }
            set
            {
                this.m_GammaCurve.CurveModifyState = value;
            }
        }

        /// <summary>
        /// The pointer held by the wrapped curve. KneeCurve passes it to
        /// CfeWrapper.GetDrawZoneStatus_Method to read the draw zone status.
        /// </summary>
        public override IntPtr DllCfePtr
        {
            get
            {
                return this.m_GammaCurve.DllCfePtr;
            }
        }

        public override PointF OriginalStartPt
        {
            get
            {
                return this.m_GammaCurve.OriginalStartPt;
            }
            set
            {
                this.m_GammaCurve.OriginalStartPt = value;
            }
        }

        public override PointF OriginalMaxPt
        {
            get
            {
                return this.m_GammaCurve.OriginalMaxPt;
            }
            set
            {
                this.m_GammaCurve.OriginalMaxPt = value;
            }
        }

        public override string CurveName
        {
            get
            {
                return this.m_GammaCurve.CurveName;
            }
            set
            {
                this.m_GammaCurve.CurveName = value;
            }
        }

        public override CurveStateStyle CurveState
        {
            get
            {
                return this.m_GammaCurve.CurveState;
            }
            set
            {
                this.m_GammaCurve.CurveState = value;
            }
        }

        /// <summary>
        /// Another name for DrawEndPoint: it reads and writes the wrapped curve's draw end point,
        /// so setting XSize and setting DrawEndPoint make the same change.
        /// </summary>
        public virtual PointF XSize
        {
            get
            {
                return this.m_GammaCurve.DrawEndPoint;
            }
            set
            {
                this.m_GammaCurve.DrawEndPoint = value;
            }
        }

        /// <summary>
        /// Another name for CurveName; both read and write the wrapped curve's name.
        /// </summary>
        public string CurveFileName
        {
            get
            {
                return this.m_GammaCurve.CurveName;
            }
            set
            {
                this.m_GammaCurve.CurveName = value;
            }
        }

        /// <summary>
        /// Releases nothing and does not dispose the wrapped curve. The only effect is to stop the
        /// garbage collector from running a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// The disposing argument is ignored, so the result is the same however this is reached.
        /// </summary>
        private void Dispose(bool disposing)
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Loads into the wrapped curve, which then supplies every forwarded point array. The
        /// wrapper stores nothing from the load.
        /// </summary>
        public override void LoadCurveData(IntPtr pCurrentCfe, CoordinateTransfer ct, string curveName)
        {
            this.m_GammaCurve.LoadCurveData(pCurrentCfe, ct, curveName);
        }

        public override bool IsEditorCurveData()
        {
            return this.m_GammaCurve.IsEditorCurveData();
        }

        /// <summary>
        /// Not filtered here. KneeCurve and OutRangeCurve override this hit test and the mouse
        /// handlers to change what counts as a hit or where a drag may go.
        /// </summary>
        public override CurveStateStyle CurveIsActivated(PointF mousePosition, Point scrollPos)
        {
            return this.m_GammaCurve.CurveIsActivated(mousePosition, scrollPos);
        }

        public override CursorState PointIsActivated(PointF mousePosition, Point scrollPos)
        {
            return this.m_GammaCurve.PointIsActivated(mousePosition, scrollPos);
        }

        /// <summary>
        /// Mouse up resets the wrapper's own state before the wrapped curve handles the release, so
        /// no virtual-max-point selection or near flag carries into the next drag.
        /// </summary>
        public override bool MouseUpAction(MouseButtons btn, PointF scrollPos)
        {
            // This sets the wrapper's own inherited flag only. The wrapped curve learns of the
            // release solely through the forwarded call below.
            this.m_MouseUpFlag = true;
            this.SelectedVirtualMaxPointFlag = false;
            this.NearVirtualMaxPointFlag = false;
            return this.m_GammaCurve.MouseUpAction(btn, scrollPos);
        }

        public override bool MouseDownAction(PointF mousePosition, MouseButtons btn, Point scrollPos)
        {
            return this.m_GammaCurve.MouseDownAction(mousePosition, btn, scrollPos);
        }

        public override bool MouseMoveAction(PointF mousePosition, Point scrollPos)
        {
            return this.m_GammaCurve.MouseMoveAction(mousePosition, scrollPos);
        }

        public override bool PointInTheRegion(PointF select, PointF center, float radius)
        {
            return this.m_GammaCurve.PointInTheRegion(select, center, radius);
        }

        public override void SetModifyModel(CurveModifyStatus modifyStatus)
        {
            this.m_GammaCurve.SetModifyModel(modifyStatus);
        }

        public override void EnterMoveCurveMode()
        {
            this.m_GammaCurve.EnterMoveCurveMode();
        }

        public override bool AutoSelectPoints()
        {
            return this.m_GammaCurve.AutoSelectPoints();
        }

        public override bool DeleteAllPoint()
        {
            return this.m_GammaCurve.DeleteAllPoint();
        }

        public override bool DeleteCertainPoint()
        {
            return this.m_GammaCurve.DeleteCertainPoint();
        }

        public override bool PointCanBeDelete()
        {
            return this.m_GammaCurve.PointCanBeDelete();
        }

        public override void ModifyControlPoints(PointF newPoint)
        {
            this.m_GammaCurve.ModifyControlPoints(newPoint);
        }

        public override void MoveMaxPoint(float maxY)
        {
            this.m_GammaCurve.MoveMaxPoint(maxY);
        }

        public override bool MoveGammaCurve(float yValue)
        {
            return this.m_GammaCurve.MoveGammaCurve(yValue);
        }

        public override bool MoveGammaCurveThroughPanel(float yValue)
        {
            return this.m_GammaCurve.MoveGammaCurveThroughPanel(yValue);
        }

        public override void ChangeGammaFix(bool bGammaFix)
        {
            this.m_GammaCurve.ChangeGammaFix(bGammaFix);
        }

        public override void ChangeCameraBlack0(bool bCameraBlack0)
        {
            this.m_GammaCurve.ChangeCameraBlack0(bCameraBlack0);
        }

        public override void ChangeKneeOff(bool bKneeOff)
        {
            this.m_GammaCurve.ChangeKneeOff(bKneeOff);
        }

        public override void ChangeBlackClipOff(bool bBlackClipOff)
        {
            this.m_GammaCurve.ChangeBlackClipOff(bBlackClipOff);
        }

        public override void ChangeGammaTable(TableSelType tableType)
        {
            this.m_GammaCurve.ChangeGammaTable(tableType);
        }

        public override void ChangeGammaVersion(CurveDeviceType deviceType, GammaFileVersion fileVersion)
        {
            this.m_GammaCurve.ChangeGammaVersion(deviceType, fileVersion);
        }

        public override bool IsUndoValid
        {
            get
            {
                return this.m_GammaCurve.IsUndoValid;
            }
        }

        public override bool IsRedoValid
        {
            get
            {
                return this.m_GammaCurve.IsRedoValid;
            }
        }

        public override bool IsRestoreValid
        {
            get
            {
                return this.m_GammaCurve.IsRestoreValid;
            }
        }

        public override float MoveCurveNewMark
        {
            get
            {
                return this.m_GammaCurve.MoveCurveNewMark;
            }
        }

        public override float MoveCurveBenchmark
        {
            get
            {
                return this.m_GammaCurve.MoveCurveBenchmark;
            }
        }

        /// <summary>
        /// Computed here rather than forwarded, from this object's own two mark properties. For
        /// example, a new mark of 0.6 and a benchmark of 0.4 give 0.2, and the result is negative
        /// when the new mark is below the benchmark. Since both marks are virtual, a subclass
        /// override of either one changes the distance.
        /// </summary>
        public override float MoveCurveDistance
        {
            get
            {
                return (this.MoveCurveNewMark - this.MoveCurveBenchmark);
            }
        }

        public override void UndoAction()
        {
            this.m_GammaCurve.UndoAction();
        }

        public override void RedoAction()
        {
            this.m_GammaCurve.RedoAction();
        }

        public override void RestoreAction()
        {
            this.m_GammaCurve.RestoreAction();
        }

        public override void QuitEditMode()
        {
            this.m_GammaCurve.QuitEditMode();
        }

        /// <summary>
        /// newloc is passed by reference, so any correction the wrapped curve makes to the proposed
        /// location reaches the caller, and this wrapper does not change it.
        /// </summary>
        public override bool AdjustPointCanBeMoved(CvpAdjustPointStyleType pointType, ref PointF newloc, bool withCorrection)
        {
            return this.m_GammaCurve.AdjustPointCanBeMoved(pointType, ref newloc, withCorrection);
        }

        public override PointF GetPointByTypeFromAdjustPoints(CvpAdjustPointStyleType type)
        {
            return this.m_GammaCurve.GetPointByTypeFromAdjustPoints(type);
        }

        public override PointF GetMaxYPointValue()
        {
            return this.m_GammaCurve.GetMaxYPointValue();
        }

        public override AdjustPointStruct GetPointStructByTypeFromAdjustPoints(CvpAdjustPointStyleType type)
        {
            return this.m_GammaCurve.GetPointStructByTypeFromAdjustPoints(type);
        }
    }
}
