// Curves module: exports of native_api.md §3.4 (curve properties, flags, parameter curves,
// CRUD), §3.5 (adjust points, mouse/keyboard editing, curve move), §3.6 (curve undo/redo/restore) and the
// curve clipboard of §3.7 (CopyGammaData, GetAllCopiedCurveName, PasteGammaData).
//
// Undo: every committed edit pushes the previous CurveShape. A drag (MouseDownAction /
// ProcessExistAdjPtMouseClicked … AdjustCurveThroughMouse / ProcessCurveMoveAction … MouseUpAction) is one
// step; panel entries, arrow keys, flags, add/delete points, switches are one step each.
//
// Parameter limits (refused through the OutOfBoundException callback, message "ValueOutOfRange|lo|hi";
// clamped while dragging): D-range 100 … 1000 (600 for GammaFileVersion 2); white limit gray+1 … 109;
// gray 18 % black+1 … min(white−1, black+18·IG); black −10 … min(30, gray−1); initial gain
// max(0.5, (gray−black)/18) … 50; B 0.01 … 100; gain 1/2/4/8, smoothing 0…3, base curve 4…7;
// knee level gray+1 … white−1.
#include "engine.h"
#include <cmath>
#include <cstdio>
#include <algorithm>

// ===================================================================================================
// Helpers
// ===================================================================================================
static Curve* CurveOf(Cfe* c, const char16_t* name) { return c ? c->curves.Find(ReadUStr(name)) : nullptr; }

static ustr NumU(double v)
{
    char b[64];
    snprintf(b, sizeof b, "%g", v);
    return FromUtf8(b);
}

static double Clamp(double v, double lo, double hi) { return v < lo ? lo : v > hi ? hi : v; }

/// Editing allowed? (read-only document / reserved curve → exception callback, false)
static bool CanEdit(Cfe* c, const Curve* cv)
{
    if (!c || !cv) return false;
    if (!CheckWritable(c)) return false;
    if (cv->secureCode & CURVE_SECURE_WRITE_DISABLE) {
        ReportException(c, EX_Warning, u"TheCurveIsReserved");
        return false;
    }
    return true;
}

static int32_t ColorOf(const CurveModel& m, const Curve& cv)
{
    if (cv.id == m.focusId && (m.zone == ZONE_CUSTOM_EDIT || m.zone == ZONE_PARAM_EDIT)) return COLOR_EDITED;
    for (size_t i = 0; i < m.onGraph.size(); ++i)
        if (m.onGraph[i] == cv.id) return cv.id == m.focusId ? COLOR_FOCUS : COLOR_FIRST + 10 * (int32_t)i;
    return 10970;   // ColorNone
}

/// Draw zone follows the kind of the edited curve.
static void SyncZone(CurveModel& m, const Curve& cv)
{
    if (cv.id == m.focusId && (m.zone == ZONE_CUSTOM_EDIT || m.zone == ZONE_PARAM_EDIT))
        m.zone = cv.shape.kind == CURVE_CUSTOM ? ZONE_CUSTOM_EDIT : ZONE_PARAM_EDIT;
}

/// Broadcast a change of the curve's points; committed edits also carry the property change and the
/// auto-send notice for sendable (GammaFileVersion 1) curves.
static void BroadcastCurve(Cfe* c, const Curve& cv, bool committed, int32_t extraCode = 0)
{
    BroadcastReset(c);
    if (extraCode) BroadcastAdd(c, extraCode, cv.id);
    BroadcastAdd(c, BC_CURVE_POINT, cv.id);
    BroadcastAdd(c, BC_CURVE_CONTROL_POINT, cv.id);
    if (cv.shape.kind == CURVE_PARAM) BroadcastAdd(c, BC_PARAMETER_PROPERTY, cv.id);
    if (committed) {
        BroadcastAdd(c, BC_CURVE_PROPERTY, cv.id);
        if (cv.shape.fileVersion == 1) BroadcastAdd(c, BC_CURVE_AUTOSEND, cv.id);
    }
    BroadcastFire(c);
}

static void PushUndo(Cfe* c, Curve& cv, const CurveShape& before)
{
    cv.undo.push_back(before);
    cv.redo.clear();
    cv.update = NowText();
    MarkChanged(c);
}

/// Finish an edit step that started from `before`: record it (if anything changed) and broadcast.
static void Commit(Cfe* c, Curve& cv, const CurveShape& before)
{
    if (before == cv.shape) return;
    PushUndo(c, cv, before);
    SyncZone(c->curves, cv);
    BroadcastCurve(c, cv, true);
}

static void BeginPending(CurveModel& m, const Curve& cv)
{
    if (m.pending && m.pendingId == cv.id) return;
    m.pending = true; m.pendingId = cv.id; m.pendingShape = cv.shape;
}

static void CommitPending(Cfe* c, Curve& cv)
{
    CurveModel& m = c->curves;
    if (!m.pending || m.pendingId != cv.id) return;
    m.pending = false;
    Commit(c, cv, m.pendingShape);
}

// ---------------------------------------------------------------------------------------------------
// Parameter ranges and moves
// ---------------------------------------------------------------------------------------------------
enum Item {
    IT_B = 10640, IT_COFFB = 10645, IT_GAIN = 10650, IT_SMOOTH = 10660, IT_BASE = 10820, IT_DRANGE = 10830,
    IT_WHITE = 10840, IT_GRAY = 10850, IT_BLACK = 10860, IT_INITGAIN = 10870, IT_KNEE = 12140
};

/// Allowed range of a parameter value given the other parameters.
static bool ParamRange(const CurveShape& s, int32_t item, double& lo, double& hi)
{
    const CurveParams& p = s.p;
    switch (item) {
    case IT_DRANGE: lo = 100; hi = CurveXMax(s); return true;
    case IT_WHITE: lo = p.gray18 + 1; hi = 109; return true;
    case IT_GRAY: lo = p.black + 1; hi = std::min(p.white - 1, p.black + 18 * p.initGain); return true;
    case IT_BLACK: lo = -10; hi = std::min(30.0, p.gray18 - 1); return true;
    case IT_INITGAIN: lo = std::max(0.5, (p.gray18 - p.black) / 18); hi = 50; return true;
    case IT_B: case IT_COFFB: lo = 0.01; hi = 100; return true;
    case IT_KNEE: lo = p.gray18 + 1; hi = p.white - 1; return true;
    default: return false;
    }
}

