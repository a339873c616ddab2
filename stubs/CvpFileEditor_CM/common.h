// Stand-in for the native engine CvpFileEditor_CM.dll: base helpers with no engine state — UTF-16 strings,
// the transfer structs of native_api.md §2 (x64 layouts), the name-list builder and the serializer.
// Module headers (curves.h, mlut.h, network.h) include this file; .cpp files include engine.h.
#pragma once
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <string>
#include <vector>
#include <map>
#include <mutex>
#include <utility>
#include <initializer_list>

#define CFE_EXPORT extern "C" __attribute__((visibility("default")))

typedef std::u16string ustr;

// ---------------------------------------------------------------------------------------------------
// Strings. Every buffer handed to managed code comes from EngAlloc and goes back through EngFree.
// ---------------------------------------------------------------------------------------------------
inline void* EngAlloc(size_t n) { return std::calloc(1, n ? n : 1); }
inline void EngFree(void* p) { std::free(p); }

/// NUL-terminated copy of s (never NULL).
char16_t* AllocUStr(const ustr& s);
/// Fill a (pointer, length) pair; pointer never NULL, length in UTF-16 units.
template <class L> inline void PutStr(char16_t*& p, L& len, const ustr& s) { p = AllocUStr(s); len = (L)s.size(); }
/// Free a string put by PutStr and NULL it (NULL tolerated).
inline void FreeStr(char16_t*& p) { if (p) { EngFree(p); p = nullptr; } }
/// NUL-terminated UTF-16 input (NULL → "").
ustr ReadUStr(const char16_t* p);
/// Counted UTF-16 input (NULL or n<=0 → "").
ustr ReadUStrN(const char16_t* p, int n);
/// '\' → '/'.
ustr NormPath(ustr s);
/// Directory part of a path ("" if none).
ustr DirOf(const ustr& path);
std::string ToUtf8(const ustr& s);
ustr FromUtf8(const std::string& s);
ustr IntToU(long long v);
/// Current local time as "YYYY/MM/DD HH:MM" (used for "update" texts).
ustr NowText();

