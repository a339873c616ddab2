using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Sony.CamEditor.CppWrapper
{
    /// <summary>
    /// CurvePropertyDataStruct.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct CurvePropertyDataStruct
    {
        /// <summary>
        /// The explicit offsets assume 4-byte pointers, so the layout is correct only in a 32-bit
        /// process.
        /// </summary>
        [FieldOffset(0)]
        public IntPtr CurveName;
        [FieldOffset(4)]
        public int CurveNameLength;
        [FieldOffset(8)]
        public int CurveVersion;
        [FieldOffset(12)]
        public IntPtr CurveComment1;
        [FieldOffset(16)]
        public int CurveComment1Length;
        [FieldOffset(20)]
        public IntPtr CurveComment2;
        [FieldOffset(24)]
        public int CurveComment2Length;
        [FieldOffset(28)]
        public IntPtr CurveBase;
        [FieldOffset(32)]
        public int CurveBaseLength;
        [FieldOffset(36)]
        public IntPtr CurveUpdate;
        [FieldOffset(40)]
        public int CurveUpdateLength;
        [FieldOffset(44)]
        public int CurveColor;
        [FieldOffset(48)]
        public IntPtr CurveLibraryBase;
        [FieldOffset(52)]
        public int CurveLibraryBaseLength;
        [FieldOffset(56)]
        public int CurveID;
        [FieldOffset(60)]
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
    [StructLayout(LayoutKind.Explicit)]
    public struct DLLExceptionStruct
    {
        /// Msg of exception.
        [FieldOffset(0)]
        public IntPtr Msg;
        /// Msg length of exception.
        [FieldOffset(4)]
        public int MsgLength;
        /// ExceptionType.
        [FieldOffset(8)]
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
    [StructLayout(LayoutKind.Explicit)]
    public struct AdjustPointCollectionStruct
    {
        /// size.
        [FieldOffset(0)]
        public int size;
        /// lpAdjustPointStruct.
        [FieldOffset(4)]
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
    [StructLayout(LayoutKind.Explicit)]
    public struct HashTableToMapTransferStruct
    {
        /// MapPointer.
        [FieldOffset(0)]
        public IntPtr mapPointer;
        /// totalSize.
        [FieldOffset(4)]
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
        ForFoxCop = 0,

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