/// Gray point that the base-curve shape value k gives (B / CoffB entry), for base 4 (power), 5 (log), 7 (hyper).
static double GrayFromK(const CurveParams& p, int32_t base, double k)
{
    double t18 = Clamp(18.0 / p.dRange, 1e-6, 0.999), gn;
    if (base == 7) gn = 1 - std::pow(1 - t18, k);
    else if (base == 5) gn = std::log1p(k * t18) / std::log1p(k);
    else gn = std::pow(t18, k);
    return p.black + (p.white - p.black) * gn;
}

/// Set one parameter (value already range-checked for continuous items). false = enum value not accepted.
static bool ApplyParam(CurveShape& s, int32_t item, double v)
{
    CurveParams& p = s.p;
    switch (item) {
    case IT_DRANGE: p.dRange = v; return true;
    case IT_WHITE: p.white = v; return true;
    case IT_GRAY: p.gray18 = v; return true;
    case IT_BLACK: p.black = v; return true;
    case IT_INITGAIN: p.initGain = v; return true;
    case IT_KNEE: p.knee = v; return true;
    case IT_B: p.gray18 = GrayFromK(p, 7, v); return true;
    case IT_COFFB: p.gray18 = GrayFromK(p, 4, v); return true;
    case IT_GAIN: { int g = (int)v; if (g != 1 && g != 2 && g != 4 && g != 8) return false; p.gain = g; return true; }
    case IT_SMOOTH: { int g = (int)v; if (g < 0 || g > 3) return false; p.smoothing = g; return true; }
    case IT_BASE: { int g = (int)v; if (g < 4 || g > 7) return false; p.baseCurve = g; return true; }
    default: return false;
    }
}

/// Panel / setter entry for a parameter: validate, apply, commit, or report.
static void SetParam(Cfe* c, Curve* cv, int32_t item, double v)
{
    if (!CanEdit(c, cv)) return;
    CurveShape next = cv->shape;
    double lo, hi;
    if (ParamRange(next, item, lo, hi)) {
        if (!(v >= lo - 1e-9 && v <= hi + 1e-9)) {
            ReportException(c, EX_OutOfBoundException, u"ValueOutOfRange|" + NumU(lo) + u"|" + NumU(hi));
            return;
        }
        ApplyParam(next, item, v);
        if ((item == IT_B || item == IT_COFFB) &&
            !(next.p.gray18 > next.p.black + 1 - 1e-9 && next.p.gray18 < std::min(next.p.white - 1, next.p.black + 18 * next.p.initGain) + 1e-9)) {
            ReportException(c, EX_ValueIsOutOfRelativeRange, u"NumberIsWrong");
            return;
        }
    } else if (!ApplyParam(next, item, v)) {
        ReportException(c, EX_Information, u"NumberIsWrong");
        return;
    }
    CurveShape before = cv->shape;
    cv->shape = next;
    Commit(c, *cv, before);
}

static double GainFactorOf(const CurveShape& s) { int g = s.p.gain; return g == 2 ? 2 : g == 4 ? 4 : g == 8 ? 8 : 1; }

/// Move a parameter point (dragging): values clamped into their ranges.
static void MoveParamPoint(CurveShape& s, int32_t style, double x, double y)
{
    double lo, hi, g = GainFactorOf(s);
    auto set = [&](int32_t item, double v) { if (ParamRange(s, item, lo, hi) && lo <= hi) ApplyParam(s, item, Clamp(v, lo, hi)); };
    switch (style) {
    case AP_P_BLACK: set(IT_BLACK, y); break;
    case AP_P_GRAY18: set(IT_GRAY, y); break;
    case AP_P_WHITE: set(IT_WHITE, y); break;
    case AP_P_DRANGE: set(IT_DRANGE, x * g); break;
    case AP_P_INITGAIN: if (x > 0) set(IT_INITGAIN, (y - s.p.black) / (x * g)); break;
    case AP_P_KNEE: set(IT_KNEE, y); break;
    default: break;
    }
}

// ---------------------------------------------------------------------------------------------------
// Custom knots
// ---------------------------------------------------------------------------------------------------
static const double KNOT_GAP = 0.5;

static int32_t OriginIndex(const CurveShape& s)
{
    for (size_t i = 0; i < s.knots.size(); ++i) if (s.knots[i].x == 0) return (int32_t)i;
    return -1;
}

/// Hidden minus-side knots never rise above their right neighbour.
static void FixHiddenKnots(CurveShape& s)
{
    int32_t o = OriginIndex(s);
    for (int32_t i = o - 1; i >= 0; --i) if (s.knots[i].y > s.knots[i + 1].y) s.knots[i].y = s.knots[i + 1].y;
}

/// Move knot idx to (x, y). exact: refuse (false) if outside its box; else clamp into it.
static bool MoveKnot(CurveShape& s, int32_t idx, double x, double y, bool exact)
{
    auto& k = s.knots;
    int32_t n = (int32_t)k.size();
    if (idx < 0 || idx >= n) return false;
    int32_t style = KnotStyleAt(s, idx);
    int32_t prev = idx - 1, next = idx + 1;
    if (!s.blackClip) while (prev >= 0 && k[prev].x < 0) --prev;
    double xlo, xhi, ylo = -26, yhi = 109;
    if (style == AP_POS_MIN) xlo = xhi = 0;
    else if (style == AP_POS_MAX) { xlo = (prev >= 0 ? k[prev].x : 0) + KNOT_GAP; xhi = CurveXMax(s); }
    else if (style == AP_MINUS_MIN) { xlo = -8; xhi = k[next].x - KNOT_GAP; }
    else { xlo = k[prev].x + KNOT_GAP; xhi = k[next].x - KNOT_GAP; }
    if (prev >= 0) ylo = std::max(ylo, k[prev].y);
    if (next < n) yhi = std::min(yhi, k[next].y);
    if (xlo > xhi || ylo > yhi) return false;
    if (exact && (x < xlo - 1e-9 || x > xhi + 1e-9 || y < ylo - 1e-9 || y > yhi + 1e-9)) return false;
    k[idx].x = Clamp(x, xlo, xhi);
    k[idx].y = Clamp(y, ylo, yhi);
    FixHiddenKnots(s);
    return true;
}

