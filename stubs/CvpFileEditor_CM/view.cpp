// Stand-in for CvpFileEditor_CM.dll — view state kept in the document (§3.9: column widths, view states,
// zoom manager, draw-zone status) and the generic parts of §3.10 (option maps, string maps, LUT
// import/export form states).
#include "engine.h"

// ===================================================================================================
// §3.9 Draw-zone status, column widths, view state, zoom manager
// ===================================================================================================
CFE_EXPORT int32_t GetDrawZoneStatus(void* pCfe)
{
    Cfe* c = AsCfe(pCfe);
    return c ? CurvesDrawZoneStatus(c->curves) : 0;
}

CFE_EXPORT int32_t GetMLUTModelDrawZoneStatus(void* pCfe)
{
    Cfe* c = AsCfe(pCfe);
    return c ? MlutDrawZoneStatus(c->mlut) : 0;
}

// Value getters/setters: copy the whole block between the document and managed memory.
#define VALUE_PAIR(GetName, SetName, Type, field)                                      \
    CFE_EXPORT void GetName(void* pCfe, Type* p)                                      \
    {                                                                                  \
        Cfe* c = AsCfe(pCfe);                                                          \
        if (!p) return;                                                                \
        if (c) *p = c->field; else std::memset(p, 0, sizeof(Type));                    \
    }                                                                                  \
    CFE_EXPORT void SetName(void* pCfe, Type* p)                                      \
    {                                                                                  \
        Cfe* c = AsCfe(pCfe);                                                          \
        if (c && p) c->field = *p;                                                     \
    }

VALUE_PAIR(GetGammaDataListColumnWidth, SetGammaDataListColumnWidth, ListViewColumnWidthTransfer, gammaListWidth)
VALUE_PAIR(GetUserGammaListColumnWidth, SetUserGammaListColumnWidth, ListViewColumnWidthTransfer, userGammaListWidth)
VALUE_PAIR(GetUserMLUTListColumnWidth, SetUserMLUTListColumnWidth, UserMLUTListViewColumnWidthTransfer, userMlutListWidth)
VALUE_PAIR(GetMLUTListColumnWidth, SetMLUTListColumnWidth, MLUTListViewColumnWidthTransfer, mlutListWidth)
VALUE_PAIR(GetCfeViewState, SetCfeViewState, CFEViewSateStruct, viewState)
VALUE_PAIR(GetCfeMLViewState, SetCfeMLViewState, CFEMLViewSateStruct, mlViewState)
VALUE_PAIR(GetCfeZoomManagerPosition, SetCfeZoomManagerPosition, CFEZoomManagerPosStruct, zoomPos)

// ===================================================================================================
// §3.10 Option maps (ImExportParamType → value) and string maps (string → string)
// ===================================================================================================
static EngMap* InitMap(HashTableToMapTransferStruct* m, int32_t size)
{
    if (!m) return nullptr;
    EngMap* map = new EngMap();
    m->mapPointer = map;
    m->totalSize = size > 0 ? size : 0;
    return map;
}

static void ReleaseMap(HashTableToMapTransferStruct* m)
{
    if (!m) return;
    delete (EngMap*)m->mapPointer;
    m->mapPointer = nullptr;
    m->totalSize = 0;
}

CFE_EXPORT void InitImportMapStruct(HashTableToMapTransferStruct* destMapPointer, int32_t size)
{
    if (EngMap* map = InitMap(destMapPointer, size)) map->items.resize((size_t)destMapPointer->totalSize);
}

CFE_EXPORT void SetImportMapItemValue(HashTableToMapTransferStruct* destMapPointer, int32_t index, int32_t fileType,
                                      const char16_t* itemValue, int32_t size)
{
    EngMap* map = destMapPointer ? (EngMap*)destMapPointer->mapPointer : nullptr;
    if (!map || index < 0 || (size_t)index >= map->items.size()) return;
    map->items[(size_t)index] = {fileType, ReadUStrN(itemValue, size)};
}

CFE_EXPORT void ReleaseImportMapStruct(HashTableToMapTransferStruct* destMapPointer) { ReleaseMap(destMapPointer); }

CFE_EXPORT void InitStringMapStruct(HashTableToMapTransferStruct* destMapPointer, int32_t size)
{
    if (EngMap* map = InitMap(destMapPointer, size)) map->strItems.resize((size_t)destMapPointer->totalSize);
}

CFE_EXPORT void SetStringMapItemValue(HashTableToMapTransferStruct* destMapPointer, int32_t index, const char16_t* keyValue,
                                      int32_t keySize, const char16_t* itemValue, int32_t itemSize)
{
    EngMap* map = destMapPointer ? (EngMap*)destMapPointer->mapPointer : nullptr;
    if (!map || index < 0 || (size_t)index >= map->strItems.size()) return;
    map->strItems[(size_t)index] = {ReadUStrN(keyValue, keySize), ReadUStrN(itemValue, itemSize)};
}