// ---------------------------------------------------------------------------------------------------
// Transfer structs (§2), x64 natural layout; field names as in the C# structs.
// ---------------------------------------------------------------------------------------------------
extern "C" {
struct CurvePropertyDataStruct {
    char16_t* CurveName; int32_t CurveNameLength; int32_t CurveVersion;
    char16_t* CurveComment1; int32_t CurveComment1Length;
    char16_t* CurveComment2; int32_t CurveComment2Length;
    char16_t* CurveBase; int32_t CurveBaseLength;
    char16_t* CurveUpdate; int32_t CurveUpdateLength; int32_t CurveColor;
    char16_t* CurveLibraryBase; int32_t CurveLibraryBaseLength; int32_t CurveID; int32_t CurveSecureCode;
};
struct UserGammaPropertyDataStruct {
    char16_t* UserGammaName; int32_t UserGammaNameLength; int32_t UserGammaVersion;
    char16_t* UserGammaComment1; int32_t UserGammaComment1Length;
    char16_t* UserGammaComment2; int32_t UserGammaComment2Length;
    char16_t* UserGammaUpdate; int32_t UserGammaUpdateLength; int32_t UserGammaID;
};
struct UserMLUTPropertyDataStruct {
    char16_t* UserMLUTName; int32_t UserMLUTNameLength;
    char16_t* UserMLUTComment1; int32_t UserMLUTComment1Length;
    char16_t* UserMLUTComment2; int32_t UserMLUTComment2Length;
    char16_t* UserMLUTUpdate; int32_t UserMLUTUpdateLength; int32_t UserMLUTID;
};
struct MLUTPropertyDataStruct {
    char16_t* MLutName; int32_t MLutNameLength;
    char16_t* MainGammaName; int32_t MainGammaNameLength;
    char16_t* DisplayGammaName; int32_t DisplayGammaNameLength;
    char16_t* MLUTComment; int32_t MLUTCommentLength;
    char16_t* MLUTUpdate; int32_t MLUTUpdateLength; int32_t CDLState;
    int32_t MLUTID; int32_t FileType; int32_t DisplayLibType;
};
struct ParameterCurvePropertyStruct {
    double ParameterDRange, ParameterWhiteLimit, ParameterGray18, ParameterBlack, ParameterIntialGain;
    int32_t ParameterGain, ParameterSmoothing, ParameterBaseCurve;
};
struct PointDStruct { double x, y; };
struct PointDCollectionStruct { int32_t length; PointDStruct* lpPointDStruct; };
struct PointDCollectionTransferStruct {
    int32_t curvePointType; int32_t curvePointColor;
    PointDCollectionStruct* lpControlPoints; PointDCollectionStruct* lpSamplePoints; PointDCollectionStruct* lpOriginalPoints;
};
struct AdjustPointStruct {
    int32_t adjustPointStyle, canDelete, isVisible, adjustPointState; double x, y;
};
struct AdjustPointCollectionStruct { int32_t size; AdjustPointStruct* lpAdjustPointStruct; };
struct StringArrayTransferStruct { void* pStrArray; int32_t count; };
struct SingleStringArrayStruct { int32_t length; char16_t* pSingleStr; int32_t id; };
struct SingleStringItemStruct { int32_t length; char16_t* pSingleStr; };
struct SingleStringStruct { int32_t totalSize; char16_t* strPointer; };
struct DLLExceptionStruct { char16_t* Msg; int32_t MsgLength; int32_t ExceptionType; };
struct CfeDialogParamStruct {
    int32_t Buttons, ICON, TitleMSGLength, ShowMSGLength; char16_t* TitleMSG; char16_t* ShowMSG;
};
struct WarningValueStruct { char16_t* warningValue; int32_t warningSize; };
struct CurUserGammaNameStruct { char16_t* curUserGammaName; int32_t curUserGammaNameSize; };
struct MonitorLutNameStruct { char16_t* monitorLutName; int32_t monitorLutNameLength; };
struct MonitorLutGroupNameStruct { char16_t* monitorLutGroupName; int32_t monitorLutNameGroupLength; };
struct RecentFileStruct { char16_t* FileName; int32_t FileNameLength; };
struct RecentFilesInStruct { RecentFileStruct* recentFileStruct; int32_t size; };
struct TransferCamInfoStruct {
    char16_t* Table; int32_t TableLength;
    char16_t* Table1; int32_t Table1Length; char16_t* Table2; int32_t Table2Length;
    char16_t* Table3; int32_t Table3Length; char16_t* Table4; int32_t Table4Length;
    char16_t* Table5; int32_t Table5Length;
    char16_t* Tab1MLUTName; int32_t Tab1MLUTNameLength; char16_t* Tab2MLUTName; int32_t Tab2MLUTNameLength;
    char16_t* Tab3MLUTName; int32_t Tab3MLUTNameLength; char16_t* Tab4MLUTName; int32_t Tab4MLUTNameLength;
    char16_t* Tab5MLUTName; int32_t Tab5MLUTNameLength;
    int32_t num, mlutState, selectMLUT;
    int32_t selectMLUT1Flag, selectMLUT2Flag, selectMLUT3Flag, selectMLUT4Flag, selectMLUT5Flag,
            selectMLUT6Flag, selectMLUT7Flag, selectMLUT8Flag, selectMLUT9Flag;
};
struct HashTableToMapTransferStruct { void* mapPointer; int32_t totalSize; };
struct LutImportFormState {
    char16_t* MappingIMP; int32_t MappingIMPLength;
    int32_t WhiteXIMP, BlackXIMP, WhiteYIMP, BlackYIMP, XMapIMP, YMapIMP;
};
struct LutExportFormState {
    char16_t* BitDepth; int32_t BitDepthLength; char16_t* MappingEXP; int32_t MappingExpLength;
    int32_t WhiteXEXP, BlackXEXP, WhiteYEXP, BlackYEXP, XMapEXP, YMapEXP;
};
struct InverseLutExportFormState {
    char16_t* IBitDepth; int32_t IBitDepthLength; char16_t* IMappingEXP; int32_t IMappingExpLength;
    int32_t IWhiteXEXP, IBlackXEXP, IWhiteYEXP, IBlackYEXP, IXMapEXP, IYMapEXP;
};
struct ListViewColumnWidthTransfer { int32_t nameWidth, typeWidth, comment1Width, comment2Width, baseWidth, updateWidth; };
struct UserMLUTListViewColumnWidthTransfer { int32_t NameWidth, Comment1Width, Comment2Width, UpdateWidth; };
struct MLUTListViewColumnWidthTransfer { int32_t nameWidth, mainGammaWidth, CDLWidth, displayGammaWidth, commentWidth, updateWidth, typeWidth; };
struct CFEViewSateStruct { int32_t IsGammaControlOn, IsDataListOn, IsGraphOn, IsScaleLinear; };
struct CFEMLViewSateStruct { int32_t IsNetworkPanelOn, IsDataListOn, IsGraphOn; };
struct CFEZoomManagerPosStruct { int32_t OpenFlag, Quadrant; double XProportion, YProportion; };
struct DLLMLUTDMinMaxDataStruct {
    double MinXvalue, MaxXvalue, MinYvalue, MaxYvalue, MinReflect, MaxReflect; int32_t Mincode, Maxcode, BitDepth;
};
struct CDLPropertyDataCollection {
    double SlopeR, SlopeG, SlopeB, SlopeM, OffsetR, OffsetG, OffsetB, OffsetM;
    double LiftR, LiftG, LiftB, LiftM, PowerR, PowerG, PowerB, PowerM, Saturation;
};
typedef void (*VoidCallback)(void);
typedef int32_t (*DialogCallback)(void);
}

