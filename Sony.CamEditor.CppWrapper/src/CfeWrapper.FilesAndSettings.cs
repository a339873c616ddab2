/*
 * Bridges managed callers to a native CFE library and a shared common-control object. Strings go
 * to the native side as char arrays ending in "\0". Structs are marshalled both ways: a managed
 * struct is copied into an unmanaged HGlobal buffer, the native call fills or reads it, and any
 * string fields are copied into managed strings before the native release and FreeHGlobal.
 * Single-name lookups by id pass the id through the static SPECIAL_ID_BUFFER field into a
 * two-argument callback run by GetStringArrayFromDLL, read the name from key -1 of the returned
 * table, and then reset the field to ERROR_ID, so these lookups rely on running one at a time.
 * Most methods do nothing when a handle is IntPtr.Zero, but many throw ArgumentNullException for
 * an empty name first.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Sony.CamEditor.GUI.UIStudio;
using System.Diagnostics;
using System.Text;

namespace Sony.CamEditor.CppWrapper
{
    public partial class CfeWrapper
    {
        #region copy curve

        /// <summary>
        /// Copy curve data
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        public static void CopyGammaData(IntPtr pCfe, string curveName)
        {
            // The catch below swallows every exception from the id lookup and the copy, so a
            // failed copy returns normally and the caller gets no sign of it.
            try
            {
                if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(curveName))
                {
                    // The copy runs through the process-wide CommonControl handle together with
                    // the Cfe, not through the Cfe alone.
                    IntPtr pCommonControl = CommonControlWrapper.CommonControl;

                    //得到curveId
                    int curveId = GetCurveID(pCfe, (curveName + "\0").ToCharArray());

                    // This is the three-argument native overload, which takes the common control,
                    // the Cfe and the id resolved from the curve name.
                    CopyGammaData(pCommonControl, pCfe, curveId);
                }
            }
            catch
            {
            }
        }

      #endregion

        #region new Cfe

        /// <summary>
        /// Create a new Cfe from the designated file
        /// </summary>
        /// <param name="cfePath"></param>
        /// <returns></returns>
        public static IntPtr NewCfe(string cfePath)
        {
            // A null or empty path returns IntPtr.Zero without calling the native side, so callers
            // must check for a zero handle.
            IntPtr pCfe = IntPtr.Zero;
            if (string.IsNullOrEmpty(cfePath))
            {
                return pCfe;
            }

            IntPtr pCommonControl = CommonControlWrapper.CommonControl;
            // The appended "\0" gives the native side a terminated string, because a char array
            // carries no terminator of its own.
            pCfe = NewCfeFile(pCommonControl, (cfePath + "\0").ToCharArray());
            return pCfe;
        }
        #endregion

        #region Import Lut

        /// <summary>
        /// GetImportLutFormState
        /// </summary>
        /// <param name="pCfe"></param>
        /// <returns></returns>
        public static CfeLutImportFormState GetImportLutFormState_Method(IntPtr pCfe, ImportLutFormType formType)
        {
            // A zero handle throws here, unlike the setters, which skip the call silently.
            if (IntPtr.Zero == pCfe)
            {
                throw new ArgumentNullException("GetImportLutFormState_Method : pCfe");
            }

            // A default struct is copied into the buffer first, so the native call starts from
            // zeroed fields and null string pointers.
            LutImportFormState pFormState = new LutImportFormState();
            IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(pFormState));
            Marshal.StructureToPtr(pFormState, lpStructTransfer, false);

            // The enum is cast to int to select which import form's state the native side reports.
            GetImportLutFormState(pCfe, lpStructTransfer, (int)formType);

            // The struct is read back only after the native call has filled the buffer, so the
            // copy made at allocation time is discarded.
            pFormState = (LutImportFormState)Marshal.PtrToStructure(lpStructTransfer, typeof(LutImportFormState));
            CfeLutImportFormState csFormState = new CfeLutImportFormState();

            //black clip level
            csFormState.BlackXIMP = pFormState.BlackXIMP;
            csFormState.BlackYIMP = pFormState.BlackYIMP;

            //white clip level
            csFormState.WhiteXIMP = pFormState.WhiteXIMP;
            csFormState.WhiteYIMP = pFormState.WhiteYIMP;

            //coordinate
            csFormState.XMapIMP = pFormState.XMapIMP;
            csFormState.YMapIMP = pFormState.YMapIMP;

            //Mapping
            csFormState.MappingIMP = Marshal.PtrToStringUni(pFormState.MappingIMP,
                pFormState.MappingIMPLength);

            // MappingIMP has already been copied into a managed string. The release gets the
            // buffer while it is still allocated, and FreeHGlobal then frees the buffer itself.
            // Swapping these two calls would hand freed memory to the native release.
            ReleaseImportLutFormState(lpStructTransfer);
            Marshal.FreeHGlobal(lpStructTransfer);

            return csFormState;
        }

        /// <summary>
        /// Mirrors the getter. A zero handle skips everything silently. formState.MappingIMP must
        /// be non-null, because its Length is read.
        /// </summary>
        public static void SetImportLutFormState_Method(IntPtr pCfe,
            CfeLutImportFormState formState, ImportLutFormType formType)
        {
            if (IntPtr.Zero != pCfe)
            {
                //black clip level
                LutImportFormState pFormState = new LutImportFormState();
                pFormState.BlackXIMP = formState.BlackXIMP;
                pFormState.BlackYIMP = formState.BlackYIMP;

                //white clip level
                pFormState.WhiteXIMP = formState.WhiteXIMP;
                pFormState.WhiteYIMP = formState.WhiteYIMP;

                //coordinate
                pFormState.XMapIMP = formState.XMapIMP;
                pFormState.YMapIMP = formState.YMapIMP;

                //Mapping
                pFormState.MappingIMP = Marshal.StringToHGlobalUni(formState.MappingIMP);
                // The length counts UTF-16 chars without the terminator that StringToHGlobalUni
                // writes; for example, "Linear" gives 6.
                pFormState.MappingIMPLength = formState.MappingIMP.Length;

                IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(pFormState));
                // fDeleteOld is false because the buffer is freshly allocated and holds no earlier
                // structure to clean up.
                Marshal.StructureToPtr(pFormState, lpStructTransfer, false);

                SetImportLutFormState(pCfe, lpStructTransfer, (int)formType);
                // The string and the buffer are freed only after SetImportLutFormState returns,
                // because the struct in the buffer points at the string during the call.
                Marshal.FreeHGlobal(pFormState.MappingIMP);
                Marshal.FreeHGlobal(lpStructTransfer);
            }
        }

        #endregion

        #region Export Lut
        /// <summary>
        /// GetExportLutFormState
        /// </summary>
        /// <param name="pCfe"></param>
        /// <returns></returns>
        public static CfeLutExportFormState GetExportLutFormState_Method(IntPtr pCfe)
        {
            // Follows the same allocate, fill, read back, copy strings, release and free sequence
            // as the import getter, with two strings (BitDepth and MappingEXP) each read by its
            // own length.
            if (IntPtr.Zero == pCfe)
            {
                throw new ArgumentNullException("GetExportLutFormState_Method : pCfe");
            }

            LutExportFormState pFormState = new LutExportFormState();
            IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(pFormState));
            Marshal.StructureToPtr(pFormState, lpStructTransfer, false);

            GetExportLutFormState(pCfe, lpStructTransfer);

            pFormState = (LutExportFormState)Marshal.PtrToStructure(lpStructTransfer, typeof(LutExportFormState));
            CfeLutExportFormState csFormState = new CfeLutExportFormState();

            csFormState.BlackXEXP = pFormState.BlackXEXP;
            csFormState.BlackYEXP = pFormState.BlackYEXP;

            //white clip level
            csFormState.WhiteXEXP = pFormState.WhiteXEXP;
            csFormState.WhiteYEXP = pFormState.WhiteYEXP;

            //coordinate
            csFormState.XMapEXP = pFormState.XMapEXP;
            csFormState.YMapEXP = pFormState.YMapEXP;

            //Mapping
            csFormState.BitDepth = Marshal.PtrToStringUni(pFormState.BitDepth,
                    pFormState.BitDepthLength);
            // Each string is read with its own length field, so the result holds exactly that many
            // chars and no terminator is needed.
            csFormState.MappingEXP = Marshal.PtrToStringUni(pFormState.MappingEXP,
                pFormState.MappingExpLength);

            // Both strings are already managed copies, so the native release and the FreeHGlobal
            // leave csFormState with no pointers into native memory.
            ReleaseExportLutFormState(lpStructTransfer);
            Marshal.FreeHGlobal(lpStructTransfer);

            return csFormState;
        }



        public static CfeInverseLutExportFormState GetInvLutExportLutFormState_Method(IntPtr pCfe)
        {
            if (IntPtr.Zero == pCfe)
            {
                throw new ArgumentNullException("GetExportLutFormState_Method : pCfe");
            }

            InverseLutExportFormState pFormState = new InverseLutExportFormState();
            IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(pFormState));
            Marshal.StructureToPtr(pFormState, lpStructTransfer, false);

            GetInvLutExportLutFormState(pCfe, lpStructTransfer);

            pFormState = (InverseLutExportFormState)Marshal.PtrToStructure(lpStructTransfer, typeof(InverseLutExportFormState));
            CfeInverseLutExportFormState csFormState = new CfeInverseLutExportFormState();

            //black clip level
            csFormState.IBlackXEXP = pFormState.IBlackXEXP;
            csFormState.IBlackYEXP = pFormState.IBlackYEXP;

            //white clip level
            csFormState.IWhiteXEXP = pFormState.IWhiteXEXP;
            csFormState.IWhiteYEXP = pFormState.IWhiteYEXP;

            //coordinate
            csFormState.IXMapEXP = pFormState.IXMapEXP;
            csFormState.IYMapEXP = pFormState.IYMapEXP;

            //Mapping
            csFormState.IBitDepth = Marshal.PtrToStringUni(pFormState.IBitDepth,
                    pFormState.IBitDepthLength);
            csFormState.IMappingEXP = Marshal.PtrToStringUni(pFormState.IMappingEXP,
                pFormState.IMappingExpLength);

            // This is the inverse-specific release, paired with GetInvLutExportLutFormState; the
            // other release calls in this class take their own struct types.
            ReleaseInvExportLutFormState(lpStructTransfer);
            Marshal.FreeHGlobal(lpStructTransfer);

            return csFormState;
        }

        /// <summary>
        /// Both MappingEXP and BitDepth must be non-null, because each one's Length is read after
        /// it is copied to unmanaged memory.
        /// </summary>
        public static void SetExportLutFormState_Method(IntPtr pCfe,
            CfeLutExportFormState formState)
        {
            if (IntPtr.Zero != pCfe)
            {
                //black clip level
                LutExportFormState pFormState = new LutExportFormState();
                pFormState.BlackXEXP = formState.BlackXEXP;
                pFormState.BlackYEXP = formState.BlackYEXP;

                //white clip level
                pFormState.WhiteXEXP = formState.WhiteXEXP;
                pFormState.WhiteYEXP = formState.WhiteYEXP;

                //coordinate
                pFormState.XMapEXP = formState.XMapEXP;
                pFormState.YMapEXP = formState.YMapEXP;

                //Mapping
                pFormState.MappingEXP = Marshal.StringToHGlobalUni(formState.MappingEXP);
                // The lengths are in chars; for example, BitDepth "10" gives BitDepthLength 2.
                pFormState.MappingExpLength = formState.MappingEXP.Length;

                pFormState.BitDepth = Marshal.StringToHGlobalUni(formState.BitDepth);
                pFormState.BitDepthLength = formState.BitDepth.Length;

                IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(pFormState));
                Marshal.StructureToPtr(pFormState, lpStructTransfer, false);

                // Both unmanaged strings are referenced from the struct in the buffer, so all
                // three allocations stay alive until this call returns.
                SetExportLutFormState(pCfe, lpStructTransfer);
                Marshal.FreeHGlobal(pFormState.MappingEXP);
                Marshal.FreeHGlobal(pFormState.BitDepth);
                // The two strings and the buffer are three separate HGlobal allocations, and each
                // needs its own FreeHGlobal.
                Marshal.FreeHGlobal(lpStructTransfer);
            }
        }


        

        /// <summary>
        /// Inverse counterpart of SetExportLutFormState_Method. IMappingEXP and IBitDepth must be
        /// non-null.
        /// </summary>
        public static void SetInvLutExportLutFormState_Method(IntPtr pCfe,
            CfeInverseLutExportFormState formState)
        {
            if (IntPtr.Zero != pCfe)
            {
                //black clip level
                InverseLutExportFormState pFormState = new InverseLutExportFormState();
                pFormState.IBlackXEXP = formState.IBlackXEXP;
                pFormState.IBlackYEXP = formState.IBlackYEXP;

                //white clip level
                pFormState.IWhiteXEXP = formState.IWhiteXEXP;
                pFormState.IWhiteYEXP = formState.IWhiteYEXP;

                //coordinate
                pFormState.IXMapEXP = formState.IXMapEXP;
                pFormState.IYMapEXP = formState.IYMapEXP;

                //Mapping
                pFormState.IMappingEXP = Marshal.StringToHGlobalUni(formState.IMappingEXP);
                pFormState.IMappingExpLength = formState.IMappingEXP.Length;

                pFormState.IBitDepth = Marshal.StringToHGlobalUni(formState.IBitDepth);
                pFormState.IBitDepthLength = formState.IBitDepth.Length;

                IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(pFormState));
                Marshal.StructureToPtr(pFormState, lpStructTransfer, false);

                SetInvLutExportLutFormState(pCfe, lpStructTransfer);
                Marshal.FreeHGlobal(pFormState.IMappingEXP);
                Marshal.FreeHGlobal(pFormState.IBitDepth);
                // The two strings and the struct buffer are freed after the native call in the
                // same order as the non-inverse setter.
                Marshal.FreeHGlobal(lpStructTransfer);
            }
        }
        #endregion

        #region Set/Get CommonControl

        /// <summary>
        /// Set IP addr to CommonControl
        /// </summary>
        /// <param name="ipValue"></param>
        public static void SetIPAddress_Method(IntPtr pCommonControl, string ipValue)
        {
            // The value is checked before the handle, so an empty value throws even when the
            // handle is zero; a valid value with a zero handle is silently ignored.
            if (ipValue == null || ipValue.Length == 0)
            {
                throw new ArgumentNullException("SetIPAddress_Method : ipValue");
            }

            if (IntPtr.Zero != pCommonControl)
            {
                SetIPAddress(pCommonControl, (ipValue + "\0").ToCharArray());
            }

        }

        /// <summary>
        /// Get IP address from CammonControl
        /// </summary>
        /// <param name="pCommonControl"></param>
        /// <returns></returns>
        public static string GetIPAddress_Method(IntPtr pCommonControl)
        {
            if (IntPtr.Zero == pCommonControl)
            {
                throw new ArgumentNullException("GetIPAddress_Method : pCommonControl");
            }

            // The native side returns a pointer plus a char count (totalSize) in this struct
            // instead of writing into a caller buffer.
            SingleStringStruct stringAddr = new SingleStringStruct();
            //initial stringAddres
            IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(stringAddr));
            Marshal.StructureToPtr(stringAddr, lpStructTransfer, false);

            GetIPAddress(pCommonControl, lpStructTransfer);

            //unmarshal
            stringAddr = (SingleStringStruct)Marshal.PtrToStructure(lpStructTransfer, typeof(SingleStringStruct));
            // PtrToStringUni with an explicit length reads exactly totalSize UTF-16 chars; for
            // example, 5 reads 10 bytes and ignores any terminator.
            string ipValue = Marshal.PtrToStringUni(stringAddr.strPointer, stringAddr.totalSize);
            // The native release is called only after the string has been copied into managed
            // memory.
            ReleaseSingleStringPointer(lpStructTransfer);
            Marshal.FreeHGlobal(lpStructTransfer);

            return ipValue;
        }

        /// <summary>
        /// Set work path to CommonControl
        /// </summary>
        /// <param name="pCommonControl"></param>
        /// <param name="key"></param>
        /// <param name="pathValue"></param>
        public static void SetWorkPath_Method(IntPtr pCommonControl, string key, string pathValue)
        {
            // Nothing is stored unless the handle, key and path are all present. When they are,
            // the same path is written under five fixed key names, so the open, save-as, export,
            // import and new locations all end up equal.
            if (IntPtr.Zero != pCommonControl && !string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(pathValue))
            {
                // The StringBuilder only carries the literal key, and its ToString result is
                // terminated like every other string passed in.
                StringBuilder stringBuilder = new StringBuilder("OpenPath");
                SetWorkPath(pCommonControl, (stringBuilder.ToString() + "\0").ToCharArray(), (pathValue + "\0").ToCharArray());

                stringBuilder = new StringBuilder("SaveAsPath");
                SetWorkPath(pCommonControl, (stringBuilder.ToString() + "\0").ToCharArray(), (pathValue + "\0").ToCharArray());

                stringBuilder = new StringBuilder("ExportPath");
                SetWorkPath(pCommonControl, (stringBuilder.ToString() + "\0").ToCharArray(), (pathValue + "\0").ToCharArray());

                stringBuilder = new StringBuilder("ImportPath");
                SetWorkPath(pCommonControl, (stringBuilder.ToString() + "\0").ToCharArray(), (pathValue + "\0").ToCharArray());

                stringBuilder = new StringBuilder("NewPath");
                SetWorkPath(pCommonControl, (stringBuilder.ToString() + "\0").ToCharArray(), (pathValue + "\0").ToCharArray());
            }


        }


        /// <summary>
        /// Get work path from CommonControl
        /// </summary>
        /// <param name="pCommonControl"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetWorkPath_Method(IntPtr pCommonControl, string key)
        {
            // Unlike the setter, the getter throws for a zero handle or an empty key.
            if (IntPtr.Zero == pCommonControl)
            {
                throw new ArgumentNullException("GetWorkPath_Method : pCommonControl");
            }

            if (key == null || key.Length == 0)
            {
                throw new ArgumentNullException("GetWorkPath_Method : key");
            }

            SingleStringStruct stringPath = new SingleStringStruct();
            //initial stringAddres
            IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(stringPath));
            Marshal.StructureToPtr(stringPath, lpStructTransfer, false);

            // The key is passed as given, so it must match one of the names the native side
            // stores.
            GetWorkPath(pCommonControl, (key + "\0").ToCharArray(), lpStructTransfer);

            //unmarshal
            stringPath = (SingleStringStruct)Marshal.PtrToStructure(lpStructTransfer, typeof(SingleStringStruct));
            // The string is copied before the native release, which is given the struct buffer
            // that holds the pointer.
            string filePath = Marshal.PtrToStringUni(stringPath.strPointer, stringPath.totalSize);
            ReleaseSingleStringPointer(lpStructTransfer);
            Marshal.FreeHGlobal(lpStructTransfer);

            // A stored value that is an existing directory is returned unchanged.
            if (Directory.Exists(filePath))
            {
                return filePath;
            }

            // For example, C:\a\b.cfe becomes C:\a; a value with no directory separator is kept whole.
            int index = filePath.LastIndexOf(Path.DirectorySeparatorChar);
            // Without a separator the whole value is kept and checked as a directory below.
            if (-1 != index)
            {
                filePath = filePath.Substring(0, index);
            }

            // If the trimmed value is still not a directory, the sample data directory is used
            // instead.
            if (!Directory.Exists(filePath))
            {
                filePath = UIStudioUtility.SampleDataDirectory;

                if (!Directory.Exists(filePath))
                {
                    // Creation errors are swallowed, so the returned path may not exist when the
                    // directory could not be created.
                    try
                    {
                        Directory.CreateDirectory(filePath);
                    }
                    catch
                    {
                    }
                }
            }

            return filePath;

        }

        /// <summary>
        /// Set NetworkAdapter addr to CommonControl
        /// </summary>
        /// <param name="networkAdapter"></param>
        public static void SetNetworkAdapter_Method(IntPtr pCommonControl, string networkAdapter)
        {
            // Same validation as the IP setter: an empty value throws before the handle is
            // checked.
            if (networkAdapter == null || networkAdapter.Length == 0)
            {
                throw new ArgumentNullException("SetIPAddress_Method : ipValue");
            }

            if (IntPtr.Zero != pCommonControl)
            {
                SetNetworkAdapter(pCommonControl, (networkAdapter + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// Get Network addreer from CammonControl
        /// </summary>
        /// <param name="pCommonControl"></param>
        /// <returns></returns>
        public static string GetNetworkAdapter_Method(IntPtr pCommonControl)
        {
            if (IntPtr.Zero == pCommonControl)
            {
                throw new ArgumentNullException("GetIPAddress_Method : pCommonControl");
            }

            SingleStringStruct stringAddr = new SingleStringStruct();
            //initial stringAddres
            IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(stringAddr));
            Marshal.StructureToPtr(stringAddr, lpStructTransfer, false);

            GetNetworkAdapter(pCommonControl, lpStructTransfer);

            //unmarshal
            stringAddr = (SingleStringStruct)Marshal.PtrToStructure(lpStructTransfer, typeof(SingleStringStruct));
            string networkAdapter = string.Empty;
            // Unlike the IP getter, a zero string pointer yields string.Empty instead of reading
            // from a null address.
            if (IntPtr.Zero != stringAddr.strPointer)
            {
                networkAdapter = Marshal.PtrToStringUni(stringAddr.strPointer,
                    stringAddr.totalSize);
            }


            // The release runs whether or not a string was returned.
            ReleaseSingleStringPointer(lpStructTransfer);
            Marshal.FreeHGlobal(lpStructTransfer);

            return networkAdapter;
        }
        #endregion

        #region GetCurrentFocusCurveNameInCfe_Method

        /// <summary>
        /// Get current focus curve name
        /// </summary>
        /// <param name="pCfe"></param>
        /// <returns></returns>
        public static string GetCurrentFocusCurveNameInCfe_Method(IntPtr pCfe)
        {
            // The new Hashtable is immediately replaced by the one GetStringArrayFromDLL returns.
            // The native call matches the delegate signature and is run through that helper.
            Hashtable ht = new Hashtable();
            DLLGetStringArrayMethodHandle pGetStrArrayMethod
                = new DLLGetStringArrayMethodHandle(GetCurrentFocusCurveNameInCfe);
            ht = GetStringArrayFromDLL(pCfe, pGetStrArrayMethod);

            //the return string
            return (string)ht[-1];
        }

        #endregion

        #region GetStringArrayListFromDLL_Method

        /// <summary>
        /// GetStringArrayListFromDLL
        /// It returns an arraylist of selectGammaName
        /// </summary>
        /// <param name="pObject"></param>
        /// <returns></returns>
        private static ArrayList GetStringArrayListFromDLL(IntPtr pObject)
        {
            if (IntPtr.Zero == pObject)
            {
                throw new ArgumentNullException("GetStringArrayFromDLL : pCfe");
            }
            ArrayList al = new ArrayList();
            // The catch swallows every failure and returns the items collected so far, which may
            // be an empty list.
            try
            {
                //get string by using dynamic link library
                StringArrayTransferStruct myStrTrans = new StringArrayTransferStruct();
                IntPtr lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(myStrTrans));
                Marshal.StructureToPtr(myStrTrans, lpStructTransfer, false);

                // The native call fills the struct with an item count and a pointer to an array of
                // pointer-and-length items.
                GetSelectedGamma(pObject, lpStructTransfer);
                myStrTrans = (StringArrayTransferStruct)Marshal.PtrToStructure(lpStructTransfer, typeof(StringArrayTransferStruct));
                // A count of 0 or less skips the loop and leaves the list empty.
                for (int i = 0, iMax = myStrTrans.count; i < iMax; i++)
                {
                    // Each item in the native string array is read at a stride of the unmanaged size
                    // of SingleStringItemStruct from the array start (8 bytes in a 32-bit process,
                    // 16 in a 64-bit one).
                    IntPtr tmp = new IntPtr(myStrTrans.pStrArray.ToInt64() + i * Marshal.SizeOf(typeof(SingleStringItemStruct)));
                    // Each item holds its own char pointer and length, so strings are copied by
                    // length rather than by looking for a terminator.
                    SingleStringItemStruct oneItem = (SingleStringItemStruct)Marshal.PtrToStructure(tmp, typeof(SingleStringItemStruct));
                    int length = oneItem.length;
                    IntPtr charArr = oneItem.pSingleStr;
                    string oneStr = Marshal.PtrToStringUni(charArr, length);
                    al.Add(oneStr);
                }
                // All strings have been copied into managed memory before this release frees the
                // native array.
                RelesStrAryTrans_SelectGamma(lpStructTransfer);
                Marshal.FreeHGlobal(lpStructTransfer);
            }
            catch
            {
            }
            return al;
        }

        /// <summary>
        /// GetStringArrayListFromDLL_Method
        /// It returns an arraylist of selectGammaName
        /// </summary>
        /// <param name="pCommonControl"></param>
        /// <returns></returns>
        public static ArrayList GetStringArrayListFromDLL_Method(IntPtr pCommonControl)
        {
            // The zero check is repeated here so that the public entry point throws with its own
            // method name in the message.
            if (IntPtr.Zero == pCommonControl)
            {
                throw new ArgumentNullException("GetStringArrayListFromDLL_Method : pCommonControl");
            }

            return GetStringArrayListFromDLL(pCommonControl);
        }
        #endregion

        #region ExportCurve_Method

        /// <summary>
        /// Export designated curve
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="style"></param>
        /// <param name="filePath"></param>
        /// <param name="curveName"></param>
        /// <param name="orgTable"></param>
        public static unsafe void ExportCurve_Method(IntPtr pCfe, ImExporterFileType style,
            string filePath, string curveName, Hashtable orgTable)
        {
            // Any failed guard makes the method do nothing and return without error.
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(curveName))
            {
                bool releaseStruct = false;
                IntPtr lpStructTransfer = IntPtr.Zero;
                try
                {
                    // The map struct is built only for a non-empty table. Otherwise
                    // lpStructTransfer stays IntPtr.Zero and the native export receives a null map
                    // pointer.
                    if (orgTable != null && 0 < orgTable.Count)
                    {
                        HashTableToMapTransferStruct structTransfer = new HashTableToMapTransferStruct();
                        //memory allocation
                        lpStructTransfer = Marshal.AllocHGlobal(Marshal.SizeOf(structTransfer));
                        Marshal.StructureToPtr(structTransfer, lpStructTransfer, false);

                        // The Hashtable is converted into a native map by the helper, using the
                        // two delegates for the map's initialisation and for each entry.
                        TransferImportHashTableDataToMap(lpStructTransfer, orgTable,
                            new InitStringMapHandler(InitImportMapStruct),
                            new SetImportMapItemHandler(SetImportMapItemValue));
                        // The flag is set only after the transfer succeeds, so an exception during
                        // the transfer reaches the catch with the flag false and is rethrown.
                        releaseStruct = true;
                    }

                    ExportCurve(pCfe, style, (filePath + "\0").ToCharArray(), (curveName + "\0").ToCharArray(), lpStructTransfer);

                    // Cleanup runs on the success path. Clearing the pointer and the flag marks
                    // the map as already released.
                    if (releaseStruct)
                    {
                        ReleaseImportMapStruct(lpStructTransfer);
                        Marshal.FreeHGlobal(lpStructTransfer);
                        lpStructTransfer = IntPtr.Zero;
                        releaseStruct = false;
                    }
                }
                catch
                {
                    // When the map exists, the catch releases it and then swallows the exception.
                    // For example, a non-empty table plus a failing export returns normally, while
                    // a null table plus a failing export rethrows.
                    if (releaseStruct)
                    {
                        try
                        {
                            if (IntPtr.Zero != lpStructTransfer)
                            {
                                ReleaseImportMapStruct(lpStructTransfer);
                                Marshal.FreeHGlobal(lpStructTransfer);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // A bare throw rethrows the original exception with its stack trace
                        // unchanged.
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Save CFE

        /// <summary>
        /// Save the Cfe
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="cfeFath"></param>
        public static void SaveCfe(IntPtr pCfe, string cfeFath)
        {
            // A zero handle or an empty path skips the save silently and reports nothing.
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(cfeFath))
            {
                Save(pCfe, (cfeFath + "\0").ToCharArray());
            }
        }
        #endregion

        #region Cfe Change

        /// <summary>
        /// Get the Cfe change flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <returns>change flag</returns>
        public static int GetChangeFlag(IntPtr pCfe)
        {
            int changeFlag = 0;

            // The native int is returned as is. The meaning of its values is decided by the native
            // side.
            changeFlag = GetCfeChangeFlag(pCfe);

            return changeFlag;
        }

        /// <summary>
        /// Process the move action of designated curve
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <param name="offset"></param>
        public static void ProcessCurveMoveAction_Method(IntPtr pCfe, string curveName, double offset)
        {
            // The name is validated before the handle, so an empty name throws even with a zero
            // handle.
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("ProcessCurveMoveAction : curveName");
            }

            if (IntPtr.Zero != pCfe)
            {
                ProcessCurveMoveAction(pCfe, (curveName + "\0").ToCharArray(), offset);
            }
        }

        /// <summary>
        /// Move designated curve through panel
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <param name="offset"></param>
        public static void MoveCurveThroughPanel_Method(IntPtr pCfe, string curveName, double offset)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("MoveCurveThroughPanel : curveName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // The offset is passed through unchanged, as it is in
                // ProcessCurveMoveAction_Method.
                MoveCurveThroughPanel(pCfe, (curveName + "\0").ToCharArray(), offset);
            }
        }



        /// <summary>
        /// Get the specified curve ID in this Cfe
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <returns></returns>
        public static int GetCurveID(IntPtr pCfe, string curveName)
        {
            // With a zero handle or an empty name, 0 is returned without calling the native side.
            int objectID = 0;

            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(curveName))
            {
                // The char[] argument selects the native overload, so this call does not recurse
                // into this string overload.
                objectID = GetCurveID(pCfe, (curveName + "\0").ToCharArray());
            }

            return objectID;
        }


        /// <summary>
        /// Get curve name by specified index(id)...
        /// It is a very very special method......
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="lpStringArray"></param>
        private static void GetCurveNameByID_TmpMethod(IntPtr pCfe, IntPtr lpStringArray)
        {
            // The callback signature has no slot for an id, so the id is taken from
            // SPECIAL_ID_BUFFER. When the field holds ERROR_ID, nothing is written into the string
            // array.
            if (IntPtr.Zero != pCfe && SPECIAL_ID_BUFFER != ERROR_ID)
            {
                GetCurveNameByID(pCfe, lpStringArray, SPECIAL_ID_BUFFER);
            }
        }


        /// <summary>
        /// Get curve name by specified index(id)
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetCurveNameByID_Method(IntPtr pCfe, int id)
        {
            Hashtable ht = new Hashtable();
            // The id must be stored before GetStringArrayFromDLL runs the callback, because the
            // callback reads it from this field.
            SPECIAL_ID_BUFFER = id;
            DLLGetStringArrayMethodHandle pGetStrArrayMethod
                = new DLLGetStringArrayMethodHandle(GetCurveNameByID_TmpMethod);
            ht = GetStringArrayFromDLL(pCfe, pGetStrArrayMethod);

            //the return string
            SPECIAL_ID_BUFFER = ERROR_ID;
            // The name comes from key -1, as in GetCurrentFocusCurveNameInCfe_Method. A missing
            // key gives null.
            return (string)ht[-1];
        }


        /// <summary>
        /// Get the specified user gamma ID in this Cfe
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="userGammaName"></param>
        /// <returns></returns>
        public static int GetUserGammaID_Method(IntPtr pCfe, string userGammaName)
        {
            // Same zero-on-skip behaviour as GetCurveID: a zero handle or an empty name returns 0
            // without a native call.
            int objectID = 0;

            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(userGammaName))
            {
                objectID = GetUserGammaID(pCfe, (userGammaName + "\0").ToCharArray());
            }

            return objectID;
        }


        /// <summary>
        /// Get user gamma and mlut name by specified index(id)...
        /// It is a very very special method......
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="lpStringArray"></param>
        private static void GetUserGammaNameByID_TmpMethod(IntPtr pCfe, IntPtr lpStringArray)
        {
            // Same id hand-off as GetCurveNameByID_TmpMethod, but it asks the native side for a
            // user gamma name.
            if (IntPtr.Zero != pCfe && SPECIAL_ID_BUFFER != ERROR_ID)
            {
                GetUserGammaNameByID(pCfe, lpStringArray, SPECIAL_ID_BUFFER);
            }
        }


        /// <summary>
        /// Get user gamma and mlut name by specified index(id)...
        /// It is a very very special method......
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="lpStringArray"></param>
        private static void GetUserMLUTNameByID_TmpMethod(IntPtr pCfe, IntPtr lpStringArray)
        {
            // Same id hand-off, but it asks the native side for a user MLUT name.
            if (IntPtr.Zero != pCfe && SPECIAL_ID_BUFFER != ERROR_ID)
            {
                GetUserMLUTNameByID(pCfe, lpStringArray, SPECIAL_ID_BUFFER);
            }
        }


        /// <summary>
        /// Get user gamma name by specified index(id)
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetUserGammaNameByID_Method(IntPtr pCfe, int id)
        {
            Hashtable ht = new Hashtable();
            // Sets the shared id for GetUserGammaNameByID_TmpMethod and resets it to ERROR_ID
            // after the lookup.
            SPECIAL_ID_BUFFER = id;
            DLLGetStringArrayMethodHandle pGetStrArrayMethod
                = new DLLGetStringArrayMethodHandle(GetUserGammaNameByID_TmpMethod);
            ht = GetStringArrayFromDLL(pCfe, pGetStrArrayMethod);

            //the return string
            SPECIAL_ID_BUFFER = ERROR_ID;
            return (string)ht[-1];
        }


        /// <summary>
        /// Get user mlut name by specified index(id)
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetUserMLUTNameByID_Method(IntPtr pCfe, int id)
        {
            Hashtable ht = new Hashtable();
            // Sets the shared id for GetUserMLUTNameByID_TmpMethod and resets it to ERROR_ID after
            // the lookup.
            SPECIAL_ID_BUFFER = id;
            DLLGetStringArrayMethodHandle pGetStrArrayMethod
                = new DLLGetStringArrayMethodHandle(GetUserMLUTNameByID_TmpMethod);
            ht = GetStringArrayFromDLL(pCfe, pGetStrArrayMethod);

            //the return string
            SPECIAL_ID_BUFFER = ERROR_ID;
            return (string)ht[-1];
        }
        #endregion


        #region adjustment Point

        /// <summary>
        /// Auto delete adjust points for designated curve.
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        public static void AutoDeleteALLAdjustPoints_Method(IntPtr pCfe, string curveName)
        {
            // The curve name is checked first and throws. A zero handle then skips the native call
            // silently, as in the other adjustment methods.
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("AutoDeleteALLAdjustPoints_Method:curveName");
            }
            if (IntPtr.Zero != pCfe)
            {
                AutoDeleteALLAdjustPoints(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// Delete single Adjust Points for designated curve.
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <param name="adjPtType"></param>
        public static void DeleteSingleAdjustPoints_Method(IntPtr pCfe, string curveName, int adjPtType)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("DeleteSingleAdjustPoints_Method:curveName");
            }
            if (IntPtr.Zero != pCfe)
            {
                // adjPtType is passed as a raw int with no range check on the managed side.
                DeleteSingleAdjustPoints(pCfe, (curveName + "\0").ToCharArray(), adjPtType);
            }
        }


        /// <summary>
        /// Auto add adjust points for designated curve.
        /// </summary>
        /// <param name="pCfe"></param>
        public static void AutoAddAdjustPoints_Method(IntPtr pCfe, string curveName, double mid_X, double interval)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("AutoAddAdjustPoints_Method:curveName");
            }
            if (IntPtr.Zero != pCfe)
            {
                // mid_X and interval are passed through unchanged, with no range checks here.
                AutoAddAdjustPoints(pCfe, (curveName + "\0").ToCharArray(), mid_X, interval);
            }
        }
        #endregion

        #region Some Flag

        /// <summary>
        /// Get black clip on flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <returns></returns>
        public static bool GetCurveBlackClipOnFlag_Method(IntPtr pCfe, string curveName)
        {
            // Only a native value of exactly 1 maps to true. Any other value, such as 0, -1 or 2,
            // and a zero handle all give false.
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("GetCurveBlackClipOnFlag_Method : curveName");
            }

            bool curveBlackClipOnFlag = false;
            if (IntPtr.Zero != pCfe)
            {
                int blackClipOn = GetCurveBlackClipOnFlag(pCfe, (curveName + "\0").ToCharArray());

                if (1 == blackClipOn)
                {
                    curveBlackClipOnFlag = true;
                }
                else
                {
                    curveBlackClipOnFlag = false;
                }
            }
            return curveBlackClipOnFlag;
        }

        /// <summary>
        /// Get gamma fix on flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <returns></returns>
        public static bool GetCurveGammaFixFlag_Method(IntPtr pCfe, string curveName)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("GetCurveGammaFixFlag_Method : curveName");
            }

            bool curveGammaFixFlag = false;
            if (IntPtr.Zero != pCfe)
            {
                // Same mapping: 1 gives true, and anything else or a zero handle gives false.
                int gammaFix = GetCurveGammaFixFlag(pCfe, (curveName + "\0").ToCharArray());
                if (1 == gammaFix)
                {
                    curveGammaFixFlag = true;
                }
                else
                {
                    curveGammaFixFlag = false;
                }
            }
            return curveGammaFixFlag;
        }

        /// <summary>
        /// Get kneeoff flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <returns></returns>
        public static bool GetCurveKneeOffFlag_Method(IntPtr pCfe, string curveName)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("GetCurveKneeOffFlag_Method : curveName");
            }

            bool curveKneeOffFlag = false;
            if (IntPtr.Zero != pCfe)
            {
                // Same mapping: 1 gives true, and anything else or a zero handle gives false.
                int kneeOff = GetCurveKneeOffFlag(pCfe, (curveName + "\0").ToCharArray());

                if (1 == kneeOff)
                {
                    curveKneeOffFlag = true;
                }
                else
                {
                    curveKneeOffFlag = false;
                }
            }
            return curveKneeOffFlag;
        }


        /// <summary>
        /// Get Camera black zero flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <returns></returns>
        public static bool GetCurveCameraBlackZeroFlag_Method(IntPtr pCfe, string curveName)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("GetCurveCameraBlackZeroFlag_Method : curveName");
            }

            bool curveCameraBlack0Flag = false;
            if (IntPtr.Zero != pCfe)
            {
                // Same mapping: 1 gives true, and anything else or a zero handle gives false.
                int cameraBlack = GetCurveCameraBlackZeroFlag(pCfe, (curveName + "\0").ToCharArray());

                if (1 == cameraBlack)
                {
                    curveCameraBlack0Flag = true;
                }
                else
                {
                    curveCameraBlack0Flag = false;
                }
            }
            return curveCameraBlack0Flag;
        }


        /// <summary>
        /// Set Black Clip flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <param name="blackClipOn"></param>
        public static void SetCurveBlackClipOnFlag_Method(IntPtr pCfe, string curveName, bool blackClipOn)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("SetCurveBlackClipOnFlag_Method : curveName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // The bool is encoded as 1 for true and 0 for false, the value the getter above
                // treats as true.
                int blackClipOnInt = 1;

                if (!blackClipOn)
                {
                    blackClipOnInt = 0;
                }

                SetCurveBlackClipOnFlag(pCfe, (curveName + "\0").ToCharArray(), blackClipOnInt);
            }
        }


        /// <summary>
        /// Set gamma fix flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <param name="gammaFix"></param>
        public static void SetCurveGammaFixFlag_Method(IntPtr pCfe, string curveName, bool gammaFix)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("SetCurveGammaFixFlag_Method : curveName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // Same encoding: 1 for true, 0 for false.
                int gammaFixInt = 1;
                if (!gammaFix)
                {
                    gammaFixInt = 0;
                }
                SetCurveGammaFixFlag(pCfe, (curveName + "\0").ToCharArray(), gammaFixInt);
            }
        }


        /// <summary>
        /// Set knee off flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <param name="kneeoff"></param>
        public static void SetCurveKneeOffFlag_Method(IntPtr pCfe, string curveName, bool kneeoff)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("SetCurveKneeOffFlag_Method : curveName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // Same encoding: 1 for true, 0 for false.
                int kneeoffInt = 1;
                if (!kneeoff)
                {
                    kneeoffInt = 0;
                }
                SetCurveKneeOffFlag(pCfe, (curveName + "\0").ToCharArray(), kneeoffInt);
            }
        }


        /// <summary>
        /// Set camera black zero flag
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <param name="cameraBlack0"></param>
        public static void SetCurveCameraBlackZeroFlag_Method(IntPtr pCfe, string curveName, bool cameraBlack0)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("SetCurveCameraBlackZeroFlag_Method : curveName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // Same encoding: 1 for true, 0 for false.
                int cameraBlack0Int = 1;
                if (!cameraBlack0)
                {
                    cameraBlack0Int = 0;
                }
                SetCurveCameraBlackZeroFlag(pCfe, (curveName + "\0").ToCharArray(), cameraBlack0Int);
            }
        }


        /// <summary>
        /// Custom pararmeter switch
        /// </summary>
        /// <param name="pCfe"></param>
        public static void ProcessCustomParamSwitch_Method(IntPtr pCfe)
        {
            // The switch takes no arguments beyond the handle and is skipped for a zero handle.
            if (IntPtr.Zero != pCfe)
            {
                ProcessCustomParamSwitch(pCfe);
            }
        }

        /// <summary>
        /// Get gamma file version
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <returns></returns>
        public static GammaFileVersion GetCurveGammaFileVersion_Method(IntPtr pCfe, string curveName)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("GetCurveGammaFileVersion_Method : curveName");
            }

            // With a zero handle, -1 is cast to GammaFileVersion. An enum cast does not validate,
            // so the result can be a value with no named member.
            int versionID = -1;
            if (IntPtr.Zero != pCfe)
            {
                versionID = GetCurveGammaFileVersion(pCfe, (curveName + "\0").ToCharArray());
            }
            // The native int is cast directly, so any value it returns becomes a GammaFileVersion,
            // whether or not it is a named member.
            return (GammaFileVersion)versionID;
        }

        /// <summary>
        /// Set this gamma file version
        /// </summary>
        /// <param name="pCfe"></param>
        /// <param name="curveName"></param>
        /// <param name="newGammaFileVersion"></param>
        public static void SetCurveGammaFileVersion_Method(IntPtr pCfe, string curveName,
            CurveDeviceType newDevicetype, GammaFileVersion newGammaFileVersion)
        {
            if (curveName == null || curveName.Length == 0)
            {
                throw new ArgumentNullException("GetCurveGammaFileVersion_Method : curveName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // Both enums are passed to the native side as their underlying int values.
                int deviceType = (int)newDevicetype;
                int versionID = (int)newGammaFileVersion;
                SetCurveGammaFileVersion(pCfe, (curveName + "\0").ToCharArray(), deviceType, versionID);
            }
        }
        #endregion

        /// <summary>
        /// Function to move up the gamma in the list of available gammas
        /// </summary>
        /// <param name="userGammaName">user gamma category, should be empty string if the gamma is FG gamma</param>
        /// <param name="selectedIndex">a id used to communicate with dll for moving</param>
        public static void MoveUpSelectedGamma_Method(IntPtr pCfe, string userGammaName, int selectedIndex)
        {
            // An empty category throws here before the handle is checked, so the call is never
            // reached with an empty name.
            if (userGammaName == null || userGammaName.Length == 0)
            {
                throw new ArgumentNullException("MoveUpSelectedGamma_Method : userGammaName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // selectedIndex is passed through unchanged, together with the terminated category
                // name.
                MoveUpSelectedGamma(pCfe, (userGammaName + "\0").ToCharArray(), selectedIndex);
            }
        }

        /// <summary>
        /// Function to move down the gamma in the list of available gammas
        /// </summary>
        /// <param name="userGammaName">user gamma category, should be empty string if the gamma is FG gamma</param>
        /// <param name="selectedIndex">a id used to communicate with dll for moving</param>
        public static void MoveDownSelectedGamma_Method(IntPtr pCfe, string userGammaName, int selectedIndex)
        {
            if (userGammaName == null || userGammaName.Length == 0)
            {
                throw new ArgumentNullException("MoveDownSelectedGamma_Method : userGammaName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // Counterpart of the move-up call, with the same validation order and arguments.
                MoveDownSelectedGamma(pCfe, (userGammaName + "\0").ToCharArray(), selectedIndex);
            }
        }
    }//end of class
}//end of namespace
