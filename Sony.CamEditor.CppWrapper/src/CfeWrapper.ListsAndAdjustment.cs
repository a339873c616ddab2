/*
 * Wraps calls into native functions for the editor's gamma and MLUT curve views. Each public
 * method takes the native handle pCfe, checks it and its string arguments, turns strings into
 * NUL-terminated char arrays and forwards them to the native side. Structured data crosses the
 * boundary through a round trip: Marshal.AllocHGlobal allocates unmanaged memory, StructureToPtr
 * copies a struct in, the native function fills or reads it, PtrToStructure copies it back, and
 * FreeHGlobal releases the block. Hashtables are flattened into parallel key and value arrays, and
 * the items are pushed one by one into a native map that an init call must size first. Methods
 * differ on a zero handle or empty name: some throw, some return a default value, and some do
 * nothing.
 */
using System;
using System.Collections;
using System.Text;
using Sony.CamEditor.GUI.UIStudio;
namespace Sony.CamEditor.CppWrapper{
/// <summary>
/// <ul>
/// <li>概要            : CVP Advanced Versionアプリケーションを呼び出す</li>
/// <li>備考.1項目Name   : 備考1（以下同じ）</li>
/// </ul>
/// </summary>
public partial class CfeWrapper
{

    #region Note:For Query Column Width
    /// <summary>
    /// Wraps the native GetGammaDataListColumnWidth in a ProcessListViewColumnWidthHandle delegate
    /// and lets the shared GetListViewColumnWidth helper do the marshalling, so one helper serves
    /// every list whose widths fit ListViewColumnWidthTransfer. No pCfe check is made here; that is
    /// left to the helper.
    /// </summary>
    public static ListViewColumnWidthTransfer GetGammaDataListColumnWidth_Method(IntPtr pCfe)
    {
        ProcessListViewColumnWidthHandle dllMethod = new ProcessListViewColumnWidthHandle(GetGammaDataListColumnWidth);
        ListViewColumnWidthTransfer columnWidth = GetListViewColumnWidth(pCfe, dllMethod);
        return columnWidth;
    }
    #endregion

    #region Note:For Set Column Width
    /// <summary>
    /// A zero handle skips the call entirely, so the caller gets no error. Otherwise the native
    /// setter is wrapped in the same delegate type and handed, with the widths, to
    /// SetListViewColumnWidth.
    /// </summary>
    public static void SetGammaDataListColumnWidth_Method(IntPtr pCfe, ListViewColumnWidthTransfer columnWidth)
    {
        if (IntPtr.Zero != pCfe)
        {
            ProcessListViewColumnWidthHandle dllMethod = new ProcessListViewColumnWidthHandle(SetGammaDataListColumnWidth);
            SetListViewColumnWidth(pCfe, columnWidth, dllMethod);
        }
    }
    #endregion

    #region Note:For Query Column Width
    /// <summary>
    /// Same path as the gamma-data list getter with a different native function, so both lists
    /// share one transfer struct layout.
    /// </summary>
    public static ListViewColumnWidthTransfer GetUserGammaListColumnWidth_Method(IntPtr pCfe)
    {
        ProcessListViewColumnWidthHandle dllMethod = new ProcessListViewColumnWidthHandle(GetUserGammaListColumnWidth);
        ListViewColumnWidthTransfer columnWidth = GetListViewColumnWidth(pCfe, dllMethod);
        return columnWidth;
    }
    #endregion

    #region Note:For Query Column Width
    /// <summary>
    /// The MLUT list uses its own transfer struct, so it goes through the separate
    /// GetUserMLUTListViewColumnWidth helper below rather than GetListViewColumnWidth, even though
    /// the delegate type is the same.
    /// </summary>
    public static UserMLUTListViewColumnWidthTransfer GetUserMLUTListColumnWidth_Method(IntPtr pCfe)
    {
        ProcessListViewColumnWidthHandle dllMethod = new ProcessListViewColumnWidthHandle(GetUserMLUTListColumnWidth);
        return GetUserMLUTListViewColumnWidth(pCfe, dllMethod);
    }

    /// <summary>
    /// Round-trips the struct through unmanaged memory. It sizes the struct, allocates that many
    /// bytes, copies the zeroed struct in, lets dllMethod write into the block and copies the
    /// result back. A zero handle or any exception leaves the default struct as the result, so a
    /// caller cannot tell a failure from all-zero widths.
    /// </summary>
    private static UserMLUTListViewColumnWidthTransfer GetUserMLUTListViewColumnWidth(
        IntPtr pCfe,
        ProcessListViewColumnWidthHandle dllMethod)
    {
        UserMLUTListViewColumnWidthTransfer columnWidth = new UserMLUTListViewColumnWidthTransfer();
        columnWidth = default(UserMLUTListViewColumnWidthTransfer);

        if (IntPtr.Zero != pCfe)
        {
            try
            {
                UserMLUTListViewColumnWidthTransfer curWidth = new UserMLUTListViewColumnWidthTransfer();
                // SizeOf gives the unmanaged layout size, which is what the native side writes
                // into; it can differ from the managed size.
                int Cws = System.Runtime.InteropServices.Marshal.SizeOf(curWidth);
                IntPtr curWS = System.Runtime.InteropServices.Marshal.AllocHGlobal(Cws);
                // fDeleteOld is false because the block is freshly allocated and holds no earlier
                // struct whose contents would need releasing.
                System.Runtime.InteropServices.Marshal.StructureToPtr(curWidth, curWS, false);
                dllMethod(pCfe, curWS);
                // Read back after the call, so the values written by dllMethod replace the zeroed
                // copy.
                curWidth = (UserMLUTListViewColumnWidthTransfer)System.Runtime.InteropServices.Marshal.PtrToStructure(curWS, typeof(UserMLUTListViewColumnWidthTransfer));

                columnWidth = curWidth;
                // Freed only after PtrToStructure has copied the data out, so the managed copy
                // stays valid.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(curWS);
            }
            catch { }
        }
        return columnWidth;
    }
    #endregion

    #region Note:For Set Column Width
    public static void SetUserGammaListColumnWidth_Method(IntPtr pCfe, ListViewColumnWidthTransfer columnWidth)
    {
        if (IntPtr.Zero != pCfe)
        {
            ProcessListViewColumnWidthHandle dllMethod = new ProcessListViewColumnWidthHandle(SetUserGammaListColumnWidth);
            SetListViewColumnWidth(pCfe, columnWidth, dllMethod);
        }
    }
    #endregion
    #region Note:For Set Column Width
    /// <summary>
    /// Forwards to SetUserMLUTListViewColumnWidth, the setter counterpart for the MLUT struct
    /// layout, only when the handle is non-zero.
    /// </summary>
    public static void SetUserMLUTListColumnWidth_Method(IntPtr pCfe, UserMLUTListViewColumnWidthTransfer columnWidth)
    {
        if (IntPtr.Zero != pCfe)
        {
            ProcessListViewColumnWidthHandle dllMethod = new ProcessListViewColumnWidthHandle(SetUserMLUTListColumnWidth);
            SetUserMLUTListViewColumnWidth(pCfe, columnWidth, dllMethod);
        }
    }
    #endregion

