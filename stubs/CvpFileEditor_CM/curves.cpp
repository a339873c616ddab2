// Curves module: curve maths, model lookups, graph helpers, save/load.
//
// Custom curves: the knots (adjust points) are joined by a monotone cubic (Fritsch–Carlson): between two
// knots the curve never leaves the knots' y range, so non-decreasing knots give a non-decreasing curve.
// Left of the first knot / right of the last one the curve is flat. Knots with x < 0 take part only when
// the black-clip flag is 1 (GUI "black clip off").
//
// Parameter curves (x ≥ 0), with B = black, G = gray 18 %, W = white limit, D = D-range, IG = initial gain,
// g = gain factor (ParameterGainType 1/2/4/8 → ×1/×2/×4/×8 on the input), u = x·g, t = min(u/D, 1):
//   yb = B + (W − B)·s(t)          base curve s: [0,1]→[0,1], increasing, with s(18/D) = (G − B)/(W − B):
//        4 Power      s = t^k,                k = ln(gn)/ln(t18)
//        5 Log        s = ln(1 + k·t)/ln(1 + k), k solved by bisection (falls back to Power if gn ≤ t18)
//        6 Linear     two straight pieces through (t18, gn)
//        7 HyperGamma s = 1 − (1 − t)^k,       k = ln(1 − gn)/ln(1 − t18)
//      (gn = (G − B)/(W − B), t18 = 18/D; k is the "B" value of GetParamCurveBValue / CoffB)
//   yl = B + IG·u                  initial-gain line (IG ≥ (G − B)/18 is enforced, so it never cuts the gray point)
//   y  = min(yb, yl)               then smoothing (0 Off, 1 Narrow, 2 Middle, 3 Wide → a = 0, 0.5, 1.5, 4)
//        compresses the part above the gray point: v = (y − G)/(W − G), v' = v(1 + a)/(1 + a·v);
//   knee (not with the knee-off flag): from where y reaches the knee level K (kept within G + 1 … W − 1) the
//        curve runs straight to the white point (D/g, W), which compresses the part above the knee point.
// Every step is monotone in x, so the whole curve is.
#include "engine.h"
#include <cmath>
#include <algorithm>

bool CurveParams::operator==(const CurveParams& o) const
{
    return dRange == o.dRange && white == o.white && gray18 == o.gray18 && black == o.black &&
           initGain == o.initGain && knee == o.knee && gain == o.gain && smoothing == o.smoothing &&
           baseCurve == o.baseCurve;
}

bool CurveShape::operator==(const CurveShape& o) const
{
    return kind == o.kind && p == o.p && knots == o.knots && blackClip == o.blackClip && gammaFix == o.gammaFix &&
           kneeOff == o.kneeOff && cameraBlack0 == o.cameraBlack0 && fileVersion == o.fileVersion &&
           deviceType == o.deviceType && tableSel == o.tableSel;
}

// ===================================================================================================
// Maths
// ===================================================================================================
double CurveXMax(const CurveShape& s) { return s.fileVersion == 2 ? 600.0 : 1000.0; }

static double GainFactor(int32_t gain) { return gain == 2 ? 2.0 : gain == 4 ? 4.0 : gain == 8 ? 8.0 : 1.0; }

static double Clamp(double v, double lo, double hi) { return v < lo ? lo : v > hi ? hi : v; }

static void GrayNorm(const CurveParams& p, double& gn, double& t18)
{
    double span = p.white - p.black;
    gn = span > 0 ? Clamp((p.gray18 - p.black) / span, 1e-6, 1 - 1e-6) : 0.5;
    t18 = Clamp(18.0 / (p.dRange > 0 ? p.dRange : 600), 1e-6, 0.999);
}

static double LogShape(double t, double k) { return std::log1p(k * t) / std::log1p(k); }

static double SolveShapeK(const CurveParams& p)
{
    double gn, t18;
    GrayNorm(p, gn, t18);
    switch (p.baseCurve) {
    case 5:
        if (gn > t18) {
            double lo = 1e-9, hi = 1e12;
            for (int i = 0; i < 200; ++i) {
                double mid = std::sqrt(lo * hi);
                if (LogShape(t18, mid) < gn) lo = mid; else hi = mid;
            }
            return std::sqrt(lo * hi);
        }
        return std::log(gn) / std::log(t18);
    case 6: return gn / t18;
    case 7: return std::log(1 - gn) / std::log(1 - t18);
    default: return std::log(gn) / std::log(t18);
    }
}