/// Max Y box (DrawingCurveData.MoveMaxPoint sends the maximum item at the X limit with y = where the old
/// maximum would lie once the curve is stretched about its origin value so that it reaches 109 at the typed X):
/// stretch the positive knots by that factor and put the maximum where the stretched curve reaches 109, dropping
/// added knots beyond it. false when that leaves no room (a maximum further right would need the curve beyond it).
static bool StretchToMax(CurveShape& s, double y)
{
    auto& k = s.knots;
    int32_t o = OriginIndex(s);
    if (o < 0 || (size_t)o + 1 >= k.size()) return false;
    double y0 = k[o].y, top = k.back().y;
    if (top - y0 <= 0 || y <= top + 1e-9) return false;
    double f = (y - y0) / (top - y0), level = y0 + (109 - y0) / f, lo = 0, hi = k.back().x;
    for (int i = 0; i < 60; ++i) { double mid = (lo + hi) / 2; (CurveEval(s, mid) < level ? lo : hi) = mid; }
    if (hi < KNOT_GAP) return false;
    while (k.size() > (size_t)o + 2 && k[k.size() - 2].x > hi - KNOT_GAP) k.erase(k.end() - 2);
    for (size_t i = o + 1; i + 1 < k.size(); ++i) k[i].y = std::min(109.0, y0 + (k[i].y - y0) * f);
    k.back() = {hi, 109};
    FixHiddenKnots(s);
    return true;
}

/// Insert a knot (x ≠ 0, inside the curve, ≤ 3 added points per side, not closer than KNOT_GAP to another).
static bool InsertKnot(CurveShape& s, double x, double y)
{
    auto& k = s.knots;
    int32_t o = OriginIndex(s);
    if (o < 0 || x == 0) return false;
    if (x < 0 && (!s.blackClip || k[0].x >= 0 || x <= k[0].x)) return false;
    if (x > 0 && x >= k.back().x) return false;
    int32_t side = 0;
    for (size_t i = 0; i < k.size(); ++i) {
        int32_t st = KnotStyleAt(s, (int32_t)i);
        if (x < 0 ? (st >= AP_MINUS_LEFT && st < AP_POS_MIN) : (st >= AP_POS_LEFT && st < AP_POS_MAX)) ++side;
        if (std::fabs(k[i].x - x) < KNOT_GAP) return false;
    }
    if (side >= 3) return false;
    size_t at = 0;
    while (at < k.size() && k[at].x < x) ++at;
    double lo = at > 0 ? k[at - 1].y : -26, hi = at < k.size() ? k[at].y : 109;
    k.insert(k.begin() + at, PtD{x, Clamp(y, lo, hi)});
    return true;
}

/// ChangedItem → point style.
static int32_t StyleOfItem(int32_t item)
{
    static const int32_t custom[9] = {10030, 10040, 10050, 10060, 10070, 10080, 10100, 10090, 10110};
    if (item >= 10871 && item <= 10879) return custom[item - 10871];
    switch (item) {
    case IT_DRANGE: return AP_P_DRANGE;
    case IT_WHITE: return AP_P_WHITE;
    case IT_GRAY: return AP_P_GRAY18;
    case IT_BLACK: return AP_P_BLACK;
    case IT_INITGAIN: return AP_P_INITGAIN;
    case IT_KNEE: return AP_P_KNEE;
    default: return 0;
    }
}

static bool StyleFits(const Curve& cv, int32_t style)
{
    if (!style) return false;
    for (auto& a : CurveAdjustPoints(cv.shape, 0)) if (a.adjustPointStyle == style && a.isVisible) return true;
    return false;
}

/// The point an editing call addresses: custom curves prefer the selected point (the GUI sends a default
/// item for points it has no name for), parameter curves prefer the item; then the other one; then the
/// visible point nearest to (x, y).
static int32_t ResolveStyle(CurveModel& m, const Curve& cv, int32_t item, double x, double y, bool nearest)
{
    int32_t byItem = StyleOfItem(item), sel = m.selStyle;
    bool custom = cv.shape.kind == CURVE_CUSTOM;
    int32_t first = custom ? sel : byItem, second = custom ? byItem : sel;
    if (StyleFits(cv, first)) return first;
    if (StyleFits(cv, second)) return second;
    if (!nearest || (custom && byItem >= AP_P_BLACK)) return 0;   // e.g. the D-range buttons on a custom curve
    int32_t best = 0; double bd = 1e300;
    for (auto& a : CurveAdjustPoints(cv.shape, 0)) {
        if (!a.isVisible) continue;
        double d = (a.x - x) * (a.x - x) + (a.y - y) * (a.y - y);
        if (d < bd) { bd = d; best = a.adjustPointStyle; }
    }
    return best;
}

/// Move the point of `style` (custom knot or parameter point). exact → refuse instead of clamping.
static bool MovePoint(CurveShape& s, int32_t style, double x, double y, bool exact)
{
    if (style >= AP_P_BLACK) {
        if (s.kind != CURVE_PARAM) return false;
        MoveParamPoint(s, style, x, y);
        return true;
    }
    if (s.kind != CURVE_CUSTOM) return false;
    int32_t idx = KnotIndexOfStyle(s, style);
    if (idx < 0) return false;
    bool ok = MoveKnot(s, idx, x, y, exact);
    return ok;
}

