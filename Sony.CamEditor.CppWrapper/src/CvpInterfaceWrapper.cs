/*
 * Defines the data shapes passed between managed code and native code, plus four parameterless
 * delegate types and one enum of fixed values. The sequential structs hold each string as a
 * pointer followed by an int length, with trailing int fields after the pairs. The explicit
 * structs pin every field to a byte offset: doubles and ints for a parameter curve, two doubles
 * for a point, and ints for list view column widths. Two plain structs hold the same data in
 * managed form, strings and enums, which must be converted field by field to and from their
 * pointer or int counterparts.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditor.CppWrapper {
    /// <summary>
    /// Sequential layout: each IntPtr takes the process's pointer size, as in the native struct.
    /// Any new field must keep the native struct's order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MLUTPropertyDataStruct{
	    /// <summary>
	    /// Fields come in pointer and length pairs, five pairs in all, followed by four plain ints;
	    /// no string data lives inside the struct itself.
	    /// </summary>
	    public IntPtr MLutName;
        public int MLutNameLength;
        public IntPtr MainGammaName;
        public int MainGammaNameLength;
        public IntPtr DisplayGammaName;
        public int DisplayGammaNameLength;
        public IntPtr MLUTComment;
        public int MLUTCommentLength;
        public IntPtr MLUTUpdate;
        public int MLUTUpdateLength;
        public int CDLState;
        public int MLUTID;
        public int FileType;
        public int DisplayLibType;
    }

    /// <summary>
    /// Five doubles take offsets 0 to 39 at 8-byte steps, then three ints take 40, 44 and 48, so
    /// the fields end at byte 52; every offset has to agree with the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct ParameterCurvePropertyStruct{
        [FieldOffset(0)]
        public double ParameterDRange;
        [FieldOffset(8)]
        public double ParameterWhiteLimit;
        [FieldOffset(16)]
        public double ParameterGray18;
        [FieldOffset(24)]
        public double ParameterBlack;
        [FieldOffset(32)]
        public double ParameterIntialGain;
        [FieldOffset(40)]
        public int ParameterGain;
        [FieldOffset(44)]
        public int ParameterSmoothing;
        [FieldOffset(48)]
        public int ParameterBaseCurve;
    }

    /// <summary>
    /// This uses the same sequential pointer layout as MLUTPropertyDataStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UserMLUTPropertyDataStruct{
        /// <summary>
        /// Four pointer and length pairs come first, then the ID as the last field.
        /// </summary>
        public IntPtr UserMLUTName;
        public int UserMLUTNameLength;
        public IntPtr UserMLUTComment1;
        public int UserMLUTComment1Length;
        public IntPtr UserMLUTComment2;
        public int UserMLUTComment2Length;
        public IntPtr UserMLUTUpdate;
        public int UserMLUTUpdateLength;
        public int UserMLUTID;
    }

    /// <summary>
    /// The version integer sits between the name pair and the first comment pair, so the first
    /// comment pointer follows two ints instead of one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UserGammaPropertyDataStruct{
        public IntPtr UserGammaName;
        public int UserGammaNameLength;
        public int UserGammaVersion;
        public IntPtr UserGammaComment1;
        public int UserGammaComment1Length;
        public IntPtr UserGammaComment2;
        public int UserGammaComment2Length;
        public IntPtr UserGammaUpdate;
        public int UserGammaUpdateLength;
        public int UserGammaID;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PointDCollectionStruct{
        public int length;
        public IntPtr lpPointDStruct;
    }

    /// <summary>
    /// Sixteen bytes per point, x at 0 and y at 8, so consecutive points in a native array lie 16
    /// bytes apart.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct PointDStruct{
        [FieldOffset(0)]
        public Double x;
        [FieldOffset(8)]
        public Double y;
    }

    /// <summary>
    /// Six ints at 4-byte steps fill 24 bytes; the order here is name, type, two comments, base,
    /// update.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct ListViewColumnWidthTransfer {
        [FieldOffset(0)]
	    public int nameWidth;
        [FieldOffset(4)]
        public int typeWidth;
        [FieldOffset(8)]
        public int comment1Width;
        [FieldOffset(12)]
        public int comment2Width;
        [FieldOffset(16)]
        public int baseWidth;
        [FieldOffset(20)]
        public int updateWidth;
    }

    /// <summary>
    /// Four ints fill 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UserMLUTListViewColumnWidthTransfer {
        [FieldOffset(0)]
        public int NameWidth;
        [FieldOffset(4)]
        public int Comment1Width;
        [FieldOffset(8)]
        public int Comment2Width;
        [FieldOffset(12)]
        public int UpdateWidth;
    }

    /// <summary>
    /// Seven ints fill 28 bytes; the order differs from the other width structs, so each must be
    /// filled by field name and never copied across by position.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct MLUTListViewColumnWidthTransfer {
        [FieldOffset(0)]
        public int nameWidth;
        [FieldOffset(4)]
        public int mainGammaWidth;
        [FieldOffset(8)]
        public int CDLWidth;
        [FieldOffset(12)]
        public int displayGammaWidth;
        [FieldOffset(16)]
        public int commentWidth;
        [FieldOffset(20)]
        public int updateWidth;
        [FieldOffset(24)]
        public int typeWidth;
    }

    /// <summary>
    /// The three pointers follow the two ints, each of the process's pointer size. Each one is
    /// expected to address a PointDCollectionStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PointDCollectionTransferStruct {
        /// <summary>
        /// The two ints end at byte 8, so the first pointer starts at offset 8 in both 32-bit and
        /// 64-bit processes; the next two sit at 12 and 16, or at 16 and 24.
        /// </summary>
        public int curvePointType;
        public int curvePointColor;
        public IntPtr lpControlPoints;
        public IntPtr lpSamplePoints;
        public IntPtr lpOriginalPoints;
    }

    public delegate void UpdateUICallbackHandle();
    /// <summary>
    /// Unlike the other three delegates, this one returns an int to its caller.
    /// </summary>
    public delegate int ShowDialogEventHandler();
    public delegate void RefreshMLUTSendInfoEventHandler();
    public delegate void RefreshGammaInfoEventHandler();

    /// <summary>
    /// Managed form of ParameterCurvePropertyStruct, with enums where that struct has ints and the
    /// base curve listed first, so it cannot be copied across by position.
    /// </summary>
    public struct ParameterCurvePropertyCollection {
        public ParameterBaseCurveType ParameterBaseCurve;
        public double ParameterDRange;
        public double ParameterWhiteLimit;
        public double ParameterGray18;
        public double ParameterBlack;
        public double ParameterIntialGain;
        public ParameterGainType ParameterGain;
        public ParameterSmoothAmendRateType ParameterSmoothing;
    }

    /// <summary>
    /// Managed form of TransferCamInfoStruct: the same eleven strings and the same twelve trailing
    /// ints, in the same order.
    /// </summary>
    public struct StringTransferCammInfoStruct {
        public string Table;
        public string Table1;
        public string Table2;
        public string Table3;
        public string Table4;
        public string Table5;
        public string Tab1MLUTName;
        public string Tab2MLUTName;
        public string Tab3MLUTName;
        public string Tab4MLUTName;
        public string Tab5MLUTName;

        public int num;
        public int mlutState;
        public int selectMLUT;
        public int selectMLUT1Flag;
        public int selectMLUT2Flag;
        public int selectMLUT3Flag;
        public int selectMLUT4Flag;
        public int selectMLUT5Flag;
        public int selectMLUT6Flag;
        public int selectMLUT7Flag;
        public int selectMLUT8Flag;
        public int selectMLUT9Flag;
    }

    /// <summary>
    /// No StructLayout attribute is given, but C# structs default to sequential layout, so field
    /// order is still the layout; eleven pointer and length pairs precede the twelve ints.
    /// </summary>
    public struct TransferCamInfoStruct {
        public IntPtr Table;
        public int TableLength;
        public IntPtr Table1;
        public int Table1Length;
        public IntPtr Table2;
        public int Table2Length;
        public IntPtr Table3;
        public int Table3Length;
        public IntPtr Table4;
        public int Table4Length;
        public IntPtr Table5;
        public int Table5Length;
        public IntPtr Tab1MLUTName;
        public int Tab1MLUTNameLength;

        public IntPtr Tab2MLUTName;
        public int Tab2MLUTNameLength;
        public IntPtr Tab3MLUTName;
        public int Tab3MLUTNameLength;
        public IntPtr Tab4MLUTName;
        public int Tab4MLUTNameLength;
        public IntPtr Tab5MLUTName;
        public int Tab5MLUTNameLength;

        public int num;
        public int mlutState;
        public int selectMLUT;
        public int selectMLUT1Flag;
        public int selectMLUT2Flag;
        public int selectMLUT3Flag;
        public int selectMLUT4Flag;
        public int selectMLUT5Flag;
        public int selectMLUT6Flag;
        public int selectMLUT7Flag;
        public int selectMLUT8Flag;
        public int selectMLUT9Flag;
    }

    /// <summary>
    /// The explicit numbers are the values exchanged for each choice and must stay as they are.
    /// ForFxCop is the zero default.
    /// </summary>
    public enum ProcessStyleType { ForFxCop=0, RENAME=11270 , OVERWRITE = 11280 , CREATE = 11290 }
    
    
}