double CurveShapeK(const CurveParams& p)
{
    // Solved once per parameter set (the log base needs a bisection; curves are evaluated ~1000 times a read).
    thread_local CurveParams last;
    thread_local double k = SolveShapeK(last);
    if (!(p == last)) { last = p; k = SolveShapeK(p); }
    return k;
}

static double BaseShape(const CurveParams& p, double t)
{
    double gn, t18;
    GrayNorm(p, gn, t18);
    double k = CurveShapeK(p);
    switch (p.baseCurve) {
    case 5: if (gn > t18) return LogShape(t, k); return std::pow(t, k);
    case 6: return t <= t18 ? gn * t / t18 : gn + (1 - gn) * (t - t18) / (1 - t18);
    case 7: return 1 - std::pow(1 - t, k);
    default: return std::pow(t, k);
    }
}

static double ParamEval(const CurveParams& p, double x)
{
    double u = std::max(x, 0.0) * GainFactor(p.gain);
    double t = std::min(u / p.dRange, 1.0);
    double y = std::min(p.black + (p.white - p.black) * BaseShape(p, t), p.black + p.initGain * u);
    static const double rate[4] = {0, 0.5, 1.5, 4};
    double a = (p.smoothing >= 0 && p.smoothing <= 3) ? rate[p.smoothing] : 0;
    if (a > 0 && y > p.gray18 && p.white > p.gray18) {
        double v = (y - p.gray18) / (p.white - p.gray18);
        y = p.gray18 + (p.white - p.gray18) * v * (1 + a) / (1 + a * v);
    }
    return y;
}

/// Knots that shape the curve (minus side only with the black-clip flag).
static std::vector<PtD> ActiveKnots(const CurveShape& s)
{
    std::vector<PtD> k;
    for (auto& p : s.knots) if (s.blackClip || p.x >= 0) k.push_back(p);
    return k;
}

static double CustomEval(const std::vector<PtD>& k, double x)
{
    size_t n = k.size();
    if (n == 0) return 0;
    if (x <= k[0].x || n == 1) return k[0].y;
    if (x >= k[n - 1].x) return k[n - 1].y;
    std::vector<double> d(n - 1), m(n);
    for (size_t i = 0; i + 1 < n; ++i) d[i] = (k[i + 1].y - k[i].y) / (k[i + 1].x - k[i].x);
    m[0] = d[0]; m[n - 1] = d[n - 2];
    for (size_t i = 1; i + 1 < n; ++i) m[i] = (d[i - 1] * d[i] <= 0) ? 0 : (d[i - 1] + d[i]) / 2;
    for (size_t i = 0; i + 1 < n; ++i) {
        if (d[i] == 0) { m[i] = m[i + 1] = 0; continue; }
        double a = m[i] / d[i], b = m[i + 1] / d[i], h = a * a + b * b;
        if (h > 9) { double t = 3 / std::sqrt(h); m[i] = t * a * d[i]; m[i + 1] = t * b * d[i]; }
    }
    size_t i = 0;
    while (i + 2 < n && x > k[i + 1].x) ++i;
    double hx = k[i + 1].x - k[i].x, t = (x - k[i].x) / hx, t2 = t * t, t3 = t2 * t;
    return (2 * t3 - 3 * t2 + 1) * k[i].y + (t3 - 2 * t2 + t) * hx * m[i] + (-2 * t3 + 3 * t2) * k[i + 1].y +
           (t3 - t2) * hx * m[i + 1];
}

static double KneeLevel(const CurveParams& p) { return Clamp(p.knee, p.gray18 + 1, p.white - 1); }

/// Input where the curve reaches the knee level (the white point's input when it never does or the knee is off).
static double KneeX(const CurveShape& s)
{
    double lo = 0, hi = s.p.dRange / GainFactor(s.p.gain);
    if (s.kneeOff || ParamEval(s.p, hi) < KneeLevel(s.p)) return hi;
    for (int i = 0; i < 50; ++i) { double mid = (lo + hi) / 2; (ParamEval(s.p, mid) < KneeLevel(s.p) ? lo : hi) = mid; }
    return hi;
}

