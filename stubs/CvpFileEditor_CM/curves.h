// Curves (gamma data), adjust points, editing, undo/redo, curve clipboard, curve import/export.
// Exports: curve_api.cpp (§3.4–3.6, curve copy/paste of §3.7), curve_io.cpp (§3.10 curves);
// model maths and save/load: curves.cpp.
//
// Units: X = input level in % (−8 … 1000, or … 600 for GammaFileVersion 2), Y = output in % (−26 … 109).
//
// Adjust-point style codes the engine reports (AdjustPointStruct.adjustPointStyle, CvpAdjustPointStyleType of UIStudio):
//   custom curve, ordered left → right so a larger code is always further right:
//     10030 CUSTOM_MINUSMIN      lowest point (x < 0), shown only with the black-clip flag = 1; not deletable
//                                (GUI name acCvpAdjustPointStyle4BlkGain)
//     10040/10050/10060 CUSTOM_MINUSLEFT/MIDDLE/RIGHT   added points with x < 0 (deletable)
//     10070 CUSTOM_POSITIVEMIN   the origin point at x = 0; not deletable   (GUI acCvpAdjustPointStyle3Blank)
//     10080/10090/10100 CUSTOM_POSITIVELEFT/MIDDLE/RIGHT  added points with x > 0 (deletable)
//     10110 CUSTOM_POSITIVEMAX   the maximum (white clip) point; not deletable (GUI acCvpAdjustPointStyle12WhtClip)
//     Added points are renumbered in x order after every change (the GUI re-finds its selection by coordinates).
//   parameter curve: 10120 BLACK (0, black), 10130 DRANGE (D, 0), 10140 GRAY18 (18, gray),
//     10150 WHITELIMIT (D, white), 10160 INITIALGAIN (9, black + 9·initial gain) — x divided by the gain factor;
//     10380 KNEE_POINT (where the curve reaches the knee level, knee level), not with the knee-off flag.
//   10020 ADJUSTPOINTNONE = no point (GUI acCvpAdjustPointStyle2Null). Other GUI point kinds never occur.
// ChangedItem codes identifying the point to move (AdjustCurveThroughMouse / ArrowKey / CustomCurveThroughPanel):
//   10871…10879 GAMMADATEITEM_MINUS_MIN…POSITIVE_MAX (= custom styles 10030…10110; 10877 = POSITIVE_RIGHT,
//   10878 = POSITIVE_MID as in UIStudio), 10830 D_Range, 10840 WhiteLimit, 10850 Percent18Gray, 10860 Black,
//   10870 InitialGain, 12140 KneePoint (the GUI's arrow keys). Custom curves move the point selected by
//   ProcessExistAdjPtMouseClicked / added last (the GUI sends a default item for points it has no name for),
//   else the item's point; parameter curves the item's point, else the selected one (MouseDownAction clears
//   it); else the visible point nearest to the drag position.
#pragma once
#include "common.h"

struct Cfe;

enum CurveKind { CURVE_CUSTOM = 20010, CURVE_PARAM = 20020 };          // DrawingCurveDataKindType
enum CurveZone {                                                       // CurvesVectorStyle
    ZONE_EMPTY = 11060, ZONE_PREVIEW = 11070, ZONE_CUSTOM_EDIT = 11080, ZONE_PARAM_EDIT = 11090,
    ZONE_USERGAMMA_PREVIEW = 11100
};
enum AdjStyle {
    AP_NONE = 10020, AP_MINUS_MIN = 10030, AP_MINUS_LEFT = 10040, AP_POS_MIN = 10070, AP_POS_LEFT = 10080,
    AP_POS_MAX = 10110, AP_P_BLACK = 10120, AP_P_DRANGE = 10130, AP_P_GRAY18 = 10140, AP_P_WHITE = 10150,
    AP_P_INITGAIN = 10160, AP_P_KNEE = 10380
};
enum AdjState { AP_STATE_EDIT = 10000, AP_STATE_NORMAL = 10010 };     // CvpAdjustPointStateType
enum CurveColorCode { COLOR_EDITED = 11030, COLOR_FOCUS = 11040, COLOR_FIRST = 10980 };  // CurrentCurveStyleColor
enum { CURVE_SECURE_WRITE_DISABLE = 128, CURVE_SECURE_EXPORT_DISABLE = 256 };

struct PtD { double x = 0, y = 0; bool operator==(const PtD& o) const { return x == o.x && y == o.y; } };

/// Parameter-curve data (ParameterCurvePropertyStruct + B) and the knee level (%).
struct CurveParams {
    double dRange = 600, white = 109, gray18 = 45, black = 3, initGain = 4.5, knee = 95;
    int32_t gain = 1, smoothing = 0, baseCurve = 4;   // ParameterGainType / SmoothAmendRate / BaseCurveType ints
    bool operator==(const CurveParams& o) const;
};

