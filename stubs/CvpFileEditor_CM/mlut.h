// User gammas, selected-gamma slots, MLUTs, MLUT groups, CDL, Dmin/Dmax, MLUT import/export.
// Exports in mlut.cpp (§3.6 MLUT history, §3.7 user gammas, §3.8), mlut_io.cpp (§3.10 MLUT
// part: MLUT/CDL/Quantel files) and the document save/load hooks below.
#pragma once
#include "common.h"
#include <memory>

enum { MLUT_SLOTS = 5, CDL_R = 0, CDL_G = 1, CDL_B = 2, CDL_M = 3 };

/// Broadcast codes of this module (the GUI enums ChangedState / ChangedResult / SetConstant / CatalogChangeEvent
/// / CFE_ID take these values). 11150 (user gamma, value = id, 0 = all) and 11180 (MLUT group, 0 = all) are core's.
enum MlutBroadcastCode {
    BC_MLUT_NEW = 11170,              // ChangedState.NEW (MLutFiler), value = MLUT id
    BC_MLUT_CONTENTSMODIFY = 11171,   // ChangedState.CONTENTSMODIFY, value = MLUT id
    BC_MLUT_DELETE = 11172,           // ChangedState.DELETE, value = MLUT id
    BC_LUT_ACTIVATE = 11173,          // CatalogChangeEvent.LCH_LUT_ACTIVATE (MLInfo), value = MLUT id
    BC_LUT_GROUP_ACTIVATED = 11174,   // CatalogChangeEvent.LCH_LCH_LUT_ACTIVATED, value = group id
    BC_MLUT_CURVE_PARAM_CHANGED = 11175, // ChangedResult.CAMLOGIC_MLUT_CURVE_PARAM_CHANGED (MLUTEditorX), value = MLUT id
    BC_UPDATE_MLUT = 11185,           // SetConstant.UPDATE_MLUT (CFEFormX), value 0
    BC_USERGAMMA_SELECTED = 11188     // CFE_ID.USERGAMMAFILE_ID_SELECTED (GammaFiler), value = user-gamma id
};

/// ASC-CDL values per channel R, G, B, M (index CDL_*) + saturation. Defaults = identity.
struct CdlValues {
    double slope[4] = {1, 1, 1, 1}, offset[4] = {0, 0, 0, 0}, power[4] = {1, 1, 1, 1}, lift[4] = {1, 1, 1, 1};
    double saturation = 1;
    bool operator==(const CdlValues& o) const;
};

/// Dmin/Dmax of an MLUT (DminmaxWnd). Video output Y (%) follows from the code values: see DminDmaxOutY.
struct DminDmax {
    double minX = 0, maxX = 100;          // video input, %
    double minReflect = 0, maxReflect = 90; // scene reflectance, %
    int32_t minCode = 64, maxCode = 940;  // output code values for bitDepth
    int32_t bitDepth = 10;                // 10 or 12
    bool operator==(const DminDmax& o) const;
};

/// The undoable part of an MLUT (one MLUT undo step = one copy of this).
struct MlutEdit {
    ustr mainGamma, displayGamma;         // curve names (displayIsLib: a library file name)
    bool displayIsLib = false;
    int32_t cdlState = 2;                 // 0 NONE, 1 ON, 2 OFF, 3 DISABLE (MLUTPropertyDataStruct.CDLState)
    CdlValues cdl;
    int32_t slog = 2;                     // SLogState 0 SceneLinear, 1 CineonLog, 2 Off
    bool quantelOn = false, tenBitClip = false, idtOff = false, odtOff = false, boundary = false, interception = false;
    DminDmax dm;
    bool operator==(const MlutEdit& o) const;
};

struct Mlut {
    int32_t id = 0;
    ustr name, comment, update;
    int32_t fileType = 1;                 // 1 UM3DLUT (.lut), 0 ASC (.cdl / new), 2 Quantel (.txt)
    MlutEdit cur, origin;                 // origin = as created/imported (Restore, GetCDLOriginProperty)
    std::vector<int32_t> quantel[3];      // Quantel LUT table R, G, B (10-bit codes), empty if none
    int32_t cdlSub = -1;                  // CDLParaType of the CDL sub-edit (-1 none)
    std::vector<MlutEdit> undo, redo;     // MLUT history (separate from curve history)
    bool dragging = false, dmEditing = false; // live CDL drag / Dmin-Dmax dialog in progress
    MlutEdit pending;                     // state before the drag / dialog
};

struct MlutGroup {
    int32_t id = 0;
    ustr name, comment1, comment2, update;
    int32_t slots[MLUT_SLOTS] = {0, 0, 0, 0, 0};   // MLUT ids, 0 = empty
};

struct UserGamma {
    int32_t id = 0;
    ustr name, comment1, comment2, update;
    int32_t slots[MLUT_SLOTS] = {0, 0, 0, 0, 0};   // curve ids (CurveModel), 0 = empty
};