double CurveEval(const CurveShape& s, double x)
{
    if (s.kind == CURVE_CUSTOM) return CustomEval(ActiveKnots(s), x);
    double xk = KneeX(s), xw = s.p.dRange / GainFactor(s.p.gain);
    if (x <= xk || x >= xw) return ParamEval(s.p, x);
    return KneeLevel(s.p) + (ParamEval(s.p, xw) - KneeLevel(s.p)) * (x - xk) / (xw - xk);
}

std::vector<PtD> CurveControlPoints(const CurveShape& s)
{
    std::vector<PtD> out;
    double x0 = 0;
    if (s.kind == CURVE_CUSTOM && s.blackClip && !s.knots.empty() && s.knots[0].x < 0) x0 = s.knots[0].x;
    double xm = CurveXMax(s);
    for (double x = x0; x < 20; x += 0.25) out.push_back({x, CurveEval(s, x)});
    for (double x = 20; x <= xm; x += 1) out.push_back({x, CurveEval(s, x)});
    return out;
}

std::vector<PtD> CurveSamplePoints(const CurveShape& s)
{
    std::vector<PtD> out;
    double xm = CurveXMax(s);
    for (int i = 0; i <= 32; ++i) { double x = xm * i / 32; out.push_back({x, CurveEval(s, x)}); }
    return out;
}

/// Style code of every knot (parallel to s.knots).
static std::vector<int32_t> KnotStyles(const CurveShape& s)
{
    std::vector<int32_t> st(s.knots.size(), AP_NONE);
    size_t n = s.knots.size(), origin = n;
    for (size_t i = 0; i < n; ++i) if (s.knots[i].x == 0) { origin = i; break; }
    if (origin == n) return st;
    for (size_t i = 0; i < origin; ++i) st[i] = i == 0 ? AP_MINUS_MIN : AP_MINUS_LEFT + 10 * (int32_t)(i - 1);
    st[origin] = AP_POS_MIN;
    for (size_t i = origin + 1; i + 1 < n; ++i) st[i] = AP_POS_LEFT + 10 * (int32_t)(i - origin - 1);
    if (n - 1 > origin) st[n - 1] = AP_POS_MAX;
    return st;
}

int32_t KnotIndexOfStyle(const CurveShape& s, int32_t style)
{
    std::vector<int32_t> st = KnotStyles(s);
    for (size_t i = 0; i < st.size(); ++i) if (st[i] == style) return (int32_t)i;
    return -1;
}

int32_t KnotStyleAt(const CurveShape& s, int32_t index)
{
    std::vector<int32_t> st = KnotStyles(s);
    return index >= 0 && index < (int32_t)st.size() ? st[index] : AP_NONE;
}

std::vector<AdjustPointStruct> CurveAdjustPoints(const CurveShape& s, int32_t selStyle)
{
    std::vector<AdjustPointStruct> out;
    auto add = [&](int32_t style, bool del, bool vis, double x, double y) {
        AdjustPointStruct a{};
        a.adjustPointStyle = style; a.canDelete = del ? 1 : 0; a.isVisible = vis ? 1 : 0;
        a.adjustPointState = style == selStyle ? AP_STATE_EDIT : AP_STATE_NORMAL; a.x = x; a.y = y;
        out.push_back(a);
    };
    if (s.kind == CURVE_CUSTOM) {
        std::vector<int32_t> st = KnotStyles(s);
        for (size_t i = 0; i < s.knots.size(); ++i) {
            int32_t sty = st[i];
            bool del = sty != AP_MINUS_MIN && sty != AP_POS_MIN && sty != AP_POS_MAX;
            add(sty, del, s.blackClip || s.knots[i].x >= 0, s.knots[i].x, s.knots[i].y);
        }
    } else {
        const CurveParams& p = s.p;
        double g = GainFactor(p.gain);
        add(AP_P_BLACK, false, true, 0, p.black);
        add(AP_P_DRANGE, false, true, p.dRange / g, 0);
        add(AP_P_GRAY18, false, true, 18 / g, p.gray18);
        add(AP_P_WHITE, false, true, p.dRange / g, p.white);
        add(AP_P_INITGAIN, false, true, 9 / g, p.black + 9 * p.initGain);
        if (!s.kneeOff) add(AP_P_KNEE, false, true, KneeX(s), KneeLevel(p));
    }
    return out;
}