/// Everything one undo step covers.
struct CurveShape {
    int32_t kind = CURVE_PARAM;
    CurveParams p;
    std::vector<PtD> knots;            // custom knots sorted by x: [minus-min, minus…], origin (x=0), [plus…], max
    bool blackClip = false, gammaFix = false, kneeOff = false, cameraBlack0 = false;
    int32_t fileVersion = 1, deviceType = 0, tableSel = 10260;
    bool operator==(const CurveShape& o) const;
    bool operator!=(const CurveShape& o) const { return !(*this == o); }
};

/// One curve ("gamma data").
struct Curve {
    int32_t id = 0;
    ustr name, comment1, comment2, update, base = u"Param", libraryBase;
    int32_t secureCode = 0;
    CurveShape shape;                  // current
    CurveShape original;               // as loaded / created (Restore target)
    std::vector<CurveShape> undo, redo;
};

/// All curves of one document (lives in Cfe::curves) + graph state.
struct CurveModel {
    std::vector<Curve> curves;
    int32_t nextId = 1;
    std::vector<int32_t> onGraph;      // curve ids drawn on the graph (≤ 5)
    int32_t focusId = 0;               // focused / edited curve
    int32_t zone = ZONE_EMPTY;         // CurvesVectorStyle
    bool moveMode = false;             // MakeCfeIntoMoveCurveModel
    CurveShape moveBase;               // shape when move mode was entered
    int32_t selStyle = 0;              // selected adjust point (style code), 0 = none
    bool pending = false;              // a drag is in progress: pendingShape = its start (one undo step)
    CurveShape pendingShape;
    int32_t pendingId = 0;
    double smoothW = 0, smoothH = 0;   // SetCurveSmoothProportion

    Curve* Find(const ustr& name);
    Curve* FindId(int32_t id);
    const Curve* Find(const ustr& name) const;
    const Curve* FindId(int32_t id) const;
    /// Unique name: name itself, or name_1, name_2…
    ustr UniqueName(const ustr& name) const;
    /// Append a curve (new id, original = shape); returns it.
    Curve& Add(Curve c);
    void Remove(int32_t id);
};

/// Copied curves (cross-document; lives in CommonControl::curveClip). Ids handed out are the indexes.
struct CurveClipboard {
    std::vector<Curve> items;
};

// ---- maths (curves.cpp) ------------------------------------------------------------------------------
double CurveXMax(const CurveShape& s);                 // 1000, or 600 for GammaFileVersion 2
CurveShape DefaultParamShape();
CurveShape DefaultCustomShape();
/// Output y at input x (monotone in x).
double CurveEval(const CurveShape& s, double x);
/// Dense polyline (control points), coarse samples, both over the whole X range.
std::vector<PtD> CurveControlPoints(const CurveShape& s);
std::vector<PtD> CurveSamplePoints(const CurveShape& s);
/// Adjust points as reported to the GUI (selStyle → state Edit).
std::vector<AdjustPointStruct> CurveAdjustPoints(const CurveShape& s, int32_t selStyle);
/// Shape parameter of the base curve (B of power / hyper-gamma / log), solved from the gray point.
double CurveShapeK(const CurveParams& p);
/// Convert a parameter curve into custom knots following it.
void CurveParamToCustom(CurveShape& s);
/// Custom knots ↔ style codes (−1 / AP_NONE when absent).
int32_t KnotIndexOfStyle(const CurveShape& s, int32_t style);
int32_t KnotStyleAt(const CurveShape& s, int32_t index);
/// One curve record in the serializer format (document file, export definition line).
void SaveCurveRecord(Writer& w, const Curve& c);
bool LoadCurveRecord(Reader& r, Curve& c);

// ---- helpers for the other modules -------------------------------------------------------------------
/// Graph: show the given curves. zone = CurveZone; focus = focused id (0 = first).
void CurvesShow(Cfe* c, int32_t zone, const std::vector<int32_t>& ids, int32_t focus);
/// Preview (GDListGammaDataClick) / open for editing (GDListGammaDataDoubleClick) one curve by name.
void CurvesPreview(Cfe* c, const ustr& name);
void CurvesEdit(Cfe* c, const ustr& name);
/// Add a copy of a curve (from a clipboard or another document) under a unique name; returns the new id.
int32_t CurvesPasteCopy(Cfe* c, const Curve& src, const ustr& newName);
// (Delete/rename call the user-gamma module's MlutOnCurveDeleted / MlutOnCurveRenamed of mlut.h.)

void SaveCurves(Writer& w, const CurveModel& m);
bool LoadCurves(Reader& r, CurveModel& m);
int32_t CurvesDrawZoneStatus(const CurveModel& m);   // CurvesVectorStyle for GetDrawZoneStatus