/// Shift the whole curve vertically by d (false if it would leave −26 … 109).
static bool ShiftCurve(CurveShape& s, double d)
{
    if (s.kind == CURVE_CUSTOM) {
        for (auto& k : s.knots) if (k.y + d < -26 - 1e-9 || k.y + d > 109 + 1e-9) return false;
        for (auto& k : s.knots) k.y += d;
        return true;
    }
    CurveParams& p = s.p;
    if (p.black + d < -10 - 1e-9 || p.black + d > 30 + 1e-9 || p.white + d > 109 + 1e-9) return false;
    p.black += d; p.gray18 += d; p.white += d; p.knee += d;
    return true;
}

// ===================================================================================================
// §3.4 Curves: points, properties, names
// ===================================================================================================
static PointDCollectionStruct* MakeColl(const std::vector<PtD>& pts)
{
    PointDCollectionStruct* c = (PointDCollectionStruct*)EngAlloc(sizeof(PointDCollectionStruct));
    c->length = (int32_t)pts.size();
    c->lpPointDStruct = (PointDStruct*)EngAlloc(sizeof(PointDStruct) * pts.size());
    for (size_t i = 0; i < pts.size(); ++i) { c->lpPointDStruct[i].x = pts[i].x; c->lpPointDStruct[i].y = pts[i].y; }
    return c;
}

static std::vector<PtD> ToPtD(const std::vector<PointDStruct>& v)
{
    std::vector<PtD> o;
    for (auto& p : v) o.push_back({p.x, p.y});
    return o;
}

CFE_EXPORT void GetPointCollection(void* pCfe, const char16_t* curveName, PointDCollectionTransferStruct* t)
{
    if (!t) return;
    Cfe* c = AsCfe(pCfe);
    const Curve* cv = CurveOf(c, curveName);
    std::vector<PtD> ctrl, sample, orig;
    t->curvePointType = CURVE_CUSTOM; t->curvePointColor = 10970;
    if (cv) {
        t->curvePointType = cv->shape.kind;
        t->curvePointColor = ColorOf(c->curves, *cv);
        ctrl = CurveControlPoints(cv->shape);
        sample = CurveSamplePoints(cv->shape);
        orig = CurveControlPoints(cv->original);
    } else if (c) {
        std::vector<PointDStruct> a, b, o;
        if (MlutGetPoints(c, ReadUStr(curveName), a, b, o)) { ctrl = ToPtD(a); sample = ToPtD(b); orig = ToPtD(o); }
    }
    t->lpControlPoints = MakeColl(ctrl);
    t->lpSamplePoints = MakeColl(sample);
    t->lpOriginalPoints = MakeColl(orig);
}

static void FreeColl(PointDCollectionStruct*& c)
{
    if (!c) return;
    EngFree(c->lpPointDStruct);
    EngFree(c);
    c = nullptr;
}

CFE_EXPORT void ReleasePointCollection(PointDCollectionTransferStruct* t)
{
    if (!t) return;
    FreeColl(t->lpControlPoints); FreeColl(t->lpSamplePoints); FreeColl(t->lpOriginalPoints);
}

CFE_EXPORT void GetCurvePropertyDataByName(void* pCfe, const char16_t* name, CurvePropertyDataStruct* p)
{
    if (!p) return;
    Cfe* c = AsCfe(pCfe);
    const Curve* cv = CurveOf(c, name);
    Curve empty;
    empty.base.clear();
    const Curve& k = cv ? *cv : empty;
    PutStr(p->CurveName, p->CurveNameLength, k.name);
    PutStr(p->CurveComment1, p->CurveComment1Length, k.comment1);
    PutStr(p->CurveComment2, p->CurveComment2Length, k.comment2);
    PutStr(p->CurveBase, p->CurveBaseLength, k.base);
    PutStr(p->CurveUpdate, p->CurveUpdateLength, k.update);
    PutStr(p->CurveLibraryBase, p->CurveLibraryBaseLength, k.libraryBase);
    p->CurveVersion = cv ? k.shape.fileVersion : 0;
    p->CurveColor = cv ? ColorOf(c->curves, k) : 0;
    p->CurveID = k.id;
    p->CurveSecureCode = k.secureCode;
}

CFE_EXPORT void ReleaseCurveProperty(CurvePropertyDataStruct* p)
{
    if (!p) return;
    FreeStr(p->CurveName); FreeStr(p->CurveComment1); FreeStr(p->CurveComment2);
    FreeStr(p->CurveBase); FreeStr(p->CurveUpdate); FreeStr(p->CurveLibraryBase);
}

CFE_EXPORT void GetAllCurveName(void* pCfe, StringArrayTransferStruct* dst)
{
    Cfe* c = AsCfe(pCfe);
    NameList l;
    if (c) for (auto& k : c->curves.curves) l.push_back({k.id, k.name});
    FillStringArray(dst, l);
}

CFE_EXPORT void GetCurveNameOnGraph(void* pCfe, StringArrayTransferStruct* dst)
{
    Cfe* c = AsCfe(pCfe);
    NameList l;
    if (c) for (int32_t id : c->curves.onGraph) if (const Curve* k = c->curves.FindId(id)) l.push_back({id, k->name});
    FillStringArray(dst, l);
}

CFE_EXPORT void GetCurrentFocusCurveNameInCfe(void* pCfe, StringArrayTransferStruct* dst)
{
    Cfe* c = AsCfe(pCfe);
    const Curve* k = c ? c->curves.FindId(c->curves.focusId) : nullptr;
    FillSingleResult(dst, k != nullptr, k ? k->name : ustr());
}

static void NewCurve(void* pCfe, const char16_t* gammaName)
{
    Cfe* c = AsCfe(pCfe);
    ustr name = ReadUStr(gammaName);
    if (!c || name.empty() || !CheckWritable(c)) return;
    Curve k;
    k.name = c->curves.UniqueName(name);
    k.update = NowText();
    k.shape = DefaultParamShape();
    Curve& added = c->curves.Add(k);
    MarkChanged(c);
    Broadcast(c, {{BC_CURVE_PROPERTY, 0}, {BC_CURVE_POINT, added.id}});
}