    #region Note:For Select  Item
    /// <summary>
    /// Note For     : Select  GammaData in GammaData-list
    /// Briefly      : If select  GammaData in GammaData-list,then call this method
    /// Arguments    : curveName,the name of current selected GammaData
    /// Return value : None
    /// </summary>
    public static void GDListGammaDataClick_Method(IntPtr pCfe, string curveName)
    {
        // Empty names are rejected as well as null, both through ArgumentNullException, whose
        // single string argument is taken as the parameter name. This check runs before the handle
        // test, so a bad name throws even when pCfe is zero.
        if (null == curveName || 0 == curveName.Length)
        {
            throw new ArgumentNullException("GDListGammaDataClick_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            // Appending a NUL before ToCharArray gives the native side a terminated wide string:
            // "G1" becomes the three chars 'G', '1', '\0'.
            GDListGammaDataClick(pCfe, (curveName + "\0").ToCharArray());
        }
    }
    #endregion

    #region Note:For Double Click Item
    /// <summary>
    /// Note For     : Double Click GammaData in GammaData-list
    /// Briefly      : If Double Click GammaData in GammaData-list,then call this method
    /// Arguments    : curveName,the name of current selected GammaData
    /// Return value : None
    /// </summary>
    public static void GDListGammaDataDoubleClick_Method(IntPtr pCfe, string curveName)
    {
        // Same checks and conversion as the single-click handler; only the native call differs.
        if (null == curveName || 0 == curveName.Length)
        {
            throw new ArgumentNullException("GDListGammaDataDoubleClick : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            GDListGammaDataDoubleClick(pCfe, (curveName + "\0").ToCharArray());
        }
    }
    #endregion

    #region Note:For Select Item
    /// <summary>
    /// Note For     : Select UserGamma in UserGamma-list
    /// Briefly      : If select UserGamma in UserGamma-list,then call this method
    /// Arguments    : curveName,the name of current selected UserGamma
    /// Return value : None
    /// </summary>
    public static void GDListUserGammaClick_Method(IntPtr pCfe, string userGammaName)
    {
        // Same name rule for user-gamma entries: null or empty throws before the handle is looked
        // at.
        if (null == userGammaName || 0 == userGammaName.Length)
        {
            throw new ArgumentNullException("GDListUserGammaClick_Method : userGammaName");
        }

        if (IntPtr.Zero != pCfe)
        {
            GDListUserGammaClick(pCfe, (userGammaName + "\0").ToCharArray());
        }
    }
    #endregion

    #region Note:For Select Item
    /// <summary>
    /// Note For     : Select UserMLUT in UserMLUT-list
    /// Briefly      : If select UserMLUT in UserMLUT-list,then call this method
    /// Arguments    : curveName,the name of current selected UserMLUT
    /// Return value : None
    /// </summary>
    public static void MLListUserMLUTClick_Method(IntPtr pCfe, string usermlutName)
    {
        // Same rule for MLUT names; a zero handle after a valid name simply skips the call.
        if (null == usermlutName || 0 == usermlutName.Length)
        {
            throw new ArgumentNullException("GDListUserMLUTClick_Method : usermlutName");
        }

        if (IntPtr.Zero != pCfe)
        {
            MLListUserMLUTClick(pCfe, (usermlutName + "\0").ToCharArray());
        }
    }
    #endregion

    #region Note:For Query Drawing Zone Style
    /// <summary>
    /// Note For     :query Drawing Zone Style,GammaData-type or UserGamma-type
    /// Briefly      :Query Drawing Zone Style,GammaData-type or UserGamma-type
    /// Arguments    :None
    /// Return value :current Drawing Zone Style
    /// </summary>
    public static CurvesVectorStyle GetDrawZoneStatus_Method(IntPtr pCfe)
    {
        // ForFxCop is what the caller gets when pCfe is zero or the native call throws.
        // GetCurrentCurveName matches neither of its cases for this value and returns an empty
        // name.
        CurvesVectorStyle status = CurvesVectorStyle.ForFxCop;

        try
        {
            if (IntPtr.Zero != pCfe)
            {
                // The native result is an integer cast straight to the enum, so a number with no
                // named member passes through unchanged.
                status = (CurvesVectorStyle)GetDrawZoneStatus(pCfe);
            }
        }
        catch (Exception e)
        {
            // The exception is only formatted and the string dropped, so the fallback style is
            // returned instead of an error.
            e.ToString();
        }

        return status;
    }
    #endregion

    #region Note:For Query Drawing Zone Style
    /// <summary>
    /// Note For     :query MLUTModel Drawing Zone Style,GammaData-type or UserGamma-type
    /// Briefly      :Query Drawing Zone Style,GammaData-type or UserGamma-type
    /// Arguments    :None
    /// Return value :current Drawing Zone Style
    /// </summary>
    public static MLUTVectorStyle GetMLUTModelDrawZoneStatus_Method(IntPtr pCfe)
    {
        // Unlike GetDrawZoneStatus_Method, this method has no try block, so an exception from the
        // native call reaches the caller; the fallback covers only a zero handle.
        MLUTVectorStyle status = MLUTVectorStyle.ForFxCop;

        if (IntPtr.Zero != pCfe)
        {
            status = (MLUTVectorStyle)GetMLUTModelDrawZoneStatus(pCfe);
        }

        return status;
    }
    #endregion

    #region Note:For Create-New Gamma
    /// <summary>
    /// Note For     :Create-New-Gamma,
    /// Briefly      :Create One-Gamma in Edit-Zone,
    /// Arguments    :gammaName,create one new gamma data from default data
    /// Return value :None
    /// </summary>
    public static void CreateGammaData_Method(IntPtr pCfe, StringBuilder gammaName)
    {
        // A null name or zero handle makes this a silent no-op rather than an exception. An empty
        // StringBuilder still passes the check and sends a lone NUL.
        if (IntPtr.Zero != pCfe && null != gammaName)
        {
            CreateGammaData(pCfe, (gammaName.ToString() + "\0").ToCharArray());
        }
    }
    #endregion

    #region Note:For Drag Curve through Dragging Curve-Pointer
    /// <summary>
    /// Note For     :Using Mouse To Adjust Normal Curve,
    /// Briefly      :Dragging Curve-Pointer do some offset to make Gamma change,
    /// Arguments    :curveName,indicate the curve name
    /// 　　　　　　　 :newType, indicate where the Curve-Pointer's location in CurveGraph
    /// Return value :None
    /// </summary>
    public static void AdjustCurveThroughMouse_Method(
        IntPtr pCfe,
        string curveName,
        ChangedItem newType,
        double x,
        double y)
    {
        // The name check comes first and throws even for a zero handle. newType goes to the native
        // call as the enum itself, while the panel variants below cast it to int; x and y are
        // passed unchanged.
        if (null == curveName || 0 == curveName.Length)
        {
            throw new ArgumentNullException("AdjustCurveThroughMouse_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            AdjustCurveThroughMouse(pCfe, (curveName + "\0").ToCharArray(), newType, x, y);
        }
    }
    #endregion

    #region Note:For Drag Curve through Dragging Key
    /// <summary>
    /// Note For     :Using Keyboard(Arrow-Key) To Adjust Normal Curve
    /// Briefly      :Press lowercase up-arrow,upcurve;lowercase down-arrow,downcurve;lowercase left-arrow,leftcurver;lowercase right-arrow  ,rightcurve;while pressing shift,taking the capitals' function
    /// Arguments    :curveName,indicate the curve name
    /// 　　　　　　　 :newType, indicate where the Curve-Pointer's location in CurveGraph
    /// 　　　　　　　 :keyDirection, indicate which key press,left or right,up or down
    /// Return value :None
    /// </summary>
    public static void AdjustCurveThroughArrowKey_Method(
        IntPtr pCfe,
        string curveName,
        ChangedItem newType,
        KeyDirectionType keyDirection)
    {
        // Validates the name before the handle, as in the mouse variant.
        if (null == curveName || 0 == curveName.Length)
        {
            throw new ArgumentNullException("AdjustCurveThroughArrowKey_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            // keyDirection is sent as its integer value, so the enum's numeric members must match
            // what the native side reads.
            AdjustCurveThroughArrowKey(pCfe, (curveName + "\0").ToCharArray(), newType, (int)keyDirection);
        }
    }
    #endregion

    #region
    /// <summary>
    /// Note For     :Using PanelValueAdjusting To Adjust Normal Curve
    /// Briefly      : There is a panel which contain many Curve-Pointer Value,Adjust the Value through Panel
    /// Arguments    :curveName,indicate the curve name
    /// 　　　　　　　 :newType, indicate there area contain Curve-Pointer's Value  in the panel
    /// 　　　　　　　 :newValue, indicate double type Value in the panel
    /// Return value :None
    /// </summary>
    public static void AdjustCurveThroughPanel_Method(
        IntPtr pCfe,
        string curveName,
        ChangedItem newType,
        double newValue)
    {
        if (curveName == null || curveName.Length == 0)
        {
            throw new ArgumentNullException("AdjustCurveThroughArrowKey_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            // newType is passed as int here, and newValue is the single edited panel number, sent
            // without any range check.
            AdjustCurveThroughPanel(pCfe, (curveName + "\0").ToCharArray(), (int)newType, newValue);
        }
    }

    #endregion

    #region
    /// <summary>
    /// Note For     :Using PanelValueAdjusting To Adjust CustomMode Curve
    /// Briefly      : There is a panel which contain many Curve-Pointer Value,Adjust the Value through Panel
    /// Arguments    :curveName,indicate the curve name
    /// 　　　　　　　 :newType, indicate there area contain Curve-Pointer's Value  in the panel
    /// 　　　　　　　 :newLocX,newLocY, indicate double type Value of X-Axis and Y-Axis in the panel
    /// Return value :None
    /// </summary>
    public static void AdjustCustomCurveThroughPanel_Method(
        IntPtr pCfe,
        string curveName,
        ChangedItem newType,
        float newLocX,
        float newLocY)
    {
        // Same name validation as the normal-curve panel method.
        if (curveName == null || curveName.Length == 0)
        {
            throw new ArgumentNullException("AdjustCustomCurveThroughPanel_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            // The custom-curve variant carries a point as two floats instead of one double; both
            // go through unchanged.
            AdjustCustomCurveThroughPanel(pCfe, (curveName + "\0").ToCharArray(), (int)newType, newLocX, newLocY);
        }
    }
    #endregion

    #region Note:For Set Curve Smoothing Value
    /// <summary>
    /// Note For    : Set Curve Smoothing Value   
    /// Briefly     : Changing Curve Smoothing Value  
    /// Arguments　    ：curveName,indicate the curve name
    /// 　　　　　　　　：newRate,indicate what smoothing-rate is selected,0,+1,-1,-2,-3,-4,-5
    /// Return value: None       
    /// </summary>
    public static void SetParamCurveSmoothingValue_Method(
        IntPtr pCfe,
        string curveName,
        ParameterSmoothAmendRateType newRate)
    {
        // The name must be non-empty even though only the rate changes.
        if (curveName == null || curveName.Length == 0)
        {
            throw new ArgumentNullException("SetParamCurveSmoothingValue_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            // newRate travels as its integer value, so the enum's numeric members must match the
            // native side's rates.
            SetParamCurveSmoothingValue(pCfe, (curveName + "\0").ToCharArray(), (int)newRate);
        }
    }
    #endregion

    #region Note:For Set BaseCurve Type
    /// <summary>
    /// Note For    : Set BaseCurve-Type   
    /// Briefly     : Curve may be implemented in two base-curve:the one is Standard,and the other is Cine
    /// Arguments　    ：curveName,indicate the curve name
    /// 　　　　　　　　：newType, indicate wich base-curve type is selected, Standard or Cine
    /// Return value: None       
    /// </summary>
    public static void SetParamCurveBaseCurveType_Method(
        IntPtr pCfe,
        string curveName,
        ParameterBaseCurveType newType)
    {
        if (curveName == null || curveName.Length == 0)
        {
            throw new ArgumentNullException("SetParamCurveBaseCurveType_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            // newType is sent as an integer, like the smoothing rate.
            SetParamCurveBaseCurveType(pCfe, (curveName + "\0").ToCharArray(), (int)newType);
        }
    }
    #endregion

    #region Note:For Set BaseCurve Gain Type
    /// <summary>
    /// Note For    : Set BaseCurve Gain Type   
    /// Briefly     : Set BaseCurve-Type to Gain ,like 500%,format value
    /// Arguments　    ：curveName,indicate the curve name
    /// 　　　　　　　　：newGainValue, indicate wich base-curve type is selected
    /// Return value: None       
    /// </summary>
    public static void SetParamCurveGainValue_Method(
        IntPtr pCfe,
        string curveName,
        ParameterGainType newGainValue)
    {
        if (curveName == null || curveName.Length == 0)
        {
            throw new ArgumentNullException("SetParamCurveGainValue_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            // The gain choice goes as the enum's integer, not as a formatted percentage.
            SetParamCurveGainValue(pCfe, (curveName + "\0").ToCharArray(), (int)newGainValue);
        }
    }
    #endregion

    #region Note:For Set Curve SingleCurvePointMode B-Value
    /// <summary>
    /// Note For    : Set Curve SingleCurvePointMode B-Value   
    /// Briefly     : Set Curve SingleCurvePointMode B-Value  
    /// Arguments　    ：curveName,indicate the curve name
    /// 　　　　　　　　：coffB,indicate B-Value
    /// Return value: None       
    /// </summary>
    public static void SetParamCurveCoffBValue_Method(IntPtr pCfe, string curveName, double coffB)
    {
        if (curveName == null || curveName.Length == 0)
        {
            throw new ArgumentNullException("SetParamCurveCoffBValue_Method : curveName");
        }

        if (IntPtr.Zero != pCfe)
        {
            // coffB is passed as-is; no range is enforced on the managed side.
            SetParamCurveCoffBValue(pCfe, (curveName + "\0").ToCharArray(), coffB);
        }
    }
    #endregion

    #region Note:For Get B-Value
    /// <summary>
    /// Note For    : Get B-Value in SingleCurvePointMode
    /// Briefly     : Get Curve SingleCurvePointMode-B-Value,
    ///               Do not remove this method
    /// Arguments　    ：curveName,indicate the curve name
    /// Return value: a double type value stand for B-Value       
    /// </summary>
    public static double GetParamCurveCoffBValue_Method(IntPtr pCfe, string curveName)
    {
        // Getters that return a value throw on a zero handle, unlike the setters above, which
        // silently skip, since no fallback value is defined here.
        if (IntPtr.Zero == pCfe)
        {
            throw new ArgumentNullException("GetParamCurveCoffBValue_Method : pCfe");
        }

        if (null == curveName || 0 == curveName.Length)
        {
            throw new ArgumentNullException("GetParamCurveCoffBValue_Method : curveName");
        }

        // The native double is returned unchanged.
        return GetParamCurveCoffBValue(pCfe, (curveName + "\0").ToCharArray());
    }
    #endregion

    #region Note:For Get Post-B-Value
    /// <summary>
    /// Note For    : Get Post-B-Value,with usercurve type 
    /// Briefly     : Get Curve-Pointer Function,return the current type
    /// Arguments　    ：curveName,indicate the curve name
    /// Return value: a double type value stand for Post-B-Value       
    /// </summary>
    public static double GetParamCurveBValue_Method(IntPtr pCfe, string curveName)
    {
        // Same ordering as the B-value getter: the handle is checked first, then the name.
        if (IntPtr.Zero == pCfe)
        {
            throw new ArgumentNullException("GetParamCurveBValue_Method : pCfe");
        }

        if (null == curveName || 0 == curveName.Length)
        {
            throw new ArgumentNullException("GetParamCurveBValue_Method : curveName");
        }

        return GetParamCurveBValue(pCfe, (curveName + "\0").ToCharArray());
    }
    #endregion

    #region Note:For Get Current Curve
    /// <summary>
    /// Note For    : Get Current Curve,what type of curve is selected    
    /// Briefly     : Get Current Curve Type,GammaData type or UserGamma type
    ///               Do not remove this method
    /// Arguments　    ：none           
    /// Return value: a  string as result         
    /// </summary>
    public static string GetCurrentCurveName(IntPtr pCfe)
    {
        // Throws on a zero handle because the lookups below all need a live native object.
        if (IntPtr.Zero == pCfe)
        {
            throw new ArgumentNullException("GetCurrentCurveName(IntPtr pCfe)");
        }

        // The five-slot table is replaced at once by the result of GetCurveNameOnGraph_Method;
        // only that result's values, the curve names, are used.
        Hashtable bufferCurveNames = new Hashtable(5);
        bufferCurveNames = GetCurveNameOnGraph_Method(pCfe);

        // Values are copied into an ArrayList so they can be indexed. Their order is the
        // Hashtable's enumeration order, not insertion order.
        ArrayList curveNames = new ArrayList(bufferCurveNames.Values);

        string curveName = string.Empty;

        if (0 != curveNames.Count)
        {
            // With no names on the graph this block is skipped and the empty string is returned.
            CurvesVectorStyle curStyle = GetDrawZoneStatus_Method(pCfe);

            // Any style other than the three handled cases, including the ForFxCop fallback,
            // leaves curveName empty.
            switch (curStyle)
            {
            // For these two styles the first name in the list is taken.
            case CurvesVectorStyle.GAMMA_FLOATING_SIDE:
            case CurvesVectorStyle.SATURATION_CURVE:
                {
                    #region Note:GAMMA_FLOATING_SIDE,SATURATION_CURVE
                    curveName = (string)curveNames[0];
                    break;
                    #endregion
                }
            case CurvesVectorStyle.SATURATION_CONTRAST_SIDE:
                {
                    #region Note:SATURATION_CONTRAST_SIDE
                    // On the contrast side, each curve's point collection is fetched in turn and
                    // the first whose point color equals RED is chosen. The inner break leaves the
                    // foreach and the next break leaves the switch. If no curve is red, the name
                    // stays empty.
                    foreach (string name in curveNames)
                    {
                        CurvePointFCollection pointCollnection = GetPointCollection_Method(pCfe, name);

                        if ((int)CurvePointColor.RED == pointCollnection.curvePointColor)
                        {
                            curveName = name;
                            break;
                        }
                    }
                    break;

                    #endregion
                }
            }
        }

        return curveName;
    }
    #endregion

    #region Note:For Set DLLException
    public static void SetDLLExceptionCallBack_Method(IntPtr pCfe, DLLExceptionCallBackHandler pMethod)
    {
        // pCfe is not checked here, so a zero handle reaches the native function. If the native
        // side keeps the callback, the caller must hold a reference to pMethod, because the
        // garbage collector can reclaim a delegate whose only reference is in native code.
        SetDLLExceptionCallBack(pCfe, pMethod);
    }
    #endregion

    #region Note:For Get Error-Msg
    /// <summary>
    /// Note For    : Get Error-Msg returned by DLL    
    /// Briefly     : If error-msgs are generated when dotnet calls dll,then call this method
    ///               Do not remove this object
    /// Arguments　    ：none           
    /// Return value: A Hashtable of exception type and message as result         
    /// </summary>
    public static Hashtable GetDLLMsgMethod(IntPtr pCfe)
    {
        if (IntPtr.Zero == pCfe)
        {
            throw new ArgumentNullException("GetDLLMsgMethod:pCfe");
        }

        // The struct is copied into a new unmanaged block so the native side can fill
        // ExceptionType, Msg and MsgLength in place.
        DLLExceptionStruct exceptionTransferCS = new DLLExceptionStruct();

        IntPtr transferMemory = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(exceptionTransferCS));
        System.Runtime.InteropServices.Marshal.StructureToPtr(exceptionTransferCS, transferMemory, false);

        GetDLLExceptionMsg(transferMemory, pCfe);

        exceptionTransferCS = (DLLExceptionStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(transferMemory, typeof(DLLExceptionStruct));
        // MsgLength is read as a count of UTF-16 characters, so a length of 5 copies ten bytes.
        // PtrToStringUni copies them into a managed string, which is why the text survives the
        // release below.
        string msg = System.Runtime.InteropServices.Marshal.PtrToStringUni(exceptionTransferCS.Msg, exceptionTransferCS.MsgLength);
        int exceptionType = exceptionTransferCS.ExceptionType;

        // ReleaseDLLExceptionStruct gets the block before FreeHGlobal, while it is still valid;
        // swapping the two would hand freed memory to the native side.
        ReleaseDLLExceptionStruct(transferMemory);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(transferMemory);

        // The result always holds exactly one entry, keyed by the boxed exception-type integer.
        Hashtable retTable = new Hashtable();
        retTable.Add(exceptionType, msg);

        return retTable;
    }
    #endregion

    #region Note: For Generics Tools

    #region Note:针对Option-Save-Data传递相关函数进行泛型抽象

    #region Note:传递HashTable数据至Map,List函数 ： ImExporterFileType泛型类型
    /// <summary>
    /// Note For     : Transfer Hashtable Data To Map,Do Not modify it
    /// Return value : None
    /// </summary>
    public static void TransferImportHashTableDataToMap(
        IntPtr destMapPointer,
        Hashtable orgTable,
        InitStringMapHandler dllMapInitMethod,
        SetImportMapItemHandler dllMapItemSetMethod)
    {
        // Null arguments throw before any work is done, so nothing reaches the native map.
        if (orgTable == null)
        {
            throw new ArgumentNullException("orgTable is null");

        }
        if (dllMapInitMethod == null)
        {
            throw new ArgumentNullException("dllMapInitMethod is null");
        }
        if (dllMapItemSetMethod == null)
        {
            throw new ArgumentNullException("dllMapItemSetMethod is null");
        }

        // An empty table is also rejected with ArgumentNullException, so the native map is never
        // initialised with size zero.
        if (null == orgTable || 0 == orgTable.Count)
        {
            throw new ArgumentNullException("TransferHashTableDataToMap function argument in valid");
        }

        #region Note:将Hash表的key-value分别保存在两个数组里面
        // Keys and values go into parallel arrays. A non-generic Hashtable enumerates Keys and
        // Values in matching order, so index m in one array lines up with index m in the other.
        ImExporterFileType[] arrayKey = new ImExporterFileType[orgTable.Count];
        string[] arrayValue = new string[orgTable.Count];

        int m = 0;
        // The foreach casts each key, so a key that is not an ImExporterFileType raises
        // InvalidCastException before anything reaches the native side.
        foreach (ImExporterFileType key in orgTable.Keys)
        {
            arrayKey[m++] = key;
        }

        int p = 0;
        // A non-string value fails its cast here. A null value is stored but fails later at
        // ToCharArray, after the map has already been initialised.
        foreach (string value in orgTable.Values)
        {
            arrayValue[p++] = value;
        }
        #endregion

        #region Note:Map初始化，设置Size
        //初始化SettingMap
        dllMapInitMethod(destMapPointer, orgTable.Count);
        #endregion

        #region Note:传递数据至SettingMap
        // Items are sent by index 0 to Count-1 after the init call, so the map must be sized to
        // Count before any item is set. For example, a two-entry table gives init(ptr, 2), then
        // set(ptr, 0, ...) and set(ptr, 1, ...).
        int n; ImExporterFileType idType;
        for (n = 0; n < orgTable.Count; n++)
        {
            idType = arrayKey[n];
            string strValue = arrayValue[n];
            // This char array has no NUL terminator; the length passed with it bounds the string,
            // so "abc" goes as a pointer to three chars and a length of 3.
            char[] cString = strValue.ToCharArray();
            // fixed pins the array so the garbage collector cannot move it while the native setter
            // reads through pConfig; the pointer is valid only inside this block.
            unsafe
            {
                //Note:传递Hash键值对至SettingMap
                fixed (char* pConfig = cString)
                {
                    // The key is sent as its enum integer alongside the slot index n.
                    dllMapItemSetMethod
                        (
                            destMapPointer,
                            n, (int)idType,
                            pConfig,
                            arrayValue[n].Length
                        );
                }
            }
        }
        #endregion
    }
    #endregion

    #region Note:传递HashTable数据至Map,List函数 ： String泛型类型
    /// <summary>
    /// Note For     : Transfer Hashtable Data To Map,Do Not modify it
    /// Return value : None
    /// </summary>
    public static void TransferHashTableDataToMap(
        IntPtr destMapPointer,
        Hashtable orgTable,
        InitStringMapHandler dllMapInitMethod,
        SetStringMapItemHandler dllMapItemSetMethod)
    {
        // String-keyed counterpart of the method above, with the same checks and the same
        // parallel-array flattening. Both key and value go as char arrays with explicit lengths,
        // instead of an enum and a pinned pointer.
        if (orgTable == null)
        {
            throw new ArgumentNullException("orgTable is null");

        }
        if (dllMapInitMethod == null)
        {
            throw new ArgumentNullException("dllMapInitMethod is null");
        }
        if (dllMapItemSetMethod == null)
        {
            throw new ArgumentNullException("dllMapItemSetMethod is null");
        }

        // An empty table throws here, so init is never called with zero.
        if (null == orgTable || 0 == orgTable.Count)
        {
            throw new ArgumentNullException("TransferHashTableDataToMap function argument in valid");
        }

        #region Note:将Hash表的key-value分别保存在两个数组里面
        string[] arrayKey = new string[orgTable.Count];
        string[] arrayValue = new string[orgTable.Count];

        int m = 0;
        // A non-string key throws InvalidCastException during this copy.
        foreach (string key in orgTable.Keys)
        {
            arrayKey[m++] = key;
        }

        int p = 0;
        foreach (string value in orgTable.Values)
        {
            arrayValue[p++] = value;
        }
        #endregion

        #region Note:Map初始化，设置Size
        //初始化SettingMap
        dllMapInitMethod(destMapPointer, orgTable.Count);
        #endregion

        #region Note:传递数据至SettingMap
        // Sized by the init call just before, and filled by index in the same order as the arrays.
        for (int n = 0; n < orgTable.Count; n++)
        {
            // The char arrays are marshalled by the delegate itself without NUL terminators; the
            // lengths after each array bound the strings, so key "k1" and value "v" go with
            // lengths 2 and 1.
            dllMapItemSetMethod(destMapPointer, n, arrayKey[n].ToCharArray(), arrayKey[n].Length, arrayValue[n].ToCharArray(), arrayValue[n].Length);
        }
        #endregion

    }
    #endregion

    #endregion

    #endregion

    #region Note: For Import,Return the result
    /// <summary>
    /// Note For     : Importting Curve
    /// Return value : None
    /// </summary>
    public static unsafe void ImportCurve_Method(
        IntPtr pCfe,
        ImExporterFileType style,
        ProcessStyleType process,
        string filePath,
        string oldCurveName,
        string newCurveName,
        Hashtable orgTable,
        string comment1,
        string comment2)
    {
        // A zero handle, an empty path or curve name, or a null comment turns the whole import
        // into a silent no-op. Comments may be empty strings.
        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(filePath)
                && !String.IsNullOrEmpty(oldCurveName)
                && !String.IsNullOrEmpty(newCurveName)
                && null != comment1
                && null != comment2)
            {
                bool isNeedUseDLLFunc = false;

                // Stays IntPtr.Zero when orgTable is null or empty, and that zero is what
                // ImportCurve receives for the map argument.
                IntPtr importTransferMapStructPoint = IntPtr.Zero;

                if (null != orgTable && 0 < orgTable.Count)
                {

                    #region Note:Apply Memory for struct-transfer
                    // The struct is placed in unmanaged memory with a zeroed copy, then filled
                    // through InitImportMapStruct and SetImportMapItemValue, which work on that
                    // block by pointer.
                    HashTableToMapTransferStruct importTransferMapStruct = new HashTableToMapTransferStruct();
                    importTransferMapStruct = default(HashTableToMapTransferStruct);
                    int tmStrLen = System.Runtime.InteropServices.Marshal.SizeOf(importTransferMapStruct);
                    importTransferMapStructPoint = System.Runtime.InteropServices.Marshal.AllocHGlobal(tmStrLen);
                    System.Runtime.InteropServices.Marshal.StructureToPtr(importTransferMapStruct, importTransferMapStructPoint, false);
                    #endregion

                    #region Note:传入Map,注意，末尾参数b需要一致
                    // A bad key or value type throws from here before the import runs, and the
                    // exception leaves this method.
                    TransferImportHashTableDataToMap(importTransferMapStructPoint, orgTable, InitImportMapStruct, SetImportMapItemValue);
                    #endregion

                    // Records that the block exists, so the cleanup below runs only when memory
                    // was actually allocated.
                    isNeedUseDLLFunc = true;
                }



                #region Note:Run Import-Function
                try
                {
                    // Every string argument gets its own NUL terminator, so an empty comment goes
                    // as a single '\0'. Exceptions from the import are caught and dropped, so the
                    // cleanup still runs and the caller sees no failure.
                    ImportCurve(pCfe, style, process, (filePath + "\0").ToCharArray(), (oldCurveName + "\0").ToCharArray(), (newCurveName + "\0").ToCharArray(), importTransferMapStructPoint, (comment1 + "\0").ToCharArray(), (comment2 + "\0").ToCharArray());

                }
                catch (Exception e)
                {
                    e.ToString();
                }
                #endregion

                // Note:Clear the Transfered Data from DLL To C#
                if (isNeedUseDLLFunc)
                {
                    // ReleaseImportMapStruct gets the block while it is still allocated, then
                    // FreeHGlobal returns the block itself; this order must be kept.
                    ReleaseImportMapStruct(importTransferMapStructPoint);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(importTransferMapStructPoint);
                }
            }
        }
    }


    #endregion

    #region Note: For Export,Return the result
    public static int IsInverseFile_Method(string gammaFilePath)
    {
        if (null != gammaFilePath && gammaFilePath != string.Empty)
        {
            // Null or empty paths return 0 without a native call; otherwise the native integer is
            // returned unchanged.
            return IsInverseFile((gammaFilePath + "\0").ToCharArray());
        }
        else
        {
            return 0;
        }
    }
    #endregion

    #region Note: For Get Name

    /// <summary>
    /// 解析ps1->mobname.ini的临时方法体
    /// </summary>
    private static void GetFileName_TmpMethod(IntPtr pCfe, IntPtr pTransfer)
    {
        // Takes the path from SPECIAL_NAME_BUFFER because this method is used as a
        // DLLGetStringArrayMethodHandle, whose signature carries only pCfe and pTransfer. An empty
        // buffer skips the native call.
        if (SPECIAL_NAME_BUFFER.Length > 0)
        {
            GetFileName(pCfe, (SPECIAL_NAME_BUFFER + "\0").ToCharArray(), pTransfer);
        }
    }
    public static string GetFileName_Method(IntPtr pCfe, string gammaFilePath)
    {
        string fileName = string.Empty;
        if (null != gammaFilePath && gammaFilePath != string.Empty)
        {
            try
            {
                Hashtable transfered = new Hashtable();
                // The path is stored in the static buffer just before the call and cleared just
                // after, so GetFileName_TmpMethod can read it. The buffer is shared by every
                // caller, so overlapping calls would see each other's path.
                SPECIAL_NAME_BUFFER = gammaFilePath;
                DLLGetStringArrayMethodHandle funpoint = GetFileName_TmpMethod;
                // funpoint is handed to GetStringArrayFromDLL, which returns the strings as a
                // Hashtable.
                transfered = GetStringArrayFromDLL(pCfe, funpoint);
                SPECIAL_NAME_BUFFER = string.Empty;

                // The name is the entry under the key -1. If the table has no such key, the
                // indexer yields null, and casting null to string gives null rather than an empty
                // string.
                fileName = (string)transfered[-1];
            }
            catch
            {
                // Any exception in the lookup yields an empty name.
                fileName = string.Empty;
            }
        }
        else
        {
            fileName = string.Empty;
        }
        return fileName;
    }
    #endregion

    #region Note: For Get CurvePointCollection Method
    /// <summary>
    /// get PointCollection information from dll and return to C#
    /// </summary>
    public static ParameterCurvePropertyCollection GetParameterCurvePropertyByName_Method(IntPtr pCfe, string curveName)
    {
        // A zero handle, an empty name or any exception leaves the default value as the result.
        ParameterCurvePropertyCollection property = new ParameterCurvePropertyCollection();
        property = default(ParameterCurvePropertyCollection);
        if ((IntPtr.Zero != pCfe) && !String.IsNullOrEmpty(curveName))
        {
            try
            {
                ParameterCurvePropertyStruct tmpProperty = new ParameterCurvePropertyStruct();
                tmpProperty = default(ParameterCurvePropertyStruct);
                Int32 csLen = System.Runtime.InteropServices.Marshal.SizeOf(tmpProperty);
                IntPtr csValue = System.Runtime.InteropServices.Marshal.AllocHGlobal(csLen);
                System.Runtime.InteropServices.Marshal.StructureToPtr(tmpProperty, csValue, false);

                // The native function fills the zeroed struct in place through csValue, which is
                // then copied back.
                GetParameterCurvePropertyByName(pCfe, (curveName + "\0").ToCharArray(), csValue);
                tmpProperty = (ParameterCurvePropertyStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(csValue, typeof(ParameterCurvePropertyStruct));

                // Integer fields are cast to their enum types; the numeric fields are copied as
                // they are.
                property.ParameterBaseCurve = (ParameterBaseCurveType)tmpProperty.ParameterBaseCurve;
                property.ParameterBlack = tmpProperty.ParameterBlack;
                property.ParameterDRange = tmpProperty.ParameterDRange;
                property.ParameterGain = (ParameterGainType)tmpProperty.ParameterGain;
                property.ParameterGray18 = tmpProperty.ParameterGray18;
                property.ParameterIntialGain = tmpProperty.ParameterIntialGain;
                property.ParameterSmoothing = (ParameterSmoothAmendRateType)tmpProperty.ParameterSmoothing;
                property.ParameterWhiteLimit = tmpProperty.ParameterWhiteLimit;
                System.Runtime.InteropServices.Marshal.FreeHGlobal(csValue);
            }
            catch
            {
            }
        }
        return property;
    }
    #endregion

    #region Note:For Get-Set CFEView Column Width
    /// <summary>
    /// A zero handle makes this a no-op. Each bool becomes 1 for true and 0 for false because the
    /// unmanaged struct carries integers; all four start at 0, so only true flags change anything.
    /// </summary>
    public static void SetCfeViewState_Method(IntPtr pCfe, CFEViewPropertyStruct newProperty)
    {
        if (IntPtr.Zero != pCfe)
        {
            CFEViewSateStruct csState = new CFEViewSateStruct();
            csState.IsDataListOn = 0;
            csState.IsGammaControlOn = 0;
            csState.IsGraphOn = 0;
            csState.IsScaleLinear = 0;

            if (newProperty.IsDataListOn)
            {
                csState.IsDataListOn = 1;
            }
            if (newProperty.IsGammaControlOn)
            {
                csState.IsGammaControlOn = 1;
            }
            if (newProperty.IsGraphOn)
            {
                csState.IsGraphOn = 1;
            }
            if (newProperty.IsScaleLinear)
            {
                csState.IsScaleLinear = 1;
            }

            // The block lives only for the SetCfeViewState call and is freed right after, so the
            // native side must copy what it needs during the call.
            IntPtr ptrTransfered = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(csState));
            System.Runtime.InteropServices.Marshal.StructureToPtr(csState, ptrTransfered, false);
            SetCfeViewState(pCfe, ptrTransfered);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrTransfered);
        }
    }

    /// <summary>
    /// Throws on a zero handle. Only a stored value of exactly 1 maps to true; 0, 2 or -1 all read
    /// as false.
    /// </summary>
    public static CFEViewPropertyStruct GetCfeViewState_Method(IntPtr pCfe)
    {
        if (IntPtr.Zero == pCfe)
        {
            throw new ArgumentNullException("GetCfeViewState_Method : pCfe");
        }

        CFEViewPropertyStruct viewState = new CFEViewPropertyStruct();
        viewState = default(CFEViewPropertyStruct);

        CFEViewSateStruct csState = new CFEViewSateStruct();
        csState = default(CFEViewSateStruct);
        IntPtr ptrTransfered = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(csState));
        System.Runtime.InteropServices.Marshal.StructureToPtr(csState, ptrTransfered, false);

        GetCfeViewState(pCfe, ptrTransfered);
        // Copied back after the native call so the flags reflect what it wrote.
        csState = (CFEViewSateStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(ptrTransfered, typeof(CFEViewSateStruct));

        viewState.IsDataListOn = false;
        viewState.IsGammaControlOn = false;
        viewState.IsGraphOn = false;
        viewState.IsScaleLinear = false;

        if (1 == csState.IsDataListOn)
        {
            viewState.IsDataListOn = true;
        }
        if (1 == csState.IsGammaControlOn)
        {
            viewState.IsGammaControlOn = true;
        }
        if (1 == csState.IsGraphOn)
        {
            viewState.IsGraphOn = true;
        }
        if (1 == csState.IsScaleLinear)
        {
            viewState.IsScaleLinear = true;
        }

        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrTransfered);
        return viewState;
    }
    #endregion

    #region Note:For Get-Set CFEMLView Column Width
    /// <summary>
    /// Managed and native names differ: IsMLFilerVisible maps to IsDataListOn,
    /// IsNetworkPanelVisible to IsNetworkPanelOn, and IsGraphAreaVisible to IsGraphOn. A zero
    /// handle makes this a no-op, and bools become 0 or 1 as in the CFE view setter.
    /// </summary>
    public static void SetCfeMLViewState_Method(IntPtr pCfe, CFEMLViewPropertyStruct newProperty)
    {
        if (IntPtr.Zero != pCfe)
        {
            CFEMLViewSateStruct csState = new CFEMLViewSateStruct();
            csState.IsDataListOn = 0;
            csState.IsNetworkPanelOn = 0;
            csState.IsGraphOn = 0;

            if (newProperty.IsMLFilerVisible)
            {
                csState.IsDataListOn = 1;
            }
            if (newProperty.IsNetworkPanelVisible)
            {
                csState.IsNetworkPanelOn = 1;
            }
            if (newProperty.IsGraphAreaVisible)
            {
                csState.IsGraphOn = 1;
            }

            IntPtr ptrTransfered = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(csState));
            System.Runtime.InteropServices.Marshal.StructureToPtr(csState, ptrTransfered, false);
            SetCfeMLViewState(pCfe, ptrTransfered);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrTransfered);
        }
    }

    /// <summary>
    /// Reverse of the setter with the same name mapping: exactly 1 gives true and any other value
    /// false.
    /// </summary>
    public static CFEMLViewPropertyStruct GetCfeMLViewState_Method(IntPtr pCfe)
    {
        if (IntPtr.Zero == pCfe)
        {
            throw new ArgumentNullException("GetCfeMLViewState_Method : pCfe");
        }

        CFEMLViewPropertyStruct viewState = new CFEMLViewPropertyStruct();
        viewState = default(CFEMLViewPropertyStruct);

        CFEMLViewSateStruct csState = new CFEMLViewSateStruct();
        csState = default(CFEMLViewSateStruct);
        IntPtr ptrTransfered = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(csState));
        System.Runtime.InteropServices.Marshal.StructureToPtr(csState, ptrTransfered, false);

        GetCfeMLViewState(pCfe, ptrTransfered);
        csState = (CFEMLViewSateStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(ptrTransfered, typeof(CFEMLViewSateStruct));

        viewState.IsMLFilerVisible = false;
        viewState.IsNetworkPanelVisible = false;
        viewState.IsGraphAreaVisible = false;

        if (1 == csState.IsDataListOn)
        {
            viewState.IsMLFilerVisible = true;
        }
        if (1 == csState.IsNetworkPanelOn)
        {
            viewState.IsNetworkPanelVisible = true;
        }
        if (1 == csState.IsGraphOn)
        {
            viewState.IsGraphAreaVisible = true;
        }

        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrTransfered);
        return viewState;
    }
    #endregion

    #region Note:For Get-Set Zoom Manager Window Position
    /// <summary>
    /// Quadrant, the two proportions and OpenFlag are copied field by field into the unmanaged
    /// struct with no range check; a zero handle skips everything.
    /// </summary>
    public static void SetCfeZoomManagerPosition_Method(IntPtr pCfe, CFEZoomManagerPropertyStruct newProperty)
    {
        if (IntPtr.Zero != pCfe)
        {
            CFEZoomManagerPosStruct csPos = new CFEZoomManagerPosStruct();
            csPos.Quadrant = newProperty.Quadrant;
            csPos.XProportion = newProperty.XProportion;
            csPos.YProportion = newProperty.YProportion;
            csPos.OpenFlag = newProperty.OpenFlag;

            IntPtr ptrTransfered = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(csPos));
            System.Runtime.InteropServices.Marshal.StructureToPtr(csPos, ptrTransfered, false);
            SetCfeZoomManagerPosition(pCfe, ptrTransfered);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrTransfered);
        }
    }
    /// <summary>
    /// Throws on a zero handle; otherwise copies the four fields back out of the block the native
    /// side filled.
    /// </summary>
    public static CFEZoomManagerPropertyStruct GetCfeZoomManagerPosition_Method(IntPtr pCfe)
    {
        if (IntPtr.Zero == pCfe)
        {
            throw new ArgumentNullException("GetCfeZoomManagerPosition_Method : pCfe");
        }

        CFEZoomManagerPosStruct csPos = new CFEZoomManagerPosStruct();
        csPos = default(CFEZoomManagerPosStruct);

        IntPtr ptrTransfered = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(csPos));
        System.Runtime.InteropServices.Marshal.StructureToPtr(csPos, ptrTransfered, false);