static_assert(sizeof(CurvePropertyDataStruct) == 104, "x64 layout");
static_assert(sizeof(UserGammaPropertyDataStruct) == 64, "x64 layout");
static_assert(sizeof(UserMLUTPropertyDataStruct) == 64, "x64 layout");
static_assert(sizeof(MLUTPropertyDataStruct) == 96, "x64 layout");
static_assert(sizeof(ParameterCurvePropertyStruct) == 56, "x64 layout");
static_assert(sizeof(PointDCollectionTransferStruct) == 32, "x64 layout");
static_assert(sizeof(PointDCollectionStruct) == 16 && sizeof(PointDStruct) == 16, "x64 layout");
static_assert(sizeof(AdjustPointCollectionStruct) == 16 && sizeof(AdjustPointStruct) == 32, "x64 layout");
static_assert(sizeof(StringArrayTransferStruct) == 16 && sizeof(SingleStringArrayStruct) == 24, "x64 layout");
static_assert(sizeof(SingleStringItemStruct) == 16 && sizeof(SingleStringStruct) == 16, "x64 layout");
static_assert(sizeof(DLLExceptionStruct) == 16 && sizeof(CfeDialogParamStruct) == 32, "x64 layout");
static_assert(sizeof(WarningValueStruct) == 16 && sizeof(CurUserGammaNameStruct) == 16, "x64 layout");
static_assert(sizeof(MonitorLutNameStruct) == 16 && sizeof(MonitorLutGroupNameStruct) == 16, "x64 layout");
static_assert(sizeof(RecentFilesInStruct) == 16 && sizeof(RecentFileStruct) == 16, "x64 layout");
static_assert(sizeof(TransferCamInfoStruct) == 224, "x64 layout");
static_assert(sizeof(HashTableToMapTransferStruct) == 16 && sizeof(LutImportFormState) == 40, "x64 layout");
static_assert(sizeof(LutExportFormState) == 56 && sizeof(InverseLutExportFormState) == 56, "x64 layout");
static_assert(sizeof(ListViewColumnWidthTransfer) == 24 && sizeof(UserMLUTListViewColumnWidthTransfer) == 16, "x64 layout");
static_assert(sizeof(MLUTListViewColumnWidthTransfer) == 28 && sizeof(CFEViewSateStruct) == 16, "x64 layout");
static_assert(sizeof(CFEMLViewSateStruct) == 12 && sizeof(CFEZoomManagerPosStruct) == 24, "x64 layout");
static_assert(sizeof(DLLMLUTDMinMaxDataStruct) == 64 && sizeof(CDLPropertyDataCollection) == 136, "x64 layout");

// ---------------------------------------------------------------------------------------------------
// Name lists (§0.4).
// ---------------------------------------------------------------------------------------------------
enum { TRANSFER_SPECIAL_ID = -1, SELECTGAMMA_MAX_COUNT = 5 };
typedef std::vector<std::pair<int32_t, ustr>> NameList;   // (id, string)
/// Fill a StringArrayTransferStruct with SingleStringArrayStruct items (ids as given; keep them unique).
void FillStringArray(StringArrayTransferStruct* dst, const NameList& items);
/// Single-result query: one entry id -1, or count 0 when !found.
void FillSingleResult(StringArrayTransferStruct* dst, bool found, const ustr& s);
/// Fill with SingleStringItemStruct items (GetSelectedGamma only).
void FillStringItemArray(StringArrayTransferStruct* dst, const std::vector<ustr>& items);
/// Free either kind (zeroed / released block tolerated).
void FreeStringArray(StringArrayTransferStruct* a, bool itemKind = false);

// ---------------------------------------------------------------------------------------------------
// Serializer: text tokens ("I<int>", "D<hexfloat>", "S<len>:<utf8 bytes>", "T<tag>") separated by
// spaces/newlines. Reader.ok turns false on the first mismatch; readers then return defaults.
// ---------------------------------------------------------------------------------------------------
struct Writer {
    std::string buf;
    void Tag(const char* t);
    void I(long long v);
    void D(double v);
    void S(const ustr& s);
    void B(bool b) { I(b ? 1 : 0); }
    void NL() { buf += '\n'; }
    bool WriteFile(const std::string& path) const;
};
struct Reader {
    std::string buf; size_t pos = 0; bool ok = true;
    bool LoadFile(const std::string& path);
    bool Tag(const char* t);      // true if the next token is exactly this tag (consumed); else ok=false
    bool PeekTag(const char* t);  // true if next token is this tag (not consumed)
    long long I();
    double D();
    ustr S();
    bool B() { return I() != 0; }
private:
    bool Next(char kind, std::string& body);
};


struct Cfe;            // engine.h
struct CommonControl;  // engine.h