CFE_EXPORT void CreateGammaData(void* pCfe, const char16_t* gammaName) { NewCurve(pCfe, gammaName); }
CFE_EXPORT void NewGammaData(void* pCfe, const char16_t* gammaName) { NewCurve(pCfe, gammaName); }

CFE_EXPORT void DeleteGammaData(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv || !CheckWritable(c)) return;
    int32_t id = cv->id;
    ustr n = cv->name;
    bool onGraph = std::find(c->curves.onGraph.begin(), c->curves.onGraph.end(), id) != c->curves.onGraph.end();
    c->curves.Remove(id);
    MarkChanged(c);
    MlutOnCurveDeleted(c, id, n);
    // The list drops a row for the id it is given; a change of the graph refreshes its curves instead.
    if (onGraph) Broadcast(c, {{BC_CURVE_POINT, id}, {BC_CURVE_PRESENT_PROPERTY, 0}, {BC_USERGAMMA_PROPERTY, 0}});
    else Broadcast(c, {{BC_CURVE_POINT, id}, {BC_USERGAMMA_PROPERTY, 0}});
}

CFE_EXPORT void RenameGammaData(void* pCfe, int32_t curveID, const char16_t* curveName)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = c ? c->curves.FindId(curveID) : nullptr;
    ustr name = ReadUStr(curveName);
    if (!cv || name.empty() || !CheckWritable(c)) return;
    if (name == cv->name) return;
    if (c->curves.Find(name)) { ReportException(c, EX_Warning, u"ThisNameIsAlreadyExitsPleaseRename"); return; }
    ustr old = cv->name;
    cv->name = name;
    cv->update = NowText();
    MarkChanged(c);
    MlutOnCurveRenamed(c, old, name);
    Broadcast(c, {{BC_CURVE_PROPERTY, curveID}, {BC_USERGAMMA_PROPERTY, 0}});
}

static void EditComment(void* pCfe, int32_t curveID, const char16_t* text, bool first)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = c ? c->curves.FindId(curveID) : nullptr;
    if (!cv || !CheckWritable(c)) return;
    (first ? cv->comment1 : cv->comment2) = ReadUStr(text);
    cv->update = NowText();
    MarkChanged(c);
    Broadcast(c, {{BC_CURVE_PROPERTY, curveID}});
}

CFE_EXPORT void EditGammaDataComment1(void* pCfe, int32_t curveID, const char16_t* t) { EditComment(pCfe, curveID, t, true); }
CFE_EXPORT void EditGammaDataComment2(void* pCfe, int32_t curveID, const char16_t* t) { EditComment(pCfe, curveID, t, false); }

CFE_EXPORT int32_t GetCurveID(void* pCfe, const char16_t* curveName)
{
    const Curve* k = CurveOf(AsCfe(pCfe), curveName);
    return k ? k->id : 0;
}

CFE_EXPORT void GetCurveNameByID(void* pCfe, StringArrayTransferStruct* dst, int32_t id)
{
    Cfe* c = AsCfe(pCfe);
    const Curve* k = c ? c->curves.FindId(id) : nullptr;
    FillSingleResult(dst, k != nullptr, k ? k->name : ustr());
}

// ---- flags, version, table ----
static int32_t GetFlag(void* pCfe, const char16_t* name, bool CurveShape::*f)
{
    const Curve* k = CurveOf(AsCfe(pCfe), name);
    return k && k->shape.*f ? 1 : 0;
}

static void SetFlag(void* pCfe, const char16_t* name, bool CurveShape::*f, int32_t v)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv)) return;
    CurveShape before = cv->shape;
    cv->shape.*f = v == 1;
    if (f == &CurveShape::blackClip) { c->curves.selStyle = 0; FixHiddenKnots(cv->shape); }
    Commit(c, *cv, before);
}

CFE_EXPORT int32_t GetCurveBlackClipOnFlag(void* p, const char16_t* n) { return GetFlag(p, n, &CurveShape::blackClip); }
CFE_EXPORT int32_t GetCurveGammaFixFlag(void* p, const char16_t* n) { return GetFlag(p, n, &CurveShape::gammaFix); }
CFE_EXPORT int32_t GetCurveKneeOffFlag(void* p, const char16_t* n) { return GetFlag(p, n, &CurveShape::kneeOff); }
CFE_EXPORT int32_t GetCurveCameraBlackZeroFlag(void* p, const char16_t* n) { return GetFlag(p, n, &CurveShape::cameraBlack0); }
CFE_EXPORT void SetCurveBlackClipOnFlag(void* p, const char16_t* n, int32_t v) { SetFlag(p, n, &CurveShape::blackClip, v); }
CFE_EXPORT void SetCurveGammaFixFlag(void* p, const char16_t* n, int32_t v) { SetFlag(p, n, &CurveShape::gammaFix, v); }
CFE_EXPORT void SetCurveKneeOffFlag(void* p, const char16_t* n, int32_t v) { SetFlag(p, n, &CurveShape::kneeOff, v); }
CFE_EXPORT void SetCurveCameraBlackZeroFlag(void* p, const char16_t* n, int32_t v) { SetFlag(p, n, &CurveShape::cameraBlack0, v); }

CFE_EXPORT int32_t GetCurveGammaFileVersion(void* pCfe, const char16_t* name)
{
    const Curve* k = CurveOf(AsCfe(pCfe), name);
    return k ? k->shape.fileVersion : -1;
}

/// Version 2 files reach only X 600: refused (CameraTypeChangeException) while the curve extends beyond.
CFE_EXPORT void SetCurveGammaFileVersion(void* pCfe, const char16_t* name, int32_t deviceType, int32_t version)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv)) return;
    CurveShape next = cv->shape;
    next.deviceType = deviceType;
    next.fileVersion = version;
    double reach = next.kind == CURVE_CUSTOM ? (next.knots.empty() ? 0 : next.knots.back().x) : next.p.dRange;
    if ((version != 1 && version != 2) || reach > CurveXMax(next) + 1e-9) {
        ReportException(c, EX_CameraTypeChangeException, u"ThePointCanNotMoveToThere");
        return;
    }
    CurveShape before = cv->shape;
    cv->shape = next;
    Commit(c, *cv, before);
}

