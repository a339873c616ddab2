/*
 * Declares the private native entry points through which this class drives a native editor library
 * for gamma curves, user gamma groups and monitor LUTs (MLUT and CDL data). Calls take one of two
 * native context pointers. pCommonControl is app-wide: copy and paste, network and path settings,
 * open documents. pCfe is one open document. Names go in as UTF-16 char arrays, and results come
 * back through caller-supplied unmanaged pointers, most of which have a separate release or delete
 * entry point. Two entry points register managed callbacks that native code invokes later.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditor.CppWrapper
{
    public partial class CfeWrapper
    {
        /// <summary>
        /// Parts of a partial class form one type, so this private constant is visible to every
        /// part; being const, -1 is fixed when compiled and can't be reassigned.
        /// </summary>
        const int TRANSFER_SPECIAL_ID = -1;

        /// <summary>
        /// Returns a raw native pointer; as an IntPtr the marshaler neither inspects nor frees it,
        /// so releasing it is left to native calls. A char[] parameter is passed as a pointer to
        /// its UTF-16 elements with no terminating zero appended, and a null array arrives as a
        /// null pointer. The array's own contents, including any trailing '\0', are all native code
        /// receives, and this holds for every char[] below; each declaration that takes one sets
        /// CharSet.Unicode.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr OpenCfe(IntPtr pCommonControl, char[] cfeFilePath, int openFlag);

        /// <summary>
        /// The delegate is turned into a native function pointer that does not keep the delegate
        /// alive, so the managed side must hold a reference for as long as native code may call
        /// back; otherwise the garbage collector can reclaim it and a later callback reaches freed
        /// code.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetBroadcastCallbackMethod(IntPtr pCfe, UpdateUICallbackHandle pMethod);

        /// <summary>
        /// Counterpart of SetBroadcastCallbackMethod for the same pCfe; keep the registered
        /// delegate referenced at least until this has been called.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ClearBroadcastCallbackMethod(IntPtr pCfe);

        /// <summary>
        /// The last argument is a pointer to unmanaged memory that native code writes into. The
        /// IntPtr is passed by value, so the marshaler never copies or frees the memory behind it;
        /// ReleasePointCollection is the matching release entry point for that pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetPointCollection(IntPtr pCfe, char[] curveName, IntPtr lpPointDCollectionTransfer);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ReleasePointCollection(IntPtr lpPointDCollectionTransfer);

        /// <summary>
        /// Same buffer-then-release shape as GetPointCollection, with ReleaseAdjustPointCollection
        /// as its partner.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAdjustPointCollection(IntPtr pCfe, char[] curveName, IntPtr lpAdjustPointCollection);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ReleaseAdjustPointCollection(IntPtr lpAdjustPointCollection);

        /// <summary>
        /// Lookups by name that write a property structure through the pointer argument: user gamma
        /// here, user MLUT next. Each kind has its own Release entry point declared just below,
        /// taking the same pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetUserGammaPropertyDataByName(IntPtr pCfe, char[] pUserGammaName,
            IntPtr pUserGammaProperty);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetUserMLUTPropertyDataByName(IntPtr pCfe, char[] pUserMLUTName,
            IntPtr pUserMLUTProperty);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ReleaseUserGammaProperty(IntPtr pUserGammaProperty);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ReleaseUserMLUTProperty(IntPtr pUserMLUTProperty);

        /// <summary>
        /// Curve and MLUT property lookups follow the same pattern, paired with
        /// ReleaseCurveProperty and ReleaseMLUTProperty respectively.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCurvePropertyDataByName(IntPtr pCfe, char[] pCurveName, IntPtr pCurveProperty);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ReleaseCurveProperty(IntPtr pCurveProperty);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetMLUTPropertyDataByName(IntPtr pCfe, char[] pCurveName,IntPtr pCurveProperty);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ReleaseMLUTProperty(IntPtr pMLUTProperty);
        
        /// <summary>
        /// Name-list fetchers fill the string-array structure behind lpStringArray.
        /// GetAllOpenCfeName works on the app-wide pointer; the others work on one document.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllOpenCfeName(IntPtr pCommonControl, IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllCurveName(IntPtr pCfe, IntPtr lpStringArray);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllMLUTName(IntPtr pCfe, IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllUserGammaName(IntPtr pCfe, IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllUserMLUTName(IntPtr pCfe, IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCurveNameOnGraph(IntPtr pCfe, IntPtr lpStringArray);

        /// <summary>
        /// Two release entry points exist for string arrays, this one and
        /// RelesStrAryTrans_SelectGamma. Both take a plain IntPtr, so the types don't record which
        /// release matches a given fetch, and pairing them correctly is up to the caller.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ReleaseStringArrayTransferName(IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void RelesStrAryTrans_SelectGamma(IntPtr lpStringArray);

        /// <summary>
        /// Unlike the other list fetchers, the first argument is an IntPtr rather than a char[]
        /// name, so it must be a native pointer, not managed text. The same holds for
        /// GetAllSelectedMLUTInUserMLUT.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet =CharSet.Unicode)]
        private static extern void GetAllSelectedGammaInUserGamma(IntPtr pUserGammaName, IntPtr lpStringArray);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllSelectedMLUTInUserMLUT(IntPtr pUserMLUTName, IntPtr lpStringArray);

        /// <summary>
        /// Returns a native pointer looked up by name instead of filling a caller buffer; the MLUT
        /// form below has the same shape.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetUserGammaPointerByName(IntPtr pCfe, char[] userGammaName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetUserMLUTPointerByName(IntPtr pCfe, char[] userMLUTName);

        /// <summary>
        /// Copied-item lists are read through the app-wide pCommonControl. CopyGammaData and
        /// CopyUserGamma further down also take it, alongside the source document pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllCopiedCurveName(IntPtr pCommonControl, IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllCopiedUserGammaName(IntPtr pCommonControl, IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetUserGammaNameOwnByCurve(IntPtr pCfe, char[] curveName, IntPtr lpStringArray);

        /// <summary>
        /// Keys and values of one map come back as two separate string arrays; matching them up by
        /// index requires both arrays to have the same count and order.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetBroadCastMapBufferKey(IntPtr pCfe, IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetBroadCastMapBufferValue(IntPtr pCfe, IntPtr lpStringArray);

        /// <summary>
        /// Column widths cross as a raw pointer in both directions. These signatures fix neither
        /// the buffer's length nor its element type, so the caller's layout must match what native
        /// code reads or writes.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetGammaDataListColumnWidth(IntPtr pCfe, IntPtr lpColumnWidth);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetUserGammaListColumnWidth(IntPtr pCfe, IntPtr lpColumnWidth);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetUserMLUTListColumnWidth(IntPtr pCfe, IntPtr lpColumnWidth);
        
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void GetGammaDataListColumnWidth(IntPtr pCfe, IntPtr lpColumnWidth);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void GetUserGammaListColumnWidth(IntPtr pCfe, IntPtr lpColumnWidth);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void GetUserMLUTListColumnWidth(IntPtr pCfe, IntPtr lpColumnWidth);

        /// <summary>
        /// List click notifications for the gamma data, user gamma and user MLUT lists pass only
        /// the clicked item's name.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GDListGammaDataClick(IntPtr pCfe,char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GDListGammaDataDoubleClick(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GDListUserGammaClick(IntPtr pCfe, char[] userGammaName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MLListUserMLUTClick(IntPtr pCfe, char[] usermlutName);
        
        /// <summary>
        /// The status comes back as a plain int rather than an enum, so callers map the value
        /// themselves. The MLUT model form below does the same.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetDrawZoneStatus(IntPtr pCfe);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetMLUTModelDrawZoneStatus(IntPtr pCfe);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void CreateGammaData(IntPtr pCfe, char[] gammaName);
        
        /// <summary>
        /// ChangedItem is marshaled as its underlying integer, and the pointer position travels as
        /// two doubles. AdjustCurveThroughPanel below takes the item kind as a bare int instead, so
        /// callers there convert it themselves.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AdjustCurveThroughMouse(IntPtr pCfe, char[] curveName, ChangedItem newType, double x,
                                                         double y);

        /// <summary>
        /// keyDirection is a plain int code; the curve and item kind are passed as for the mouse
        /// variant.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AdjustCurveThroughArrowKey(IntPtr pCfe, char[] curveName, ChangedItem newType,
                                                              int keyDirection);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AdjustCurveThroughPanel(IntPtr pCfe, char[] curveName, int newType, double newValue);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AdjustCustomCurveThroughPanel(IntPtr pCfe, char[] curveName, int newType, double pointX,
                                                         double pointY);

        /// <summary>
        /// Parameter curve setters: smoothing rate, base curve type and gain are ints, and
        /// coefficient B is a double. The two getters below return a double directly, with no
        /// buffer to release.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetParamCurveSmoothingValue(IntPtr pCfe, char[] curveName, int newRate);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetParamCurveBaseCurveType(IntPtr pCfe, char[] curveName, int newType);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetParamCurveGainValue(IntPtr pCfe, char[] curveName, int newGainValue);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetParamCurveCoffBValue(IntPtr pCfe, char[] curveName, double coffB);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern double GetParamCurveCoffBValue(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern double GetParamCurveBValue(IntPtr pCfe, char[] curveName);

        /// <summary>
        /// Registers a native-callable exception callback. As with the broadcast callback, the
        /// delegate must stay referenced on the managed side for as long as native code can invoke
        /// it.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetDLLExceptionCallBack(IntPtr pCfe, DLLExceptionCallBackHandler pMethod);

        /// <summary>
        /// Argument order here is destination first and pCfe second, the reverse of most entry
        /// points in this class. Both are IntPtr, so swapping them still compiles.
        /// ReleaseDLLExceptionStruct takes the same destination pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void GetDLLExceptionMsg(IntPtr destMsgPointer, IntPtr pCfe);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ReleaseDLLExceptionStruct(IntPtr destMsgPointer);

        /// <summary>
        /// Import map entry points: InitImportMapStruct takes a size, SetImportMapItemValue sets
        /// one entry by index, and ReleaseImportMapStruct takes the same map pointer. ImportCurve,
        /// ExportCurve and one PasteGammaData overload each take a destMapPointer argument.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ReleaseImportMapStruct(IntPtr destMapPointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitImportMapStruct(IntPtr destMapPointer, int size);

        /// <summary>
        /// This is the only unsafe declaration. itemValue is a raw char*, so the caller needs an
        /// unsafe context and must keep the characters pinned, for instance with a fixed statement,
        /// for the whole call. The length goes in size because a bare pointer carries none.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern unsafe void SetImportMapItemValue(IntPtr destMapPointer,
                                             int index, int fileType, char* itemValue,
                                             int size);

        /// <summary>
        /// Needs no context pointer, only a path, and answers with an int rather than a bool.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int IsInverseFile(char[] gammaFilePath);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetFileName(IntPtr pCfe, char[] m_GammaFilePath, IntPtr lpStringArray);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetParameterCurvePropertyByName(IntPtr pCfe, char[] pCurveName, IntPtr pParameterProperty);

        /// <summary>
        /// View, MLUT view and zoom states go out and come back through pointers to caller-laid-out
        /// structures. Get and Set take the same pointer type, so one structure can be read,
        /// changed and written back.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCfeViewState(IntPtr pCfe, IntPtr destViewPointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCfeViewState(IntPtr pCfe, IntPtr destViewPointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCfeMLViewState(IntPtr pCfe, IntPtr destViewPointer);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCfeMLViewState(IntPtr pCfe, IntPtr destViewPointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCfeZoomManagerPosition(IntPtr pCfe, IntPtr destZoomPointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCfeZoomManagerPosition(IntPtr pCfe, IntPtr destZoomPointer);

        /// <summary>
        /// A bool return is marshaled by default as a 4-byte Win32 BOOL, so any nonzero native
        /// value becomes true. The same applies to every Is...Valid check in this group.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern bool IsUndoValid(IntPtr pCfe, char[] lpCurveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern bool IsRestoreValid(IntPtr pCfe, char[] lpCurveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern bool IsRedoValid(IntPtr pCfe, char[] lpCurveName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern bool IsMLUTUndoValid(IntPtr pCfe, char[] lpCurveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern bool IsMLUTRestoreValid(IntPtr pCfe, char[] lpCurveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern bool IsMLUTRedoValid(IntPtr pCfe, char[] lpCurveName);

        /// <summary>
        /// Curve-side Undo, Redo and Restore act on the named curve. MLUTUndo, MLUTRedo and
        /// MLUTRestore further down are separate entry points that take an MLUT name.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void Undo(IntPtr pCfe, char[] lpCurveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void Redo(IntPtr pCfe, char[] lpCurveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void Restore(IntPtr pCfe, char[] lpCurveName);

        /// <summary>
        /// Get and Set for the import form take a formType selector that the export and
        /// inverse-export forms lack. Each of the three form kinds has its own release entry point.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetImportLutFormState(IntPtr pCfe, IntPtr destStatePointer, int formType);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetExportLutFormState(IntPtr pCfe, IntPtr destStatePointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetInvLutExportLutFormState(IntPtr pCfe, IntPtr destStatePointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetImportLutFormState(IntPtr pCfe, IntPtr destStatePointer, int formType);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetExportLutFormState(IntPtr pCfe, IntPtr destStatePointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetInvLutExportLutFormState(IntPtr pCfe, IntPtr destStatePointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ReleaseImportLutFormState(IntPtr destStatePointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ReleaseExportLutFormState(IntPtr destStatePointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ReleaseInvExportLutFormState(IntPtr destStatePointer);
        /// <summary>
        /// Takes one string pointer, unlike the string-array release entry points above.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ReleaseSingleStringPointer(IntPtr destIP);

        /// <summary>
        /// Network and path settings live on the app-wide pointer. Getters write through an IntPtr
        /// and setters take the new value as a char[]; GetWorkPath and SetWorkPath also select the
        /// entry with a char[] key.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetIPAddress(IntPtr pCommonControl, IntPtr ipAddress);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetIPAddress(IntPtr pCommonControl, char[] ipValue);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetNetworkAdapter(IntPtr pCommonControl, IntPtr network);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetNetworkAdapter(IntPtr pCommonControl, char[] destNetworkAdapter);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetWorkPath(IntPtr pCommonControl,
                char[] key, IntPtr pathValue);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetWorkPath(IntPtr pCommonControl,
                char[] key, char[] pathValue);

        /// <summary>
        /// The focused curve name is read per document, while GetSelectedGamma reads from the
        /// app-wide pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCurrentFocusCurveNameInCfe(IntPtr pCfe,
                  IntPtr lpStringArray);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetSelectedGamma(IntPtr pCommonControl,
                   IntPtr lpStringArray);

        /// <summary>
        /// The file style and processing mode are enums, marshaled as integers. They are followed
        /// by the source path, an old and a new curve name, a map pointer and two comment strings.
        /// A null char[] in any of these reaches native code as a null pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ImportCurve(IntPtr pCfe, ImExporterFileType style,
                ProcessStyleType process, char[] filePath,
                char[] oldCurveName, char[] newCurveName, IntPtr destMapPointer, char[] comment1, char[] comment2);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ExportCurve(IntPtr pCfe, ImExporterFileType style, char[] filePath,
                char[] curveName, IntPtr destMapPointer);

        /// <summary>
        /// Save takes the target path as a char[]. The change flag comes back from GetCfeChangeFlag
        /// as an int, not a bool.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void Save(IntPtr pCfe, char[] cfeFath);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCfeChangeFlag(IntPtr pCfe);

        /// <summary>
        /// ProcessCurveMoveAction and MoveCurveThroughPanel share one signature: curve name plus a
        /// double offset.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ProcessCurveMoveAction(IntPtr pCfe, char[] curveName, double offset);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MoveCurveThroughPanel(IntPtr pCfe, char[] curveName, double offset);

        /// <summary>
        /// IDs link names and ints in both directions. GetCurveID and GetUserGammaID return an int,
        /// and the ...NameByID calls write the name into a string array. The rename, comment-edit
        /// and copy entry points address items by such an ID rather than by name.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurveID(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCurveNameByID(IntPtr pCfe, IntPtr lpStringArray, int id);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetUserGammaID(IntPtr pCfe, char[] pUserGammaName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetUserGammaNameByID(IntPtr pCfe, IntPtr lpStringArray, int id);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetUserMLUTNameByID(IntPtr pCfe, IntPtr lpStringArray, int id);

        /// <summary>
        /// Copying takes the app-wide pointer, the source document pointer and the curve ID.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void CopyGammaData(IntPtr pCommonControl,
                  IntPtr pCfe, int curveID);

        /// <summary>
        /// Like OpenCfe, returns a raw native pointer that the marshaler leaves untouched.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr NewCfeFile(IntPtr pCommonControl,
                char[] pCfePath);

        /// <summary>
        /// Adjust-point edits on the named curve: remove all, remove one selected by an int point
        /// type, or add points given mid_X and an interval as doubles.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AutoDeleteALLAdjustPoints(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteSingleAdjustPoints(IntPtr pCfe, char[] curveName, int adjPtType);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AutoAddAdjustPoints(IntPtr pCfe, char[] curveName, double mid_X, double interval);

        /// <summary>
        /// Curve flags travel as ints in both directions rather than as bool, so no BOOL conversion
        /// applies to them.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurveBlackClipOnFlag(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurveGammaFixFlag(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurveKneeOffFlag(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurveCameraBlackZeroFlag(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCurveBlackClipOnFlag(IntPtr pCfe, char[] curveName, int blackClipOn);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCurveGammaFixFlag(IntPtr pCfe, char[] curveName, int gammaFix);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCurveKneeOffFlag(IntPtr pCfe, char[] curveName, int kneeoff);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCurveCameraBlackZeroFlag(IntPtr pCfe, char[] curveName, int cameraBlack0);

        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void ProcessCustomParamSwitch(IntPtr pCfe);

        /// <summary>
        /// SetCurveGammaFileVersion takes a device type along with the version, while the getter
        /// returns only the version.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurveGammaFileVersion(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCurveGammaFileVersion(IntPtr pCfe, char[] curveName, int newDevicetype, int newGammaFileVersion);

        /// <summary>
        /// Reordering and removal inside a user gamma or user MLUT address the entry by an int
        /// selectedIndex, not by ID.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MoveDownSelectedGamma(IntPtr pCfe, char[] userGammaName, int selectedIndex);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MoveUpSelectedGamma(IntPtr pCfe, char[] userGammaName, int selectedIndex);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MoveUpSelectedMLUT(IntPtr pCfe, char[] usermlutName, int selectedIndex);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MoveDownSelectedMLUT(IntPtr pCfe, char[] usermlutName, int selectedIndex);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteSelectedGammaByIndex(IntPtr pCfe, char[] userGammaName, int selectedIndex);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteSelectedMLUTByIndex(IntPtr pCfe, char[] usermlutname, int selectedIndex);

        /// <summary>
        /// Mouse notifications carry only the curve name; coordinates travel through
        /// AdjustCurveThroughMouse instead.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MouseUpAction(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MouseDownAction(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MakeCfeIntoMoveCurveModel(IntPtr pCfe, char[] curveName);

        /// <summary>
        /// The table selection number is read and written as a plain int.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurveTableSelNo(IntPtr pCfe, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCurveTableSelNo(IntPtr pCfe, char[] curveName, int tableSel);

        /// <summary>
        /// Both overloads bind to the same native export, because EntryPoint defaults to the method
        /// name. One passes a trailing destMapPointer after pCfe; the other stops at pCfe.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void PasteGammaData(IntPtr pCommonControl, char[] oldCurveNames,
                char[] newCurveName, IntPtr pCfe, IntPtr destMapPointer);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void PasteGammaData(IntPtr pCommonControl, char[] oldCurveNames,
                char[] newCurveName, IntPtr pCfe);


        /// <summary>
        /// Rename and comment edits address a curve by curveID, while delete and create take a
        /// name.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void RenameGammaData(IntPtr pCfe, int curveID, char[] curveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteGammaData(IntPtr pCfe, char[] GammaDataName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void EditGammaDataComment1(IntPtr pCfe, int curveID, char[] comment1);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void EditGammaDataComment2(IntPtr pCfe, int curveID, char[] comment2);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void NewGammaData(IntPtr pCfe, char[] gammaName);

        /// <summary>
        /// A new adjust point is given as two doubles. ProcessExistAdjPtMouseClicked identifies an
        /// existing point by its CvpAdjustPointStyleType value, marshaled as an integer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AddNewAdjustPointToCtrlPoints(IntPtr pCfe, char[] curveName,
                double x, double y);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ProcessExistAdjPtMouseClicked(IntPtr pCfe, char[] curveName,
                CvpAdjustPointStyleType pointType);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ProcessGraphClick(IntPtr pCfe, char[] curveName);

        /// <summary>
        /// No curve name is passed, so width and height apply to the document behind pCfe as a
        /// whole.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetCurveSmoothProportion(IntPtr pCfe, double newWidth, double newHeight);

        /// <summary>
        /// User gamma and user MLUT management: create and delete by name, export to a path, and
        /// rename and edit comments by ID.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void NewUserGamma(IntPtr pCfe, char[] userGammaName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void NewUserMLUT(IntPtr pCfe, char[] usermutName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ExportUserGamma(IntPtr pCfe, char[] usrGammaPath, char[] usrGammaName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ExportUserMLUT(IntPtr pCfe, char[] usrmlutPath, char[] usrmlutName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteUserGamma(IntPtr pCfe, char[] userGammaName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteUserMLUT(IntPtr pCfe, char[] usermlutName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void RenameUserGamma(IntPtr pCfe, int userGammaID, char[] userGammaName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void RenameUserMLUT(IntPtr pCfe, int usermlutID, char[] usermlutName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void EditUserGammaComment1(IntPtr pCfe, int userGammaID, char[] comment1);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void EditUserMLUTComment1(IntPtr pCfe, int usermlutID, char[] comment1);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void EditUserGammaComment2(IntPtr pCfe, int userGammaID, char[] comment2);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void EditUserMLUTComment2(IntPtr pCfe, int usermlutID, char[] comment1);

        /// <summary>
        /// PasteUserGamma takes two separate map pointers alongside the target document, while
        /// CopyUserGamma takes an ID.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void CopyUserGamma(IntPtr pCommonControl, IntPtr currentCfe, int userGammaID);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void PasteUserGamma(IntPtr pCommonControl, IntPtr userGammaMapPointer, IntPtr curveMapPointer, 
                IntPtr currentCfe);

        /// <summary>
        /// Group membership is set with two IDs, the item's and the group's.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AddGammaDataToUserGamma(IntPtr pCfe, int curveID, int userGammaID);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AddMLUTDataToMLUTGroup(IntPtr pCfe, int mlutID, int mlutgroupID);

        /// <summary>
        /// Takes two paths and returns a raw pointer, like OpenCfe and NewCfeFile.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr OpenCfeFile(IntPtr pCommonControl, char[] m_CfeFilePath, char[] m_Ce2FilePath);

        /// <summary>
        /// String map entry points: InitStringMapStruct takes a size, SetStringMapItemValue sets
        /// the key and item at an index with each length passed alongside its char[], and
        /// ReleaseStringMapStruct takes the same map pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void InitStringMapStruct(IntPtr destMapPointer, int size);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetStringMapItemValue(IntPtr destMapPointer,
                                         int index,
                                         char[] keyValue,
                                         int keySize,
                                         char[] itemValue,
                                         int itemSize);


        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ReleaseStringMapStruct(IntPtr destMapPointer);

        /// <summary>
        /// CloseCfeFile takes both the app-wide and the document pointer; Exit takes only the
        /// app-wide pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void CloseCfeFile(IntPtr pCommonControl, IntPtr pCfe);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void Exit(IntPtr pCommonControl);

        /// <summary>
        /// These are declared in get/delete pairs: transfer info with DeleteCamInfoStructPointer,
        /// recent files with DeleteRecentFileStruct, warnings with DeleteWarningValueByKey, and the
        /// current user gamma name with DeleteCurrentUserGammaName.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetTransferInfoStruct(IntPtr pCfe, IntPtr pTransferCamInfoStruct);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteCamInfoStructPointer(IntPtr pCfe, IntPtr lpTransferCamInfoStruct);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetRecentFileStruct(IntPtr pCommonCtrol, IntPtr lpRecentFileInFiles);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteRecentFileStruct(IntPtr pCommonControl, IntPtr lpRecentFileInFiles);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetUserGammaType(IntPtr pCfe, char[] userGammaName);

        /// <summary>
        /// The char[] key comes last, after the output structure pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetWarningValueByKey(IntPtr pCfe, IntPtr lpWarningValueStruct, char[] wchKey);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteWarningValueByKey(IntPtr pCfe, IntPtr lpWarningValueStruct);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCurrentUserGammaName(IntPtr pCfe, IntPtr lpCurrentUserGammaName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteCurrentUserGammaName(IntPtr pCfe, IntPtr lpCurrentUserGammaName);

        /// <summary>
        /// User gamma and MLUT group are sent by name through separate entry points.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SendUserGammaToCamera(IntPtr pCfe, char[] usrGammaName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SendMLUTGroupToCamera(IntPtr pCfe, char[] mlutGroupName);

        /// <summary>
        /// No context pointer: the dialog parameters pass through lpDialogParam alone, with
        /// ReleaseDialogPameter declared for the same pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetDialogPameter(IntPtr lpDialogParam);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ReleaseDialogPameter(IntPtr lpDialogParam);

        /// <summary>
        /// Like IsInverseFile, needs only a path and returns an int.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int RetrieveGammaFileVersion(char[] gammaFilePath);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void UnlockCfeFile(IntPtr pCfe);

        /// <summary>
        /// MLUT list counterparts of the gamma list calls: name by ID, column width, click, create
        /// and delete.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetMLUTNameByID(IntPtr pCfe, IntPtr lpStringArray, int id);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetMLUTListColumnWidth(IntPtr pCfe, IntPtr pColumnWidth);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MLListMLUTClick(IntPtr pCfe, char[] fileName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void NewMLUT(IntPtr pCfe, char[] mlutName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteMLUT(IntPtr pCfe, char[] mlutName);
        
        /// <summary>
        /// The current MLUT name and the current MLUT group name each have their own Delete entry
        /// point, taking the same pointer.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCurrentMLUTName(IntPtr pCfe, IntPtr lpCurrentMonitorLutName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteCurrentMLUTName(IntPtr pCfe, IntPtr lpCurrentMonitorLutName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCurrentMLUTGroupName(IntPtr pCfe, IntPtr lpCurrentMonitorLutGroupName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteCurrentMLUTGroupName(IntPtr pCfe, IntPtr lpCurrentMonitorLutGroupName);
        
        /// <summary>
        /// The import and check calls for these file kinds take an ImExporterFileType and a path;
        /// the import forms add a name.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ImportMLUTOrCDL(IntPtr pCfe, ImExporterFileType style, char[] filePath, char[] fileName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ImportQuantelLUT(IntPtr pCfe, ImExporterFileType style, char[] filePath, char[] fileName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void CheckCDLFile(IntPtr pCfe, ImExporterFileType style, char[] filePath);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void CheckQuantelLutFile(IntPtr pCfe, ImExporterFileType style, char[] filePath);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void ExportMLUTOrCDL(IntPtr pCfe, ImExporterFileType style, char[] filePath, char[] name);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void EditMLUTComment(IntPtr pCfe, int mlutID, char[] comment);
        
        /// <summary>
        /// CDL values: the full property set is written through a pointer, while a single value
        /// comes back as a double selected by CDLParaType.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCDLPropertyDataByName(IntPtr pCfe, char[] monitorLutName, IntPtr lpCDLPropertyPtr);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern Double GetCurrentCDLPropertyValue(IntPtr pCfe, char[] monitorLutName, CDLParaType currentState);
        
        /// <summary>
        /// SetDisplayGamOfMLUTByName takes isLIBFile as an int rather than a bool.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCameraGamOfMLUTByName(IntPtr pCfe, char[] monitorLutName, char[] cameraGammaName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetDisplayGamOfMLUTByName(IntPtr pCfe, char[] monitorLutName, char[] displayGammaName, int isLIBFile);

        /// <summary>
        /// CDL state and sub-mode go in as enums, while GetCDLSubStateByName returns the sub-state
        /// as a raw int.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCDLModifyStatus(IntPtr pCfe, char[] monitorLutName, CDLMonifyState CDLState);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SwitchToCDLSubAdjMode(IntPtr pCfe, CDLParaType substate, char[] monitorLutName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCDLSubStateByName(IntPtr pCfe, char[] monitorLutName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetMLUTSlogState(IntPtr pCfe, char[] monitorLutName);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetQuantelLUTState(IntPtr pCfe, char[] monitorLutName);
        
        [DllImport("CvpFileEditor_CM.dll")]
        private static extern void SetMLUTListColumnWidth(IntPtr pCfe, IntPtr lpColumnWidth);
        
        /// <summary>
        /// RenameMonitorLut addresses the MLUT by ID, like the other rename calls.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void RenameMonitorLut(IntPtr pCfe, int monitorLutID, char[] monitorLutName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AdjustCDLThroughPanel(IntPtr pCfe, char[] monitorLutName ,ChangedItem newType, double CDLValue);

        /// <summary>
        /// This bool flag is marshaled as a 4-byte Win32 BOOL, unlike most flags here, which are
        /// passed as int.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetMLUTInterception(IntPtr pCfe, char[] monitorLutName, bool flag);
        
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MLUTUndo(IntPtr pCfe, char[] monitorLutName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MLUTRedo(IntPtr pCfe, char[] monitorLutName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MLUTRestore(IntPtr pCfe, char[] monitorLutName);
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void PreImportLibCurve(IntPtr pCfe, char[] filePath, char[] newCurveName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetDispGammaPointerForMLUT(IntPtr pCfe);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void MLUTMouseUpAction(IntPtr pCfe, char[] MLUTName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetCDLOriginProperty(IntPtr pCfe, char[] MLUTName, IntPtr pCDLOriginProperty);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetAllLibFileNames(IntPtr pCfe, IntPtr lpStringArray);

        /// <summary>
        /// Active mode and the ten-bit clip flag are int get/set pairs on the document.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetCVPActiveMode(IntPtr pCfe, int activeMode);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCVPActiveMode(IntPtr pCfe);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetTenBitClipFlg(IntPtr pCfe, int flag);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetTenBitClipFlg(IntPtr pCfe);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetSLogStateOfCurrentMLUT(IntPtr pCfe, char[] mLUTName, int state);

        /// <summary>
        /// Returns an int rather than a bool; the parameter checked is picked by edit type and
        /// channel, both enums.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int IsDefaultCDLParameter(IntPtr pCfe, char[] mLUTName, MLUTCDLEditType editType, CurveChannelType channelType);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetBoundaryFlag(IntPtr pCfe, char[] mLUTName, int bBoundaryFalg);

        /// <summary>
        /// The mouse-up and mouse-move CDL adjustments share one signature: MLUT name, edit type,
        /// channel and a double value.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AdjustCDLThroughMouseUP(IntPtr pCfe, char[] mLUTName, MLUTCDLEditType editType, CurveChannelType channelType, double value);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AdjustCDLThroughMouseMove(IntPtr pCfe, char[] mLUTName, MLUTCDLEditType editType, CurveChannelType channelType, double value);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int IsGammaMLUTDisplayGamma(IntPtr pCfe, char[] gammaName);

        /// <summary>
        /// The file check writes its result into a string array rather than returning a value.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void CheckMLUTFile(IntPtr pCfe, char[] filePath, IntPtr lpStringArray);

        /// <summary>
        /// D-min and D-max: read into a structure through a pointer, set to default, adjust one
        /// item selected by ChangedItem, and finish with an int flag passed to CompleteSetDminDmax.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void GetMLUTDminDmaxByName(IntPtr pCfe, char[] pMLUTName, IntPtr pDLLDminmaxStruct);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetMLUTDefaultDminDmax(IntPtr pCfe, char[] pMLUTName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void AdjustMLUTDminDmaxByName(IntPtr pCfe, char[] mlutName, ChangedItem newType, double newValue);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void CompleteSetDminDmax(IntPtr pCfe, char[] mlutName, int iComplete);

        /// <summary>
        /// The IDT and ODT switches are int flags with matching int getters, so no BOOL conversion
        /// applies.
        /// </summary>
        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetMLUTIDTSwitch(IntPtr pCfe, char[] pMLUTName, int bIDTOFF);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern void SetMLUTODTOFF(IntPtr pCfe, char[] pMLUTName, int bODTOFF);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetMLUTIDTSwitch(IntPtr pCfe, char[] pMLUTName);

        [DllImport("CvpFileEditor_CM.dll", CharSet = CharSet.Unicode)]
        private static extern int GetMLUTODTOFF(IntPtr pCfe, char[] pMLUTName);

    }
}
