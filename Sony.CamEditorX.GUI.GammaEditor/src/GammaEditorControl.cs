/*
 * Connects mouse, keyboard and panel commands in a gamma curve editing view to a native editor
 * handle, reached through CfeWrapper, and to a list of curve drawing objects. UpdataGammaDataList
 * rebuilds that list from the curve names the native side reports: curves are matched by ID and
 * reloaded, and each new curve is wrapped in nested curve objects. The list order serves as the
 * drawing layer order, with index 0 in front, and the editor curve is looked up again by scanning
 * the list on each CurrentCurve read. Mouse down, move and up share m_MouseDownFlag: a press
 * decides whether a drag starts, a move either tracks hover state or forwards the drag, and a
 * release ends it. Most other commands are passed on to the editor curve when there is one, and
 * changes are reported to the surrounding panels through the events.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GammaEditor
{
    /// <summary>
    /// GammEditor control class.
    /// </summary>
    public sealed class GammaEditorControl : IDisposable
    {
        /// <summary>
        /// cursor state
        /// </summary>
        public delegate void CursorChangedInPanelEventHandler(object sender, 
CursorState cursorState);
        /// <summary>
        /// Definition of the RestrictRepaintEventHandler. 
        /// </summary>
        public delegate void RestrictRepaintEventHandler(bool flag);
        /// <summary>
        /// Definition of the HoldGDListRefreshEventHandler.
        /// </summary>
        public delegate void HoldGDListRefreshEventHandler(bool holdRefresh);

        /// <summary>
        /// Definition of RefreshInPanelEventHandler
        /// </summary>
        public delegate void RefreshInPanelEventHandler(object sender);

        /// <summary>
        /// Definition of CoordinateUpdateEventHandler
        /// </summary>
        public delegate void ShowCoordinateUpdateEventHandler(PointF pt);
        /// <summary>
        /// RestrictRepaintEvent (this class's event; will be fired for prevent re-drawing)
        /// </summary>
        public event RestrictRepaintEventHandler RestrictRepaintEvent;
        
        /// <summary>
        /// HoldGDListRefreshEvent (this class's event, refresh the GDSpreadSheet)
        /// </summary>
        public event HoldGDListRefreshEventHandler HoldGDListRefreshEvent;

        /// <summary>
        /// ShowCoordinateUpdateEvent (this class's event; will be fired when mouse position change)
        /// </summary>
        public event ShowCoordinateUpdateEventHandler ShowCoordinateUpdateEvent;
        
        /// <summary>
        /// RefreshInPanelEvent(this class's event, will be fired to refresh the Parameter Setting Panel and Curve Stat Panel)
        /// </summary>
        public event RefreshInPanelEventHandler RefreshInPanelEvent;

        /// <summary>
        /// CurveChangedInPanelEvent
        /// </summary>
        public event CursorChangedInPanelEventHandler CurveChangedInPanelEvent;

        // dll Pointer
        /// <summary>
        /// DLL Pointer.
        /// </summary>
        public IntPtr DllCfePtr
        {
            get
            {
                return m_DllCfePtr;
            }
            set
            {
                m_DllCfePtr = value;
            }
        }
        /// <summary>
        /// Starts as IntPtr.Zero. Only the Draw_Zone_State and CurveType getters check for zero,
        /// and they fall back to their cached values; every other wrapper call in this class passes
        /// the handle on without checking it.
        /// </summary>
        private IntPtr m_DllCfePtr = System.IntPtr.Zero;

        /// <summary>
        /// Log UI situation
        /// </summary>
        /// <value></value>
        public CamEditor.GUI.UIStudio.Status LogSituation
        {
            get
            {
                return m_LogSituation;
            }
            set
            {
                m_LogSituation = value;
            }
        }
        private CamEditor.GUI.UIStudio.Status m_LogSituation;

        /// <summary>
        /// GetDraw_Zone_State
        /// </summary>
        /// <returns>DrawZoneState</returns>
        public DrawZoneState Draw_Zone_State
        {
            get
            {
                // With no native handle, the last cached state is returned, which is the enum's
                // default value if no query has succeeded yet.
                if(IntPtr.Zero
 != m_DllCfePtr)
                {
                    CurvesVectorStyle drawStatus;

                    drawStatus
 = CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);

                    // Custom and parameter editing both map to Edit, so code that needs to tell
                    // them apart reads CurveType instead. Any style not listed here becomes Empty,
                    // the same as VectorEmpty.
                    switch(drawStatus)
                    {
                        case CurvesVectorStyle.VectorEmpty:
                            m_DrawZoneState = DrawZoneState.Empty;
                            
 break;
                        case CurvesVectorStyle.VectorCustomEdit:
                        case CurvesVectorStyle.VectorParamEdit:
                            m_DrawZoneState
 = DrawZoneState.Edit;
                            break;
                        case CurvesVectorStyle.VectorPreview:
                            m_DrawZoneState
 = DrawZoneState.Preview;
                            break;
                        case CurvesVectorStyle.VectorUserGammaPreview:
                            m_DrawZoneState
 = DrawZoneState.UserGammaPreview;
                            break;
                        default:
                            m_DrawZoneState
 = DrawZoneState.Empty;
                            break;
                    }
                }
                    
                   return m_DrawZoneState;
            }
        }
        /// <summary>
        /// Cache for Draw_Zone_State, written only by its getter while a native handle is set.
        /// </summary>
        private DrawZoneState m_DrawZoneState;
        /// <summary>
        /// Set by MouseDownAction when a press starts a drag and cleared only by MouseUpAction.
        /// While it is set, MouseMoveAction forwards moves to the editor curve and does no hover
        /// tracking.
        /// </summary>
        private bool m_MouseDownFlag;

        /// <summary>
        /// Gets or sets a curve type.
        /// </summary>
        /// <value></value>
        public CurveStyle CurveType
        {
            get
            {
                if(IntPtr.Zero
 != m_DllCfePtr)
                {
                    CurvesVectorStyle drawStatus;

                    drawStatus
 = CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);

                    // Only VectorParamEdit gives Parameter; preview, empty and custom edit all
                    // report Gamma. Whenever the handle is non-zero this getter overwrites
                    // whatever the setter stored, so a value that was set only holds while
                    // DllCfePtr is zero.
                    switch((int)drawStatus)
                    {
                        case
 (int)CurvesVectorStyle.VectorParamEdit:
                            m_CurveType
 = CurveStyle.Parameter;
                            break;
                        default:
                            m_CurveType
 = CurveStyle.Gamma;
                            break;
                    }
                }

                return m_CurveType;
            }
            set
            {
                m_CurveType = value;
            }
        }
        private CurveStyle m_CurveType = CurveStyle.Gamma;
        
        /// <summary>
        /// Zero'th or First curve editing mode.
        /// </summary>
        /// <value></value>
        public DrawingCurveData CurrentCurve
        {
            get
            {
                // The field is cleared and rebuilt on every read. The first entry in list order
                // whose IsEditorCurveData returns true wins, and the result is null if none does.
                // A value written by the setter or by ResetCurrentCurve is therefore replaced on
                // the next read.
                m_CurrentCurve = null;
                foreach 
(DrawingCurveData dc in m_CurveDataSet)
                {
                    if (dc.IsEditorCurveData())
                    {
                        m_CurrentCurve = dc;
                        break;
                    }
                }
                return m_CurrentCurve;
            }
            set
            {
                m_CurrentCurve = value;
            }
        }
        /// <summary>
        /// Most methods below read CurrentCurve before using this field, so that it holds the
        /// result of a fresh scan of the set rather than an older assignment.
        /// </summary>
        private DrawingCurveData m_CurrentCurve;

        /// <summary>
        /// Gets the curve's data set.
        /// </summary>
        /// <value></value>
        public ArrayList CurveDataSet
        {
            get
            {
                return m_CurveDataSet;
            }
        }
        /// <summary>
        /// The constructor argument only sets the initial capacity, and the list grows if more
        /// curves arrive. UpdataGammaDataList replaces this instance with a new list, so a
        /// reference taken earlier from CurveDataSet stops tracking the set.
        /// </summary>
        private ArrayList m_CurveDataSet = new ArrayList(CURVE_DATA_MAX_COUNT);

        /// <summary>
        /// Gets or sets the Cfe file name.
        /// </summary>
        /// <value></value>
        public string CfeFileName
        {
            get
            {
                return m_CfeFileName;
            }
            set
            {
                m_CfeFileName = value;
            }
        }
        private string m_CfeFileName;

        /// <summary>
        /// Gets or sets a value indicating whether to DrawFlag;
        /// </summary>
        /// <value></value>
        public bool DrawManesFlag
        {
            get
            {
                return m_DrawManesFlag;
            }

            set
            {
                m_DrawManesFlag = value;
            }
        }
        private bool m_DrawManesFlag;

        /// <summary>
        /// Gets the measurement of current CT
        /// </summary>
        public CoordinateTransfer CT
        {
            get
            {
                return m_CT;
            }
            set
            {
                m_CT
 = value;
            }
        }
        private CoordinateTransfer m_CT;

        
        /// <summary>
        /// Gets visible points count of current curve
        /// </summary>
        /// <value></value>
        public int AdjustPointsCount
        {
            get
            {
                int visiblePointsCount = 0;
                // Reading CurrentCurve refreshes m_CurrentCurve, which the loop then uses. With no
                // editor curve the count is 0.
                if(null != CurrentCurve)
                {
                    for(int i = 0;
i < m_CurrentCurve.AdjustPointAry.Length; i++)
                    {
                        // isVisible is added as a number, so the result is the sum of that field
                        // over the whole adjust point array.
                        visiblePointsCount
 += m_CurrentCurve.AdjustPointAry[i].isVisible;
                    }
                }
                return visiblePointsCount;
            }
        }
        
        /// <summary>
        /// Curve is modified or not.
        /// </summary>
        /// <value></value>
        public CamEditor.GUI.UIStudio.CurveModifyStatus 
GammaCurveModifyStatus
        {
            get
            {
                // With no editor curve, the getter reports Nomal and the setter does nothing.
                if(null != CurrentCurve)
                {
                    return 
m_CurrentCurve.CurveModifyState;
                }
                return 
CamEditor.GUI.UIStudio.CurveModifyStatus.Nomal;
            }
            set
            {
                if(null != CurrentCurve)
                {
                    m_CurrentCurve.CurveModifyState
 = value;
                }
            }
        }

        /// <summary>
        /// Gets the X Data of Mane.
        /// </summary>
        public float ManesXData
        {
            get
            {
                // The point starts at the negated UIStudioUtility limits, so it differs from
                // PointF.Empty and its coordinates are returned. Once both coordinates have been
                // set to 0, the point equals PointF.Empty; after that, reads give 0 and writes are
                // ignored.
                if(PointF.Empty != 
m_Minus)
                {
                    return m_Minus.X;
                }

                return 0;
            }
            set
            {
                if(PointF.Empty != 
m_Minus)
                {
                    m_Minus.X = value;
                }
            }
        }
        
        /// <summary>
        /// Gets the Y Data of Mane.
        /// </summary>
        public float ManesYData
        {
            get
            {
                if(PointF.Empty != 
m_Minus)
                {
                    return m_Minus.Y;
                }

                return 0;
            }
            set
            {
                if(PointF.Empty != 
m_Minus)
                {
                    m_Minus.Y = value;
                }
            }
        }
        private PointF m_Minus = new 
PointF(-UIStudioUtility.MINUS_X_LIMIT, -UIStudioUtility.MINUS_Y_LIMIT);
        
        /// <summary>
        /// Gets a value indicating whether the whether hold Undo or not
        /// (if undo is true means current control has history data)
        /// </summary>
        public bool IsUndoValid
        {
            get
            {
                // Undo, redo and restore availability are all read from the editor curve, and each
                // is false when there is none.
                if(null == CurrentCurve)
                {
                    return false;
                }
                return CurrentCurve.IsUndoValid;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the whether hold Redo or not
        /// (if redo is true means current control can do Redo function or not)
        /// </summary>
        public bool IsRedoValid
        {
            get
            {
                if(null == CurrentCurve)
                {
                    return false;
                }                
                return CurrentCurve.IsRedoValid;
            }
        }

        /// <summary>
        /// Get a value indicating the status of the Restore function in current control or not
        /// </summary>
        public bool IsRestoreValid
        {
            get
            {
                if(null == CurrentCurve)
                {
                    return false;
                }
                return CurrentCurve.IsRestoreValid;
            }
        }

        /// <summary>
        /// Get current curve state(normal curve or minus curve)
        /// </summary>
        public CurrentCurveType CurrentCurveState
        {
            get
            {
                if(null == CurrentCurve)
                {
                    return CurrentCurveType.NoCurve;
                }
                // A set BlackClipOff flag on the editor curve is what makes it count as a minus
                // curve; otherwise it is positive.
                if(m_CurrentCurve.BlackClipOff)
                {
                    return CurrentCurveType.MinusCurve;
                }
                return CurrentCurveType.PositiveCurve;
            }
        }

        /// <summary>
        /// Constructs a GammaEditorControl.
        /// </summary>
        public GammaEditorControl()
        {
            m_CurrentCurve = null;
            // The coordinate transfer created here is used when curves are loaded and when mouse
            // positions are converted to values.
            m_CT = new CoordinateTransfer();
        }

        /// <summary>
        /// Constructs a GammaEditorControl
        /// </summary>
        public GammaEditorControl(string cfeFileName)
        {
            // Unlike the parameterless constructor, this one leaves m_CT null. CT must therefore
            // be assigned before UpdataGammaDataList or any mouse handling, since both pass or
            // call m_CT.
            m_CfeFileName = cfeFileName;
            m_CurrentCurve = null;
        }

        /// <summary>
        /// Update the curve list.
        /// </summary>
        public void UpdataGammaDataList()
        {
            Hashtable temp = new Hashtable(CURVE_DATA_MAX_COUNT);
            // Only the values of the table the wrapper returns, the curve names now on the graph,
            // are used. Their order follows Hashtable enumeration, not any sort.
            temp = CfeWrapper.GetCurveNameOnGraph_Method(m_DllCfePtr);
            ArrayList allCurveList = new ArrayList(temp.Values);
            // Collects the rebuilt set: curves already present and still reported come first, then
            // newly created ones.
            ArrayList originalList = new ArrayList(allCurveList.Count);
            // An empty name list clears the whole set, dropping every curve object.
            if(0 != allCurveList.Count)
            {
                // remove the curves which could not found again. 
                foreach(DrawingCurveData dc in m_CurveDataSet)
  
                {
                    foreach(string curveName
 in allCurveList)
                    {
                       
 // Curves are matched by the numeric ID the wrapper returns for each name, not by name. An
 // existing curve whose ID still appears is reloaded under the name that produced the match.
 int curveID = CfeWrapper.GetCurveID(m_DllCfePtr, curveName); 

                       
 if(dc.CurveID == curveID)
                       
 {
                           
 // A matching curve is reloaded in place, so its object, selection state and wrapping carry over
 // into the new set. An existing curve with no matching ID is simply not copied and so drops out.
 dc.LoadCurveData(m_DllCfePtr, m_CT, curveName);
                           
 originalList.Add(dc);
                           
 break;
                       
 }
                    }
                }

                bool
 isFound = false;
                ArrayList
 outRangeCurveList = new ArrayList();

                // Add new curve.
                foreach(string curveName
 in allCurveList)
                {
                    // Reset for each name, because the previous name's result must not carry over.
                    isFound = false;

                   
 int curveID = CfeWrapper.GetCurveID(m_DllCfePtr, curveName); 

                   
 foreach(DrawingCurveData dc in m_CurveDataSet)
                    {
                       
 if(dc.CurveID == curveID)
                       
 {
                           
 isFound = true;
                           
 break;
                       
 }
                    }

                    if
(!isFound)
                    {
                       
 // A new curve gets the control's current modify model and draw end point, so it matches the
 // curves already configured through SetModifyModel and ReCalculateTrackPoints.
 DrawingCurveData newDC = new DrawingCurveData();

                       
 newDC.LoadCurveData(m_DllCfePtr, m_CT, curveName);
                        newDC.CurveModifyState
 = m_CurveModifyState;
                       
 // The new curve is passed through five nested constructors with OutRangeCurve outermost, and only
 // that outer object is stored. Everything later in this class sees an OutRangeCurve for curves
 // created here.
 OutRangeCurve newOutDC = new OutRangeCurve(new KneeCurve(new
 XSizeCurve(new SpecialCurve(new Decorate(newDC)))));
                       
 newOutDC.DrawEndPoint = m_DrawEndPoint;
                       
 
                       
 originalList.Add(newOutDC);
                       
 // Kept separately so that move mode is entered only for curves created in this call, not for
 // reloaded ones.
 outRangeCurveList.Add(newOutDC);
                    }
                }

                
 // The field now refers to a shallow copy, which shares its entries with originalList.
 m_CurveDataSet = (ArrayList)originalList.Clone();
                foreach(OutRangeCurve outCurve
 in outRangeCurveList)
                {
                   
 // This loop casts each entry of the set to OutRangeCurve, so it depends on every entry being that
 // type. That holds for the entries this method creates.
 foreach(OutRangeCurve outDataCurve in m_CurveDataSet)
                    {
                       
 if(outDataCurve.CurveID == outCurve.CurveID)
                       
 {
                           
 outDataCurve.EnterMoveCurveMode();
                           
 break;
                       
 }
                    }
                }

                // After a refresh, the editor curve, if any, is moved back to index 0, the front
                // layer.
                if(null != CurrentCurve)
                {
                    SwitchToLayer(m_CurrentCurve,
 0);
                }
            }
            else
            {
                m_CurveDataSet.Clear();
            }
        }

        /// <summary>
        /// SwitchToLayer
        /// </summary>
        /// <param name="curve">DrawingCurveData</param>
        /// <param name="toLayerNum">int</param>
        public void SwitchToLayer(DrawingCurveData curve, int toLayerNum)
        {
            if(null != curve)
            {
                // The curve is found by reference, not by ID or name, so an equal but distinct
                // object counts as absent and the order stays unchanged.
                int curveIndex = -1;
                DrawingCurveData temp = null;
                for(int
 i = 0; i < m_CurveDataSet.Count; i ++)
                {
                    temp = m_CurveDataSet[i]
 as DrawingCurveData;
                            
                    if(Object.ReferenceEquals(temp,
 curve))
                    {
                       
 curveIndex = i;
                       
 break;
                    }
                }
                
                // Removal happens before insertion, so toLayerNum indexes the shortened list. For
                // example, with [A, B, C], moving C to 1 removes it to give [A, B] and then
                // inserts it to give [A, C, B]. toLayerNum must lie between 0 and the reduced
                // count, or Insert throws.
                if((m_CurveDataSet.Count != curveIndex) && (-1 != 
curveIndex))
                {
                    m_CurveDataSet.RemoveAt(curveIndex);
                    m_CurveDataSet.Insert(toLayerNum,
 temp);
                }
            }
        }

        /// <summary>
        /// MouseMove action.
        /// </summary>
        /// <param name="mousePosition">PointF</param>
        /// <param name="btn">MouseButtons</param>
        /// <param name="scrollPos">Point</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void MouseMoveAction(PointF mousePosition, MouseButtons btn, 
Point scrollPos)
        {
            // The coordinate readout is updated on every move, whether or not a button is held.
            UpdateCoordinateInUI(mousePosition,
 scrollPos);

            // Stays NoPointSelectedArea unless a near curve or an active point is found below.
            CursorState curState
 = CursorState.NoPointSelectedArea;

            if(!m_MouseDownFlag)
            {
                // Outside parameter mode, hover is resolved curve by curve. Each curve's near
                // state is first set to Normal, and the first curve in list order that reports
                // Near is taken, so the front layer wins where curves overlap.
                if (CurveStyle.Parameter
 != CurveType)
                {
                    DrawingCurveData nearCurve = null;
                    
                    CurveStateStyle curveIsActivate =
 CurveStateStyle.Normal;

                    foreach(DrawingCurveData tempData in m_CurveDataSet)
                    {
                       
 curveIsActivate = CurveStateStyle.Normal;
                        curveIsActivate
 = tempData.CurveIsActivated(mousePosition, scrollPos);

                        tempData.CurveNearState
 = CurveStateStyle.Normal;
                       
 
                       
 if(CurveStateStyle.Near == curveIsActivate)
                       
 {
                            nearCurve =
 tempData;
                            // Marks this curve Near and every other curve Normal, including curves
                            // the loop has not reached yet.
                            ResetCurveNearState(tempData);
                           
 curState = CursorState.MoveArea;
                           
 
                            // Both branches break. The comparison only keeps the name of the
                            // hovered curve up to date; AfterMouseLeave clears it.
                            if(string.Compare(m_originalNearCurveName,
 nearCurve.CurveName) == 0)
                            {
                               
 break;
                            }
                            else
                            {
                               
 m_originalNearCurveName = nearCurve.CurveName;
                            }
                           
 break;                            
                        }                        
                    }

                    // A hovered curve that is not the editor curve is moved to index 1, just
                    // behind it. With no editor curve, the hovered curve goes to the front. Index
                    // 1 exists here because the set then holds at least two curves.
                    if(nearCurve != null)
                    {
                       
 if (CurrentCurve != null )
                       
 {
                           
 if(ReferenceEquals(nearCurve, CurrentCurve) == false)
                           
 {
                                SwitchToLayer(nearCurve,
 1);
                           
 }
                       
 }
                        else
                       
 {
                           
 SwitchToLayer(nearCurve, 0);
                       
 }

                       
 // Points are tested only when the hovered curve is already selected; otherwise the cursor stays
 // MoveArea.
 if(CurveStateStyle.Selected == nearCurve.CurveState
 && (null != CurrentCurve))
                       
 {
                            curState = CurrentCurve.PointIsActivated(mousePosition, scrollPos);
                        }
    
                    }
                }
                else if(null != CurrentCurve)
                {
                    // In parameter mode there is no curve hover tracking, and only the editor
                    // curve's points are tested.
                    curState = CurrentCurve.PointIsActivated(mousePosition, scrollPos);
                }
                
                // The cursor event fires on every move without a button held. The refresh event
                // fires only when the cursor state differs from the last one seen. That last state
                // is static, so all instances of this control share it.
                if(null != CurveChangedInPanelEvent)
                {
                    CurveChangedInPanelEvent(this,
 curState);
                }

                if(m_originalMouseState != curState)
                {
                    if(null
 != RefreshInPanelEvent)
                    {
                       
 RefreshInPanelEvent(this);                          
 
                    }
                    m_originalMouseState = curState;
                }
            }
            else
            {
                // Mouse is Down
                if(MouseButtons.Right == btn)
                {
                    return;
                }

                if(null != CurrentCurve)
                {
                    if (CurveStyle.Parameter
 != CurveType)
                    {
                        
 
CurrentCurve.MouseMoveAction(mousePosition, scrollPos);
                    }
                    else
                    {
                       
 // In parameter mode, only dragging the black gamma break point is wrapped between
 // RestrictRepaintEvent(false) before the curve's move handling and RestrictRepaintEvent(true)
 // after it. Other points, and every point outside parameter mode, are forwarded without this.
 if(((int)CvpAdjustPointStyleType.BLACKGAMMABREAKPOINT_XBASED_POINT ==
 (int)CurrentCurve.SelectedPointType)
                            && (null
 != RestrictRepaintEvent))
                       
 {
                           
 RestrictRepaintEvent(false);                            
 
                       
 }
                       
 
                        CurrentCurve.MouseMoveAction(mousePosition,
 scrollPos);
                       
 
                       
 if((int)CvpAdjustPointStyleType.BLACKGAMMABREAKPOINT_XBASED_POINT ==
 (int)CurrentCurve.SelectedPointType && (null != RestrictRepaintEvent))
                       
 {
                           
 RestrictRepaintEvent(true);                         
 
                       
 }
                    }
                }
            }
        }

        /// <summary>
        /// Update the coordinate info in UI.
        /// </summary>
        /// <param name="mousePosition">PointF</param>
        /// <param name="scrollPos">Point</param>
        public void UpdateCoordinateInUI(PointF mousePosition, Point 
scrollPos)
        {
            // The scroll offset is subtracted before conversion. For example, a mouse at (150, 80)
            // with scroll (50, 20) is converted from (100, 60).
            PointF pos = m_CT.TransferToValueForMousePos(new 
PointF(mousePosition.X - scrollPos.X, mousePosition.Y - scrollPos.Y));
            
            if(null != ShowCoordinateUpdateEvent)
            {
               
 this.ShowCoordinateUpdateEvent(pos);
            }
        }
        
        /// <summary>
        /// MouseDown action.
        /// </summary>
        /// <param name="mousePosition">PointF</param>
        /// <param name="btn">MouseButtons</param>
        /// <param name="scrollPos">Point</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void MouseDownAction(PointF mousePosition, MouseButtons btn, 
Point scrollPos)
        {
            try
            {
                // Nothing can be picked while a user gamma preview is shown.
                if(DrawZoneState.UserGammaPreview
 == Draw_Zone_State)
                {
                    return;
                }

                foreach(DrawingCurveData tempData
 in m_CurveDataSet)
                {   
                    if (CurveStyle.Parameter !=
 CurveType)
                    {
                        // Only a curve that MouseMoveAction last marked Near can be clicked, so a
                        // press without a hover move before it does nothing in these modes.
                        if(CurveStateStyle.Near
 == tempData.CurveNearState)
                        {   
                            // Pressing the curve that is already selected, in edit mode, starts a
                            // drag. The flag makes later moves go to the curve instead of to hover
                            // tracking.
                            if(CurveStateStyle.Selected
 == tempData.CurveState && DrawZoneState.Edit == Draw_Zone_State)
                            {
                               
 m_MouseDownFlag = true;
                               
 
                               
 try
                               
 {
                                    
 // GD list refresh is held only around the click call; if it throws, the catch below releases
 // the hold.
 if(null != HoldGDListRefreshEvent)
                                    
 {
                                       
 HoldGDListRefreshEvent(true);
                                    
 }   

                                   
 CfeWrapper.ProcessGraphClick_Method(m_DllCfePtr,
 tempData.CurveName);
                                   
 
                                   
 if(null != HoldGDListRefreshEvent)
                                    
 {
                                       
 HoldGDListRefreshEvent(false);
                                    
 }   
                                }
                               
 catch
                               
 {
                                    if(null != HoldGDListRefreshEvent)
                                    {
                                        HoldGDListRefreshEvent(false);
                                    }
                               
 }
                               
 
                                if(null ==
 CurrentCurve)
                               
 {
 // something wrong occurred...
                                    
 break;
                               
 }
                               
 
                                // The CurrentCurve read just above has refreshed m_CurrentCurve,
                                // so the curve handler and the native press both use the editor
                                // curve found after the click, not tempData.
                                CurrentCurve.MouseDownAction(mousePosition,
 btn, scrollPos);
                               
 CfeWrapper.MouseDownAction_Method(m_DllCfePtr,
 m_CurrentCurve.CurveName);
                               
  
                               
 
                                break;
                            }
                            else if (CurveStateStyle.Normal == 
tempData.CurveState && DrawZoneState.Edit == Draw_Zone_State)
                            {
                               
 try
                               
 {
                                    CfeWrapper.ProcessGraphClick_Method(m_DllCfePtr,
 tempData.CurveName);
                                    CfeWrapper.MouseDownAction_Method(m_DllCfePtr,
 tempData.CurveName);
                               
 }
                               
 catch
                               
 {
                               
 }
                               
 
                                ResetCurrentCurve(tempData);
                               
 
                                break;
                            }
                            else if (CurveStateStyle.Normal == 
tempData.CurveState && DrawZoneState.Preview == Draw_Zone_State)
                            {
                                // In preview mode a near curve is selected in the same way, and no
                                // drag starts.
                                try
                               
 {
                                   
 CfeWrapper.ProcessGraphClick_Method(m_DllCfePtr,
 tempData.CurveName);
                               
  
CfeWrapper.MouseDownAction_Method(m_DllCfePtr, tempData.CurveName);
                               
 }
                               
 catch
                               
 {
                               
 }
                               
 
                                ResetCurrentCurve(tempData);
                               
 
                            }
                        }
                    }
                    else
                    {
                        // In parameter mode, a press starts a drag whenever the set is not empty,
                        // with or without a near curve, and the panel is asked to refresh.
                        m_MouseDownFlag =
 true;

                        if(null != CurrentCurve)
                       
 {
                            CurrentCurve.MouseDownAction(mousePosition,
 btn, scrollPos);
                           
 CfeWrapper.MouseDownAction_Method(m_DllCfePtr,
 m_CurrentCurve.CurveName);
                                   
                        }
                        if(null != RefreshInPanelEvent)
                       
 {
                           
 RefreshInPanelEvent(this);
                       
 }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception from the handling above is discarded here. State changes already
                // made, such as a new selection or a set flag, stay in place.
                ex.ToString();
            }
        }       

        
/// <summary>
        /// judge whether has added points
        /// </summary>
        /// <returns>true is add, false not add</returns>
        public bool HasAddedSelectedPoints()
        {
            bool isHasAdded = false;
            
            if(null != CurrentCurve)
            {
                // The visible point count must exceed 3 when black clip is off and 2 otherwise.
                // For example, 3 visible points gives false with BlackClipOff set and true without
                // it.
                int minPoint = 0;
               
 if(m_CurrentCurve.BlackClipOff)
                {
                   
 minPoint = 3;
                }
                else
                {
                    
minPoint = 2;
                }
                
int visiblePointsCount = 0;
                for(int
 i = 0; i < m_CurrentCurve.AdjustPointAry.Length; i++)
                {
                    visiblePointsCount
 += m_CurrentCurve.AdjustPointAry[i].isVisible;
                }
                
                if(visiblePointsCount > minPoint)
                {
                   
 isHasAdded = true;
                }
                else
                {
                    isHasAdded
 = false;
                }
            }
            
            return isHasAdded;
        }

        /// <summary>
        /// MouseUp action
        /// </summary>
        /// <param name="btn">MouseButtons</param>
        /// <param name="newLocation">PointF</param>
        /// <param name="target">PointF</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void MouseUpAction(PointF newLocation, MouseButtons btn, PointF 
target)
        {
            // The drag flag is cleared first, even when there is no editor curve, so the next move
            // returns to hover tracking.
            m_MouseDownFlag = false;

            // Unlike mouse moves, this subtracts the target point and uses TransferToValue. For
            // example, a location of (120, 90) with target (20, 10) is converted from (100, 80).
            PointF clientOrigin = 
m_CT.TransferToValue(new PointF(newLocation.X - target.X, newLocation.Y - 
target.Y));
            
            if(null != CurrentCurve)
            {
                
m_CurrentCurve.MouseUpAction(btn, clientOrigin);
            }
        }

        /// <summary>
        /// ArroKey operation
        /// </summary>
        /// <param name="keys">Keys</param>
        /// <returns>bool</returns>
        public bool ArrowKeyPressed(Keys keys)
        {
            bool isMove = false;

            // Tests the stored field directly instead of reading CurrentCurve, so it uses the
            // curve from the most recent lookup or from ResetCurrentCurve.
            if(null != m_CurrentCurve)
            {
                // Keys act only in parameter editing and only when a point is selected.
                CurvesVectorStyle drawState =
 CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);
                if((int)CurvesVectorStyle.VectorParamEdit
 == (int)drawState)
                {                   
                   
 CvpAdjustPointStyleType selectedPointType = m_CurrentCurve.SelectedPointType;
                   
 if(CvpAdjustPointStyleType.ADJUSTPOINTNONE == selectedPointType)
                   
 {
                        //Nothing to do.
                   
 }
                   
 else
                   
 {
                       
 // A selected point type not listed below leaves changedItem at its default, which the checks
 // further down then compare against.
 ChangedItem changedItem = default(ChangedItem);
                       
 KeyDirectionType key;
                       
 switch(selectedPointType)
                       
 {
                           
 case CvpAdjustPointStyleType.KNEE_POINT:
                                changedItem
 = ChangedItem.KneePoint;
                               
 break;
                           
 case CvpAdjustPointStyleType.SOFTCLIP_POINT:
                                changedItem
 = ChangedItem.SoftClipEndPoint;
                               
 break;
                           
 case
 CvpAdjustPointStyleType.BLACKGAMMALEVELLIMMIT_POINT:
                                changedItem
 = ChangedItem.BlackGammaLevelLimitPoint;
                               
 break;
                           
 case
 CvpAdjustPointStyleType.BLACKGAMMABREAKPOINT_XBASED_POINT:
                                changedItem
 = ChangedItem.BlackGammaBreakPoint;
                               
 break;
                           
 case CvpAdjustPointStyleType.SKINDTLDT_POINT:
                                changedItem
 = ChangedItem.SkinDTL;
                                break;
                       }

                       // Any key other than the four arrows is treated as DOWN.
                       key 
= KeyDirectionType.DOWN;
                       switch(keys)
  
                        {
                           
 case Keys.Up:
                               
 key = KeyDirectionType.UP;
                               
 break;
                           
 case Keys.Down:
  
                                key = 
KeyDirectionType.DOWN;
                               
 break;
                           
 case Keys.Left:
                               
 key = KeyDirectionType.LEFT;
                               
 break;
                           
 case Keys.Right:
                               
 key = KeyDirectionType.RIGHT;
                               
 break;
                       }
                       
 bool needToChangePara = false;

                       
 // Up and down move the knee, soft clip end and skin detail points. Left and right move the two
 // black gamma points. Any other pairing of key and point causes no native call.
 if(((int)KeyDirectionType.UP == (int)key) || 
((int)KeyDirectionType.DOWN == (int)key))
                       
 {
                           
 if(
((int)ChangedItem.KneePoint == (int)changedItem) ||
((int)ChangedItem.SoftClipEndPoint == (int)changedItem) || 
((int)ChangedItem.SkinDTL == (int)changedItem))
                           
 {
  
                                needToChangePara
 = true;
                           
 }
                       
 }
                       
 else if(((int)ChangedItem.BlackGammaLevelLimitPoint == (int)changedItem) 
|| ((int)ChangedItem.BlackGammaBreakPoint == (int)changedItem))
                       
 {
                            needToChangePara
 = true;
                       
 }
                       
 
                       
 if(needToChangePara)
                       
 {
                           
 try
                           
 {
                                bool
 isNeedStop = false;
                               
 // Only the black gamma break point needs repaint held back, matching the rule MouseMoveAction
 // follows while dragging.
 if(((int)CvpAdjustPointStyleType.BLACKGAMMABREAKPOINT_XBASED_POINT == 
(int)m_CurrentCurve.SelectedPointType))
                                {
                                   
 isNeedStop = true;
                               
 }
                               
 
                               
 // Repaint is blocked only for the break point, the same rule as dragging; an exception re-enables
 // it and is then discarded.
 if(isNeedStop && (null != RestrictRepaintEvent))
                               
 {
                                   
 RestrictRepaintEvent(false);
                               
 }
       
                               try
                               {
                                   CfeWrapper.AdjustCurveThroughArrowKey_Method(m_DllCfePtr,
 m_CurrentCurve.CurveName, changedItem, key);
                               }
                               catch
                               {
                                   if(isNeedStop && (null != RestrictRepaintEvent))
                                   {
                                       RestrictRepaintEvent(true);
                                   }
                                   throw;
                               }
                               
                               
 if(isNeedStop && (null != RestrictRepaintEvent))
                               
 {
                                   
 RestrictRepaintEvent(true);
                               
 }
                            }
                           
 catch
                           
 {
                           
 }                            
                        }
 
                    }
                }
            }
            
            return isMove;
        }

        /// <summary>
        /// Dispose action
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Undo action
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void UndoAction()
        {
            // Undo, redo, restore and the forwarding commands below read CurrentCurve first, so
            // they act on the freshly found editor curve and do nothing when there is none.
            if(null != CurrentCurve)
            {
                
m_CurrentCurve.UndoAction();
            }
        }

        /// <summary>
        /// Redo action
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void RedoAction()
        {
            if(null != CurrentCurve)
            {
                
m_CurrentCurve.RedoAction();
            }
        }
        
        /// <summary>
        /// Restore action
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void RestoreAction()
        {
            if(null != CurrentCurve)
            {
                
m_CurrentCurve.RestoreAction();
            }
        }

        /// <summary>
        /// Delete all Advanced points and Skin Detail point
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public bool DeleteAllPoint()
        {
            bool
 res = false;
            
            if(null
 != CurrentCurve)
            {
                // Returns false with no editor curve; otherwise it returns the curve's own result.
                res = m_CurrentCurve.DeleteAllPoint();
            }

            return
 res;
        }
        
        /// <summary>
        /// Delete certain Skin Detail point
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void DeletePoint()
        {
            if(null
 != CurrentCurve)
            {
                
m_CurrentCurve.DeleteCertainPoint();
            }
        }

        /// <summary>
        /// Auto select Points
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public bool AutoSelectPoints()
        {
            bool
 hasAutoSelected = false;
            
            // Tests the stored field rather than reading CurrentCurve, so it uses the curve from
            // the most recent lookup or from ResetCurrentCurve.
            if(null != m_CurrentCurve)
            {
                
hasAutoSelected = m_CurrentCurve.AutoSelectPoints();
            }

            return
 hasAutoSelected;
        }
        
        /// <summary>
        /// The function will be used to modify parameter setting spreadsheet and update the graph layout
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void MoveControlPoint(PointF newPoint)
        {
            if(null != CurrentCurve)
            {
                
m_CurrentCurve.ModifyControlPoints(newPoint);
            }
        }

        /// <summary>
        /// Sets modify model
        /// </summary>
        public void 
SetModifyModel(CamEditor.GUI.UIStudio.CurveModifyStatus modifyStatus)
        {
            // Stored so that curves created later by UpdataGammaDataList get the same model;
            // curves already in the set are updated now.
            m_CurveModifyState = modifyStatus;
            if(null
 != m_CurveDataSet)
            {
                foreach(DrawingCurveData
 dc in m_CurveDataSet)
                {
                    dc.SetModifyModel(modifyStatus);
                }
            }
        }
        /// <summary>
        /// QuitEditMode sets this back to Nomal when it holds HCGModified or RGBModified.
        /// </summary>
        private CamEditor.GUI.UIStudio.CurveModifyStatus 
m_CurveModifyState;

        /// <summary>
        /// The MoveGammaCurveByYValue function for panel spread-sheet input command.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public bool MoveGammaCurve(float yValue)
        {
            bool res = false;

            if(null != CurrentCurve)
            {
                // Returns false when there is no editor curve; otherwise it returns the curve's
                // result for the value typed in the panel.
                res =
 m_CurrentCurve.MoveGammaCurveThroughPanel(yValue);
            }

            return
 res;
        }

        /// <summary>
        /// The FormGammaMaxPoint function for panel spread-sheet input command.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void MoveGammaMaxPoint(float yValue)
        {
            if(null != CurrentCurve)
            {
                
m_CurrentCurve.MoveMaxPoint(yValue);
            }
        }

        /// <summary>
        /// To do the action after the mouse leave.
        /// </summary>
        public void AfterMouseLeave()
        {
            if(null
 != ShowCoordinateUpdateEvent)
            {
               
 // Sends the fixed point (-3000, 0) in place of a converted mouse position.
 ShowCoordinateUpdateEvent(new PointF(-3000,
 0));
            }

            if(null != m_CurveDataSet)
            {
                // Clearing every near state means MouseDownAction ignores all curves until a new
                // move marks one as Near.
                foreach(DrawingCurveData data in m_CurveDataSet)
               
 {
                    data.CurveNearState
 = CurveStateStyle.Normal;
                    
 data.NearPointType = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
               
 }
            }
            // This name is static, so clearing it affects every instance of the control.
            m_originalNearCurveName = string.Empty;

            
 //Order the GEPanel refresh;
            if(null != RefreshInPanelEvent)
            {
                RefreshInPanelEvent(this);
            }
        }

        /// <summary>
        /// PointCanBeDelete function
        /// </summary>
        public bool PointCanBeDelete()
        {
            // Short-circuits, so the curve is asked only when an editor curve exists.
            return (null != CurrentCurve) && 
m_CurrentCurve.PointCanBeDelete();
        }

        /// <summary>
        /// Switch between parameter and custom mode.
        /// </summary>
        public void SwitchBetweenParamAndCustom()
        {
            CfeWrapper.ProcessCustomParamSwitch_Method(m_DllCfePtr);
            // After the native switch, the selected point is cleared. Arrow keys therefore do
            // nothing in the new mode until a point is picked again.
            if(null != m_CurrentCurve)
            {
                m_CurrentCurve.SelectedPointType
 = CvpAdjustPointStyleType.ADJUSTPOINTNONE;
            }
        }

        /// <summary>
        /// Reset the Curve NearState.
        /// </summary>
        private void ResetCurveNearState(DrawingCurveData temCurve)
        {
            // The one curve matching by reference ends up Near. If temCurve is not in the set,
            // every curve becomes Normal.
            foreach(DrawingCurveData cd in m_CurveDataSet)
            {
                if(!Object.ReferenceEquals(temCurve,
 cd))
                {
                   
 cd.CurveNearState = CurveStateStyle.Normal;
                }
                else
                {
                    cd.CurveNearState
 = CurveStateStyle.Near;
                   
                }
            }
        }

        /// <summary>
        /// Static, so the last cursor state is shared across instances. MouseMoveAction compares
        /// against it to decide whether a panel refresh is needed.
        /// </summary>
        private static CursorState m_originalMouseState = 
CursorState.NoPointSelectedArea;
        private static string m_originalNearCurveName = string.Empty;
        
/// <summary>
        /// reset curve data when click the mouse button.
        /// </summary>
        /// <param name="temp"></param>
        private void ResetCurrentCurve(DrawingCurveData temp)
        {
            // The previous current curve is set Normal only if it is still in the set; a curve
            // dropped by a refresh keeps its old state.
            if(null != m_CurrentCurve)
           
 {
                // set the old curve normal
                foreach(DrawingCurveData
 dc in m_CurveDataSet)
                {
                    if(Object.ReferenceEquals(m_CurrentCurve,
 dc))
                    {
                       
 m_CurrentCurve.CurveState = CurveStateStyle.Normal;
                       
 dc.CurveState = CurveStateStyle.Normal;
                       
 break;
                    }
                }
            }

            temp.CurveState = CurveStateStyle.Selected;
            // The field is set directly, but the next CurrentCurve read replaces it with the first
            // editor curve in the set, so this choice holds only if that scan agrees.
            m_CurrentCurve = temp;

            // bring the within focus curve to FRONT point.
            SwitchToLayer(temp,
 0);
        }

        /// <summary>
        /// Gets using CurveName.
        /// </summary>
        public string UsingCurveName
        {
            get
            {
                string
 curveName = string.Empty;

                DrawZoneState
 drawZoneState = Draw_Zone_State;
                
                // Edit mode uses the editor curve's name and preview uses the first entry in the
                // set. Any other state, or an empty set, gives the empty string.
                switch(drawZoneState)
                {
                    case DrawZoneState.Edit:
                        if(null
 != CurrentCurve)
                       
 {
                           
 curveName = m_CurrentCurve.CurveName;
                       
 }
                        break;
                    case
 DrawZoneState.Preview:
                       
 foreach(DrawingCurveData dc in m_CurveDataSet)
                       
 {
                           
 curveName = dc.CurveName;
                           
 break;
                       
 }
                        break;
               
 }

                return curveName;
            }
        }

        /// <summary>
        /// Change Gamma version
        /// </summary>
        /// <param name="deviceType">CurveDeviceType</param>
        /// <param name="gammaVerison">GammaFileVersion</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void ChangeGammaFileVesion(CurveDeviceType deviceType, 
GammaFileVersion gammaVerison)
        {
            if(null != CurrentCurve)
            {
                
m_CurrentCurve.ChangeGammaVersion(deviceType, gammaVerison);
            }
        }
        
        /// <summary>
        /// Quit edit mode.
        /// </summary>
        public void QuitEditMode()
        {
            // Only a set holding exactly one curve is told to quit edit mode; with none or
            // several, no curve is told.
            if(1 
== m_CurveDataSet.Count)
            {
                
DrawingCurveData temp = (DrawingCurveData)
this.m_CurveDataSet[0];
                
temp.QuitEditMode();
            }

            // The HCG and RGB modify states fall back to Nomal, while any other state is kept.
            if(CamEditor.GUI.UIStudio.CurveModifyStatus.HCGModified == 
m_CurveModifyState || CamEditor.GUI.UIStudio.CurveModifyStatus.RGBModified == 
m_CurveModifyState)
            {
               
 m_CurveModifyState = CamEditor.GUI.UIStudio.CurveModifyStatus.Nomal;
            }
        }

        /// <summary>
        /// Change Knee off status of the curve.
        /// </summary>
        /// <param name="bKneeOff">bool</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void ChangeKneeOff(bool bKneeOff)
        {
            if(null != CurrentCurve)
            {
                CurrentCurve.ChangeKneeOff(bKneeOff);
            }
        }
        
        /// <summary>
        /// Change the curve gamma fix.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void ChangeGammaFix(bool gammaFix)
        {
            if(null != CurrentCurve)
            {
                CurrentCurve.ChangeGammaFix(gammaFix);
            }
        }

        /// <summary>
        /// Change black0 status for the graph needed.
        /// </summary>
        /// <param name="bCameraBlack0">bool</param>
        public void ChangeCameraBlack0(bool bCameraBlack0)
        {
            if(null != CurrentCurve)
            {
                
CurrentCurve.ChangeCameraBlack0(bCameraBlack0);
            }
        }

        /// <summary>
        /// Change black0 off status for the graph needed.
        /// </summary>
        /// <param name="blackClipOn">bool</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void ChangeBlackClipOff(bool blackClipOn)
        {
            if(null != CurrentCurve)
            {
                
CurrentCurve.ChangeBlackClipOff(blackClipOn);
            }
        }
        
        /// <summary>
        /// Change GammaTable and type for Curve.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void ChangeGammaTable(TableSelType tableType)
        {
            if(null != CurrentCurve)
            {
                
CurrentCurve.ChangeGammaTable(tableType);
            }
        }

        /// <summary>
        /// Get the drawEndPoint of current panel.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = 
true)]
        public void ReCalculateTrackPoints(PointF maxPoint)
        {
            // Existing curves get the new end point now, and the stored copy is handed to curves
            // that UpdataGammaDataList creates later.
            foreach(DrawingCurveData data in m_CurveDataSet)
            {
                data.DrawEndPoint = maxPoint;
            }
            m_DrawEndPoint = maxPoint;
        }
        /// <summary>
        /// Stays PointF.Empty until ReCalculateTrackPoints is first called, and new curves receive
        /// whatever value it holds at that time.
        /// </summary>
        private PointF m_DrawEndPoint = PointF.Empty;
        
        /// <summary>
        /// curve constraint num
        /// </summary>
        private const int CURVE_DATA_MAX_COUNT = 5;
    }
}