CFE_EXPORT int32_t GetCurveTableSelNo(void* pCfe, const char16_t* name)
{
    const Curve* k = CurveOf(AsCfe(pCfe), name);
    return k ? k->shape.tableSel : 0;
}

CFE_EXPORT void SetCurveTableSelNo(void* pCfe, const char16_t* name, int32_t tableSel)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv)) return;
    CurveShape before = cv->shape;
    cv->shape.tableSel = tableSel;
    Commit(c, *cv, before);
}

// ---- parameter curves ----
CFE_EXPORT void GetParameterCurvePropertyByName(void* pCfe, const char16_t* name, ParameterCurvePropertyStruct* p)
{
    if (!p) return;
    const Curve* k = CurveOf(AsCfe(pCfe), name);
    *p = ParameterCurvePropertyStruct{};
    if (!k) return;
    const CurveParams& q = k->shape.p;
    p->ParameterDRange = q.dRange; p->ParameterWhiteLimit = q.white; p->ParameterGray18 = q.gray18;
    p->ParameterBlack = q.black; p->ParameterIntialGain = q.initGain;
    p->ParameterGain = q.gain; p->ParameterSmoothing = q.smoothing; p->ParameterBaseCurve = q.baseCurve;
}

CFE_EXPORT void SetParamCurveSmoothingValue(void* p, const char16_t* n, int32_t v) { Cfe* c = AsCfe(p); SetParam(c, CurveOf(c, n), IT_SMOOTH, v); }
CFE_EXPORT void SetParamCurveBaseCurveType(void* p, const char16_t* n, int32_t v) { Cfe* c = AsCfe(p); SetParam(c, CurveOf(c, n), IT_BASE, v); }
CFE_EXPORT void SetParamCurveGainValue(void* p, const char16_t* n, int32_t v) { Cfe* c = AsCfe(p); SetParam(c, CurveOf(c, n), IT_GAIN, v); }
CFE_EXPORT void SetParamCurveCoffBValue(void* p, const char16_t* n, double v) { Cfe* c = AsCfe(p); SetParam(c, CurveOf(c, n), IT_COFFB, v); }

static double ShapeKFor(void* pCfe, const char16_t* name, int32_t base)
{
    const Curve* k = CurveOf(AsCfe(pCfe), name);
    if (!k) return 0;
    CurveParams q = k->shape.p;
    q.baseCurve = base;
    return CurveShapeK(q);
}

CFE_EXPORT double GetParamCurveCoffBValue(void* pCfe, const char16_t* name) { return ShapeKFor(pCfe, name, 4); }
CFE_EXPORT double GetParamCurveBValue(void* pCfe, const char16_t* name) { return ShapeKFor(pCfe, name, 7); }

CFE_EXPORT void AdjustCurveThroughPanel(void* pCfe, const char16_t* name, int32_t newType, double newValue)
{
    Cfe* c = AsCfe(pCfe);
    SetParam(c, CurveOf(c, name), newType, newValue);
}

CFE_EXPORT void AdjustCustomCurveThroughPanel(void* pCfe, const char16_t* name, int32_t newType, double x, double y)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv)) return;
    int32_t style = ResolveStyle(c->curves, *cv, newType, x, y, false);
    CurveShape next = cv->shape;
    bool stretch = newType == 10879 && next.kind == CURVE_CUSTOM && x >= CurveXMax(next) && y > 109;   // Max Y box
    if (stretch) style = AP_POS_MAX;
    if (style == AP_POS_MAX) x = std::min(x, CurveXMax(next));
    if (!style || !(stretch ? StretchToMax(next, y) : MovePoint(next, style, x, y, true))) {
        ReportException(c, EX_SetUserMoveYFailed, u"ThePointCanNotMoveToThere");
        return;
    }
    CurveShape before = cv->shape;
    cv->shape = next;
    c->curves.selStyle = style;
    Commit(c, *cv, before);
}

/// Toggle the focused curve between parameter and custom editing (curves whose base is "Param" only).
CFE_EXPORT void ProcessCustomParamSwitch(void* pCfe)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = c ? c->curves.FindId(c->curves.focusId) : nullptr;
    if (!cv || cv->base != u"Param" || !CanEdit(c, cv)) return;
    CurveShape before = cv->shape;
    if (cv->shape.kind == CURVE_PARAM) CurveParamToCustom(cv->shape);
    else cv->shape.kind = CURVE_PARAM;
    c->curves.selStyle = 0;
    c->curves.moveMode = false;
    c->curves.zone = cv->shape.kind == CURVE_CUSTOM ? ZONE_CUSTOM_EDIT : ZONE_PARAM_EDIT;
    PushUndo(c, *cv, before);
    BroadcastCurve(c, *cv, true, BC_CURVE_PRESENT_PROPERTY);
}

// ===================================================================================================
// §3.5 Adjust points, mouse / keyboard editing, curve move
// ===================================================================================================
static void MoveCurveTo(Cfe* c, Curve* cv, double offset, bool drag)
{
    if (!CanEdit(c, cv)) return;
    CurveModel& m = c->curves;
    if (!m.moveMode || m.focusId != cv->id) { m.moveMode = true; m.focusId = cv->id; m.moveBase = cv->shape; }
    CurveShape next = m.moveBase;
    if (!ShiftCurve(next, offset)) {
        ReportException(c, EX_SetGammaMoveYFailed, u"GammaCurveCanNotMoveToThere");
        return;
    }
    if (drag) {
        BeginPending(m, *cv);
        cv->shape = next;
        BroadcastCurve(c, *cv, false);
    } else {
        CurveShape before = cv->shape;
        cv->shape = next;
        Commit(c, *cv, before);
    }
}

CFE_EXPORT void ProcessCurveMoveAction(void* pCfe, const char16_t* name, double offset)
{
    Cfe* c = AsCfe(pCfe);
    MoveCurveTo(c, CurveOf(c, name), offset, true);
}

