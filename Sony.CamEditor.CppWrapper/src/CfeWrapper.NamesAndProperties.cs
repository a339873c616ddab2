/*
 * Wraps the native CFE editing functions for managed callers. It opens a file, attaches the
 * broadcast callback, and reads curve points, adjust points, property records and id-to-name lists
 * by name. Most readers follow one sequence: allocate an unmanaged block the size of a transfer
 * struct, copy a default struct into it, let the native call fill it, and copy it back. They then
 * walk any nested arrays by pointer stride, call the matching native Release function and free the
 * block. Every name list goes through GetStringArrayFromDLL, which takes the native fill function
 * as a delegate. Most readers swallow exceptions, so failures show up as empty or partial results.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using Sony.CamEditor.GUI.UIStudio;
using System.Drawing;

namespace Sony.CamEditor.CppWrapper
{
    /// <summary>
    /// DLL export method for Dynamic Link Library
    /// "cvpFileEditor_CameraUtility.dll"
    /// CFE edit functions
    /// </summary>
    #region CfeWrapper Class Definition

    public partial class CfeWrapper
    {

        /// <summary>
        /// API Description   :private constructor:Initializes a new instance of the class.
        /// </summary>
        private CfeWrapper()
        {
        }

        #region ExportedDLLFunction
        /// <summary>
        /// Open Cfe.
        /// </summary>
        /// <param name="pCommonControl">Pointer of CommonControl</param>
        /// <param name="cfeFilePath">Cfe file path</param>
        /// <param name="openFlag">Read only flag</param>
        /// <returns>Pointer of CFEController</returns>
        public static IntPtr OpenCfe_Method(IntPtr pCommonControl, StringBuilder cfeFilePath, ReadOnlyFlag openFlag)
        {
            // Stays IntPtr.Zero when an argument is missing, so a zero return covers both a
            // skipped call and a zero from the native OpenCfe. Callers must check it before
            // passing it on as pCfe.
            IntPtr retPCfe = IntPtr.Zero;

            // A missing argument is not an error here. Unlike the point readers below, this method
            // returns IntPtr.Zero instead of throwing.
            if (IntPtr.Zero != pCommonControl && null != cfeFilePath)
            {
                // The path goes over as a char array with an explicit trailing '\0' so the native
                // side gets a terminated string. The ReadOnlyFlag enum is passed as its int value.
                retPCfe = OpenCfe(pCommonControl, (cfeFilePath.ToString() + "\0").ToCharArray(), (int)openFlag);
            }

            return retPCfe;
        }

        /// <summary>
        /// Set exchange broadcast call back method after open CFE.
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="pMethod">Pointer of UpdateUICallbackHandle</param>
        public static void SetBroadcastCallbackMethod_Method(IntPtr pCfe, UpdateUICallbackHandle pMethod)
        {
            // Unlike the clear method below, there is no zero check here, and the pointer and
            // delegate are handed over as given.
            SetBroadcastCallbackMethod(pCfe, pMethod);
        }

        /// <summary>
        /// Clear exchange variable of CallBackFunction(set CallBackFunction to NULL) before close CFE.
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        public static void ClearBroadcastCallbackMethod_Method(IntPtr pCfe)
        {
            // A zero handle makes the call a no-op, so teardown code can call it even when opening
            // returned zero.
            if (IntPtr.Zero != pCfe)
            {
                ClearBroadcastCallbackMethod(pCfe);
            }
        }

        /// <summary>
        /// Get point collection of curve
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="curveName">Curve name</param>
        /// <returns>CurvePointFCollection</returns>
        public static CurvePointFCollection GetPointCollection_Method(IntPtr pCfe, string curveName)
        {
            // A zero controller, a null name or an empty name each throw before anything is
            // allocated. The exception message names curveName whichever check failed.
            if (IntPtr.Zero == pCfe || null == curveName || 0 == curveName.Length)
            {
                throw new ArgumentNullException("GetCurvePointsByName : curveName");
            }

            // Returned as constructed, with only the fields already assigned, if anything inside
            // the try throws.
            CurvePointFCollection retFCollection = new CurvePointFCollection();

            try
            {
                //Get unmana Data for control-point
                PointDCollectionTransferStruct transUnManaPointCollection = new PointDCollectionTransferStruct();
                // The block holds one PointDCollectionTransferStruct: three collection pointers
                // plus the point type and color, all written by the native call.
                IntPtr pTransUnManaPointCollection = Marshal.AllocHGlobal(Marshal.SizeOf(transUnManaPointCollection));
                // Copying a default struct in first gives the native call initialised fields
                // instead of whatever AllocHGlobal left in the block.
                Marshal.StructureToPtr(transUnManaPointCollection, pTransUnManaPointCollection, false);

                // The native call fills the transfer struct in place. Every read below follows the
                // pointers it wrote, so all of them must finish before ReleasePointCollection is
                // handed this same block.
                GetPointCollection(pCfe, (curveName + "\0").ToCharArray(), pTransUnManaPointCollection);
                // Copies the filled block back so the three nested collection pointers can be
                // followed.
                transUnManaPointCollection = (PointDCollectionTransferStruct)Marshal.PtrToStructure(pTransUnManaPointCollection, typeof(PointDCollectionTransferStruct));

                PointDCollectionStruct unmanaCollection;
                // The native side returns three separate collection pointers (control, sample,
                // original); each is dereferenced to a PointDCollectionStruct before its points
                // are read. ToInt64 keeps the full address, so this marshaling holds in 32-bit
                // and 64-bit processes.
                IntPtr tmp_lpPointDCollection = new IntPtr(transUnManaPointCollection.lpControlPoints.ToInt64());
                // Dereferencing gives the point count and the address of the first point of the
                // control collection.
                unmanaCollection = (PointDCollectionStruct)Marshal.PtrToStructure(tmp_lpPointDCollection, typeof(PointDCollectionStruct));

                // The count sizes the array and bounds the loop, so a count of 0 yields an empty
                // control-point array rather than null.
                int len = unmanaCollection.length;
                PointF[] aryCtrlPoint = new PointF[len];
                for (int i = 0; i < len; i++)
                {
                    PointDStruct pointStruct;
                    // Point i starts i * 16 bytes past the first point; for i = 3 that is base +
                    // 48. The sum is formed in Int64 so it holds a 64-bit address.
                    IntPtr tmp_lpPointDStruct = new IntPtr(unmanaCollection.lpPointDStruct.ToInt64() + i * 16);//pointStruct is 16 byte block
                    pointStruct = (PointDStruct)Marshal.PtrToStructure(tmp_lpPointDStruct, typeof(PointDStruct));

                    // Both coordinates are cast to float to fit PointF.
                    aryCtrlPoint[i] = new PointF((float)pointStruct.x, (float)pointStruct.y);
                }
                retFCollection.controlPoints = aryCtrlPoint;

                //Get unmana Data for sample-point
                PointDCollectionStruct unmanaSampleCollection;
                // Walks the sample-point collection in the same way as the control points, with
                // the same 16-byte stride.
                IntPtr tmp_lpSamplePointDCollection = new IntPtr(transUnManaPointCollection.lpSamplePoints.ToInt64());
                unmanaSampleCollection = (PointDCollectionStruct)Marshal.PtrToStructure(tmp_lpSamplePointDCollection, typeof(PointDCollectionStruct));

                // A sample count of 0 gives an empty sample array, independent of the
                // control-point count.
                int len_sample = unmanaSampleCollection.length;
                PointF[] aryCtrlPoint_Sample = new PointF[len_sample];
                for (int i = 0; i < len_sample; i++)
                {
                    PointDStruct pointStruct;
                    IntPtr tmp_lpSamplePointDStruct = new IntPtr(unmanaSampleCollection.lpPointDStruct.ToInt64() + i * 16);//pointStruct is 16 byte block
                    pointStruct = (PointDStruct)Marshal.PtrToStructure(tmp_lpSamplePointDStruct, typeof(PointDStruct));

                    aryCtrlPoint_Sample[i] = new PointF((float)pointStruct.x, (float)pointStruct.y);
                }
                retFCollection.samplePoints = aryCtrlPoint_Sample;

                //Get unmana Data for original-point
                PointDCollectionStruct unmanaCollection_Backup;
                // The original-point collection is the third pointer in the transfer struct and is
                // walked the same way.
                IntPtr tmp_lpPointDCollection_Backup = new IntPtr(transUnManaPointCollection.lpOriginalPoints.ToInt64());
                unmanaCollection_Backup = (PointDCollectionStruct)Marshal.PtrToStructure(tmp_lpPointDCollection_Backup, typeof(PointDCollectionStruct));

                int len_Backup = unmanaCollection_Backup.length;
                PointF[] aryCtrlPoint_Backup = new PointF[len_Backup];
                for (int i = 0; i < len_Backup; i++)
                {
                    PointDStruct pointStruct;
                    IntPtr tmp_lpPointDStruct = new IntPtr(unmanaCollection_Backup.lpPointDStruct.ToInt64() + i * 16);//pointStruct is 16 byte block
                    pointStruct = (PointDStruct)Marshal.PtrToStructure(tmp_lpPointDStruct, typeof(PointDStruct));

                    aryCtrlPoint_Backup[i] = new PointF((float)pointStruct.x, (float)pointStruct.y);
                }
                retFCollection.originalPoints = aryCtrlPoint_Backup;
                // The point type and color come straight from the transfer struct, not from any of
                // the three collections.
                retFCollection.curvePointType = transUnManaPointCollection.curvePointType;
                retFCollection.curvePointColor = transUnManaPointCollection.curvePointColor;

                // FreeHGlobal must stay after ReleasePointCollection, because the release call is
                // given this same block and its pointers.
                ReleasePointCollection(pTransUnManaPointCollection);
                Marshal.FreeHGlobal(pTransUnManaPointCollection);
            }
            catch
            {
            }

            // If any step threw, the empty catch discards the error. The caller then gets
            // whichever of the three arrays, type and color were assigned before it, so an empty
            // array cannot be told apart from a failed read.
            return retFCollection;
        }

        /// <summary>
        /// Get Adjust point collection of curve
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="curveName">Curve name</param>
        /// <returns>AdjustPointCollection</returns>
        public static AdjustPointCollection GetAdjustPointCollection_Method(IntPtr pCfe, string curveName)
        {
            if (IntPtr.Zero == pCfe || null == curveName || 0 == curveName.Length)
            {
                // The guard matches GetPointCollection_Method: a zero controller or a null or
                // empty name throws, with the message naming curveName.
                throw new ArgumentNullException("GetCurvePointsByName : curveName");
            }

            AdjustPointCollection collection = new AdjustPointCollection();

            try
            {
                AdjustPointCollectionStruct unmanaPointCollection;
                unmanaPointCollection = new AdjustPointCollectionStruct();
                // The block holds one AdjustPointCollectionStruct: a count and the address of the
                // first adjust point.
                IntPtr pUnmana_AdjustPointCollection = Marshal.AllocHGlobal(Marshal.SizeOf(unmanaPointCollection));
                Marshal.StructureToPtr(unmanaPointCollection, pUnmana_AdjustPointCollection, false);

                // The native call writes the count and array address into the block, which is then
                // copied back.
                GetAdjustPointCollection(pCfe, (curveName + "\0").ToCharArray(), pUnmana_AdjustPointCollection);
                unmanaPointCollection = (AdjustPointCollectionStruct)Marshal.PtrToStructure(pUnmana_AdjustPointCollection, typeof(AdjustPointCollectionStruct));

                int size;
                // One native count sets both collection.size and the array length, so the two
                // always agree; 0 gives an empty array.
                size = unmanaPointCollection.size;
                collection.size = size;
                collection.adjustPoints = new AdjustPointStruct[size];

                for (int i = 0; i < size; i++)
                {
                    IntPtr tmp_lpAdjustPointStruct;
                    // Each adjust point is a 32-byte block, so entry i sits at base + i * 32; for
                    // i = 2 that is base + 64.
                    tmp_lpAdjustPointStruct = new IntPtr(unmanaPointCollection.lpAdjustPointStruct.ToInt64() + i * 32);//pointStruct is 32 byte block
                    // Each entry is copied whole as an AdjustPointStruct, with no field-by-field
                    // conversion as the curve points get.
                    collection.adjustPoints[i] = (AdjustPointStruct)Marshal.PtrToStructure(tmp_lpAdjustPointStruct, typeof(AdjustPointStruct));
                }

                // Release comes before FreeHGlobal for the same reason as in the curve-point
                // reader.
                ReleaseAdjustPointCollection(pUnmana_AdjustPointCollection);
                Marshal.FreeHGlobal(pUnmana_AdjustPointCollection);
            }
            catch
            {
            }
            // On an exception, size may already be set while later array slots still hold default
            // structs.
            return collection;
        }




        /// <summary>
        /// Get property data of UserGamma.
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="userGammaName">The name of UserGamma</param>
        /// <returns>Property data of UserGamma</returns>
        public static Sony.CamEditor.GUI.UIStudio.UserGammaPropertyDataCollection GetUserGammaPropertyDataByName_Method(IntPtr pCfe, string userGammaName)
        {
            // Returned empty, with no exception, when pCfe is zero or the name is null or empty.
            // This differs from the point readers, which throw.
            Sony.CamEditor.GUI.UIStudio.UserGammaPropertyDataCollection retPropertyDataCollection = new Sony.CamEditor.GUI.UIStudio.UserGammaPropertyDataCollection();

            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(userGammaName))
            {
                try
                {
                    UserGammaPropertyDataStruct unmanaUserGammaProperty = new UserGammaPropertyDataStruct();
                    IntPtr pUnmanaStruct = Marshal.AllocHGlobal(Marshal.SizeOf(unmanaUserGammaProperty));
                    // The default struct is copied in so the native call starts from initialised
                    // string pointers and lengths.
                    Marshal.StructureToPtr(unmanaUserGammaProperty, pUnmanaStruct, false);

                    // The name is passed terminated with '\0', as in every by-name call here.
                    GetUserGammaPropertyDataByName(pCfe, (userGammaName + "\0").ToCharArray(), pUnmanaStruct);

                    unmanaUserGammaProperty = (UserGammaPropertyDataStruct)Marshal.PtrToStructure(pUnmanaStruct, typeof(UserGammaPropertyDataStruct));

                    int namelen = unmanaUserGammaProperty.UserGammaNameLength;
                    // PtrToStringUni copies exactly namelen UTF-16 characters. The native length
                    // counts characters, not bytes, and the text needs no terminator; a length of
                    // 0 yields an empty string.
                    retPropertyDataCollection.UserGammaName = Marshal.PtrToStringUni(unmanaUserGammaProperty.UserGammaName, namelen);

                    int comment1Len = unmanaUserGammaProperty.UserGammaComment1Length;
                    retPropertyDataCollection.UserGammaComment1 = Marshal.PtrToStringUni(unmanaUserGammaProperty.UserGammaComment1, comment1Len);

                    int comment2Len = unmanaUserGammaProperty.UserGammaComment2Length;
                    retPropertyDataCollection.UserGammaComment2 = Marshal.PtrToStringUni(unmanaUserGammaProperty.UserGammaComment2, comment2Len);

                    int updateLen = unmanaUserGammaProperty.UserGammaUpdateLength;
                    retPropertyDataCollection.UserGammaUpdate = Marshal.PtrToStringUni(unmanaUserGammaProperty.UserGammaUpdate, updateLen);

                    // Version and id are plain values copied unchanged; only the four text fields
                    // need pointer reads.
                    retPropertyDataCollection.UserGammaVersion = unmanaUserGammaProperty.UserGammaVersion;
                    retPropertyDataCollection.UserGammaID = unmanaUserGammaProperty.UserGammaID;

                    // Every string is copied into managed memory before ReleaseUserGammaProperty
                    // is handed the block, then the block itself is freed.
                    ReleaseUserGammaProperty(pUnmanaStruct);
                    Marshal.FreeHGlobal(pUnmanaStruct);
                }
                catch
                {
                }

            }
            // Any exception inside the try is discarded, leaving the fields read so far.
            return retPropertyDataCollection;
        }


        /// <summary>
        /// Get property data of UserMLUT.
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="usermlutName">The name of UserMLUT</param>
        /// <returns>Property data of UserMLUT</returns>
        public static Sony.CamEditor.GUI.UIStudio.UserMLUTPropertyDataCollection GetUserMLUTPropertyDataByName_Method(IntPtr pCfe, string usermlutName)
        {
            Sony.CamEditor.GUI.UIStudio.UserMLUTPropertyDataCollection retPropertyDataCollection = new Sony.CamEditor.GUI.UIStudio.UserMLUTPropertyDataCollection();

            // Same guard as the UserGamma reader: nothing is called and an empty collection comes
            // back for a zero pointer or missing name.
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(usermlutName))
            {
                try
                {
                    UserMLUTPropertyDataStruct unmanaUserMLUTProperty = new UserMLUTPropertyDataStruct();
                    IntPtr pUnmanaStruct = Marshal.AllocHGlobal(Marshal.SizeOf(unmanaUserMLUTProperty));
                    Marshal.StructureToPtr(unmanaUserMLUTProperty, pUnmanaStruct, false);

                    GetUserMLUTPropertyDataByName(pCfe, (usermlutName + "\0").ToCharArray(), pUnmanaStruct);

                    unmanaUserMLUTProperty = (UserMLUTPropertyDataStruct)Marshal.PtrToStructure(pUnmanaStruct, typeof(UserMLUTPropertyDataStruct));

                    // Four text fields are read, each as pointer plus character count. Unlike the
                    // UserGamma reader, no version is copied, only the id.
                    int namelen = unmanaUserMLUTProperty.UserMLUTNameLength;
                    retPropertyDataCollection.UserMLutName = Marshal.PtrToStringUni(unmanaUserMLUTProperty.UserMLUTName, namelen);

                    int comment1Len = unmanaUserMLUTProperty.UserMLUTComment1Length;
                    retPropertyDataCollection.Comment1 = Marshal.PtrToStringUni(unmanaUserMLUTProperty.UserMLUTComment1, comment1Len);

                    int comment2Len = unmanaUserMLUTProperty.UserMLUTComment2Length;
                    retPropertyDataCollection.Comment2 = Marshal.PtrToStringUni(unmanaUserMLUTProperty.UserMLUTComment2, comment2Len);

                    int updateLen = unmanaUserMLUTProperty.UserMLUTUpdateLength;
                    retPropertyDataCollection.UserMLutUpdate = Marshal.PtrToStringUni(unmanaUserMLUTProperty.UserMLUTUpdate, updateLen);

                    retPropertyDataCollection.UserMLutID = unmanaUserMLUTProperty.UserMLUTID;

                    // Release the native strings, then free the managed-allocated block.
                    ReleaseUserMLUTProperty(pUnmanaStruct);
                    Marshal.FreeHGlobal(pUnmanaStruct);
                }
                catch
                {
                }

            }
            return retPropertyDataCollection;
        }

        /// <summary>
        /// Get property data of curve.
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="curveName">Curve name</param>
        /// <returns>Property data of curve</returns>
        public static Sony.CamEditor.GUI.UIStudio.CurvePropertyDataCollection GetCurvePropertyDataByName_Method(IntPtr pCfe, string curveName)
        {
            Sony.CamEditor.GUI.UIStudio.CurvePropertyDataCollection retPropertyDataCollection = new Sony.CamEditor.GUI.UIStudio.CurvePropertyDataCollection();

            // A zero pointer or a null or empty name skips the native call and returns the empty
            // collection.
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(curveName))
            {
                try
                {
                    CurvePropertyDataStruct unmanaCurveProperty = new CurvePropertyDataStruct();
                    IntPtr pUnmanaStruct = Marshal.AllocHGlobal(Marshal.SizeOf(unmanaCurveProperty));
                    Marshal.StructureToPtr(unmanaCurveProperty, pUnmanaStruct, false);

                    GetCurvePropertyDataByName(pCfe, (curveName + "\0").ToCharArray(), pUnmanaStruct);

                    unmanaCurveProperty = (CurvePropertyDataStruct)Marshal.PtrToStructure(pUnmanaStruct, typeof(CurvePropertyDataStruct));

                    // The curve record carries six text fields (name, base, two comments, update,
                    // library base), each read with its own character count.
                    int namelen = unmanaCurveProperty.CurveNameLength;
                    retPropertyDataCollection.CurveName = Marshal.PtrToStringUni(unmanaCurveProperty.CurveName, namelen);

                    int baselen = unmanaCurveProperty.CurveBaseLength;
                    retPropertyDataCollection.CurveBase = Marshal.PtrToStringUni(unmanaCurveProperty.CurveBase, baselen);

                    int comment1Len = unmanaCurveProperty.CurveComment1Length;
                    retPropertyDataCollection.CurveComment1 = Marshal.PtrToStringUni(unmanaCurveProperty.CurveComment1, comment1Len);

                    int comment2Len = unmanaCurveProperty.CurveComment2Length;
                    retPropertyDataCollection.CurveComment2 = Marshal.PtrToStringUni(unmanaCurveProperty.CurveComment2, comment2Len);

                    int updateLen = unmanaCurveProperty.CurveUpdateLength;
                    retPropertyDataCollection.CurveUpdate = Marshal.PtrToStringUni(unmanaCurveProperty.CurveUpdate, updateLen);

                    // Version, color, id and secure code are copied as values without any mapping.
                    retPropertyDataCollection.CurveVersion = unmanaCurveProperty.CurveVersion;
                    retPropertyDataCollection.CurveColor = unmanaCurveProperty.CurveColor;

                    int libraryLen = unmanaCurveProperty.CurveLibraryBaseLength;
                    retPropertyDataCollection.CurveLibraryBase = Marshal.PtrToStringUni(unmanaCurveProperty.CurveLibraryBase, libraryLen);
                    retPropertyDataCollection.CurveID = unmanaCurveProperty.CurveID;
                    retPropertyDataCollection.CurveSecureCode = unmanaCurveProperty.CurveSecureCode;

                    // The release call and FreeHGlobal follow the last string read, in that order.
                    ReleaseCurveProperty(pUnmanaStruct);
                    Marshal.FreeHGlobal(pUnmanaStruct);
                }
                catch
                {
                }

            }
            return retPropertyDataCollection;
        }

        /// <summary>
        /// Get Monitor LUT property.
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="curveName">Monitor LUT name</param>
        /// <returns>MonitorLutPropertyDataCollection</returns>
        public static Sony.CamEditor.GUI.UIStudio.MonitorLutPropertyDataCollection GetMLUTPropertyDataByName_Method(IntPtr pCfe, string curveName)
        {
            Sony.CamEditor.GUI.UIStudio.MonitorLutPropertyDataCollection retPropertyDataCollection = new Sony.CamEditor.GUI.UIStudio.MonitorLutPropertyDataCollection();

            // The parameter named curveName is the monitor LUT name. An empty value returns the
            // empty collection without a native call.
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(curveName))
            {
                try
                {
                    MLUTPropertyDataStruct unmanaCurveProperty = new MLUTPropertyDataStruct();
                    IntPtr pUnmanaStruct = Marshal.AllocHGlobal(Marshal.SizeOf(unmanaCurveProperty));
                    Marshal.StructureToPtr(unmanaCurveProperty, pUnmanaStruct, false);

                    GetMLUTPropertyDataByName(pCfe, (curveName + "\0").ToCharArray(), pUnmanaStruct);

                    unmanaCurveProperty = (MLUTPropertyDataStruct)Marshal.PtrToStructure(pUnmanaStruct, typeof(MLUTPropertyDataStruct));

                    // Five text fields are read the same way: LUT name, main gamma name, display
                    // gamma name, comment and update.
                    int nameLen = unmanaCurveProperty.MLutNameLength;
                    retPropertyDataCollection.MonitorLutName = Marshal.PtrToStringUni(unmanaCurveProperty.MLutName, nameLen);

                    int mainlen = unmanaCurveProperty.MainGammaNameLength;
                    retPropertyDataCollection.MainGammaName = Marshal.PtrToStringUni(unmanaCurveProperty.MainGammaName, mainlen);

                    int displayGammalen = unmanaCurveProperty.DisplayGammaNameLength;
                    retPropertyDataCollection.DiaplayGammaName = Marshal.PtrToStringUni(unmanaCurveProperty.DisplayGammaName, displayGammalen);

                    int commentLen = unmanaCurveProperty.MLUTCommentLength;
                    retPropertyDataCollection.MonitorLutComment = Marshal.PtrToStringUni(unmanaCurveProperty.MLUTComment, commentLen);

                    int updateLen = unmanaCurveProperty.MLUTUpdateLength;
                    retPropertyDataCollection.MonitorLutUpdate = Marshal.PtrToStringUni(unmanaCurveProperty.MLUTUpdate, updateLen);

                    // Native codes 0, 1, 2 and 3 map to NONE, ON, OFF and DISABLE. Any other value
                    // leaves CDLState as the collection was constructed.
                    if (0 == unmanaCurveProperty.CDLState)
                    {
                        retPropertyDataCollection.CDLState = CDLState.NONE;
                    }
                    else if (1 == unmanaCurveProperty.CDLState)
                    {
                        retPropertyDataCollection.CDLState = CDLState.ON;
                    }
                    else if (2 == unmanaCurveProperty.CDLState)
                    {
                        retPropertyDataCollection.CDLState = CDLState.OFF;
                    }
                    else if (3 == unmanaCurveProperty.CDLState)
                    {
                        retPropertyDataCollection.CDLState = CDLState.DISABLE;
                    }

                    // The id is copied unchanged.
                    retPropertyDataCollection.MonitorLutID = unmanaCurveProperty.MLUTID;

                    // Only 1 maps to MLUTFile. Every other value, 0 included, maps to ASCLUT, so
                    // an unexpected code reads as ASCLUT.
                    if (1 == unmanaCurveProperty.FileType)
                    {
                        retPropertyDataCollection.FileType = UserMLUTFileType.MLUTFile;
                    }
                    else
                    {
                        retPropertyDataCollection.FileType = UserMLUTFileType.ASCLUT;
                    }
                    // Only 1 gives true; any other value, for example 2, gives false.
                    if (1 == unmanaCurveProperty.DisplayLibType)
                    {
                        retPropertyDataCollection.DisplayLibType = true;
                    }
                    else
                    {
                        retPropertyDataCollection.DisplayLibType = false;
                    }
                    // Release and free come after the last field read.
                    ReleaseMLUTProperty(pUnmanaStruct);
                    Marshal.FreeHGlobal(pUnmanaStruct);
                }
                catch
                {
                }

            }
            return retPropertyDataCollection;
        }


        #region "for Hashtable usage"
        /// <summary>
        /// Get all the name of file which has been opened in CommonControl
        /// </summary>
        /// <returns>Name Collection of file</returns>
        public static Hashtable GetAllOpenCfeName_Method()
        {
            // Returned empty when no CommonControl is set. This differs from the GetAllCopied
            // methods below, which throw in that case.
            Hashtable ret = new Hashtable();
            // The names come from the shared CommonControl handle, not from a single CFE
            // controller.
            IntPtr pCommonControl = CommonControlWrapper.CommonControl;

            if (IntPtr.Zero != pCommonControl)
            {
                // GetAllOpenCfeName already has the two-pointer shape the delegate needs, so it is
                // bound directly.
                DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllOpenCfeName);
                ret = CfeWrapper.GetStringArrayFromDLL(pCommonControl, dllMethod);
            }
            return ret;
        }

        /// <summary>
        /// Get name collection of UserGamma
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="curveName">Curve name</param>
        /// <returns>Hashtable of UserGamma name and Id number </returns>
        public static Hashtable GetUserGammaNameOwnByCurve_Method(IntPtr pCfe, string curveName)
        {
            Hashtable ret = new Hashtable();
            // The delegate carries only two pointers, so the curve name reaches
            // GetUserGammaNameOwnByCurve_TmpMethod through the static SPECIAL_NAME_BUFFER. It has
            // to be set before GetStringArrayFromDLL runs the delegate.
            SPECIAL_NAME_BUFFER = curveName;
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetUserGammaNameOwnByCurve_TmpMethod);
            ret = CfeWrapper.GetStringArrayFromDLL(pCfe, dllMethod);
            // Clearing the buffer afterwards makes any later run of the tmp method skip its native
            // call.
            SPECIAL_NAME_BUFFER = string.Empty;
            return ret;
        }
        private static void GetUserGammaNameOwnByCurve_TmpMethod(IntPtr pCfe, IntPtr pTransfer)
        {
            // With an empty buffer the native call is skipped. The transfer struct keeps the count
            // it was constructed with, and GetStringArrayFromDLL reads only that many entries.
            if (SPECIAL_NAME_BUFFER.Length > 0)
            {
                GetUserGammaNameOwnByCurve(pCfe, (SPECIAL_NAME_BUFFER + "\0").ToCharArray(), pTransfer);
            }
        }


        /// <summary>
        /// Get name and ID collection from DLL
        /// </summary>
        /// <param name="pObject">Pointer of CFEController</param>
        /// <param name="dllMethod">Method Handle of DLL</param>
        /// <returns>Hashtable contains name and ID</returns>
        private static Hashtable GetStringArrayFromDLL(IntPtr pObject, DLLGetStringArrayMethodHandle dllMethod)
        {
            // A zero object pointer or null delegate throws before any allocation. The object may
            // be a controller, a user gamma, a user MLUT or the common control, depending on the
            // caller.
            if (IntPtr.Zero == pObject)
            {
                throw new ArgumentNullException("GetStringArrayFromDLL : pCfe");
            }
            if (null == dllMethod)
            {
                throw new ArgumentNullException("GetStringArrayFromDLL : dllMethod");
            }

            // Keys are the native ids boxed as int and values are the names. Lookups must
            // therefore use int keys, as the selected-name methods below do.
            Hashtable retHashTable = new Hashtable();

            try
            {
                StringArrayTransferStruct transfer = new StringArrayTransferStruct();
                IntPtr pDLLInfo = Marshal.AllocHGlobal(Marshal.SizeOf(transfer));
                Marshal.StructureToPtr(transfer, pDLLInfo, false);
                // The delegate is where the native lister fills the block with a count and the
                // address of its entry array.
                dllMethod(pObject, pDLLInfo);
                transfer = (StringArrayTransferStruct)Marshal.PtrToStructure(pDLLInfo, typeof(StringArrayTransferStruct));

                // A count of 0 skips the loop and returns an empty table.
                int count = transfer.count;

                for (int i = 0; i < count; i++)
                {
                    SingleStringArrayStruct singleArray;
                    // Entries are read at a stride of the unmanaged size of SingleStringArrayStruct
                    // (a length, a pointer and an id: 12 bytes in a 32-bit process, 24 in a 64-bit
                    // one).
                    IntPtr tmp_pSingleStringArray = new IntPtr(transfer.pStrArray.ToInt64() + i * Marshal.SizeOf(typeof(SingleStringArrayStruct)));
                    singleArray = (SingleStringArrayStruct)Marshal.PtrToStructure(tmp_pSingleStringArray, typeof(SingleStringArrayStruct));

                    int longname = singleArray.length;
                    IntPtr oneName = singleArray.pSingleStr;
                    // Length counts UTF-16 characters, as in the property readers.
                    string singleStrTmp = Marshal.PtrToStringUni(oneName, longname);


                    int id = singleArray.id;
                    // Hashtable.Add throws on a repeated id. The empty catch then returns the
                    // entries added before the duplicate.
                    retHashTable.Add(id, singleStrTmp);
                }
                // ReleaseStringArrayTransferName runs only after every name has been copied into
                // managed strings; the block is freed after it.
                ReleaseStringArrayTransferName(pDLLInfo);
                Marshal.FreeHGlobal(pDLLInfo);
            }
            catch
            {
            }
            // Empty or partial whenever a step inside the try threw.
            return retHashTable;
        }

        /// <summary>
        /// Get name collection of curve
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <returns>Hashtable of the name and Id of curve</returns>
        public static Hashtable GetAllCurveName_Method(IntPtr pCfe)
        {
            // This and the four listers after it bind one native function to
            // GetStringArrayFromDLL. A zero pCfe throws ArgumentNullException rather than
            // returning an empty table.
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllCurveName);
            return GetStringArrayFromDLL(pCfe, dllMethod);
        }
        /// <summary>
        /// Get name collection of MonitorLUT
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <returns>Hashtable of the name and Id of MonitorLut</returns>
        public static Hashtable GetAllMLUTName_Method(IntPtr pCfe)
        {
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllMLUTName);
            return GetStringArrayFromDLL(pCfe, dllMethod);
        }
        /// <summary>
        /// Get name collection of UserGamma
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <returns>Hashtable of UserGamma name and Id number </returns>
        public static Hashtable GetAllUserGammaName_Method(IntPtr pCfe)
        {
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllUserGammaName);
            return GetStringArrayFromDLL(pCfe, dllMethod);
        }

        /// <summary>
        /// Get name collection of UserMLUT
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <returns>Hashtable of UserMLUT name and Id number </returns>
        public static Hashtable GetAllUserMLUTName_Method(IntPtr pCfe)
        {
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllUserMLUTName);
            return GetStringArrayFromDLL(pCfe, dllMethod);
        }

        /// <summary>
        /// GetCurveNameOnGraph
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <returns>Hashtable of the name and Id of curve on graph</returns>
        public static Hashtable GetCurveNameOnGraph_Method(IntPtr pCfe)
        {
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetCurveNameOnGraph);
            return GetStringArrayFromDLL(pCfe, dllMethod);
        }


        /// <summary>
        /// Get selected gamma name in special UserGamma
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="userGammaName">The name of UserGamma</param>
        /// <returns>ArrayList of the name of UserGamma selected gamma</returns>
        public static ArrayList GetSelectedGammaNameInUserGamma_Method(IntPtr pCfe, string userGammaName)
        {
            // Both tables are replaced or filled below; a zero pointer or a null or empty name
            // throws before any native call.
            ArrayList retArrayList = new ArrayList();
            Hashtable retHashTable = new Hashtable();
            if (IntPtr.Zero == pCfe)
            {
                throw new ArgumentNullException("GetSelectedGammaNameInUserGamma_Method : pCfe");
            }
            if (null == userGammaName || 0 == userGammaName.Length)
            {
                throw new ArgumentNullException("GetSelectedGammaNameInUserGamma_Method : userGammaName");
            }
            // Resolves the user gamma's own pointer by name; that pointer, not pCfe, is the object
            // the native lister reads from.
            IntPtr pUserGamma = GetUserGammaPointerByName(pCfe, (userGammaName + "\0").ToCharArray());
            retHashTable = GetSelectedGammaNameInUserGamma_TmpMethod(pUserGamma);

            // Exactly SELECTGAMMA_MAX_COUNT entries are required. Any other count throws
            // ArgumentNullException, including an empty table from a swallowed failure.
            if (SELECTGAMMA_MAX_COUNT != retHashTable.Count)
            {
                throw new ArgumentNullException("GetSelectedGammaNameInUserGamma_Method : SELECTGAMMA_MAX_COUNT");
            }


            // Entries are looked up by int key i, so the list is ordered by ids 0 to
            // SELECTGAMMA_MAX_COUNT - 1. If an id in that range is absent, the indexer returns
            // null and a null is added.
            for (int i = 0; i < SELECTGAMMA_MAX_COUNT; i++)
            {
                string SingleGammaName = (string)retHashTable[i];
                retArrayList.Add(SingleGammaName);
            }

            return retArrayList;
        }

        /// <summary>
        /// Get selected MLUT name in user mlut
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="userMLUTName">The name of UserMLUT</param>
        /// <returns>ArrayList of the name of UserMLUT selected MLUT</returns>
        public static ArrayList GetSelectedMLUTNameInUserMLUT_Method(IntPtr pCfe, string userMLUTName)
        {
            ArrayList retArrayList = new ArrayList();
            Hashtable retHashTable = new Hashtable();
            if (IntPtr.Zero == pCfe)
            {
                throw new ArgumentNullException("GetSelectedMLUTNameInUserMLUT_Method : pCfe");
            }
            if (null == userMLUTName || 0 == userMLUTName.Length)
            {
                throw new ArgumentNullException("GetSelectedMLUTNameInUserMLUT_Method : userMLUTName");
            }
            // The user MLUT pointer is resolved by name the same way; a zero result throws in the
            // tmp method.
            IntPtr pUserMLUT = GetUserMLUTPointerByName(pCfe, (userMLUTName + "\0").ToCharArray());
            retHashTable = GetSelectedMLUTNameInUserMLUT_TmpMethod(pUserMLUT);

            // The user MLUT reader checks against the same SELECTGAMMA_MAX_COUNT as the gamma
            // reader, and fills its list in id order the same way.
            if (SELECTGAMMA_MAX_COUNT != retHashTable.Count)
            {
                throw new ArgumentNullException("GetSelectedMLUTNameInUserMLUT_Method : SELECTGAMMA_MAX_COUNT");
            }
            for (int i = 0; i < SELECTGAMMA_MAX_COUNT; i++)
            {
                string SingleGammaName = (string)retHashTable[i];
                retArrayList.Add(SingleGammaName);
            }

            return retArrayList;
        }
        #endregion

        /// <summary>
        /// Get the name of all copy curve name
        /// No need to add refcount after using the API
        /// </summary>
        /// <returns>All the name of copy curve</returns>
        public static Hashtable GetAllCopiedCurveName_Method()
        {
            // Throws when no CommonControl is set, unlike GetAllOpenCfeName_Method.
            IntPtr pCommonControl = CommonControlWrapper.CommonControl;
            if (IntPtr.Zero == pCommonControl)
            {
                throw new ArgumentNullException("GetAllCopiedCurveName_Method : pCommonControl");
            }
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllCopiedCurveName);
            return GetStringArrayFromDLL(pCommonControl, dllMethod);
        }


        /// <summary>
        /// Get the name of all copy userGamma name
        /// No need to add refcount after using the API
        /// </summary>
        /// <returns>The name of all copy userGamma</returns>
        public static Hashtable GetAllCopiedUserGammaName_Method()
        {
            // Same rule as the copied-curve lister: a zero CommonControl throws instead of
            // returning an empty table.
            IntPtr pCommonControl = CommonControlWrapper.CommonControl;
            if (IntPtr.Zero == pCommonControl)
            {
                throw new ArgumentNullException("GetAllCopiedUserGammaName_Method : pCommonControl");
            }
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllCopiedUserGammaName);
            return GetStringArrayFromDLL(pCommonControl, dllMethod);
        }

        /// <summary>
        /// Get selected gamma name from "UserGammaIndex"
        /// </summary>
        /// <param name="pUserGamma">Pointer of UserGamma</param>
        /// <returns>Hashtable contains name and id</returns>
        private static Hashtable GetSelectedGammaNameInUserGamma_TmpMethod(IntPtr pUserGamma)
        {
            // Receives the pointer from GetUserGammaPointerByName; a zero pointer throws here
            // before any native call.
            if (IntPtr.Zero == pUserGamma)
            {
                throw new ArgumentNullException("GetSelectedGammaNameInUserGamma_TmpMethod : pCfe");
            }
            // The native lister takes the user gamma pointer as its object, in the slot other
            // listers use for a controller.
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllSelectedGammaInUserGamma);
            return GetStringArrayFromDLL(pUserGamma, dllMethod);
        }

        /// <summary>
        /// Get selected MLUT name from "UserMLUTIndex"
        /// </summary>
        /// <param name="pUserMLUT">Pointer of UserMLUT</param>
        /// <returns>Hashtable contains name and id</returns>
        private static Hashtable GetSelectedMLUTNameInUserMLUT_TmpMethod(IntPtr pUserMLUT)
        {
            // A zero user MLUT pointer throws before the native lister is bound.
            if (IntPtr.Zero == pUserMLUT)
            {
                throw new ArgumentNullException("GetSelectedMLUTNameInUserMLUT_TmpMethod : pCfe");
            }
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetAllSelectedMLUTInUserMLUT);
            return GetStringArrayFromDLL(pUserMLUT, dllMethod);
        }
        #endregion

        #region "BroadCast Buffer API"
        /// <summary>
        /// Get Curve map buffer Key
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <returns>Hashtable</returns>
        public static Hashtable GetBroadCastMapBufferKey_Method(IntPtr pCfe)
        {
            // Keys and values of the broadcast map buffer come back from two separate calls, each
            // as its own id-keyed table.
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetBroadCastMapBufferKey);
            return GetStringArrayFromDLL(pCfe, dllMethod);
        }

        /// <summary>
        /// Get Curve map buffer Value
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <returns>Hashtable</returns>
        public static Hashtable GetBroadCastMapBufferValue_Method(IntPtr pCfe)
        {
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(CfeWrapper.GetBroadCastMapBufferValue);
            return GetStringArrayFromDLL(pCfe, dllMethod);
        }
        #endregion

        #region "ListViewColumnWidth"
        /// <summary>
        /// Process listview column width
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="columnWidth">ListViewColumnWidthTransfer</param>
        /// <param name="dllMethod">Process method</param>
        private static void SetListViewColumnWidth(IntPtr pCfe, ListViewColumnWidthTransfer columnWidth, ProcessListViewColumnWidthHandle dllMethod)
        {
            // A null delegate throws even when pCfe is zero, while a zero pCfe on its own is
            // ignored silently.
            if (null == dllMethod)
            {
                throw new ArgumentNullException("SetListViewColumnWidth : dllMethod");
            }
            if (IntPtr.Zero != pCfe)
            { 
                try
                {
                    // The struct only supplies the block size and initial contents; the widths
                    // written come from columnWidth.
                    ListViewColumnWidthTransfer columnWidthTransfer = new ListViewColumnWidthTransfer();
                    IntPtr pColumnWidthTransfer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(columnWidthTransfer));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(columnWidthTransfer, pColumnWidthTransfer, false);
                    IntPtr tmp_Pointer;

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64());
                    // Six Int32 values go in at 4-byte steps in the order name, type, comment1,
                    // comment2, base, update (offsets 0, 4, 8, 12, 16, 20). This order must match
                    // the layout the native side reads.
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.nameWidth);

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64() + 1 * 4);
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.typeWidth);

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64() + 2 * 4);
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.comment1Width);

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64() + 3 * 4);
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.comment2Width);

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64() + 4 * 4);
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.baseWidth);

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64() + 5 * 4);
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.updateWidth);

                    // The native call reads the widths from the block. No Release call follows,
                    // because the block holds no native pointers, only values.
                    dllMethod(pCfe, pColumnWidthTransfer);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pColumnWidthTransfer);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The UserMLUT variant writes four widths, name, comment1, comment2 and update, at offsets
        /// 0, 4, 8 and 12.
        /// </summary>
        private static void SetUserMLUTListViewColumnWidth(IntPtr pCfe, UserMLUTListViewColumnWidthTransfer columnWidth, ProcessListViewColumnWidthHandle dllMethod)
        {
            if (null == dllMethod)
            {
                throw new ArgumentNullException("SetListViewColumnWidth : dllMethod");
            }
            if (IntPtr.Zero != pCfe)
            {
                try
                {
                    UserMLUTListViewColumnWidthTransfer columnWidthTransfer = new UserMLUTListViewColumnWidthTransfer();
                    IntPtr pColumnWidthTransfer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(columnWidthTransfer));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(columnWidthTransfer, pColumnWidthTransfer, false);
                    IntPtr tmp_Pointer;

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64());
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.NameWidth);

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64() + 1 * 4);
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.Comment1Width);

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64() + 2 * 4);
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.Comment2Width);

                    tmp_Pointer = new IntPtr(pColumnWidthTransfer.ToInt64() + 3 * 4);
                    System.Runtime.InteropServices.Marshal.WriteInt32(tmp_Pointer, columnWidth.UpdateWidth);

                    // The block is freed right after the native call; any exception is swallowed
                    // and nothing is reported.
                    dllMethod(pCfe, pColumnWidthTransfer);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pColumnWidthTransfer);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Get column width of listview column
        /// </summary>
        /// <param name="pCfe">Pointer of CFEController</param>
        /// <param name="dllMethod">Process method</param>
        /// <returns>The width of the column in listview header</returns>
        private static ListViewColumnWidthTransfer GetListViewColumnWidth(IntPtr pCfe, ProcessListViewColumnWidthHandle dllMethod)
        {
            // A zero pCfe or any failure in the try returns this default struct.
            ListViewColumnWidthTransfer retTransfer = new ListViewColumnWidthTransfer();
            if (IntPtr.Zero != pCfe)
            { 
                try
                {
                    ListViewColumnWidthTransfer transfer = new ListViewColumnWidthTransfer();
                    IntPtr pTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(transfer));
                    Marshal.StructureToPtr(transfer, pTransfer, false);
                    // The delegate writes all six widths into the block, which is copied back in
                    // one step.
                    dllMethod(pCfe, pTransfer);
                    transfer = (ListViewColumnWidthTransfer)Marshal.PtrToStructure(pTransfer, typeof(ListViewColumnWidthTransfer));
                    retTransfer = transfer;
                    // Defaults apply only when name, type, comment1, comment2 and update all read
                    // EMPTY_WIDTH and base is EMPTY_WIDTH or ERROR_COLUMN_WIDTH. Base EMPTY_WIDTH
                    // gives six defaults; base ERROR_COLUMN_WIDTH keeps that marker and gives
                    // five; any real width leaves everything as read.
                    if (retTransfer.baseWidth == ERROR_COLUMN_WIDTH || retTransfer.baseWidth == EMPTY_WIDTH)
                    {
                        if (retTransfer.comment1Width == EMPTY_WIDTH && retTransfer.comment2Width == EMPTY_WIDTH &&
                            retTransfer.nameWidth == EMPTY_WIDTH && retTransfer.typeWidth == EMPTY_WIDTH &&
                            retTransfer.updateWidth == EMPTY_WIDTH)
                        {
                            // Reassigning ERROR_COLUMN_WIDTH keeps the error marker as read, so
                            // only base EMPTY_WIDTH is replaced by BASEWIDTH.
                            if ( retTransfer.baseWidth == ERROR_COLUMN_WIDTH)
                                retTransfer.baseWidth = ERROR_COLUMN_WIDTH;
                            else
                                retTransfer.baseWidth =  BASEWIDTH;
                            retTransfer.comment1Width = COMMENT1WIDTH;  
                            retTransfer.comment2Width = COMMENT2WIDTH;  
                            retTransfer.nameWidth = NAMEWIDTH;        
                            retTransfer.typeWidth = TYPEWIDTH;        
                            retTransfer.updateWidth = UPDATEWIDTH;   
                        }
                    }
                    // Freed with no native release, as the block holds only widths.
                    Marshal.FreeHGlobal(pTransfer);
                }
                catch
                {
                }
            }
            return retTransfer;
        }
        #endregion

        #region Note:Cut file name
        /// <summary>
        /// Cuts the name out of a file name: the part after the last path separator '\\',
        /// without its extension.
        /// </summary>
        /// <param name="fileName">file name or path</param>
        /// <returns>name</returns>
        public static string CutFileNameByChar_Method(string fileName)
        {
            // LastIndexOf returns -1 when there is no '\\', so adding 1 keeps the whole string;
            // '/' is not a separator. For "C:\\data\\gamma.cfe" this gives "gamma.cfe". A null
            // fileName throws NullReferenceException.
            string name = fileName.Substring(fileName.LastIndexOf('\\') + 1);
            int index = name.LastIndexOf('.');
            // Only the last dot counts, so "gamma.cfe" gives "gamma" and "a.b.cfe" gives "a.b". An
            // index of 0 (as in ".cfe") or -1 (no dot) returns the name unchanged.
            return (0 < index) ? name.Substring(0, index) : name;
        }
        #endregion
    }
    #endregion
}
