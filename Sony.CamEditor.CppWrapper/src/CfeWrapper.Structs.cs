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
        [StructLayout(LayoutKind.Sequential)]
        private struct WarningValueStruct
        {
            /// warningValue.
            public IntPtr  warningValue;
            /// warningSize.
            public int warningSize;
        }

        /// <summary>
        /// Lut Export Form State
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LutExportFormState
        {
            /// bitDepth.
            public IntPtr BitDepth;
            /// bitDepthLength.
            public int  BitDepthLength;
            /// Mapping_exp.
            public IntPtr MappingEXP;
            /// mapping_exp_Length.
            public int  MappingExpLength;
            /// whiteX_exp.
            public int WhiteXEXP;
            /// blackX_exp.
            public int BlackXEXP;
            /// whiteY_exp.
            public int WhiteYEXP;
            /// blackY_exp.
            public int BlackYEXP;
            /// Xmap_exp.
            public int XMapEXP;
            /// Ymap_exp.
            public int YMapEXP;
        }

        /// <summary>
        /// Lut Import Form State
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LutImportFormState
        {
            /// mapping_imp.
            public IntPtr MappingIMP;
            /// mapping_imp_length.
            public int MappingIMPLength;
            /// whiteX_imp.
            public int WhiteXIMP;
            /// blackX_imp.
            public int BlackXIMP;
            /// whiteY_imp.
            public int WhiteYIMP;
            /// blackY_imp.
            public int BlackYIMP;
            /// Xmap_imp.
            public int XMapIMP;
            /// Ymap_imp.
            public int YMapIMP;
        }

        /// <summary>
        /// SingleString ArrayStruct
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SingleStringArrayStruct
        {
            /// CurveDataLength.
            public int  length;
            /// pSingleString.
            public IntPtr pSingleStr;
            /// Curve id.
            public int   id;
        }

        /// <summary>
        /// Curve Data Struct
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SingleStringItemStruct
        {
            /// CurveDataLength.
            public int  length;
            /// CurveData.
            public IntPtr pSingleStr;
        }

        /// <summary>
        /// String Transfer Struct
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SingleStringStruct
        {
            /// TotalSize.
            public int totalSize;
            /// StrPointer.
            public IntPtr strPointer;
        }

        /// <summary>
        /// MonitorLutName Struct
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MonitorLutNameStruct
        {
            /// MonitorLutName.
            public IntPtr monitorLutName;
            /// MonitorLutNameLength.
            public int monitorLutNameLength;
        }

        /// <summary>
        /// MonitorLutGroupName Struct
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MonitorLutGroupNameStruct
        {
            /// MonitorLutGroupName.
            public IntPtr monitorLutGroupName;
            /// MonitorLutNameGroupLength.
            public int monitorLutNameGroupLength;
        }

        /// <summary>
        /// recent File Struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RecentFileStruct
        {
            /// FileName.
            public IntPtr FileName;
            /// FileNameLength.
            public int FileNameLength;
        }

        /// <summary>
        /// recent File stuct in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RecentFilesInStruct
        {
            /// RecentFileStruct.
            public IntPtr recentFileStruct;
            /// Size.
            public int  size;
        }

        /// <summary>
        /// map transfer struct
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct StringArrayTransferStruct
        {
            /// pStrArray.
            public IntPtr pStrArray;
            /// count.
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