CFE_EXPORT void MoveCurveThroughPanel(void* pCfe, const char16_t* name, double offset)
{
    Cfe* c = AsCfe(pCfe);
    MoveCurveTo(c, CurveOf(c, name), offset, false);
}

CFE_EXPORT void MakeCfeIntoMoveCurveModel(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv) return;
    CurveModel& m = c->curves;
    m.moveMode = true;
    m.focusId = cv->id;
    m.moveBase = cv->shape;
    m.selStyle = 0;
    BroadcastCurve(c, *cv, false);
}

CFE_EXPORT void SetCurveSmoothProportion(void* pCfe, double newWidth, double newHeight)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    c->curves.smoothW = newWidth;
    c->curves.smoothH = newHeight;
}

CFE_EXPORT void GetAdjustPointCollection(void* pCfe, const char16_t* name, AdjustPointCollectionStruct* dst)
{
    if (!dst) return;
    Cfe* c = AsCfe(pCfe);
    const Curve* cv = CurveOf(c, name);
    std::vector<AdjustPointStruct> pts;
    if (cv) pts = CurveAdjustPoints(cv->shape, cv->id == c->curves.focusId ? c->curves.selStyle : 0);
    dst->size = (int32_t)pts.size();
    dst->lpAdjustPointStruct = (AdjustPointStruct*)EngAlloc(sizeof(AdjustPointStruct) * pts.size());
    for (size_t i = 0; i < pts.size(); ++i) dst->lpAdjustPointStruct[i] = pts[i];
}

CFE_EXPORT void ReleaseAdjustPointCollection(AdjustPointCollectionStruct* dst)
{
    if (!dst) return;
    EngFree(dst->lpAdjustPointStruct);
    dst->lpAdjustPointStruct = nullptr;
    dst->size = 0;
}

CFE_EXPORT void ProcessExistAdjPtMouseClicked(void* pCfe, const char16_t* name, int32_t pointType)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv) return;
    CurveModel& m = c->curves;
    m.focusId = cv->id;
    m.selStyle = StyleFits(*cv, pointType) ? pointType : 0;
    m.moveMode = false;
    BeginPending(m, *cv);
    BroadcastCurve(c, *cv, false);
}

CFE_EXPORT void AdjustCurveThroughMouse(void* pCfe, const char16_t* name, int32_t newType, double x, double y)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv)) return;
    CurveModel& m = c->curves;
    int32_t style = ResolveStyle(m, *cv, newType, x, y, true);
    if (!style) return;
    BeginPending(m, *cv);
    m.selStyle = style;
    if (!MovePoint(cv->shape, style, x, y, false)) {
        ReportException(c, EX_SetUserMoveYFailed, u"ThePointCanNotMoveToThere");
        return;
    }
    BroadcastCurve(c, *cv, false);
}

CFE_EXPORT void AdjustCurveThroughArrowKey(void* pCfe, const char16_t* name, int32_t newType, int32_t keyDirection)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv)) return;
    CurveModel& m = c->curves;
    int32_t style = ResolveStyle(m, *cv, newType, 0, 0, false);
    if (!style) return;
    double x = 0, y = 0;
    for (auto& a : CurveAdjustPoints(cv->shape, 0)) if (a.adjustPointStyle == style) { x = a.x; y = a.y; }
    switch (keyDirection) {
    case 11261: y += 0.5; break;
    case 11262: y -= 0.5; break;
    case 11263: x -= 1; break;
    case 11264: x += 1; break;
    default: return;
    }
    CurveShape before = cv->shape;
    m.selStyle = style;
    MovePoint(cv->shape, style, x, y, false);
    Commit(c, *cv, before);
}

CFE_EXPORT void MouseDownAction(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv) return;
    CurveModel& m = c->curves;
    if (cv->shape.kind == CURVE_PARAM) m.selStyle = 0;   // parameter points are picked by the first drag position
    BeginPending(m, *cv);
}

CFE_EXPORT void MouseUpAction(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv) return;
    CommitPending(c, *cv);
}

CFE_EXPORT void ProcessGraphClick(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv) return;
    CurveModel& m = c->curves;
    if (std::find(m.onGraph.begin(), m.onGraph.end(), cv->id) == m.onGraph.end()) return;
    if (m.focusId != cv->id) { m.focusId = cv->id; m.selStyle = 0; m.moveMode = false; }
    Broadcast(c, {{BC_CURVE_PRESENT_PROPERTY, cv->id}, {BC_CURVE_POINT, cv->id}});
}

CFE_EXPORT void AddNewAdjustPointToCtrlPoints(void* pCfe, const char16_t* name, double x, double y)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv)) return;
    if (cv->shape.kind != CURVE_CUSTOM) return;
    CurveShape before = cv->shape;
    if (!InsertKnot(cv->shape, x, y)) {
        ReportException(c, EX_Warning, u"AddingPointsAreNotInTheRangeOfTheCurve");
        return;
    }
    CurveModel& m = c->curves;
    for (size_t i = 0; i < cv->shape.knots.size(); ++i)
        if (cv->shape.knots[i].x == x) m.selStyle = KnotStyleAt(cv->shape, (int32_t)i);
    if (m.pending && m.pendingId == cv->id) { BroadcastCurve(c, *cv, false); return; }   // committed at MouseUp
    Commit(c, *cv, before);
}

/// Replace the added points of one side by three at mid − interval, mid, mid + interval (on the curve).
CFE_EXPORT void AutoAddAdjustPoints(void* pCfe, const char16_t* name, double mid, double interval)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv)) return;
    if (cv->shape.kind != CURVE_CUSTOM) return;
    CurveShape next = cv->shape;
    bool minus = mid < 0;
    std::vector<PtD> keep;
    for (size_t i = 0; i < next.knots.size(); ++i) {
        int32_t st = KnotStyleAt(next, (int32_t)i);
        bool added = minus ? (st >= AP_MINUS_LEFT && st < AP_POS_MIN) : (st >= AP_POS_LEFT && st < AP_POS_MAX);
        if (!added) keep.push_back(next.knots[i]);
    }
    next.knots = keep;
    bool ok = interval > 0;
    for (int i = -1; i <= 1 && ok; ++i) {
        double x = mid + i * interval;
        ok = (minus ? x < 0 : x > 0) && InsertKnot(next, x, CurveEval(cv->shape, x));
    }
    if (!ok) {
        ReportException(c, EX_AutoGenerateDataFailed, u"AddingPointsAreNotInTheRangeOfTheCurve");
        return;
    }
    CurveShape before = cv->shape;
    cv->shape = next;
    c->curves.selStyle = 0;
    Commit(c, *cv, before);
}