void CurveParamToCustom(CurveShape& s)
{
    double d = s.p.dRange / GainFactor(s.p.gain);
    std::vector<PtD> k;
    double y0 = CurveEval(s, 0);
    k.push_back({-8, std::max(-26.0, y0 - 8)});
    k.push_back({0, y0});
    // Two added points (the gray point and 30 % of the range) leave one free slot for the user.
    for (double x : {18.0 / GainFactor(s.p.gain), std::round(d * 3) / 10})
        if (x - k.back().x >= 1 && d - x >= 1) k.push_back({x, CurveEval(s, x)});
    k.push_back({d, CurveEval(s, d)});
    s.knots = k;
    s.kind = CURVE_CUSTOM;
}

CurveShape DefaultParamShape() { return CurveShape(); }

CurveShape DefaultCustomShape()
{
    CurveShape s;
    CurveParamToCustom(s);
    return s;
}

// ===================================================================================================
// Model
// ===================================================================================================
Curve* CurveModel::Find(const ustr& name) { for (auto& c : curves) if (c.name == name) return &c; return nullptr; }
Curve* CurveModel::FindId(int32_t id) { for (auto& c : curves) if (c.id == id) return &c; return nullptr; }
const Curve* CurveModel::Find(const ustr& name) const { for (auto& c : curves) if (c.name == name) return &c; return nullptr; }
const Curve* CurveModel::FindId(int32_t id) const { for (auto& c : curves) if (c.id == id) return &c; return nullptr; }

ustr CurveModel::UniqueName(const ustr& name) const
{
    if (!Find(name)) return name;
    for (int i = 1;; ++i) {
        ustr n = name + u"_" + IntToU(i);
        if (!Find(n)) return n;
    }
}

Curve& CurveModel::Add(Curve c)
{
    c.id = nextId++;
    c.original = c.shape;
    c.undo.clear(); c.redo.clear();
    curves.push_back(c);
    return curves.back();
}

void CurveModel::Remove(int32_t id)
{
    for (size_t i = 0; i < curves.size(); ++i)
        if (curves[i].id == id) { curves.erase(curves.begin() + i); break; }
    onGraph.erase(std::remove(onGraph.begin(), onGraph.end(), id), onGraph.end());
    if (focusId == id) {
        focusId = onGraph.empty() ? 0 : onGraph[0];
        moveMode = false; selStyle = 0;
    }
    if (onGraph.empty()) zone = ZONE_EMPTY;
    if (pendingId == id) pending = false;
}

int32_t CurvesDrawZoneStatus(const CurveModel& m) { return m.zone; }

// ===================================================================================================
// Graph helpers
// ===================================================================================================
void CurvesShow(Cfe* c, int32_t zone, const std::vector<int32_t>& ids, int32_t focus)
{
    if (!c) return;
    CurveModel& m = c->curves;
    m.onGraph.clear();
    for (int32_t id : ids) if (m.FindId(id) && m.onGraph.size() < 5) m.onGraph.push_back(id);
    m.focusId = focus && m.FindId(focus) ? focus : (m.onGraph.empty() ? 0 : m.onGraph[0]);
    m.zone = m.onGraph.empty() ? ZONE_EMPTY : zone;
    m.moveMode = false; m.selStyle = 0; m.pending = false;
    Broadcast(c, {{BC_CURVE_PRESENT_PROPERTY, m.focusId}, {BC_CURVE_POINT, m.focusId}, {BC_CURVE_PROPERTY, 0}});
}

void CurvesPreview(Cfe* c, const ustr& name)
{
    if (!c) return;
    Curve* cv = c->curves.Find(name);
    if (!cv) return;
    CurvesShow(c, ZONE_PREVIEW, {cv->id}, cv->id);
}