CFE_EXPORT void ReleaseStringMapStruct(HashTableToMapTransferStruct* destMapPointer) { ReleaseMap(destMapPointer); }

// ===================================================================================================
// §3.10 LUT import/export form states (kept per document, saved with it)
// ===================================================================================================
CFE_EXPORT void GetImportLutFormState(void* pCfe, LutImportFormState* p, int32_t formType)
{
    if (!p) return;
    Cfe* c = AsCfe(pCfe);
    LutImportState s;
    if (c && formType >= 0 && formType < 4) s = c->lutImport[formType];
    PutStr(p->MappingIMP, p->MappingIMPLength, s.mapping);
    p->WhiteXIMP = s.whiteX; p->BlackXIMP = s.blackX; p->WhiteYIMP = s.whiteY;
    p->BlackYIMP = s.blackY; p->XMapIMP = s.xMap; p->YMapIMP = s.yMap;
}

CFE_EXPORT void SetImportLutFormState(void* pCfe, LutImportFormState* p, int32_t formType)
{
    Cfe* c = AsCfe(pCfe);
    if (!c || !p || formType < 0 || formType >= 4) return;
    LutImportState& s = c->lutImport[formType];
    s.mapping = ReadUStrN(p->MappingIMP, p->MappingIMPLength);
    s.whiteX = p->WhiteXIMP; s.blackX = p->BlackXIMP; s.whiteY = p->WhiteYIMP;
    s.blackY = p->BlackYIMP; s.xMap = p->XMapIMP; s.yMap = p->YMapIMP;
}

CFE_EXPORT void ReleaseImportLutFormState(LutImportFormState* p)
{
    if (!p) return;
    FreeStr(p->MappingIMP);
    p->MappingIMPLength = 0;
}

// LutExportFormState and InverseLutExportFormState have the same layout; one pair of helpers serves both.
static_assert(sizeof(LutExportFormState) == sizeof(InverseLutExportFormState), "same layout");

static void GetExport(const LutExportState& s, LutExportFormState* p)
{
    PutStr(p->BitDepth, p->BitDepthLength, s.bitDepth);
    PutStr(p->MappingEXP, p->MappingExpLength, s.mapping);
    p->WhiteXEXP = s.whiteX; p->BlackXEXP = s.blackX; p->WhiteYEXP = s.whiteY;
    p->BlackYEXP = s.blackY; p->XMapEXP = s.xMap; p->YMapEXP = s.yMap;
}

static void SetExport(LutExportState& s, const LutExportFormState* p)
{
    s.bitDepth = ReadUStrN(p->BitDepth, p->BitDepthLength);
    s.mapping = ReadUStrN(p->MappingEXP, p->MappingExpLength);
    s.whiteX = p->WhiteXEXP; s.blackX = p->BlackXEXP; s.whiteY = p->WhiteYEXP;
    s.blackY = p->BlackYEXP; s.xMap = p->XMapEXP; s.yMap = p->YMapEXP;
}

static void ReleaseExport(LutExportFormState* p)
{
    if (!p) return;
    FreeStr(p->BitDepth);
    FreeStr(p->MappingEXP);
    p->BitDepthLength = p->MappingExpLength = 0;
}

CFE_EXPORT void GetExportLutFormState(void* pCfe, LutExportFormState* p)
{
    if (!p) return;
    Cfe* c = AsCfe(pCfe);
    GetExport(c ? c->lutExport : LutExportState(), p);
}

CFE_EXPORT void SetExportLutFormState(void* pCfe, LutExportFormState* p)
{
    Cfe* c = AsCfe(pCfe);
    if (c && p) SetExport(c->lutExport, p);
}

CFE_EXPORT void ReleaseExportLutFormState(LutExportFormState* p) { ReleaseExport(p); }

CFE_EXPORT void GetInvLutExportLutFormState(void* pCfe, InverseLutExportFormState* p)
{
    if (!p) return;
    Cfe* c = AsCfe(pCfe);
    GetExport(c ? c->invLutExport : LutExportState(), (LutExportFormState*)p);
}

CFE_EXPORT void SetInvLutExportLutFormState(void* pCfe, InverseLutExportFormState* p)
{
    Cfe* c = AsCfe(pCfe);
    if (c && p) SetExport(c->invLutExport, (const LutExportFormState*)p);
}

CFE_EXPORT void ReleaseInvExportLutFormState(InverseLutExportFormState* p) { ReleaseExport((LutExportFormState*)p); }