CFE_EXPORT void AutoDeleteALLAdjustPoints(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv) || cv->shape.kind != CURVE_CUSTOM) return;
    CurveShape before = cv->shape;
    std::vector<PtD> keep;
    for (size_t i = 0; i < before.knots.size(); ++i) {
        int32_t st = KnotStyleAt(before, (int32_t)i);
        if (st == AP_MINUS_MIN || st == AP_POS_MIN || st == AP_POS_MAX) keep.push_back(before.knots[i]);
    }
    cv->shape.knots = keep;
    c->curves.selStyle = 0;
    Commit(c, *cv, before);
}

CFE_EXPORT void DeleteSingleAdjustPoints(void* pCfe, const char16_t* name, int32_t adjPtType)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!CanEdit(c, cv) || cv->shape.kind != CURVE_CUSTOM) return;
    int32_t idx = KnotIndexOfStyle(cv->shape, adjPtType);
    if (idx < 0 || adjPtType == AP_MINUS_MIN || adjPtType == AP_POS_MIN || adjPtType == AP_POS_MAX) return;
    CurveShape before = cv->shape;
    cv->shape.knots.erase(cv->shape.knots.begin() + idx);
    c->curves.selStyle = 0;
    Commit(c, *cv, before);
}

// ===================================================================================================
// §3.6 Undo / redo / restore (curves)
// ===================================================================================================
CFE_EXPORT int32_t IsUndoValid(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    const Curve* k = CurveOf(c, name);
    return k && (!k->undo.empty() || (c->curves.pending && c->curves.pendingId == k->id && c->curves.pendingShape != k->shape)) ? 1 : 0;
}

CFE_EXPORT int32_t IsRedoValid(void* pCfe, const char16_t* name)
{
    const Curve* k = CurveOf(AsCfe(pCfe), name);
    return k && !k->redo.empty() ? 1 : 0;
}

CFE_EXPORT int32_t IsRestoreValid(void* pCfe, const char16_t* name)
{
    const Curve* k = CurveOf(AsCfe(pCfe), name);
    return k && k->shape != k->original ? 1 : 0;
}

/// An unfinished drag of cv becomes an undo step (no broadcast).
static void FlushPending(CurveModel& m, Curve& cv)
{
    if (!m.pending || m.pendingId != cv.id) return;
    m.pending = false;
    if (m.pendingShape != cv.shape) { cv.undo.push_back(m.pendingShape); cv.redo.clear(); }
}

static void AfterHistory(Cfe* c, Curve& cv)
{
    CurveModel& m = c->curves;
    m.selStyle = 0; m.moveMode = false;
    cv.update = NowText();
    MarkChanged(c);
    SyncZone(m, cv);
    BroadcastCurve(c, cv, true);
}

CFE_EXPORT void Undo(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv || !CheckWritable(c)) return;
    FlushPending(c->curves, *cv);
    if (cv->undo.empty()) return;
    cv->redo.push_back(cv->shape);
    cv->shape = cv->undo.back();
    cv->undo.pop_back();
    AfterHistory(c, *cv);
}

CFE_EXPORT void Redo(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv || cv->redo.empty() || !CheckWritable(c)) return;
    cv->undo.push_back(cv->shape);
    cv->shape = cv->redo.back();
    cv->redo.pop_back();
    AfterHistory(c, *cv);
}

CFE_EXPORT void Restore(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Curve* cv = CurveOf(c, name);
    if (!cv || cv->shape == cv->original || !CheckWritable(c)) return;
    FlushPending(c->curves, *cv);
    cv->undo.push_back(cv->shape);
    cv->redo.clear();
    cv->shape = cv->original;
    AfterHistory(c, *cv);
}

// ===================================================================================================
// §3.7 Curve clipboard (cross-document)
// ===================================================================================================
CFE_EXPORT void CopyGammaData(void* pCommonControl, void* pCfe, int32_t curveID)
{
    CommonControl* cc = Common();
    Cfe* c = AsCfe(pCfe);
    const Curve* k = c ? c->curves.FindId(curveID) : nullptr;
    if (!cc || !k || (void*)cc != pCommonControl) return;
    Curve copy = *k;
    copy.undo.clear(); copy.redo.clear();
    cc->curveClip.items.assign(1, copy);
}

CFE_EXPORT void GetAllCopiedCurveName(void* pCommonControl, StringArrayTransferStruct* dst)
{
    CommonControl* cc = Common();
    NameList l;
    if (cc && (void*)cc == pCommonControl)
        for (size_t i = 0; i < cc->curveClip.items.size(); ++i) l.push_back({(int32_t)i, cc->curveClip.items[i].name});
    FillStringArray(dst, l);
}

/// 4-argument form is the one called; a fifth (map) argument is ignored.
CFE_EXPORT void PasteGammaData(void* pCommonControl, const char16_t* oldCurveName, const char16_t* newCurveName,
                               void* pCfe, HashTableToMapTransferStruct* /*unused*/)
{
    CommonControl* cc = Common();
    Cfe* c = AsCfe(pCfe);
    if (!cc || !c || (void*)cc != pCommonControl || !CheckWritable(c)) return;
    ustr oldName = ReadUStr(oldCurveName);
    for (auto& k : cc->curveClip.items) {
        if (k.name != oldName) continue;
        int32_t id = CurvesPasteCopy(c, k, ReadUStr(newCurveName));
        MarkChanged(c);
        Broadcast(c, {{BC_CURVE_PROPERTY, 0}, {BC_CURVE_POINT, id}});
        return;
    }
}
