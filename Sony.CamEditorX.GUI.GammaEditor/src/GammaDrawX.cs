/*
 * Draws the gamma editor's curves onto a caller's Graphics by choosing one of three reusable curve
 * drawers from the draw-zone status reported through a native handle. DrawingCurve stores the
 * given coordinate transfer and turns on anti-aliasing. It then draws only when DllCfePtr is
 * non-zero and the wrapper reports at least one curve name on the graph. DrawingSpecialCurve loads
 * the chosen drawer with the handle, a copy of the control's curve data, the zoom flag and the
 * BeginPoint–EndPoint range before drawing. The SwitchTo methods pass that same range to the
 * control's coordinate transfer, so BeginPoint and EndPoint set both the drawing rectangle and the
 * axis mode range.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw; 
using System.Security.Permissions;

namespace Sony.CamEditorX.GUI.GammaEditor
{
    /// <summary>
    /// 负责Drawform上绘图的所有相关操作的类
    /// </summary>
    public class GammaDrawX
       : IDisposable
    {
        #region Constant

        private const float m_DrawWidthRatio = 0.6666667f;

        #endregion Constant

        #region Member variable

        /// <summary>
        /// Handle passed to every wrapper call; while it stays zero, DrawingCurve leaves the
        /// Graphics untouched apart from its smoothing mode.
        /// </summary>
        private IntPtr          m_DllCfePtr             =IntPtr.Zero;
        /// <summary>
        /// Reassigned from the argument on each DrawingCurve call; the SwitchTo methods use the
        /// control's CT instead.
        /// </summary>
        private CoordinateTransfer m_CoordinateTransfer;
        /// <summary>
        /// The three drawers are built once and reused, and DrawingSpecialCurve overwrites their
        /// state before each draw.
        /// </summary>
        private ParameterDraw   m_ParameterDraw         =new ParameterDraw();
        private GammaDraw       m_GammaDraw             =new GammaDraw();
        private UserGammaDraw m_UserGammaDraw           = new UserGammaDraw();

        private bool m_DrawInZoomManager;
        /// <summary>
        /// Corners of the drawing range, passed to SetDrawRectangle and to the control's axis-mode
        /// switches.
        /// </summary>
        private PointF m_BeginPoint;
        private PointF m_EndPoint;

        private GammaEditorControl m_GTDrawFormControl;

        private int m_SelectedPtIndex;
        #endregion Member variable

        #region Constructor and destructor

        public GammaDrawX(GammaEditorControl control)
        {
            if (control == null)
            {
                throw new System.ArgumentNullException("control","control can't be null.");
            }
            m_BeginPoint = new PointF(0,0);
            // Default range runs from the origin to the UI's upper X and Y limits.
            m_EndPoint = new PointF(UIStudioUtility.MAX_X_LIMIT,UIStudioUtility.MAX_Y_LIMIT);

            m_GTDrawFormControl = control;
        }

        /// <summary>
        /// Takes the range exactly as given, without reordering startPt and maxPt.
        /// </summary>
        public GammaDrawX(GammaEditorControl control,PointF startPt,PointF maxPt)
        {
            if (control == null)
            {
                throw new System.ArgumentNullException("control","control can't be null.");
            }
            m_BeginPoint = startPt;
            m_EndPoint = maxPt;
            m_GTDrawFormControl = control;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool flag)
        {
        }

        #endregion Constructor and destructor

        #region Public method

        /// <summary>
        /// 绘制曲线
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
        public Graphics DrawingCurve(Graphics dc,bool drawSamplingPts,CoordinateTransfer ct)
        {
            if (ct == null)
            {
                throw new ArgumentNullException("ct","ct can't be null.");
            }
            if (dc == null)
            {
                throw new ArgumentNullException("dc","dc can't be null.");
            }

            // Stored before the handle check, so CT holds the last transfer passed in even when
            // nothing gets drawn.
            m_CoordinateTransfer = ct;

            // Set on the caller's Graphics, which is returned, so the setting stays in force for
            // later drawing on it.
            dc.SmoothingMode=SmoothingMode.AntiAlias;

            if((IntPtr.Zero != this.DllCfePtr))
            {
                Hashtable hashtable = new Hashtable(5);
                hashtable= CfeWrapper.GetCurveNameOnGraph_Method(m_DllCfePtr);

                // Only the number of curve names matters here; the values are copied into a list
                // just to count them.
                ArrayList hashLits = new ArrayList(hashtable.Values);

                // With no curves on the graph, the draw-zone status is never queried and nothing
                // is drawn.
                if (hashLits.Count != 0)
                {
                    // 如果只是planeGamma等
                    CurvesVectorStyle curvesVectorStyle = CfeWrapper.GetDrawZoneStatus_Method(this.m_DllCfePtr);

                    // VectorParamEdit selects the parameter drawer and VectorUserGammaPreview the
                    // user gamma drawer; every other status falls to the plain gamma drawer.
                    switch (curvesVectorStyle)
                    {
                        case CurvesVectorStyle.VectorParamEdit:
                            DrawingSpecialCurve(m_ParameterDraw, dc, drawSamplingPts, ct);
                            break;
                        case CurvesVectorStyle.VectorUserGammaPreview:
                            DrawingSpecialCurve(m_UserGammaDraw, dc, drawSamplingPts, ct);
                            break;
                        default:
                            DrawingSpecialCurve(m_GammaDraw, dc, drawSamplingPts, ct);
                            break;
                    }
                }

            }

            return dc;
        }

        private void DrawingSpecialCurve(CurveDraw curveDraw,Graphics dc,bool drawSamplingPts,CoordinateTransfer ct)
        {
            curveDraw.CfeDll = this.DllCfePtr;
            // ArrayList.Clone is shallow, so the drawer gets its own list while sharing the
            // element objects with the control.
            curveDraw.CurveDataSet = (ArrayList)m_GTDrawFormControl.CurveDataSet.Clone();
            curveDraw.DrawInZoomManager = this.DrawInZoomManager; 
            // Set before DrawCurve so the drawer works with the current BeginPoint and EndPoint.
            curveDraw.SetDrawRectangle(m_BeginPoint,m_EndPoint);
            curveDraw.DrawCurve(dc,drawSamplingPts,ct);
        }

        public void SwitchToLogXModel()
        {
            // Acts on the control's CT, not on the transfer stored by DrawingCurve.
            m_GTDrawFormControl.CT.SwitchToLogXModel(m_BeginPoint,m_EndPoint);
        }

        public void SwitchToLogYModel()
        {
            m_GTDrawFormControl.CT.SwitchToLogYModel(m_BeginPoint,m_EndPoint);
        }

        public void SwitchToLogModel()
        {
            m_GTDrawFormControl.CT.SwitchToLogModel(m_BeginPoint,m_EndPoint);
        }

        public void SwitchToNormalModel()
        {
            m_GTDrawFormControl.CT.SwitchToNormalModel(m_BeginPoint,m_EndPoint);
        }

        #endregion

        #region Public property

        /// <summary>
        /// Must be set to a live handle before DrawingCurve for anything to be drawn.
        /// </summary>
        public IntPtr DllCfePtr
        {
            get { return m_DllCfePtr; }
            set { m_DllCfePtr = value; }
        }

        /// <summary>
        /// A value set here is replaced on the next DrawingCurve call.
        /// </summary>
        public CoordinateTransfer CT
        {
            get { return m_CoordinateTransfer; }
            set { m_CoordinateTransfer = value; }
        }

        public bool DrawInZoomManager
        {
            get { return m_DrawInZoomManager; }
            set { m_DrawInZoomManager = value; }
        }

        /// <summary>
        /// A new value reaches the drawer on the next DrawingCurve and the axes on the next
        /// SwitchTo call.
        /// </summary>
        public PointF BeginPoint
        {
            get { return m_BeginPoint; }
            set { m_BeginPoint = value; }
        }

        public PointF EndPoint
        {
            get { return m_EndPoint; }
            set { m_EndPoint = value; }
        }

        /// <summary>
        /// Index of GammaPt which is selected.
        /// </summary>
        public int SelectedPtIndex
        {
            get { return m_SelectedPtIndex; }
            set { m_SelectedPtIndex = value; }
        }
        #endregion 
    }
}
