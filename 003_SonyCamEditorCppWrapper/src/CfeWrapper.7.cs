using System;
using System.IO;
using System.Runtime.InteropServices;

using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditor.CppWrapper
{
    /// CFE Warpper
    public partial class CfeWrapper
    {
        /// <summary>
        /// Warning Value struct
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct WarningValueStruct
        {
            /// warningValue.
            [FieldOffset(0)]
            public IntPtr  warningValue;
            /// warningSize.
            [FieldOffset(4)]
            public int warningSize;
        }

        /// <summary>
        /// Lut Export Form State
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct LutExportFormState
        {
            /// bitDepth.
            [FieldOffset(0)]
            public IntPtr BitDepth;
            /// bitDepthLength.
            [FieldOffset(4)]
            public int  BitDepthLength;
            /// Mapping_exp.
            [FieldOffset(8)]
            public IntPtr MappingEXP;
            /// mapping_exp_Length.
            [FieldOffset(12)]
            public int  MappingExpLength;
            /// whiteX_exp.
            [FieldOffset(16)]
            public int WhiteXEXP;
            /// blackX_exp.
            [FieldOffset(20)]
            public int BlackXEXP;
            /// whiteY_exp.
            [FieldOffset(24)]
            public int WhiteYEXP;
            /// blackY_exp.
            [FieldOffset(28)]
            public int BlackYEXP;
            /// Xmap_exp.
            [FieldOffset(32)]
            public int XMapEXP;
            /// Ymap_exp.
            [FieldOffset(36)]
            public int YMapEXP;
        }

        /// <summary>
        /// Lut Import Form State
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct LutImportFormState
        {
            /// mapping_imp.
            [FieldOffset(0)]
            public IntPtr MappingIMP;
            /// mapping_imp_length.
            [FieldOffset(4)]
            public int MappingIMPLength;
            /// whiteX_imp.
            [FieldOffset(8)]
            public int WhiteXIMP;
            /// blackX_imp.
            [FieldOffset(12)]
            public int BlackXIMP;
            /// whiteY_imp.
            [FieldOffset(16)]
            public int WhiteYIMP;
            /// blackY_imp.
            [FieldOffset(20)]
            public int BlackYIMP;
            /// Xmap_imp.
            [FieldOffset(24)]
            public int XMapIMP;
            /// Ymap_imp.
            [FieldOffset(28)]
            public int YMapIMP;
        }

        /// <summary>
        /// SingleString ArrayStruct
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct SingleStringArrayStruct
        {
            /// CurveDataLength.
            [FieldOffset(0)]
            public int  length;
            /// pSingleString.
            [FieldOffset(4)]
            public IntPtr pSingleStr;
            /// Curve id.
            [FieldOffset(8)]
            public int   id;
        }

        /// <summary>
        /// Curve Data Struct
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct SingleStringItemStruct
        {
            /// CurveDataLength.
            [FieldOffset(0)]
            public int  length;
            /// CurveData.
            [FieldOffset(4)]
            public IntPtr pSingleStr;
        }

        /// <summary>
        /// String Transfer Struct
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct SingleStringStruct
        {
            /// TotalSize.
            [FieldOffset(0)]
            public int totalSize;
            /// StrPointer.
            [FieldOffset(4)]
            public IntPtr strPointer;
        }

        /// <summary>
        /// MonitorLutName Struct
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct MonitorLutNameStruct
        {
            /// MonitorLutName.
            [FieldOffset(0)]
            public IntPtr monitorLutName;
            /// MonitorLutNameLength.
            [FieldOffset(4)]
            public int monitorLutNameLength;
        }

        /// <summary>
        /// MonitorLutGroupName Struct
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct MonitorLutGroupNameStruct
        {
            /// MonitorLutGroupName.
            [FieldOffset(0)]
            public IntPtr monitorLutGroupName;
            /// MonitorLutNameGroupLength.
            [FieldOffset(4)]
            public int monitorLutNameGroupLength;
        }

        /// <summary>
        /// recent File Struct.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct RecentFileStruct
        {
            /// FileName.
            [FieldOffset(0)]
            public IntPtr FileName;
            /// FileNameLength.
            [FieldOffset(4)]
            public int FileNameLength;
        }

        /// <summary>
        /// recent File stuct in.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct RecentFilesInStruct
        {
            /// RecentFileStruct.
            [FieldOffset(0)]
            public IntPtr recentFileStruct;
            /// Size.
            [FieldOffset(4)]
            public int  size;
        }

        /// <summary>
        /// map transfer struct
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct StringArrayTransferStruct
        {
            /// pStrArray.
            [FieldOffset(0)]
            public IntPtr pStrArray;
            /// count.
            [FieldOffset(4)]
            public int  count;
        }
        /// <summary>
        /// Reading process list view column width.
        /// </summary>
        /// <param name="pCfe">pCfe.</param>
        /// <param name="lpColumnWidth">lpColumnWidth.</param>
        public delegate void ProcessListViewColumnWidthHandle(IntPtr pCfe, IntPtr lpColumnWidth);
        /// <summary>
        /// Getting importMap item function.
        /// </summary>
        /// <param name="destMapPointer">Destination map pointer</param>
        /// <param name="index">index</param>
        /// <param name="fileType">file type</param>
        /// <param name="itemValue">item value</param>
        /// <param name="itemSize">item size</param>
        public unsafe delegate void SetImportMapItemHandler(IntPtr destMapPointer, int index, int fileType, char* itemValue, int itemSize);
        /// <summary>
        /// Setting string map item function
        /// </summary>
        /// <param name="destMapPointer">Destination map pointer</param>
        /// <param name="index">index</param>
        /// <param name="keyValue">key value</param>
        /// <param name="keySize">key size</param>
        /// <param name="itemValue">item value</param>
        /// <param name="itemSize">item size</param>
        public delegate void SetStringMapItemHandler(IntPtr destMapPointer, int index, char[] keyValue, int keySize, char[] itemValue, int itemSize);
  }
}
