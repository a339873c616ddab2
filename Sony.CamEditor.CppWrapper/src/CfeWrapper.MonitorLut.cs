/*
 * Wraps the native editor's monitor LUT (MLUT) and CDL calls for the managed UI, behind the native
 * handle pCfe. Most public *_Method members check pCfe and their string arguments, append a NUL so
 * the char array ends the way native wide strings do, and forward to the matching native entry
 * point; most skip the call when a check fails, and a few throw instead. Results that are structs
 * go through unmanaged memory: a blank struct is copied into an AllocHGlobal block, native code
 * fills it, PtrToStructure copies it back, and the block is freed. Booleans cross the boundary as
 * 0 or 1, and for some calls (CVP active mode, IDT) the meaning is inverted or named oddly.
 * String-array results go through GetStringArrayFromDLL with a delegate; CheckMLUTFile_Method
 * hands its path to that delegate through the static SPECIAL_NAME_BUFFER, so the buffer must be
 * set before the call and cleared after it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;




namespace Sony.CamEditor.CppWrapper {
    public partial class CfeWrapper {
        //记忆命名文件时使用自定义的gamma信息
        public static readonly string GAMMAFILEV3 = "3.0";
        public static readonly string GAMMAFILEV2 = "2.0";
        /// <summary>
        /// Sentinel for a gamma file whose version could not be told apart; GAMMANONE below is a
        /// separate, empty value, so callers can tell "unknown" from "none".
        /// </summary>
        public static readonly string GAMMAUNKNOW = "Unknown";
        public static readonly string GAMMANONE = "";

        //cfe对话框参数([0]:buttons参数;[1]:icon参数)
        public struct CfeDialogParam {
            public MessageBoxButtons Buttons;
            public MessageBoxIcon ICON;
            public string TitleMSG;
            public string ShowMSG;
        }

        //切换画面时传递状态
        [StructLayout(LayoutKind.Sequential)]
        private struct InverseLutExportFormState {
            /// <summary>
            /// Sequential layout: each IntPtr takes the process's pointer size, as in the native
            /// struct.
            /// </summary>
            public IntPtr IBitDepth;

            /// <summary>
            /// Length that belongs to the buffer at IBitDepth; the pointer and its length are read
            /// as a pair, so both must be set together.
            /// </summary>
            public Int32 IBitDepthLength;

            /// <summary>
            /// Second buffer pointer, paired with IMappingExpLength on the next field in the same
            /// way.
            /// </summary>
            public IntPtr IMappingEXP;

            public Int32 IMappingExpLength;

            /// <summary>
            /// The six Int32 fields from here on follow both pointer/length pairs, so their offsets
            /// change with pointer size on 32-bit and 64-bit processes.
            /// </summary>
            public Int32 IWhiteXEXP;

            public Int32 IBlackXEXP;

            public Int32 IWhiteYEXP;

            public Int32 IBlackYEXP;

            public Int32 IXMapEXP;

            public Int32 IYMapEXP;
        };

        //对话框参数([0]:buttons参数;[1]:icon参数，[2]:titleMSG,[3]:showMSG)
        [StructLayout(LayoutKind.Sequential)]
        private struct CfeDialogParamStruct {
            /// <summary>
            /// Layout is two ints (buttons, icon), two lengths at 8 and 12, then the title and
            /// message string pointers from 16 on. The order must match the native reader.
            /// </summary>
            public Int32 Buttons;

            public Int32 ICON;

            /// <summary>
            /// These two lengths describe the strings at TitleMSG and ShowMSG, even though they
            /// come before both pointers in the layout.
            /// </summary>
            public Int32 TitleMSGLength;

            public Int32 ShowMSGLength;

            /// <summary>
            /// Points to the title characters. TitleMSGLength gives their count, so the native
            /// reader does not have to scan for a terminator.
            /// </summary>
            public IntPtr TitleMSG;

            public IntPtr ShowMSG;
        };

        //切换画面时传递当前Gamma文件名
        [StructLayout(LayoutKind.Sequential)]
        private struct CurUserGammaNameStruct {
            /// <summary>
            /// The name pointer comes first and its character count follows it.
            /// </summary>
            public IntPtr curUserGammaName;

            /// <summary>
            /// Character count for the string at curUserGammaName; it is kept next to the pointer
            /// so the receiver reads a fixed number of characters.
            /// </summary>
            public Int32 curUserGammaNameSize;
        };

        //设定Cfe文件内容所需Delegate型
        public delegate void InitStringMapHandler(System.IntPtr destMapPointer, int size);
        /// <summary>
        /// Shape of every native call that GetStringArrayFromDLL drives: the native function gets
        /// the handle and a transfer pointer, and it writes its strings through that pointer.
        /// </summary>
        private delegate void DLLGetStringArrayMethodHandle(IntPtr pCfe, IntPtr pTransfer);

        //收集列宽所需常量
        public static readonly int EMPTY_WIDTH = 0;
        public static readonly int BASEWIDTH = 10;
        public static readonly int COMMENT1WIDTH = 12;
        public static readonly int COMMENT2WIDTH = 10;
        public static readonly int NAMEWIDTH = 12;
        public static readonly int TYPEWIDTH = 4;
        public static readonly int UPDATEWIDTH = 12;
        public static readonly string MEASURESTRING = "W";
        /// <summary>
        /// Negative, so it cannot be mistaken for EMPTY_WIDTH (0) or for any of the positive base
        /// widths here.
        /// </summary>
        public static readonly int ERROR_COLUMN_WIDTH = -1;
        public static readonly int MAINGAMMAWIDTH = 12;
        public static readonly int DISPLAYGAMMAWIDTH = 12;
        public static readonly int COMMENTWIDTH = 10;
        public static readonly int CDLWIDTH = 8;
        public static readonly int MLUTLISTTYPEWIDTH = 6;

        public static readonly int SELECTGAMMA_MAX_COUNT = 5;
        /// <summary>
        /// Shared "no value" marker. AdjustCDLThroughPanel_Method casts it to ChangedItem when the
        /// CDL type matches no case, and it is also the starting value of SPECIAL_ID_BUFFER.
        /// </summary>
        private static readonly int ERROR_ID = -1;
        private static int SPECIAL_ID_BUFFER = ERROR_ID;
        /// <summary>
        /// Carries the MLUT file path from CheckMLUTFile_Method into CheckMLUTFile_TmpMethod, whose
        /// delegate signature has no parameter for it. Because it is static, one check must finish
        /// and reset it before another sets it.
        /// </summary>
        private static string SPECIAL_NAME_BUFFER = string.Empty;


        //匹配BroadCastChangedItemType的枚举型
        private enum BroadCastChangedItemType {
            //PropertyGRID选中的物件
            CurveProperty = 11110,
            /// <summary>
            /// Members step by ten, from 11110 for CurveProperty up to 11160 for ParameterProperty;
            /// a new member has to fit that numbering.
            /// </summary>
            CurvePresentProperty = 11120,
            CurvePoint = 11130,
            CurveControlPoint = 11140,
            UserGammaProperty = 11150,
            ParameterProperty = 11160,
        }

        //设定自定义Gamma文件的版本情报
        private enum CameraGammaFileVersionType {
            /// <summary>
            /// The numbers do not follow version order: V3 is 1 and V2 is 2, and -1 marks an
            /// unrecognised version.
            /// </summary>
            GammaFileV3 = 1,
            GammaFileV2 = 2,
            UnkownGammaFileVersion = -1
        }

        #region MLUT

        ///*******************************************************************
        ///<summary>
        ///获取当前MLUT的组名
        ///</summary>
        ///<returns>组名</returns>
        ///*******************************************************************
        public static string GetCurrentMLUTGroupName_Method(IntPtr pCfe) {

            // Stays empty when pCfe is zero, so callers get "" rather than null for a missing
            // handle.
            string returnMonitorLutGroupName = string.Empty;

            if (IntPtr.Zero != pCfe) {
                MonitorLutGroupNameStruct currentGroupStruct = new MonitorLutGroupNameStruct();
                // The block is sized to the struct and a blank copy is written into it, so the
                // native call starts from zeroed pointer and length fields.
                IntPtr currentGroupPtr = Marshal.AllocHGlobal(Marshal.SizeOf(currentGroupStruct));
                Marshal.StructureToPtr(currentGroupStruct, currentGroupPtr, false);

                // Native code stores a pointer to the group name and its character count in the
                // block.
                GetCurrentMLUTGroupName(pCfe, currentGroupPtr);

                currentGroupStruct = (MonitorLutGroupNameStruct)Marshal.PtrToStructure(currentGroupPtr, typeof(MonitorLutGroupNameStruct));
                // Reading exactly monitorLutNameGroupLength UTF-16 characters copies the name into
                // a managed string without needing a terminating NUL.
                returnMonitorLutGroupName = Marshal.PtrToStringUni(currentGroupStruct.monitorLutGroupName, currentGroupStruct.monitorLutNameGroupLength);
                // Called with the same block after the string has been copied, so the returned
                // name does not depend on the native pointer afterwards.
                DeleteCurrentMLUTGroupName(pCfe, currentGroupPtr);

                // Frees only the block this method allocated; the name memory is handled by the
                // Delete call above.
                Marshal.FreeHGlobal(currentGroupPtr);
            }
            return returnMonitorLutGroupName;
        }//~public static string GetCurrentMLUTGroupName_Method()

        ///*******************************************************************
        ///<summary>
        ///导入MLUT
        ///</summary>
        ///*******************************************************************
        public static void ImportMLUTOrCDL_Method(IntPtr pCfe, ImExporterFileType style, string filePath, string fileName) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(fileName)) {
                // Nothing is imported unless the handle, the path and the name are all present;
                // each string gets an explicit NUL so the native side receives a terminated wide
                // string.
                ImportMLUTOrCDL(pCfe, style, (filePath + "\0").ToCharArray(), (fileName + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///导入Quantel LUT
        ///</summary>
        ///*******************************************************************
        public static void ImportQuantelLUT_Method(IntPtr pCfe, ImExporterFileType style, string filePath, string fileName) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(fileName)) {
                // Same contract as ImportMLUTOrCDL_Method, but it forwards to the native
                // ImportQuantelLUT import routine; an empty path or name silently skips the
                // import.
                ImportQuantelLUT(pCfe, style, (filePath + "\0").ToCharArray(), (fileName + "\0").ToCharArray());
            }
        }//~public static void ImportQuantelLUT_Method(IntPtr pCfe, string filePath, string fileName) {

        ///*******************************************************************
        ///<summary>
        ///检查CDL是否合法
        ///</summary>
        ///*******************************************************************
        public static void CheckCDLFile_Method(IntPtr pCfe, ImExporterFileType style, string filePath) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(filePath)) {
                // Only the path is checked here; the result of the check is not returned to the
                // caller.
                CheckCDLFile(pCfe, style, (filePath + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///检查Quantel lut是否合法
        ///</summary>
        ///*******************************************************************
        public static void CheckQuantelLutFile_Method(IntPtr pCfe, ImExporterFileType style, string filePath) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(filePath)) {
                // Checks a file of the ImportQuantelLUT format with the same pattern as
                // CheckCDLFile_Method and returns nothing.
                CheckQuantelLutFile(pCfe, style, (filePath + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///导出MLUT/CDL
        ///</summary>
        ///*******************************************************************
        public static void ExportMLUTOrCDL_Method(IntPtr pCfe, ImExporterFileType style, string filePath, string name) {
            // Unlike the import wrappers, export throws on an empty path or name instead of
            // returning quietly; a zero handle is still skipped without an error.
            if (null == filePath || 0 == filePath.Length) {
                throw new ArgumentNullException("ExportUserGamma_Method : curveName");
            }

            if (null == name || 0 == name.Length) {
                throw new ArgumentNullException("ExportUserGamma_Method : curveName");
            }

            if (IntPtr.Zero != pCfe) {
                ExportMLUTOrCDL(pCfe, style, (filePath + "\0").ToCharArray(), (name + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///编辑MLUT Comment
        ///</summary>
        ///*******************************************************************
        public static void EditMLUTComment_Method(IntPtr pCfe, int monitorLutID, string comment) {
            // Only null is rejected here, so an empty comment is sent as a lone NUL, unlike the
            // name arguments elsewhere, which must be non-empty.
            if (IntPtr.Zero != pCfe && null != comment) {
                EditMLUTComment(pCfe, monitorLutID, (comment + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///获取CDL属性
        ///</summary>
        ///*******************************************************************
        public static CDLPropertyDataCollection GetCDLPropertyDataByName_Method(IntPtr pCfe, string monitorLutName) {

            // A default-constructed collection is returned when the handle or the name is missing,
            // so callers cannot tell "no data" from all-default values.
            CDLPropertyDataCollection cdlPropertyStruct = new CDLPropertyDataCollection();

            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {

                IntPtr cDLPropertyStructPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cdlPropertyStruct));
                Marshal.StructureToPtr(cdlPropertyStruct, cDLPropertyStructPtr, false);
                // Native code fills the block in place; it is read back into the struct on the
                // next line, and only then is the block freed.
                GetCDLPropertyDataByName(pCfe, (monitorLutName + "\0").ToCharArray(), cDLPropertyStructPtr);

                cdlPropertyStruct = (CDLPropertyDataCollection)Marshal.PtrToStructure(cDLPropertyStructPtr, typeof(CDLPropertyDataCollection));
                Marshal.FreeHGlobal(cDLPropertyStructPtr);
            }
            return cdlPropertyStruct;
        }//~public static CDLPropertyDataCollection GetCDLPropertyDataByName_Method

        ///*******************************************************************
        ///<summary>
        ///获取状态下CDL参数的值
        ///</summary>
        ///*******************************************************************
        public static double GetCurrentCDLPropertyValue_Method(IntPtr pCfe, string monitorLutName, CDLParaType currentState) {

            // Zero is returned both for invalid input and for a genuine zero value; the two cannot
            // be told apart here.
            double cdlPropertyValue = 0;

            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {
                cdlPropertyValue = GetCurrentCDLPropertyValue(pCfe, (monitorLutName + "\0").ToCharArray(), currentState);
            }

            return cdlPropertyValue;
        }


        ///*******************************************************************
        ///<summary>
        ///设定用户保存的gamma文件名
        ///</summary>
        ///*******************************************************************
        public static void SetCameraGamOfMLUTByName_Method(IntPtr pCfe, string monitorLutName, string cameraGammaName) {
            // Both names must be non-empty; otherwise the camera gamma assignment is silently
            // skipped.
            if (IntPtr.Zero != pCfe &&
                    !string.IsNullOrEmpty(monitorLutName) &&
                    !string.IsNullOrEmpty(cameraGammaName)) {
                SetCameraGamOfMLUTByName(pCfe, (monitorLutName + "\0").ToCharArray(), (cameraGammaName + "\0").ToCharArray());
            }
        }//~public static void SetCameraGamOfMLUTByName_Method(IntPtr pCfe, string monitorLutName, string cameraGammaName) {


        ///*******************************************************************
        ///<summary>
        ///设置MLUT的Display Gamma
        ///</summary>
        ///*******************************************************************
        public static void SetDisplayGamOfMLUTByName_Method(IntPtr pCfe, string monitorLutName, string displayGammaName, bool isLibFile) {
            if (IntPtr.Zero != pCfe &&
                    !string.IsNullOrEmpty(monitorLutName) &&
                    !string.IsNullOrEmpty(displayGammaName)) {

                // Converted to 0 or 1 because the native signature takes an int flag; true becomes
                // 1.
                int isLibFileFlag = 0;
                if (isLibFile) {
                    isLibFileFlag = 1;
                }
                SetDisplayGamOfMLUTByName(pCfe, (monitorLutName + "\0").ToCharArray(), (displayGammaName + "\0").ToCharArray(), isLibFileFlag);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///设置Cdl的状态
        ///</summary>
        ///*******************************************************************
        public static void SetCDLModifyStatus_Method(IntPtr pCfe, string monitorLutName, CDLMonifyState CDLState) {
            // Forwards the new CDL modify state only for a named MLUT on a live handle.
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {
                SetCDLModifyStatus(pCfe, (monitorLutName + "\0").ToCharArray(), CDLState);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///切换进入CDL画面
        ///</summary>
        ///*******************************************************************
        public static void SwitchToCDLSubAdjMode_Method(IntPtr pCfe, CDLParaType substate, string monitorLutName) {
            // Switches the native side into CDL adjustment for one sub-parameter of the named
            // MLUT.
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {
                SwitchToCDLSubAdjMode(pCfe, substate, (monitorLutName + "\0").ToCharArray());
            }
        }


        ///*******************************************************************
        ///<summary>
        ///获取当前的CDL子状态
        ///</summary>
        ///*******************************************************************
        public static CDLParaType GetCDLSubStateByName_Method(IntPtr pCfe, string monitorLutName) {

            // -1 is cast to CDLParaType when the call is skipped, so callers receive that raw
            // value rather than a listed member.
            int cdlSubState = -1;
            if (IntPtr.Zero != pCfe &&
                    !string.IsNullOrEmpty(monitorLutName)) {
                cdlSubState = GetCDLSubStateByName(pCfe, (monitorLutName + "\0").ToCharArray());
            }

            return (CDLParaType)cdlSubState;
        }

        ///*******************************************************************
        ///<summary>
        ///获取mLut的Slog状态
        ///</summary>
        ///*******************************************************************
        public static SLogState GetMLUTSlogState_Method(IntPtr pCfe, string monitorLutName) {
            // As above, -1 becomes the SLogState result for a missing handle or name.
            int slogState = -1;
            if (IntPtr.Zero != pCfe &&
                    !string.IsNullOrEmpty(monitorLutName)) {
                slogState = GetMLUTSlogState(pCfe, (monitorLutName + "\0").ToCharArray());
            }
            return (SLogState)slogState;

        }

        ///*******************************************************************
        ///<summary>
        ///获取CV Lut的状态
        ///</summary>
        ///*******************************************************************
        public static int GetQuantelLUTState_Method(IntPtr pCfe, string monitorLutName) {
            // Returns the native int as is; -1 means the call was skipped.
            int quantelLUT = -1;
            if (IntPtr.Zero != pCfe &&
                    !string.IsNullOrEmpty(monitorLutName)) {
                quantelLUT = GetQuantelLUTState(pCfe, (monitorLutName + "\0").ToCharArray());
            }
            return quantelLUT;
        }

        ///*******************************************************************
        ///<summary>
        ///设置ListView的各列的宽
        ///</summary>
        ///*******************************************************************
        public static void SetMLUTListColumnWidth_Method(IntPtr pCfe, MLUTListViewColumnWidthTransfer columnWidth) {
            if (IntPtr.Zero != pCfe) {
                // Wraps the native SetMLUTListColumnWidth so the helper below can call it after
                // building the unmanaged width block.
                ProcessListViewColumnWidthHandle dllMethod = new ProcessListViewColumnWidthHandle(CfeWrapper.SetMLUTListColumnWidth);
                SetMLUTListViewColumnWidth(pCfe, columnWidth, dllMethod);
            }
        }

        //设置View上显示的各列的宽度
        private static void SetMLUTListViewColumnWidth(IntPtr pCfe, MLUTListViewColumnWidthTransfer columnWidth, ProcessListViewColumnWidthHandle dllMethod) {
            // The helper needs a native target; a null delegate throws rather than being skipped.
            if (null == dllMethod) {
                throw new ArgumentNullException("SetListViewColumnWidth : dllMethod");
            }

            if (IntPtr.Zero != pCfe) {
                try {

                    // The blank struct only sets the block size and zero-fills it; the real widths
                    // are written afterwards at fixed offsets.
                    MLUTListViewColumnWidthTransfer tmpListVIewColumnWidth = new MLUTListViewColumnWidthTransfer();
                    IntPtr dataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(tmpListVIewColumnWidth));
                    Marshal.StructureToPtr(tmpListVIewColumnWidth, dataPtr, false);

                    // Seven 4-byte widths go in at offsets 0 to 24 in this order: name, main
                    // gamma, CDL, display gamma, comment, update, type. For example, commentWidth
                    // lands at dataPtr + 16. The native reader depends on this order, not on the
                    // field order of the struct, so the struct must be at least 28 bytes.
                    IntPtr nameWidthPtr = new IntPtr(dataPtr.ToInt64());
                    Marshal.WriteInt32(nameWidthPtr, columnWidth.nameWidth);

                    IntPtr mainGammaWidthPtr = new IntPtr((dataPtr.ToInt64() + 4));
                    Marshal.WriteInt32(mainGammaWidthPtr, columnWidth.mainGammaWidth);

                    IntPtr CDLWidthPtr = new IntPtr((dataPtr.ToInt64() + 8));
                    Marshal.WriteInt32(CDLWidthPtr, columnWidth.CDLWidth);

                    IntPtr displayGammaWidthPtr = new IntPtr((dataPtr.ToInt64() + 12));
                    Marshal.WriteInt32(displayGammaWidthPtr, columnWidth.displayGammaWidth);

                    IntPtr commentWidthPtr = new IntPtr((dataPtr.ToInt64() + 16));
                    Marshal.WriteInt32(commentWidthPtr, columnWidth.commentWidth);

                    IntPtr updateWidthPtr = new IntPtr((dataPtr.ToInt64() + 20));
                    Marshal.WriteInt32(updateWidthPtr, columnWidth.updateWidth);

                    IntPtr typeWidthPtr = new IntPtr((dataPtr.ToInt64() + 24));
                    Marshal.WriteInt32(typeWidthPtr, columnWidth.typeWidth);

                    // Native code reads the seven widths from the block during this call, and the
                    // block is freed right after.
                    dllMethod(pCfe, dataPtr);

                    Marshal.FreeHGlobal(dataPtr);
                } catch {
                }
            }
        }

        ///*******************************************************************
        ///<summary>
        ///改名处理
        ///</summary>
        ///*******************************************************************
        public static void RenameMonitorLut_Method(IntPtr pCfe, string oldName, string newName) {

            // The native rename works by ID, so the current properties are looked up by the old
            // name first to get MonitorLutID; any exception along the way is swallowed.
            try {
                if ((IntPtr.Zero != pCfe) && (null != oldName && 0 != oldName.Length) && (null != newName && 0 != newName.Length)) {
                    MonitorLutPropertyDataCollection monitorLutProperty = CfeWrapper.GetMLUTPropertyDataByName_Method(pCfe, oldName);
                    RenameMonitorLut(pCfe, monitorLutProperty.MonitorLutID, (newName + "\0").ToCharArray());
                }
            } catch {
            }
        }

        ///*******************************************************************
        ///<summary>
        ///点击CDL panel调整
        ///</summary>
        ///*******************************************************************
        public static void AdjustCDLThroughPanel_Method(IntPtr pCfe, string monitorLutName, CDLParaType newType, double CDLValue) {

            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {
                // Starts at ERROR_ID (-1). A newType that matches no case below is passed on to
                // the native call as -1.
                ChangedItem para = (ChangedItem)ERROR_ID;

                // Maps each CDL parameter type to the ChangedItem for the same parameter and
                // channel. The cases are grouped by code, not by type: slope, lift, offset and
                // power, each in the channel order R, G, B, M, then saturation. Any new type needs
                // its own case.
                switch (newType) {
                    case CDLParaType.CDL_SLOP_R:
                        para = ChangedItem.MLUTFILE_CDL_R_SLOPE;
                        break;
                    case CDLParaType.CDL_SLOP_G:
                        para = ChangedItem.MLUTFILE_CDL_G_SLOPE;
                        break;
                    case CDLParaType.CDL_SLOP_B:
                        para = ChangedItem.MLUTFILE_CDL_B_SLOPE;
                        break;
                    case CDLParaType.CDL_SLOP_M:
                        para = ChangedItem.MLUTFILE_CDL_M_SLOPE;
                        break;

                    case CDLParaType.CDL_LIFT_R:
                        para = ChangedItem.MLUTFILE_CDL_R_LIFT;
                        break;
                    case CDLParaType.CDL_LIFT_G:
                        para = ChangedItem.MLUTFILE_CDL_G_LIFT;
                        break;
                    case CDLParaType.CDL_LIFT_B:
                        para = ChangedItem.MLUTFILE_CDL_B_LIFT;
                        break;
                    case CDLParaType.CDL_LIFT_M:
                        para = ChangedItem.MLUTFILE_CDL_M_LIFT;
                        break;

                    case CDLParaType.CDL_OFFSET_R:
                        para = ChangedItem.MLUTFILE_CDL_R_OFFSET;
                        break;
                    case CDLParaType.CDL_OFFSET_G:
                        para = ChangedItem.MLUTFILE_CDL_G_OFFSET;
                        break;
                    case CDLParaType.CDL_OFFSET_B:
                        para = ChangedItem.MLUTFILE_CDL_B_OFFSET;
                        break;
                    case CDLParaType.CDL_OFFSET_M:
                        para = ChangedItem.MLUTFILE_CDL_M_OFFSET;
                        break;

                    case CDLParaType.CDL_POWER_R:
                        para = ChangedItem.MLUTFILE_CDL_R_POWER;
                        break;
                    case CDLParaType.CDL_POWER_G:
                        para = ChangedItem.MLUTFILE_CDL_G_POWER;
                        break;
                    case CDLParaType.CDL_POWER_B:
                        para = ChangedItem.MLUTFILE_CDL_B_POWER;
                        break;
                    case CDLParaType.CDL_POWER_M:
                        para = ChangedItem.MLUTFILE_CDL_M_POWER;
                        break;

                    case CDLParaType.CDL_SATURATION:
                        para = ChangedItem.MLUTFILE_SATURATION;
                        break;
                }
                // The mapped ChangedItem, not the CDLParaType, is what the native adjust routine
                // receives, together with the new value.
                AdjustCDLThroughPanel(pCfe, (monitorLutName + "\0").ToCharArray(), para, CDLValue);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///设置g_bInterception
        ///</summary>
        ///*******************************************************************
        public static void SetMLUTInterception_Method(IntPtr pCfe, string monitorLutName, bool flag) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {
                // Passes the managed bool straight through, unlike the other flag setters here,
                // which convert to 0 or 1 first.
                SetMLUTInterception(pCfe, (monitorLutName + "\0").ToCharArray(), flag);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///undo操作
        ///</summary>
        ///*******************************************************************
        public static void MLUTUndo_Method(IntPtr pCfe, string monitorLutName) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {
                // Undo, redo and restore all act on one MLUT chosen by name and do nothing without
                // a handle and a name.
                MLUTUndo(pCfe, (monitorLutName + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///redo操作
        ///</summary>
        ///*******************************************************************
        public static void MLUTRedo_Method(IntPtr pCfe, string monitorLutName) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {
                MLUTRedo(pCfe, (monitorLutName + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///初始化MLUT当前值
        ///</summary>
        ///*******************************************************************
        public static void MLUTRestore_Method(IntPtr pCfe, string monitorLutName) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(monitorLutName)) {
                MLUTRestore(pCfe, (monitorLutName + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///导入MLUT前处理
        ///</summary>
        ///*******************************************************************
        public static void PreImportLibCurve_Method(IntPtr pCfe, string filePath, string newCurveName) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(newCurveName)) {
                // Prepares the native side for importing a library curve under newCurveName; both
                // strings must be non-empty.
                PreImportLibCurve(pCfe, (filePath + "\0").ToCharArray(), (newCurveName + "\0").ToCharArray());
            }
        }

        ///*******************************************************************
        ///<summary>
        ///设置新的DisplayGamma指针
        ///</summary>
        ///*******************************************************************
        public static void SetDispGammaPointerForMLUT_Method(IntPtr pCfe) {
            if (IntPtr.Zero != pCfe) {
                // Takes only the handle; the native side chooses which display gamma pointer to
                // set.
                SetDispGammaPointerForMLUT(pCfe);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///点击MLUT的List，完成相应操作
        ///</summary>
        ///*******************************************************************
        public static void MLUTMouseUpAction_Method(IntPtr pCfe, string MLUTName) {
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(MLUTName)) {
                // Forwards a list click on the named MLUT so the native side can carry out the
                // matching action.
                MLUTMouseUpAction(pCfe, (MLUTName + "\0").ToCharArray());
            }
        }


        ///*******************************************************************
        ///<summary>
        ///获取CDL初始属性
        ///</summary>
        ///*******************************************************************
        public static CDLPropertyDataCollection GetCDLOriginProperty_Method(IntPtr pCfe, string MLUTName) {

            // Same fill-and-copy pattern as GetCDLPropertyDataByName_Method, but for the CDL's
            // original values; a default collection is returned on invalid input.
            CDLPropertyDataCollection cdlPropertyStruct = new CDLPropertyDataCollection();

            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(MLUTName)) {

                IntPtr cDLPropertyStructPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cdlPropertyStruct));
                Marshal.StructureToPtr(cdlPropertyStruct, cDLPropertyStructPtr, false);
                GetCDLOriginProperty(pCfe, (MLUTName + "\0").ToCharArray(), cDLPropertyStructPtr);

                cdlPropertyStruct = (CDLPropertyDataCollection)Marshal.PtrToStructure(cDLPropertyStructPtr, typeof(CDLPropertyDataCollection));
                Marshal.FreeHGlobal(cDLPropertyStructPtr);
            }
            return cdlPropertyStruct;
        }

        ///*******************************************************************
        ///<summary>
        ///获取camera gammaLibFile的filename
        ///</summary>
        ///*******************************************************************
        public static Hashtable GetAllLibFileNames_Method(IntPtr pCfe) {
            // Hands the native GetAllLibFileNames to GetStringArrayFromDLL, which calls it and
            // collects the strings it writes into a Hashtable.
            DLLGetStringArrayMethodHandle dllMethod = new DLLGetStringArrayMethodHandle(GetAllLibFileNames);
            return GetStringArrayFromDLL(pCfe, dllMethod);
        }


        ///*******************************************************************
        ///<summary>
        ///设置camera的激活状态
        ///</summary>
        ///*******************************************************************
        public static void SetCVPActiveMode_Method(IntPtr pCfe, bool usergamma) {

            if (IntPtr.Zero != pCfe) {
                // Inverted mapping: usergamma true sends 0 and false sends 1.
                int userDefineGamma = 0;

                if (!(usergamma)) {
                    userDefineGamma = 1;
                }

                SetCVPActiveMode(pCfe, userDefineGamma);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///获取camera的激活状态
        ///</summary>
        ///*******************************************************************
        public static bool GetCVPActiveMode_Method(IntPtr pCfe) {

            // Mirrors the inverted setter: native 1 reads as false and anything else as true. A
            // zero handle also yields true.
            bool isUserDefineGammaActive = true;

            if (IntPtr.Zero != pCfe) {
                int useUserDefineGamma = GetCVPActiveMode(pCfe);
                if (1 == useUserDefineGamma) {
                    isUserDefineGammaActive = false;

                }
            }
            return isUserDefineGammaActive;
        }


        ///*******************************************************************
        ///<summary>
        ///设置10BitClip的信息
        ///</summary>
        ///*******************************************************************
        public static void SetTenBitClipFlag_Method(IntPtr pCfe, bool flag) {
            if (IntPtr.Zero != pCfe) {
                // Plain mapping: true sends 1 and false sends 0.
                int tenBitClipOn = 0;
                if (flag) {
                    tenBitClipOn = 1;
                }
                SetTenBitClipFlg(pCfe, tenBitClipOn);
            }
        }

        public static bool GetTenBitClipFlag_Method(IntPtr pCfe) {
            // Only a native 0 turns this false; any other value, or a zero handle, reports
            // clipping as on.
            bool isClip = true;

            if (IntPtr.Zero != pCfe) {
                int clipState = GetTenBitClipFlg(pCfe);
                if (clipState == 0) {
                    isClip = false;
                }
            }
            return isClip;
        }

        ///*******************************************************************
        ///<summary>
        ///设置当前MLUt的slog状态
        ///</summary>
        ///*******************************************************************
        public static void SetSLogStateOfCurrentMLUT_Method(IntPtr pCfe, string mLUTName, int state) {
            // Only the name is checked; pCfe is forwarded even if it is zero.
            if (!string.IsNullOrEmpty(mLUTName)) {
                SetSLogStateOfCurrentMLUT(pCfe, (mLUTName + "\0").ToCharArray(), state);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///检查所有的cdl值是否都是默认值
        ///</summary>
        ///*******************************************************************
        public static bool IsDefaultCDLParameter_Method(IntPtr pCfe, string mLUTName, MLUTCDLEditType editType, CurveChannelType channelType) {
            // Stays true when the name is empty, so a skipped check reports the values as default;
            // otherwise only a native 1 means default.
            bool isDefault = true;
            int result;
            if (!string.IsNullOrEmpty(mLUTName)) {
                result = IsDefaultCDLParameter(pCfe, (mLUTName + "\0").ToCharArray(), editType, channelType);
                if (1 == result) {
                    isDefault = true;
                } else {
                    isDefault = false;
                }
            }

            return isDefault;
        }

        ///*******************************************************************
        ///<summary>
        ///设置BoundaryFlag
        ///</summary>
        ///*******************************************************************
        public static void SetBoundaryFlag_Method(IntPtr pCfe, string mLUTName, bool bBoundaryFalg) {
            // Both branches make the same call and differ only in the flag, 1 for true and 0 for
            // false.
            int isBoundaryFlag = 0;
            if (!string.IsNullOrEmpty(mLUTName)) {
                if (bBoundaryFalg) {
                    isBoundaryFlag = 1;
                    SetBoundaryFlag(pCfe, (mLUTName + "\0").ToCharArray(), isBoundaryFlag);
                } else {
                    SetBoundaryFlag(pCfe, (mLUTName + "\0").ToCharArray(), isBoundaryFlag);
                }
            }
        }

        ///*******************************************************************
        ///<summary>
        ///鼠标up时的cdl值操作
        ///</summary>
        ///*******************************************************************
        public static void AdjustCDLThroughMouseUP_Method(IntPtr pCfe, string mLUTName, MLUTCDLEditType editType, CurveChannelType channelType, double value) {
            // MouseUp and MouseMove forward the same arguments to different native routines;
            // neither checks pCfe.
            if (!string.IsNullOrEmpty(mLUTName)) {
                AdjustCDLThroughMouseUP(pCfe, (mLUTName + "\0").ToCharArray(), editType, channelType, value);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///鼠标move时的cdl值操作
        ///</summary>
        ///*******************************************************************

        public static void AdjustCDLThroughMouseMove_Method(IntPtr pCfe, string mLUTName, MLUTCDLEditType editType, CurveChannelType channelType, double value) {
            if (!string.IsNullOrEmpty(mLUTName)) {
                AdjustCDLThroughMouseMove(pCfe, (mLUTName + "\0").ToCharArray(), editType, channelType, value);
            }
        }

        ///*******************************************************************
        ///<summary>
        ///判断gamma是否是DspMLUT的display指针指向的gamma
        ///</summary>
        ///*******************************************************************
        public static bool IsGammaMLUTDisplayGamma_Method(IntPtr pCfe, string gammaName) {
            // Only a native 1 counts as a match; a zero handle or an empty name returns false.
            bool isSuccess = false;

            if ((IntPtr.Zero != pCfe) && !string.IsNullOrEmpty(gammaName)) {
                int result = IsGammaMLUTDisplayGamma(pCfe, (gammaName + "\0").ToCharArray());
                if (1 == result) {
                    isSuccess = true;
                }
            }

            return isSuccess;
        }

        ///*******************************************************************
        ///<summary>
        ///检查文件
        ///</summary>
        ///*******************************************************************
        public static string CheckMLUTFile_Method(IntPtr pCfe, string mlutFilePath) {
            string returnMessageID = string.Empty;
            if (mlutFilePath != null && mlutFilePath != string.Empty) {
                Hashtable returnStringArray = new Hashtable();
                // The path must be in the static buffer before GetStringArrayFromDLL runs, because
                // the delegate reads it from there; it is cleared straight after so a stale path
                // is never reused.
                SPECIAL_NAME_BUFFER = mlutFilePath;
                DLLGetStringArrayMethodHandle dllMethod
                            = new DLLGetStringArrayMethodHandle(CfeWrapper.CheckMLUTFile_TmpMethod);
                returnStringArray = GetStringArrayFromDLL(pCfe, dllMethod);
                SPECIAL_NAME_BUFFER = string.Empty;

                // The message ID sits under key -1. If the table has no such entry, the cast gives
                // null rather than an empty string.
                returnMessageID = (string)returnStringArray[-1];
            } else {
                returnMessageID = string.Empty;
            }
            return returnMessageID;
        }

        //其实是GetStringArrayFromDll带的一个成员
        private static void CheckMLUTFile_TmpMethod(IntPtr pCfe, IntPtr pTransfer) {
            // An empty buffer means no path was staged, so the native check is skipped and the
            // transfer block is left as prepared.
            if (SPECIAL_NAME_BUFFER.Length > 0) {
                CheckMLUTFile(pCfe, (SPECIAL_NAME_BUFFER + "\0").ToCharArray(), pTransfer);
            }
        }

        /// <summary>
        /// 根据mlut的名称获取mlut的dmax dmin
        /// </summary>
        public static MLUTDMinMaxDataStruct GetMLUTDminDmaxByName_Method(IntPtr pCfe, string mlutName) {
            // Unlike most getters here, a zero handle or an empty name throws instead of returning
            // a default.
            if ((IntPtr.Zero == pCfe) ||
                (null == mlutName || 0 == mlutName.Length)) {
                throw new ArgumentNullException("GetCfeZoomManagerPosition_Method : pCfe");
            }
            DLLMLUTDMinMaxDataStruct minMaxData = new DLLMLUTDMinMaxDataStruct();

            IntPtr ocMinMaxDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(minMaxData));
            Marshal.StructureToPtr(minMaxData, ocMinMaxDataPtr, false);
            // Native code fills the internal DLL struct, which is then copied field by field into
            // the public struct type.
            GetMLUTDminDmaxByName(pCfe, (mlutName + "\0").ToCharArray(), ocMinMaxDataPtr);

            minMaxData = (DLLMLUTDMinMaxDataStruct)Marshal.PtrToStructure(ocMinMaxDataPtr, typeof(DLLMLUTDMinMaxDataStruct));
            MLUTDMinMaxDataStruct newData = new MLUTDMinMaxDataStruct();
            // All nine fields are copied one by one, so a field added to either struct must also
            // be copied here.
            newData.BitDepth = minMaxData.BitDepth;
            newData.Maxcode = minMaxData.Maxcode;
            newData.MaxReflect = minMaxData.MaxReflect;
            newData.MaxXvalue = minMaxData.MaxXvalue;
            newData.MaxYvalue = minMaxData.MaxYvalue;
            newData.Mincode = minMaxData.Mincode;
            newData.MinReflect = minMaxData.MinReflect;
            newData.MinXvalue = minMaxData.MinXvalue;
            newData.MinYvalue = minMaxData.MinYvalue;
            Marshal.FreeHGlobal(ocMinMaxDataPtr);
            return newData;
        }

        /// <summary>
        /// 给当前MLUT赋值默认的Dmin Dmax值
        /// </summary>
        public static void SetMLUTDefaultDminDmax_Method(IntPtr pCfe, string MLUTName) {
            // Throws for a zero handle or an empty name rather than skipping.
            if ((IntPtr.Zero == pCfe) ||
                (null == MLUTName || 0 == MLUTName.Length)) {
                throw new ArgumentNullException("SetMLUTDefaultDminDmaxByName_Method : pCfe");
            }
            SetMLUTDefaultDminDmax(pCfe, (MLUTName + "\0").ToCharArray());
        }

        /// <summary>
        /// 根据面板的类型设置mlut的dmax dmin
        /// </summary>
        public static void AdjustMLUTDminDmaxByName_Method(IntPtr pCfe,
                                                                   string mlutName,
                                                                      ChangedItem newType,
                                                                   double newValue) {
            // Only the name is checked. newType says which Dmin/Dmax value the panel changed, and
            // newValue is sent unconverted.
            if (!string.IsNullOrEmpty(mlutName)) {
                AdjustMLUTDminDmaxByName(pCfe, (mlutName + "\0").ToCharArray(), newType, newValue);
            }
        }

        /// <summary>
        /// 无撤消处理地更改Dmin/Dmax的值
        /// </summary>
        public static void CompleteSetDminDmax_Method(IntPtr pCfe,
                                                                   string mlutName,
                                                                bool bComplete) {
            if (!string.IsNullOrEmpty(mlutName) && IntPtr.Zero != pCfe) {
                // bComplete true sends 1 and false sends 0.
                int bCompleteFlag = 0;
                if (bComplete) {
                    bCompleteFlag = 1;
                }
                CompleteSetDminDmax(pCfe, (mlutName + "\0").ToCharArray(), bCompleteFlag);
            }
        }

        /// <summary>
        /// 切换IDT状态
        /// </summary>
        public static void SetMLUTIDTSwitch_Method(IntPtr pCfe, string mlutName, bool bIDTOFF) {
            if (!string.IsNullOrEmpty(mlutName) && IntPtr.Zero != pCfe) {
                // idtOnFlag is 1 when bIDTOFF is true and 0 otherwise; the native routine receives
                // that value unchanged.
                int idtOnFlag = 0;
                if (bIDTOFF) {
                    idtOnFlag = 1;
                }
                SetMLUTIDTSwitch(pCfe, (mlutName + "\0").ToCharArray(), idtOnFlag);
            }
        }

        public static void SetMLUTODTOFF_Method(IntPtr pCfe, string mlutName, bool bODTOFF) {
            if (!string.IsNullOrEmpty(mlutName) && IntPtr.Zero != pCfe) {
                // Same mapping as the IDT setter: bODTOFF true sends 1.
                int odtOffFlag = 0;
                if (bODTOFF) {
                    odtOffFlag = 1;
                }
                SetMLUTODTOFF(pCfe, (mlutName + "\0").ToCharArray(), odtOffFlag);
            }
        }

        /// <summary>
        /// 获取IDT状态
        /// </summary>
        public static bool GetMLUTIDTSwitch_Method(IntPtr pCfe, string mLutName) {
            // Only a native 1 gives true; a skipped call leaves 0 and so returns false.
            int idtState = 0;
            if (!string.IsNullOrEmpty(mLutName) && IntPtr.Zero != pCfe) {
                idtState = GetMLUTIDTSwitch(pCfe, (mLutName + "\0").ToCharArray());
            }
            bool idtStateSucc = false;
            if (1 == idtState) {
                idtStateSucc = true;
            }
            return idtStateSucc;
        }

        public static bool GetMLUTODTOFF_Method(IntPtr pCfe, string mLutName) {
            // Same reading as GetMLUTIDTSwitch_Method: only 1 means true.
            int odtState = 0;
            if (!string.IsNullOrEmpty(mLutName) && IntPtr.Zero != pCfe) {
                odtState = GetMLUTODTOFF(pCfe, (mLutName + "\0").ToCharArray());
            }
            bool odtStateSucc = false;
            if (1 == odtState) {
                odtStateSucc = true;
            }
            return odtStateSucc;
        }
        #endregion
    }
}