        GetCfeZoomManagerPosition(pCfe, ptrTransfered);
        csPos = (CFEZoomManagerPosStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(ptrTransfered, typeof(CFEZoomManagerPosStruct));

        CFEZoomManagerPropertyStruct position = new CFEZoomManagerPropertyStruct();
        position = default(CFEZoomManagerPropertyStruct);
        position.Quadrant = csPos.Quadrant;
        position.XProportion = csPos.XProportion;
        position.YProportion = csPos.YProportion;
        position.OpenFlag = csPos.OpenFlag;

        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrTransfered);
        return position;
    }
    #endregion



    #region Note:For Undo-Restore-Redo Judging

    /// <summary>
    /// Returns false without a native call for a zero handle or an empty name, so a missing curve
    /// reads as nothing to undo.
    /// </summary>
    public static bool IsUndoValid_Method(IntPtr pCfe, string curveName)
    {
        bool isValid = false;

        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                isValid = IsUndoValid(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        return isValid;
    }


    /// <summary>
    /// Same rule as the undo check: false unless both handle and name are present.
    /// </summary>
    public static bool IsRestoreValid_Method(IntPtr pCfe, string curveName)
    {
        bool isValid = false;

        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                isValid = IsRestoreValid(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        return isValid;
    }


    /// <summary>
    /// Same guard; only a valid handle and non-empty name reach the native query.
    /// </summary>
    public static bool IsRedoValid_Method(IntPtr pCfe, string curveName)
    {
        bool isValid = false;

        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                isValid = IsRedoValid(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        return isValid;
    }
    #region Note:MLUT
    /// <summary>
    /// The MLUT checks follow the same rule: false on a zero handle or empty name, otherwise the
    /// native answer.
    /// </summary>
    public static bool IsMLUTUndoValid_Method(IntPtr pCfe, string curveName)
    {
        bool isValid = false;

        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                isValid = IsMLUTUndoValid(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        return isValid;
    }

    /// <summary>
    /// Restore check for MLUT curves, with the same false-by-default guard.
    /// </summary>
    public static bool IsMLUTRestoreValid_Method(IntPtr pCfe, string curveName)
    {
        bool isValid = false;

        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                isValid = IsMLUTRestoreValid(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        return isValid;
    }

    /// <summary>
    /// Redo check for MLUT curves, with the same guard.
    /// </summary>
    public static bool IsMLUTRedoValid_Method(IntPtr pCfe, string curveName)
    {
        bool isValid = false;

        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                isValid = IsMLUTRedoValid(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        return isValid;
    }
    #endregion

    /// <summary>
    /// Unlike the adjust methods above, which throw on an empty name, Undo, Redo and Restore
    /// silently do nothing on a zero handle or an empty name.
    /// </summary>
    public static void Undo_Method(IntPtr pCfe, string curveName)
    {
        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                Undo(pCfe, (curveName + "\0").ToCharArray());
            }
        }
    }

    /// <summary>
    /// Same silent guard as Undo_Method before the NUL-terminated name is sent.
    /// </summary>
    public static void Redo_Method(IntPtr pCfe, string curveName)
    {
        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                Redo(pCfe, (curveName + "\0").ToCharArray());
            }

        }
    }

    /// <summary>
    /// Same silent guard; the native Restore runs only for a live handle and a non-empty name.
    /// </summary>
    public static void Restore_Method(IntPtr pCfe, string curveName)
    {
        if (IntPtr.Zero != pCfe)
        {
            if (!String.IsNullOrEmpty(curveName))
            {
                Restore(pCfe, (curveName + "\0").ToCharArray());
            }
        }
    }
    #endregion
}
}
