/*
 * Curve property keys, numbered 1 apart from 30000 to 30011. UserGammaProperty and
 * ImExportParamType use their own runs starting at 30020 and 30040.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum CurvePropertyItem
    {
        ForFxCop = 0,
        NameID			=		30000,
        FileName		=	30001,
        FileBase		=			30002,
        FileComment1	=	30003,
        FileComment2	=		30004,
        FileVersion		=		30005,
        FileDate	=	30006,
        FileTime	=	30007,
        LibraryBaseName	=		30008,
        CurveCFEName	=	30009,
        CurveDisplayStyle	=	30010,
        CurveDisplayColor	=		30011,

    }
}