void CurvesEdit(Cfe* c, const ustr& name)
{
    if (!c) return;
    Curve* cv = c->curves.Find(name);
    if (!cv) return;
    CurvesShow(c, cv->shape.kind == CURVE_CUSTOM ? ZONE_CUSTOM_EDIT : ZONE_PARAM_EDIT, {cv->id}, cv->id);
}

int32_t CurvesPasteCopy(Cfe* c, const Curve& src, const ustr& newName)
{
    if (!c) return 0;
    Curve cv = src;
    cv.name = c->curves.UniqueName(newName.empty() ? src.name : newName);
    cv.shape = src.shape;
    return c->curves.Add(cv).id;
}

// ===================================================================================================
// Save / load: TCURVES I<nextId> I<count> { TCURVE <props> <shape> } TENDCURVES
// ===================================================================================================
static void SaveShape(Writer& w, const CurveShape& s)
{
    w.I(s.kind);
    w.D(s.p.dRange); w.D(s.p.white); w.D(s.p.gray18); w.D(s.p.black); w.D(s.p.initGain);
    w.I(s.p.gain); w.I(s.p.smoothing); w.I(s.p.baseCurve); w.D(s.p.knee);
    w.I((long long)s.knots.size());
    for (auto& k : s.knots) { w.D(k.x); w.D(k.y); }
    w.B(s.blackClip); w.B(s.gammaFix); w.B(s.kneeOff); w.B(s.cameraBlack0);
    w.I(s.fileVersion); w.I(s.deviceType); w.I(s.tableSel);
}

static void LoadShape(Reader& r, CurveShape& s)
{
    s.kind = (int32_t)r.I();
    s.p.dRange = r.D(); s.p.white = r.D(); s.p.gray18 = r.D(); s.p.black = r.D(); s.p.initGain = r.D();
    s.p.gain = (int32_t)r.I(); s.p.smoothing = (int32_t)r.I(); s.p.baseCurve = (int32_t)r.I(); s.p.knee = r.D();
    long long n = r.I();
    s.knots.clear();
    for (long long i = 0; i < n && r.ok && i < 64; ++i) { PtD p; p.x = r.D(); p.y = r.D(); s.knots.push_back(p); }
    s.blackClip = r.B(); s.gammaFix = r.B(); s.kneeOff = r.B(); s.cameraBlack0 = r.B();
    s.fileVersion = (int32_t)r.I(); s.deviceType = (int32_t)r.I(); s.tableSel = (int32_t)r.I();
}

void SaveCurveRecord(Writer& w, const Curve& c)
{
    w.Tag("CURVE");
    w.I(c.id); w.S(c.name); w.S(c.comment1); w.S(c.comment2); w.S(c.update); w.S(c.base); w.S(c.libraryBase);
    w.I(c.secureCode);
    SaveShape(w, c.shape);
    w.NL();
}

bool LoadCurveRecord(Reader& r, Curve& c)
{
    if (!r.Tag("CURVE")) return false;
    c.id = (int32_t)r.I(); c.name = r.S(); c.comment1 = r.S(); c.comment2 = r.S(); c.update = r.S();
    c.base = r.S(); c.libraryBase = r.S(); c.secureCode = (int32_t)r.I();
    LoadShape(r, c.shape);
    c.original = c.shape;
    c.undo.clear(); c.redo.clear();
    return r.ok;
}

void SaveCurves(Writer& w, const CurveModel& m)
{
    w.Tag("CURVES"); w.I(m.nextId); w.I((long long)m.curves.size()); w.NL();
    for (auto& c : m.curves) SaveCurveRecord(w, c);
    w.Tag("ENDCURVES"); w.NL();
}

bool LoadCurves(Reader& r, CurveModel& m)
{
    if (!r.Tag("CURVES")) return false;
    m = CurveModel();
    m.nextId = (int32_t)r.I();
    long long n = r.I();
    for (long long i = 0; i < n && r.ok; ++i) {
        Curve c;
        if (!LoadCurveRecord(r, c)) return false;
        if (c.id >= m.nextId) m.nextId = c.id + 1;
        m.curves.push_back(c);
    }
    return r.Tag("ENDCURVES");
}
