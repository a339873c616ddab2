using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Sony.CamEditor.CppWrapper
{
    /// <summary>
    /// CurvePropertyDataStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CurvePropertyDataStruct
    {
        /// <summary>
        /// Sequential layout: each IntPtr takes the process's pointer size, so the layout matches
        /// the native struct in 32-bit and 64-bit processes.
        /// </summary>
        public IntPtr CurveName;
        public int CurveNameLength;
        public int CurveVersion;
        public IntPtr CurveComment1;
        public int CurveComment1Length;
        public IntPtr CurveComment2;
        public int CurveComment2Length;
        public IntPtr CurveBase;
        public int CurveBaseLength;
        public IntPtr CurveUpdate;
        public int CurveUpdateLength;
        public int CurveColor;
        public IntPtr CurveLibraryBase;
        public int CurveLibraryBaseLength;
        public int CurveID;
        public int CurveSecureCode;
    };

    /// <summary>
    /// MLUT DMinMaxData Struct
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct DLLMLUTDMinMaxDataStruct
    {
        /// minX.
        [FieldOffset(0)]
        public double MinXvalue;
        /// maxX.
        [FieldOffset(8)]
        public double MaxXvalue;
        /// minY.
        [FieldOffset(16)]
        public double MinYvalue;
        /// maxY.
        [FieldOffset(24)]
        public double MaxYvalue;
        /// minReflect.
        [FieldOffset(32)]
        public double MinReflect;
        /// maxReflect.
        [FieldOffset(40)]
        public double MaxReflect;
        /// Mincode.
        [FieldOffset(48)]
        public int Mincode;
        /// Maxcode.
        [FieldOffset(52)]
        public int Maxcode;
        /// BitDepth.
        [FieldOffset(56)]
        public int BitDepth;
    };
    /// <summary>
    /// dll Exception Struct
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DLLExceptionStruct
    {
        /// Msg of exception.
        public IntPtr Msg;
        /// Msg length of exception.
        public int MsgLength;
        /// ExceptionType.
        public int ExceptionType;
    };
    /// <summary>
    /// adjust point struct
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct AdjustPointStruct
    {
        /// <summary>
        /// Offsets 0 to 12 hold four ints, then two 8-byte doubles, for 32 bytes in all.
        /// </summary>
        [FieldOffset(0)]
        public int adjustPointStyle;
        [FieldOffset(4)]
        public int canDelete;
        [FieldOffset(8)]
        public int isVisible;
        /// int.
        [FieldOffset(12)]
        public int adjustPointState;
        /// Double.
        [FieldOffset(16)]
        public double x;
        /// Double.
        [FieldOffset(24)]
        public double y;
    }

    /// <summary>
    /// adjust point collection struct
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct AdjustPointCollectionStruct
    {
        /// size.
        public int size;
        /// lpAdjustPointStruct.
        public IntPtr lpAdjustPointStruct;
    }

    /// <summary>
    /// Managed-only export settings with no layout attribute; the param table holds format-specific
    /// options.
    /// </summary>
    public struct ExportInf
    {
        public ImExporterFileType style;
        public String filePath;
        public String name;
        public Hashtable param;
    };

    /// <summary>
    /// Map transfer struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct HashTableToMapTransferStruct
    {
        /// MapPointer.
        public IntPtr mapPointer;
        /// totalSize.
        public int totalSize;
    };

    /// <summary>
    /// Managed-only import settings; isCancel records that the user cancelled the import.
    /// </summary>
    public struct ImportInf
    {
        public bool isCancel;
        public ImExporterFileType style;
        public ProcessStyleType process;
        public String filePath;
        public String oldName;
        public String newName;
        public Hashtable param;
    }

    /// <summary>
    /// import / export file type.
    /// </summary>
    public enum ImExporterFileType
    {
        /// <summary>
        /// The other members use fixed values in the 11170 to 11268 range; keep them unchanged,
        /// since they are numbers shared with the engine.
        /// </summary>
        ForFxCop = 0,

        /// CSV file (Export only).
        CSV = 11170,

        /// InverseCSV file (Export only)
        INVERSECSV = 11180,

        /// LUT file (Import / Export)
        LUT = 11190,

        /// InverseLUT file (Import / Export)
        INVERSELUT = 11200,

        /// GDD file (Import / Export)
        GDD = 11210,

        /// InverseGDD file (Import / Export)
        INVERSEGDD = 11220,

        /// CSVXRGB (export only)
        CSVXRGB = 11230,

        /// InverseCSVXRGB (export only)
        INVERSECSVXRGB = 11240,

        /// GAM file (import only)
        GAM = 11250,

        ///CLF file(import only)
        LIBRARY = 11255,

        GM2 = 11260,

        MLUT = 11266,

        CDL = 11267,

        QUANTEL = 11268
    };

    /// <summary>
    /// CFE MLViewSateStruct.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct CFEMLViewSateStruct
    {
        /// <summary>
        /// Each flag is a 32-bit int rather than bool, to match the native layout.
        /// </summary>
        [FieldOffset(0)]
        public Int32 IsNetworkPanelOn;
        [FieldOffset(4)]
        public Int32 IsDataListOn;
        [FieldOffset(8)]
        public Int32 IsGraphOn;
    }

    /// <summary>
    /// CFEViewSateStruct.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct CFEViewSateStruct
    {
        [FieldOffset(0)]
        public Int32 IsGammaControlOn;
        [FieldOffset(4)]
        public Int32 IsDataListOn;
        [FieldOffset(8)]
        public Int32 IsGraphOn;
        [FieldOffset(12)]
        public Int32 IsScaleLinear;
    }
    /// <summary>
    /// CFEZoomManagerPosStruct.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct CFEZoomManagerPosStruct
    {
        /// <summary>
        /// The two doubles start at 8 and 16, making the struct 24 bytes.
        /// </summary>
        [FieldOffset(0)]
        public Int32 OpenFlag;
        [FieldOffset(4)]
        public Int32 Quadrant;
        [FieldOffset(8)]
        public Double XProportion;
        [FieldOffset(16)]
        public Double YProportion;
    }
    public delegate void ChangeNetWorkButtonStateEventHandler();

    /// <summary>
    /// Passed to native code as a callback, so the instance must stay referenced while registered.
    /// </summary>
    public delegate void ConnectionSatusChangeEventHandler();

    public delegate void DLLExceptionCallBackHandler();
}