/// User gammas + MLUT state of one document (lives in Cfe::mlut). Handles given to managed code
/// (GetUserGammaPointerByName / GetUserMLUTPointerByName) are the UserGamma* / MlutGroup* themselves.
struct MlutModel {
    std::vector<std::unique_ptr<UserGamma>> userGammas;
    int32_t currentUserGamma = 0;         // id, 0 none
    std::vector<std::unique_ptr<Mlut>> mluts;
    std::vector<std::unique_ptr<MlutGroup>> groups;
    int32_t currentMlut = 0, currentGroup = 0;   // ids, 0 none
    bool groupSelected = false;           // last list click was a group (draw zone 11151)
    int32_t cvpActiveMode = 1;
    int32_t nextUserGammaId = 1, nextMlutId = 1, nextGroupId = 1;
};

/// One copied user gamma with copies of its curves (lives in CommonControl::userGammaClip).
struct UserGammaClipboard {
    struct Item {
        ustr name, comment1, comment2;
        ustr slotCurves[MLUT_SLOTS];          // curve names per slot ("" empty)
    };
    std::vector<Item> items;
    std::vector<ustr> curveNames;             // the distinct copied curves, in slot order
    std::vector<std::shared_ptr<void>> curveData;   // opaque copies of those curves (CurveCopyOut)
};

void SaveMlut(Writer& w, const MlutModel& m);
bool LoadMlut(Reader& r, MlutModel& m);
int32_t MlutDrawZoneStatus(const MlutModel& m);      // MLUTVectorStyle for GetMLUTModelDrawZoneStatus

// ---- lookups (mlut.cpp) ----
Mlut* FindMlut(MlutModel& m, const ustr& name);
Mlut* FindMlutId(MlutModel& m, int32_t id);
UserGamma* FindUserGammaId(MlutModel& m, int32_t id);

/// Points of an MLUT for GetPointCollection (the curve module calls it when `name` is an MLUT, not a curve): sample = the
/// computed MLUT curve (65 points), control = its two end points, original = the curve of the origin values.
/// Formula (per channel c of R,G,B, input t = i/64):
///   f_p(v) = clamp01(lift_p*(v*slope_p + offset_p) + 1 - lift_p) ^ power_p,   y_c = f_M(f_c(t))   (CDL ON only)
///   saturation: L = 0.2126 yR + 0.7152 yG + 0.0722 yB, y_c = clamp01(L + sat*(y_c - L)); y = mean(yR, yG, yB)
///   Quantel ON: y_c = table_c(t) / 1023 (linear interpolation) instead of the CDL.
///   point = (minX + t*(maxX-minX), outY(minCode) + y*(outY(maxCode)-outY(minCode))) in %, 10-bit clip → y ≤ 100 %.
bool MlutGetPoints(Cfe* c, const ustr& name, std::vector<PointDStruct>& control, std::vector<PointDStruct>& sample,
                   std::vector<PointDStruct>& original);
/// Per-channel MLUT output (0..1) for input t (0..1): Quantel table, CDL (ON only) or identity (formula above).
void MlutEval(const Mlut& m, const MlutEdit& e, double t, double y[3]);
/// Video output in % of a code value: (code - black) / (white - black) * 100, black/white = 64/940 (10-bit) or 256/3760.
double DminDmaxOutY(int32_t code, int32_t bitDepth);

// ---- shared by mlut.cpp and mlut_io.cpp ----
void SaveMlutEdit(Writer& w, const MlutEdit& e);
void LoadMlutEdit(Reader& r, MlutEdit& e);
void SaveMlutBody(Writer& w, const Mlut& m);      // one MLUT without id/history
void LoadMlutBody(Reader& r, Mlut& m);
std::vector<ustr> MlutLibraryFiles();             // regular files of <program folder (the warning XML's)>/Library
Mlut* AddMlut(Cfe* c, const ustr& name, int32_t fileType);   // new MLUT with a fresh id, defaults
void ListChanged(Cfe* c, int32_t code, int32_t value);       // change flag + broadcast (code, value) and 11180

// ---- hooks for the curve module: keep user-gamma slots and MLUT gamma references consistent ----
void MlutOnCurveRenamed(Cfe* c, const ustr& oldName, const ustr& newName);
void MlutOnCurveDeleted(Cfe* c, int32_t curveId, const ustr& name);

// ---- what this module needs from the curve module (implemented in mlut_curves.cpp on top of curves.h) ----
int32_t UgCurveId(Cfe* c, const ustr& name);           // 0 if none
ustr UgCurveName(Cfe* c, int32_t id);                  // "" if none
int32_t UgCurveVersion(Cfe* c, int32_t id);            // GammaFileVersion of the curve (-1 unknown)
std::shared_ptr<void> UgCurveCopyOut(Cfe* c, int32_t id);   // deep copy for the clipboard
int32_t UgCurvePasteIn(Cfe* c, const std::shared_ptr<void>& data, const ustr& name); // add under name → id
void UgShowUserGamma(Cfe* c, const std::vector<int32_t>& curveIds); // draw them, draw zone 11100
