// MLUT / user-gamma module: user gammas and their 5 slots, the user-gamma clipboard, MLUTs, MLUT
// groups, CDL, Dmin/Dmax, the MLUT undo history, MLUT points and the document save/load of all of it.
// File import/export (MLUT .lut, ASC-CDL .cdl/.cc, Quantel .txt) is in mlut_io.cpp.
#include "engine.h"
#include <algorithm>
#include <charconv>
#include <cmath>

// ===================================================================================================
// Model helpers
// ===================================================================================================
bool CdlValues::operator==(const CdlValues& o) const
{
    for (int i = 0; i < 4; ++i)
        if (slope[i] != o.slope[i] || offset[i] != o.offset[i] || power[i] != o.power[i] || lift[i] != o.lift[i]) return false;
    return saturation == o.saturation;
}
bool DminDmax::operator==(const DminDmax& o) const
{
    return minX == o.minX && maxX == o.maxX && minReflect == o.minReflect && maxReflect == o.maxReflect &&
           minCode == o.minCode && maxCode == o.maxCode && bitDepth == o.bitDepth;
}
bool MlutEdit::operator==(const MlutEdit& o) const
{
    return mainGamma == o.mainGamma && displayGamma == o.displayGamma && displayIsLib == o.displayIsLib &&
           cdlState == o.cdlState && cdl == o.cdl && slog == o.slog && quantelOn == o.quantelOn &&
           tenBitClip == o.tenBitClip && idtOff == o.idtOff && odtOff == o.odtOff && boundary == o.boundary &&
           interception == o.interception && dm == o.dm;
}

Mlut* FindMlut(MlutModel& m, const ustr& name)
{
    for (auto& p : m.mluts) if (p->name == name) return p.get();
    return nullptr;
}
Mlut* FindMlutId(MlutModel& m, int32_t id)
{
    for (auto& p : m.mluts) if (p->id == id) return p.get();
    return nullptr;
}
static MlutGroup* FindGroup(MlutModel& m, const ustr& name)
{
    for (auto& p : m.groups) if (p->name == name) return p.get();
    return nullptr;
}
static MlutGroup* FindGroupId(MlutModel& m, int32_t id)
{
    for (auto& p : m.groups) if (p->id == id) return p.get();
    return nullptr;
}
static UserGamma* FindUserGamma(MlutModel& m, const ustr& name)
{
    for (auto& p : m.userGammas) if (p->name == name) return p.get();
    return nullptr;
}
UserGamma* FindUserGammaId(MlutModel& m, int32_t id)
{
    for (auto& p : m.userGammas) if (p->id == id) return p.get();
    return nullptr;
}

/// Document of a handle given out by GetUserGammaPointerByName / GetUserMLUTPointerByName (NULL if stale).
template <class T> static Cfe* OwnerOf(const T* h, std::vector<std::unique_ptr<T>> MlutModel::*list)
{
    CommonControl* cc = Common();
    if (!cc || !h) return nullptr;
    for (Cfe* c : cc->docs)
        for (auto& p : c->mlut.*list) if (p.get() == h) return c;
    return nullptr;
}

/// GammaFileVersion of a user gamma: that of its first filled slot, -1 when empty.
static int32_t UserGammaVersion(Cfe* c, const UserGamma& g)
{
    for (int32_t id : g.slots) if (id) return UgCurveVersion(c, id);
    return -1;
}

static void PushUndo(Mlut& m, const MlutEdit& before)
{
    if (before == m.cur) return;
    m.undo.push_back(before);
    if (m.undo.size() > 100) m.undo.erase(m.undo.begin());
    m.redo.clear();
}

/// After an MLUT content change: update text, change flag, broadcast.
static void MlutChanged(Cfe* c, Mlut* m)
{
    m->update = NowText();
    MarkChanged(c);
    BroadcastReset(c);
    BroadcastAdd(c, BC_MLUT_CONTENTSMODIFY, m->id);
    BroadcastAdd(c, BC_MLUT_CURVE_PARAM_CHANGED, m->id);
    if (m->id == c->mlut.currentMlut) BroadcastAdd(c, BC_LUT_ACTIVATE, m->id);   // MLInfo re-reads name and comment
    BroadcastFire(c);
}
void ListChanged(Cfe* c, int32_t code, int32_t value)
{
    MarkChanged(c);
    BroadcastReset(c);
    BroadcastAdd(c, code, value);
    BroadcastAdd(c, BC_USERMLUT_CHANGED, 0);
    if (c->mlut.groupSelected) BroadcastAdd(c, BC_LUT_GROUP_ACTIVATED, c->mlut.currentGroup);   // MLInfo re-reads the group
    BroadcastFire(c);
}
static void UserGammaChanged(Cfe* c, int32_t id)
{
    MarkChanged(c);
    BroadcastReset(c);
    BroadcastAdd(c, BC_USERGAMMA_PROPERTY, id);
    BroadcastAdd(c, BC_USERGAMMA_PROPERTY, 0);
    BroadcastFire(c);
}

/// Writable MLUT `name` of pCfe for an editing call (NULL: no document, no such MLUT, or read-only).
static Mlut* EditMlut(Cfe* c, const char16_t* name)
{
    if (!c) return nullptr;
    Mlut* m = FindMlut(c->mlut, ReadUStr(name));
    if (!m || !CheckWritable(c)) return nullptr;
    return m;
}
static Mlut* Current(Cfe* c) { return c ? FindMlutId(c->mlut, c->mlut.currentMlut) : nullptr; }

Mlut* AddMlut(Cfe* c, const ustr& name, int32_t fileType)
{
    auto m = std::make_unique<Mlut>();
    m->id = c->mlut.nextMlutId++;
    m->name = name;
    m->fileType = fileType;
    m->update = NowText();
    Mlut* p = m.get();
    c->mlut.mluts.push_back(std::move(m));
    return p;
}

int32_t MlutDrawZoneStatus(const MlutModel& mm)
{
    MlutModel& m = const_cast<MlutModel&>(mm);
    if (m.groupSelected && FindGroupId(m, m.currentGroup)) return 11151;   // VECTORMLUTGROUPSELECTED
    Mlut* l = FindMlutId(m, m.currentMlut);
    if (!l) return 11111;                                                  // VECTOREMPTY
    if (l->cur.quantelOn) return 11161;                                    // VECTORMLUTQUANTELSELECTED
    if (l->cdlSub > 0) return 11141;                                       // VECTORMLUTSUBCDLEDIT
    return l->cur.cdlState == 1 ? 11131 : 11121;                           // CDL ON / CDL OFF
}

// ===================================================================================================
// CDL values
// ===================================================================================================
enum { K_SLOPE = 0, K_OFFSET = 1, K_POWER = 2, K_LIFT = 3, K_SAT = 4 };
static const double kMin[5] = {0.0, -1.0, 0.0, 0.0, 0.0};     // = UIStudioUtility *_MIN_VALUE
static const double kMax[5] = {99.99, 1.0, 140.0, 99.99, 2.0}; // = UIStudioUtility *_MAX_VALUE
static const double kDefault[5] = {1.0, 0.0, 1.0, 1.0, 1.0};

static double* CdlField(CdlValues& v, int kind, int ch)
{
    switch (kind) {
    case K_SLOPE: return &v.slope[ch];
    case K_OFFSET: return &v.offset[ch];
    case K_POWER: return &v.power[ch];
    case K_LIFT: return &v.lift[ch];
    case K_SAT: return &v.saturation;
    }
    return nullptr;
}

/// CDLParaType (1..4 R, 5..8 B, 9..12 G, 13..16 M as lift/offset/power/slope; 17 saturation) → (kind, channel).
static bool FromParaType(int32_t t, int& kind, int& ch)
{
    if (t == 17) { kind = K_SAT; ch = 0; return true; }
    if (t < 1 || t > 16) return false;
    static const int chOf[4] = {CDL_R, CDL_B, CDL_G, CDL_M};
    static const int kindOf[4] = {K_LIFT, K_OFFSET, K_POWER, K_SLOPE};
    ch = chOf[(t - 1) / 4]; kind = kindOf[(t - 1) % 4];
    return true;
}
/// ChangedItem 11807 + 4*channel(R,G,B,M) + (slope, offset, power, lift); 11825 saturation.
static bool FromChangedItem(int32_t t, int& kind, int& ch)
{
    if (t == 11825) { kind = K_SAT; ch = 0; return true; }
    if (t < 11807 || t > 11822) return false;
    ch = (t - 11807) / 4; kind = (t - 11807) % 4;
    return true;
}
/// MLUTCDLEditType 1..4 (per channel: CurveChannelType 10180 R, 10190 G, 10200 B, else master), 5..8 master, 9 sat.
static bool FromEditType(int32_t e, int32_t channel, int& kind, int& ch)
{
    if (e == 9) { kind = K_SAT; ch = 0; return true; }
    if (e < 1 || e > 8) return false;
    static const int kindOf[4] = {K_SLOPE, K_OFFSET, K_POWER, K_LIFT};
    kind = kindOf[(e - 1) % 4];
    ch = CDL_M;
    if (e <= 4) ch = channel == 10180 ? CDL_R : channel == 10190 ? CDL_G : channel == 10200 ? CDL_B : CDL_M;
    return true;
}

static bool CdlInRange(int kind, double value) { return value >= kMin[kind] && value <= kMax[kind]; }
/// Out of bounds → UserGammaConflict (the GUI throws CDLOutOfBoundException), "CDLValueOutOfRange|min|max".
/// Called last: nothing of the model changes for the rejected value.
static void ReportCdlRange(Cfe* c, int kind)
{
    auto num = [](double v) { char b[32]; return FromUtf8(std::string(b, std::to_chars(b, b + sizeof b, v).ptr)); };
    ReportException(c, EX_UserGammaConflict, u"CDLValueOutOfRange|" + num(kMin[kind]) + u"|" + num(kMax[kind]));
}

// ===================================================================================================
// MLUT points
// ===================================================================================================
double DminDmaxOutY(int32_t code, int32_t bitDepth)
{
    double scale = bitDepth == 12 ? 4.0 : 1.0;
    return (code - 64.0 * scale) / (876.0 * scale) * 100.0;
}

static double Clamp01(double v) { return v < 0 ? 0 : v > 1 ? 1 : v; }
static double CdlStage(const CdlValues& v, int ch, double x)
{
    double y = Clamp01(v.lift[ch] * (x * v.slope[ch] + v.offset[ch]) + 1.0 - v.lift[ch]);
    return std::pow(y, v.power[ch]);
}
static double QuantelAt(const std::vector<int32_t>& t, double x)
{
    if (t.size() < 2) return x;
    double p = x * (t.size() - 1);
    size_t i = std::min((size_t)p, t.size() - 2);
    double f = p - i;
    return (t[i] * (1 - f) + t[i + 1] * f) / 1023.0;
}

void MlutEval(const Mlut& m, const MlutEdit& e, double t, double y[3])
{
    y[0] = y[1] = y[2] = t;
    if (e.quantelOn && !m.quantel[0].empty()) {
        for (int ch = 0; ch < 3; ++ch) y[ch] = QuantelAt(m.quantel[ch], t);
    } else if (e.cdlState == 1) {
        for (int ch = 0; ch < 3; ++ch) y[ch] = CdlStage(e.cdl, CDL_M, CdlStage(e.cdl, ch, t));
        double L = 0.2126 * y[0] + 0.7152 * y[1] + 0.0722 * y[2];
        for (int ch = 0; ch < 3; ++ch) y[ch] = Clamp01(L + e.cdl.saturation * (y[ch] - L));
    }
}

/// The MLUT curve of `e` as (video in %, video out %) points, formula in mlut.h.
static void ComputePoints(const Mlut& m, const MlutEdit& e, std::vector<PointDStruct>& out)
{
    const int N = 65;
    out.clear();
    double y0 = DminDmaxOutY(e.dm.minCode, e.dm.bitDepth), y1 = DminDmaxOutY(e.dm.maxCode, e.dm.bitDepth);
    for (int i = 0; i < N; ++i) {
        double t = (double)i / (N - 1), y[3];
        MlutEval(m, e, t, y);
        double yy = (y[0] + y[1] + y[2]) / 3.0;
        double outY = y0 + yy * (y1 - y0);
        if (e.tenBitClip && outY > 100.0) outY = 100.0;
        out.push_back({e.dm.minX + t * (e.dm.maxX - e.dm.minX), outY});
    }
}

bool MlutGetPoints(Cfe* c, const ustr& name, std::vector<PointDStruct>& control, std::vector<PointDStruct>& sample,
                   std::vector<PointDStruct>& original)
{
    Mlut* m = c ? FindMlut(c->mlut, name) : nullptr;
    if (!m) return false;
    ComputePoints(*m, m->cur, sample);
    ComputePoints(*m, m->origin, original);
    control = {sample.front(), sample.back()};
    return true;
}

// ===================================================================================================
// Hooks for the curve module
// ===================================================================================================
static void RenameIn(MlutEdit& e, const ustr& o, const ustr& n)
{
    if (e.mainGamma == o) e.mainGamma = n;
    if (!e.displayIsLib && e.displayGamma == o) e.displayGamma = n;
}
void MlutOnCurveRenamed(Cfe* c, const ustr& oldName, const ustr& newName)
{
    if (!c) return;
    for (auto& m : c->mlut.mluts) {
        RenameIn(m->cur, oldName, newName); RenameIn(m->origin, oldName, newName); RenameIn(m->pending, oldName, newName);
        for (auto& e : m->undo) RenameIn(e, oldName, newName);
        for (auto& e : m->redo) RenameIn(e, oldName, newName);
    }
}
void MlutOnCurveDeleted(Cfe* c, int32_t curveId, const ustr& name)
{
    if (!c) return;
    for (auto& g : c->mlut.userGammas)
        for (int32_t& s : g->slots) if (s == curveId) s = 0;
    for (auto& m : c->mlut.mluts) if (m->cur.mainGamma == name) m->cur.mainGamma.clear();
}

// ===================================================================================================
// §3.6 MLUT undo / redo / restore
// ===================================================================================================
static Mlut* ReadMlut(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    return c ? FindMlut(c->mlut, ReadUStr(name)) : nullptr;
}

CFE_EXPORT int32_t IsMLUTUndoValid(void* pCfe, const char16_t* name) { Mlut* m = ReadMlut(pCfe, name); return m && !m->undo.empty(); }
CFE_EXPORT int32_t IsMLUTRedoValid(void* pCfe, const char16_t* name) { Mlut* m = ReadMlut(pCfe, name); return m && !m->redo.empty(); }
CFE_EXPORT int32_t IsMLUTRestoreValid(void* pCfe, const char16_t* name) { Mlut* m = ReadMlut(pCfe, name); return m && !(m->cur == m->origin); }

CFE_EXPORT void MLUTUndo(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (!m || m->undo.empty()) return;
    m->dragging = m->dmEditing = false;
    m->redo.push_back(m->cur);
    m->cur = m->undo.back();
    m->undo.pop_back();
    MlutChanged(c, m);
}
CFE_EXPORT void MLUTRedo(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (!m || m->redo.empty()) return;
    m->dragging = m->dmEditing = false;
    m->undo.push_back(m->cur);
    m->cur = m->redo.back();
    m->redo.pop_back();
    MlutChanged(c, m);
}
CFE_EXPORT void MLUTRestore(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (!m || m->cur == m->origin) return;
    m->dragging = m->dmEditing = false;
    m->undo.push_back(m->cur);
    m->redo.clear();
    m->cur = m->origin;
    MlutChanged(c, m);
}

// ===================================================================================================
// §3.7 User gammas, selected-gamma slots, user-gamma clipboard
// ===================================================================================================
CFE_EXPORT void GetUserGammaNameOwnByCurve(void* pCfe, const char16_t* curveName, StringArrayTransferStruct* dst)
{
    Cfe* c = AsCfe(pCfe);
    NameList l;
    int32_t id = c ? UgCurveId(c, ReadUStr(curveName)) : 0;
    if (id)
        for (auto& g : c->mlut.userGammas)
            if (std::find(std::begin(g->slots), std::end(g->slots), id) != std::end(g->slots)) l.push_back({g->id, g->name});
    FillStringArray(dst, l);
}

CFE_EXPORT void GetAllUserGammaName(void* pCfe, StringArrayTransferStruct* dst)
{
    Cfe* c = AsCfe(pCfe);
    NameList l;
    if (c) for (auto& g : c->mlut.userGammas) l.push_back({g->id, g->name});
    FillStringArray(dst, l);
}

CFE_EXPORT void GetUserGammaPropertyDataByName(void* pCfe, const char16_t* name, UserGammaPropertyDataStruct* p)
{
    if (!p) return;
    Cfe* c = AsCfe(pCfe);
    UserGamma* g = c ? FindUserGamma(c->mlut, ReadUStr(name)) : nullptr;
    UserGamma empty;
    const UserGamma& u = g ? *g : empty;
    PutStr(p->UserGammaName, p->UserGammaNameLength, u.name);
    PutStr(p->UserGammaComment1, p->UserGammaComment1Length, u.comment1);
    PutStr(p->UserGammaComment2, p->UserGammaComment2Length, u.comment2);
    PutStr(p->UserGammaUpdate, p->UserGammaUpdateLength, u.update);
    p->UserGammaVersion = g ? UserGammaVersion(c, *g) : -1;
    p->UserGammaID = u.id;
}
CFE_EXPORT void ReleaseUserGammaProperty(UserGammaPropertyDataStruct* p)
{
    if (!p) return;
    FreeStr(p->UserGammaName); FreeStr(p->UserGammaComment1); FreeStr(p->UserGammaComment2); FreeStr(p->UserGammaUpdate);
}

CFE_EXPORT void* GetUserGammaPointerByName(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    return c ? FindUserGamma(c->mlut, ReadUStr(name)) : nullptr;
}
CFE_EXPORT void GetAllSelectedGammaInUserGamma(void* hUserGamma, StringArrayTransferStruct* dst)
{
    UserGamma* g = (UserGamma*)hUserGamma;
    Cfe* c = OwnerOf(g, &MlutModel::userGammas);
    NameList l;
    for (int i = 0; i < MLUT_SLOTS; ++i) l.push_back({i, c && g->slots[i] ? UgCurveName(c, g->slots[i]) : ustr()});
    FillStringArray(dst, l);
}

CFE_EXPORT int32_t GetUserGammaID(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    UserGamma* g = c ? FindUserGamma(c->mlut, ReadUStr(name)) : nullptr;
    return g ? g->id : 0;
}
CFE_EXPORT void GetUserGammaNameByID(void* pCfe, StringArrayTransferStruct* dst, int32_t id)
{
    Cfe* c = AsCfe(pCfe);
    UserGamma* g = c ? FindUserGammaId(c->mlut, id) : nullptr;
    FillSingleResult(dst, g != nullptr, g ? g->name : ustr());
}

CFE_EXPORT void GetCurrentUserGammaName(void* pCfe, CurUserGammaNameStruct* p)
{
    if (!p) return;
    Cfe* c = AsCfe(pCfe);
    UserGamma* g = c ? FindUserGammaId(c->mlut, c->mlut.currentUserGamma) : nullptr;
    PutStr(p->curUserGammaName, p->curUserGammaNameSize, g ? g->name : ustr());
}
CFE_EXPORT void DeleteCurrentUserGammaName(void* pCfe, CurUserGammaNameStruct* p) { if (p) FreeStr(p->curUserGammaName); }

CFE_EXPORT int32_t GetUserGammaType(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    UserGamma* g = c ? FindUserGamma(c->mlut, ReadUStr(name)) : nullptr;
    return g ? UserGammaVersion(c, *g) : -1;
}

/// Curve clicked / double-clicked in the gamma-data list: the curve module shows it (preview or edit mode).
CFE_EXPORT void GDListGammaDataClick(void* pCfe, const char16_t* curveName)
{
    Cfe* c = AsCfe(pCfe);
    if (c) CurvesPreview(c, ReadUStr(curveName));
}
CFE_EXPORT void GDListGammaDataDoubleClick(void* pCfe, const char16_t* curveName)
{
    Cfe* c = AsCfe(pCfe);
    if (c) CurvesEdit(c, ReadUStr(curveName));
}

CFE_EXPORT void GDListUserGammaClick(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    UserGamma* g = c ? FindUserGamma(c->mlut, ReadUStr(name)) : nullptr;
    if (!g) return;
    c->mlut.currentUserGamma = g->id;
    std::vector<int32_t> ids;
    for (int32_t id : g->slots) if (id) ids.push_back(id);
    BroadcastReset(c);   // the panels learn the user gamma's name before its preview asks them for its type
    BroadcastAdd(c, BC_USERGAMMA_SELECTED, g->id);
    BroadcastAdd(c, BC_USERGAMMA_PROPERTY, g->id);
    BroadcastAdd(c, BC_CURVE_PROPERTY, 0);
    BroadcastFire(c);
    UgShowUserGamma(c, ids);
}

CFE_EXPORT void NewUserGamma(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    ustr n = ReadUStr(name);
    if (!c || n.empty() || !CheckWritable(c)) return;
    if (FindUserGamma(c->mlut, n)) { ReportException(c, EX_UserGammaCurveException, u"UserGammaExists|" + n); return; }
    auto g = std::make_unique<UserGamma>();
    g->id = c->mlut.nextUserGammaId++;
    g->name = n;
    g->update = NowText();
    int32_t id = g->id;
    c->mlut.userGammas.push_back(std::move(g));
    UserGammaChanged(c, id);
}

CFE_EXPORT void DeleteUserGamma(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    if (!c || !CheckWritable(c)) return;
    auto& v = c->mlut.userGammas;
    ustr n = ReadUStr(name);
    auto it = std::find_if(v.begin(), v.end(), [&](auto& g) { return g->name == n; });
    if (it == v.end()) return;
    int32_t id = (*it)->id;
    bool shown = c->mlut.currentUserGamma == id && c->curves.zone == ZONE_USERGAMMA_PREVIEW;
    if (c->mlut.currentUserGamma == id) c->mlut.currentUserGamma = 0;
    if (shown) c->curves.zone = ZONE_EMPTY;   // the panels stop reading the deleted user gamma before the lists drop it
    v.erase(it);
    UserGammaChanged(c, id);
    if (shown) CurvesShow(c, ZONE_EMPTY, {}, 0);   // then the graph leaves its preview
}

static UserGamma* EditUserGamma(void* pCfe, int32_t id, Cfe*& c)
{
    c = AsCfe(pCfe);
    if (!c) return nullptr;
    UserGamma* g = FindUserGammaId(c->mlut, id);
    return g && CheckWritable(c) ? g : nullptr;
}
CFE_EXPORT void RenameUserGamma(void* pCfe, int32_t id, const char16_t* name)
{
    Cfe* c; UserGamma* g = EditUserGamma(pCfe, id, c);
    ustr n = ReadUStr(name);
    if (!g || n.empty()) return;
    UserGamma* other = FindUserGamma(c->mlut, n);
    if (other && other != g) { ReportException(c, EX_UserGammaCurveException, u"UserGammaExists|" + n); return; }
    g->name = n; g->update = NowText();
    UserGammaChanged(c, id);
}
CFE_EXPORT void EditUserGammaComment1(void* pCfe, int32_t id, const char16_t* s)
{
    Cfe* c; UserGamma* g = EditUserGamma(pCfe, id, c);
    if (!g) return;
    g->comment1 = ReadUStr(s); g->update = NowText();
    UserGammaChanged(c, id);
}
CFE_EXPORT void EditUserGammaComment2(void* pCfe, int32_t id, const char16_t* s)
{
    Cfe* c; UserGamma* g = EditUserGamma(pCfe, id, c);
    if (!g) return;
    g->comment2 = ReadUStr(s); g->update = NowText();
    UserGammaChanged(c, id);
}

CFE_EXPORT void AddGammaDataToUserGamma(void* pCfe, int32_t curveID, int32_t userGammaID)
{
    Cfe* c; UserGamma* g = EditUserGamma(pCfe, userGammaID, c);
    if (!g || UgCurveName(c, curveID).empty()) return;
    int32_t* slot = std::find(std::begin(g->slots), std::end(g->slots), 0);
    if (slot == std::end(g->slots)) { ReportException(c, EX_UserGammaCurveException, u"UserGammaIsFull|" + g->name); return; }
    *slot = curveID; g->update = NowText();
    UserGammaChanged(c, userGammaID);
}

/// Slot edits shared by user gammas and MLUT groups: swap index with index+dir, or empty it (dir 0).
static bool SlotEdit(int32_t* slots, int32_t index, int dir)
{
    if (index < 0 || index >= MLUT_SLOTS) return false;
    if (dir == 0) { if (!slots[index]) return false; slots[index] = 0; return true; }
    int32_t j = index + dir;
    if (j < 0 || j >= MLUT_SLOTS) return false;
    std::swap(slots[index], slots[j]);
    return true;
}
static void UserGammaSlotEdit(void* pCfe, const char16_t* name, int32_t index, int dir)
{
    Cfe* c = AsCfe(pCfe);
    UserGamma* g = c ? FindUserGamma(c->mlut, ReadUStr(name)) : nullptr;
    if (!g || !CheckWritable(c) || !SlotEdit(g->slots, index, dir)) return;
    g->update = NowText();
    UserGammaChanged(c, g->id);
}
CFE_EXPORT void MoveUpSelectedGamma(void* pCfe, const char16_t* name, int32_t index) { UserGammaSlotEdit(pCfe, name, index, -1); }
CFE_EXPORT void MoveDownSelectedGamma(void* pCfe, const char16_t* name, int32_t index) { UserGammaSlotEdit(pCfe, name, index, 1); }
CFE_EXPORT void DeleteSelectedGammaByIndex(void* pCfe, const char16_t* name, int32_t index) { UserGammaSlotEdit(pCfe, name, index, 0); }

CFE_EXPORT void CopyUserGamma(void* pCommonControl, void* currentCfe, int32_t userGammaID)
{
    CommonControl* cc = Common();
    Cfe* c = AsCfe(currentCfe);
    UserGamma* g = c ? FindUserGammaId(c->mlut, userGammaID) : nullptr;
    if (!cc || (void*)cc != pCommonControl || !g) return;
    UserGammaClipboard clip;
    UserGammaClipboard::Item item{g->name, g->comment1, g->comment2, {}};
    for (int i = 0; i < MLUT_SLOTS; ++i) {
        if (!g->slots[i]) continue;
        item.slotCurves[i] = UgCurveName(c, g->slots[i]);
        if (std::find(clip.curveNames.begin(), clip.curveNames.end(), item.slotCurves[i]) != clip.curveNames.end()) continue;
        clip.curveNames.push_back(item.slotCurves[i]);
        clip.curveData.push_back(UgCurveCopyOut(c, g->slots[i]));
    }
    clip.items.push_back(item);
    cc->userGammaClip = std::move(clip);
}

CFE_EXPORT void GetAllCopiedUserGammaName(void* pCommonControl, StringArrayTransferStruct* dst)
{
    CommonControl* cc = Common();
    NameList l;
    if (cc && (void*)cc == pCommonControl)
        for (size_t i = 0; i < cc->userGammaClip.items.size(); ++i) l.push_back({(int32_t)i, cc->userGammaClip.items[i].name});
    FillStringArray(dst, l);
}

CFE_EXPORT void GetSelectedGamma(void* pCommonControl, StringArrayTransferStruct* dst)
{
    CommonControl* cc = Common();
    std::vector<ustr> names;
    if (cc && (void*)cc == pCommonControl) names = cc->userGammaClip.curveNames;
    FillStringItemArray(dst, names);
}
CFE_EXPORT void RelesStrAryTrans_SelectGamma(StringArrayTransferStruct* a) { FreeStringArray(a, true); }

/// Map lookup: the new name for `key`, or `key` itself when absent or mapped to "".
static ustr Renamed(const EngMap* map, const ustr& key)
{
    const ustr* v = map ? map->Find(key) : nullptr;
    return v && !v->empty() ? *v : key;
}

CFE_EXPORT void PasteUserGamma(void* pCommonControl, HashTableToMapTransferStruct* userGammaMap,
                               HashTableToMapTransferStruct* curveMap, void* currentCfe)
{
    CommonControl* cc = Common();
    Cfe* c = AsCfe(currentCfe);
    if (!cc || (void*)cc != pCommonControl || !c || cc->userGammaClip.items.empty() || !CheckWritable(c)) return;
    const UserGammaClipboard& clip = cc->userGammaClip;
    for (auto& item : clip.items) {   // refuse before anything is pasted
        ustr n = Renamed(MapOf(userGammaMap), item.name);
        if (FindUserGamma(c->mlut, n)) { ReportException(c, EX_UserGammaCurveException, u"UserGammaExists|" + n); return; }
    }
    std::map<ustr, int32_t> ids;   // copied curve name → id in the target document
    std::vector<int32_t> added;    // ids of the curves pasted in, and then of the user gammas
    for (size_t i = 0; i < clip.curveNames.size(); ++i) {
        ustr n = Renamed(MapOf(curveMap), clip.curveNames[i]);
        int32_t id = UgCurveId(c, n);
        if (!id) added.push_back(id = UgCurvePasteIn(c, clip.curveData[i], n));
        ids[clip.curveNames[i]] = id;
    }
    size_t curvesAdded = added.size();
    for (auto& item : clip.items) {
        ustr n = Renamed(MapOf(userGammaMap), item.name);
        auto g = std::make_unique<UserGamma>();
        g->id = c->mlut.nextUserGammaId++;
        g->name = n; g->comment1 = item.comment1; g->comment2 = item.comment2; g->update = NowText();
        for (int s = 0; s < MLUT_SLOTS; ++s) g->slots[s] = item.slotCurves[s].empty() ? 0 : ids[item.slotCurves[s]];
        added.push_back(g->id);
        c->mlut.userGammas.push_back(std::move(g));
    }
    MarkChanged(c);
    // The lists add a row only for the id a notification names (0 refreshes the rows they have): one per item.
    for (size_t i = 0; i < added.size(); ++i)
        Broadcast(c, {{BC_CURVE_PROPERTY, 0}, {i < curvesAdded ? BC_CURVE_POINT : BC_USERGAMMA_PROPERTY, added[i]}});
}

// ===================================================================================================
// §3.8 MLUTs and MLUT groups
// ===================================================================================================
CFE_EXPORT void GetAllMLUTName(void* pCfe, StringArrayTransferStruct* dst)
{
    Cfe* c = AsCfe(pCfe);
    NameList l;
    if (c) for (auto& m : c->mlut.mluts) l.push_back({m->id, m->name});
    FillStringArray(dst, l);
}
CFE_EXPORT void GetAllUserMLUTName(void* pCfe, StringArrayTransferStruct* dst)
{
    Cfe* c = AsCfe(pCfe);
    NameList l;
    if (c) for (auto& g : c->mlut.groups) l.push_back({g->id, g->name});
    FillStringArray(dst, l);
}

CFE_EXPORT void GetMLUTPropertyDataByName(void* pCfe, const char16_t* name, MLUTPropertyDataStruct* p)
{
    if (!p) return;
    Mlut* m = ReadMlut(pCfe, name);
    Mlut empty;
    const Mlut& l = m ? *m : empty;
    PutStr(p->MLutName, p->MLutNameLength, l.name);
    PutStr(p->MainGammaName, p->MainGammaNameLength, l.cur.mainGamma);
    PutStr(p->DisplayGammaName, p->DisplayGammaNameLength, l.cur.displayGamma);
    PutStr(p->MLUTComment, p->MLUTCommentLength, l.comment);
    PutStr(p->MLUTUpdate, p->MLUTUpdateLength, l.update);
    p->CDLState = m ? l.cur.cdlState : 0;
    p->MLUTID = l.id;
    p->FileType = m ? l.fileType : 0;
    p->DisplayLibType = l.cur.displayIsLib ? 1 : 0;
}
CFE_EXPORT void ReleaseMLUTProperty(MLUTPropertyDataStruct* p)
{
    if (!p) return;
    FreeStr(p->MLutName); FreeStr(p->MainGammaName); FreeStr(p->DisplayGammaName); FreeStr(p->MLUTComment); FreeStr(p->MLUTUpdate);
}

CFE_EXPORT void GetUserMLUTPropertyDataByName(void* pCfe, const char16_t* name, UserMLUTPropertyDataStruct* p)
{
    if (!p) return;
    Cfe* c = AsCfe(pCfe);
    MlutGroup* g = c ? FindGroup(c->mlut, ReadUStr(name)) : nullptr;
    MlutGroup empty;
    const MlutGroup& u = g ? *g : empty;
    PutStr(p->UserMLUTName, p->UserMLUTNameLength, u.name);
    PutStr(p->UserMLUTComment1, p->UserMLUTComment1Length, u.comment1);
    PutStr(p->UserMLUTComment2, p->UserMLUTComment2Length, u.comment2);
    PutStr(p->UserMLUTUpdate, p->UserMLUTUpdateLength, u.update);
    p->UserMLUTID = u.id;
}
CFE_EXPORT void ReleaseUserMLUTProperty(UserMLUTPropertyDataStruct* p)
{
    if (!p) return;
    FreeStr(p->UserMLUTName); FreeStr(p->UserMLUTComment1); FreeStr(p->UserMLUTComment2); FreeStr(p->UserMLUTUpdate);
}

CFE_EXPORT void* GetUserMLUTPointerByName(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    return c ? FindGroup(c->mlut, ReadUStr(name)) : nullptr;
}
CFE_EXPORT void GetAllSelectedMLUTInUserMLUT(void* hUserMLUT, StringArrayTransferStruct* dst)
{
    MlutGroup* g = (MlutGroup*)hUserMLUT;
    Cfe* c = OwnerOf(g, &MlutModel::groups);
    NameList l;
    for (int i = 0; i < MLUT_SLOTS; ++i) {
        Mlut* m = c && g->slots[i] ? FindMlutId(c->mlut, g->slots[i]) : nullptr;
        l.push_back({i, m ? m->name : ustr()});
    }
    FillStringArray(dst, l);
}

CFE_EXPORT void GetUserMLUTNameByID(void* pCfe, StringArrayTransferStruct* dst, int32_t id)
{
    Cfe* c = AsCfe(pCfe);
    MlutGroup* g = c ? FindGroupId(c->mlut, id) : nullptr;
    FillSingleResult(dst, g != nullptr, g ? g->name : ustr());
}
CFE_EXPORT void GetMLUTNameByID(void* pCfe, StringArrayTransferStruct* dst, int32_t id)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = c ? FindMlutId(c->mlut, id) : nullptr;
    FillSingleResult(dst, m != nullptr, m ? m->name : ustr());
}

CFE_EXPORT void GetCurrentMLUTName(void* pCfe, MonitorLutNameStruct* p)
{
    if (!p) return;
    Mlut* m = Current(AsCfe(pCfe));
    PutStr(p->monitorLutName, p->monitorLutNameLength, m ? m->name : ustr());
}
CFE_EXPORT void DeleteCurrentMLUTName(void* pCfe, MonitorLutNameStruct* p) { if (p) FreeStr(p->monitorLutName); }
CFE_EXPORT void GetCurrentMLUTGroupName(void* pCfe, MonitorLutGroupNameStruct* p)
{
    if (!p) return;
    Cfe* c = AsCfe(pCfe);
    MlutGroup* g = c ? FindGroupId(c->mlut, c->mlut.currentGroup) : nullptr;
    PutStr(p->monitorLutGroupName, p->monitorLutNameGroupLength, g ? g->name : ustr());
}
CFE_EXPORT void DeleteCurrentMLUTGroupName(void* pCfe, MonitorLutGroupNameStruct* p) { if (p) FreeStr(p->monitorLutGroupName); }

CFE_EXPORT void MLListUserMLUTClick(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    MlutGroup* g = c ? FindGroup(c->mlut, ReadUStr(name)) : nullptr;
    if (!g) return;
    c->mlut.currentGroup = g->id;
    c->mlut.groupSelected = true;
    Broadcast(c, {{BC_LUT_GROUP_ACTIVATED, g->id}, {BC_USERMLUT_CHANGED, g->id}, {BC_MLUT_CONTENTSMODIFY, 0}});   // 0: recolour the MLUT list
}
CFE_EXPORT void MLListMLUTClick(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = c ? FindMlut(c->mlut, ReadUStr(name)) : nullptr;
    if (!m) return;
    c->mlut.currentMlut = m->id;
    c->mlut.groupSelected = false;
    Broadcast(c, {{BC_LUT_ACTIVATE, m->id}, {BC_LUT_GROUP_ACTIVATED, c->mlut.currentGroup}, {BC_MLUT_CONTENTSMODIFY, 0}});   // 0: recolour old and new current
}

CFE_EXPORT void NewMLUT(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    ustr n = ReadUStr(name);
    if (!c || n.empty() || !CheckWritable(c)) return;
    if (FindMlut(c->mlut, n)) { ReportException(c, EX_MLUTFileExist, u"MLUTFileExist|" + n); return; }
    // A new MLUT is made of its CDL, as an imported ASC CDL is, with the CDL ON: the list's column, the CDL box and
    // Export ASC CDL show it on, and its CDL edits shape its LUT.
    Mlut* m = AddMlut(c, n, 0);
    m->cur.cdlState = m->origin.cdlState = 1;
    if (!c->mlut.currentMlut) c->mlut.currentMlut = m->id;
    ListChanged(c, BC_MLUT_NEW, m->id);
}
CFE_EXPORT void DeleteMLUT(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (!m) return;
    int32_t id = m->id;
    for (auto& g : c->mlut.groups)
        for (int32_t& s : g->slots) if (s == id) s = 0;
    if (c->mlut.currentMlut == id) c->mlut.currentMlut = 0;
    auto& v = c->mlut.mluts;
    v.erase(std::find_if(v.begin(), v.end(), [&](auto& p) { return p.get() == m; }));
    ListChanged(c, BC_MLUT_DELETE, id);
}

CFE_EXPORT void NewUserMLUT(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    ustr n = ReadUStr(name);
    if (!c || n.empty() || !CheckWritable(c)) return;
    if (FindGroup(c->mlut, n)) { ReportException(c, EX_MLUTFileExist, u"MLUTFileExist|" + n); return; }
    auto g = std::make_unique<MlutGroup>();
    g->id = c->mlut.nextGroupId++;
    g->name = n;
    g->update = NowText();
    int32_t id = g->id;
    c->mlut.groups.push_back(std::move(g));
    ListChanged(c, BC_USERMLUT_CHANGED, id);
}
CFE_EXPORT void DeleteUserMLUT(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    if (!c || !CheckWritable(c)) return;
    ustr n = ReadUStr(name);
    auto& v = c->mlut.groups;
    auto it = std::find_if(v.begin(), v.end(), [&](auto& g) { return g->name == n; });
    if (it == v.end()) return;
    int32_t id = (*it)->id;
    if (c->mlut.currentGroup == id) { c->mlut.currentGroup = 0; c->mlut.groupSelected = false; }
    v.erase(it);
    ListChanged(c, BC_USERMLUT_CHANGED, id);   // the deleted id: the slot view drops the group's name (0 kept it)
}

static MlutGroup* EditGroup(void* pCfe, int32_t id, Cfe*& c)
{
    c = AsCfe(pCfe);
    if (!c) return nullptr;
    MlutGroup* g = FindGroupId(c->mlut, id);
    return g && CheckWritable(c) ? g : nullptr;
}
CFE_EXPORT void RenameUserMLUT(void* pCfe, int32_t id, const char16_t* name)
{
    Cfe* c; MlutGroup* g = EditGroup(pCfe, id, c);
    ustr n = ReadUStr(name);
    if (!g || n.empty()) return;
    MlutGroup* other = FindGroup(c->mlut, n);
    if (other && other != g) { ReportException(c, EX_MLUTFileExist, u"MLUTFileExist|" + n); return; }
    g->name = n; g->update = NowText();
    ListChanged(c, BC_USERMLUT_CHANGED, id);
}
CFE_EXPORT void EditUserMLUTComment1(void* pCfe, int32_t id, const char16_t* s)
{
    Cfe* c; MlutGroup* g = EditGroup(pCfe, id, c);
    if (!g) return;
    g->comment1 = ReadUStr(s); g->update = NowText();
    ListChanged(c, BC_USERMLUT_CHANGED, id);
}
CFE_EXPORT void EditUserMLUTComment2(void* pCfe, int32_t id, const char16_t* s)
{
    Cfe* c; MlutGroup* g = EditGroup(pCfe, id, c);
    if (!g) return;
    g->comment2 = ReadUStr(s); g->update = NowText();
    ListChanged(c, BC_USERMLUT_CHANGED, id);
}

CFE_EXPORT void RenameMonitorLut(void* pCfe, int32_t id, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = c ? FindMlutId(c->mlut, id) : nullptr;
    ustr n = ReadUStr(name);
    if (!m || n.empty() || !CheckWritable(c)) return;
    Mlut* other = FindMlut(c->mlut, n);
    if (other && other != m) { ReportException(c, EX_MLUTFileExist, u"MLUTFileExist|" + n); return; }
    m->name = n;
    MlutChanged(c, m);
}
CFE_EXPORT void EditMLUTComment(void* pCfe, int32_t id, const char16_t* s)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = c ? FindMlutId(c->mlut, id) : nullptr;
    if (!m || !CheckWritable(c)) return;
    m->comment = ReadUStr(s);
    MlutChanged(c, m);
}

CFE_EXPORT void AddMLUTDataToMLUTGroup(void* pCfe, int32_t mlutID, int32_t groupID)
{
    Cfe* c; MlutGroup* g = EditGroup(pCfe, groupID, c);
    if (!g || !FindMlutId(c->mlut, mlutID)) return;
    int32_t* slot = std::find(std::begin(g->slots), std::end(g->slots), 0);
    if (slot == std::end(g->slots)) { ReportException(c, EX_MLUTUpdateException, u"MLUTGroupIsFull|" + g->name); return; }
    *slot = mlutID; g->update = NowText();
    ListChanged(c, BC_USERMLUT_CHANGED, groupID);
}
static void GroupSlotEdit(void* pCfe, const char16_t* name, int32_t index, int dir)
{
    Cfe* c = AsCfe(pCfe);
    MlutGroup* g = c ? FindGroup(c->mlut, ReadUStr(name)) : nullptr;
    if (!g || !CheckWritable(c) || !SlotEdit(g->slots, index, dir)) return;
    g->update = NowText();
    ListChanged(c, BC_USERMLUT_CHANGED, g->id);
}
CFE_EXPORT void MoveUpSelectedMLUT(void* pCfe, const char16_t* name, int32_t index) { GroupSlotEdit(pCfe, name, index, -1); }
CFE_EXPORT void MoveDownSelectedMLUT(void* pCfe, const char16_t* name, int32_t index) { GroupSlotEdit(pCfe, name, index, 1); }
CFE_EXPORT void DeleteSelectedMLUTByIndex(void* pCfe, const char16_t* name, int32_t index) { GroupSlotEdit(pCfe, name, index, 0); }

// ===================================================================================================
// §3.8 CDL
// ===================================================================================================
static void ToCollection(const CdlValues& v, CDLPropertyDataCollection* p)
{
    p->SlopeR = v.slope[CDL_R]; p->SlopeG = v.slope[CDL_G]; p->SlopeB = v.slope[CDL_B]; p->SlopeM = v.slope[CDL_M];
    p->OffsetR = v.offset[CDL_R]; p->OffsetG = v.offset[CDL_G]; p->OffsetB = v.offset[CDL_B]; p->OffsetM = v.offset[CDL_M];
    p->LiftR = v.lift[CDL_R]; p->LiftG = v.lift[CDL_G]; p->LiftB = v.lift[CDL_B]; p->LiftM = v.lift[CDL_M];
    p->PowerR = v.power[CDL_R]; p->PowerG = v.power[CDL_G]; p->PowerB = v.power[CDL_B]; p->PowerM = v.power[CDL_M];
    p->Saturation = v.saturation;
}
CFE_EXPORT void GetCDLPropertyDataByName(void* pCfe, const char16_t* name, CDLPropertyDataCollection* p)
{
    if (!p) return;
    Mlut* m = ReadMlut(pCfe, name);
    ToCollection(m ? m->cur.cdl : CdlValues(), p);
}
CFE_EXPORT void GetCDLOriginProperty(void* pCfe, const char16_t* name, CDLPropertyDataCollection* p)
{
    if (!p) return;
    Mlut* m = ReadMlut(pCfe, name);
    ToCollection(m ? m->origin.cdl : CdlValues(), p);
}
CFE_EXPORT double GetCurrentCDLPropertyValue(void* pCfe, const char16_t* name, int32_t paraType)
{
    Mlut* m = ReadMlut(pCfe, name);
    int kind, ch;
    if (!m || !FromParaType(paraType, kind, ch)) return 0.0;
    return *CdlField(m->cur.cdl, kind, ch);
}

CFE_EXPORT void SetCDLModifyStatus(void* pCfe, const char16_t* name, int32_t state)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (!m) return;
    MlutEdit before = m->cur;
    switch (state) {
    case 0: m->cur.cdlState = 2; break;                                  // CDLOFF
    case 1: m->cur.cdlState = 1; break;                                  // CDLON
    case 2: m->cur.quantelOn = false; if (m->cur.cdlState == 3) m->cur.cdlState = 2; break;   // QUANTELOFF
    case 3: if (m->quantel[0].empty()) return; m->cur.quantelOn = true; m->cur.cdlState = 3; break; // QUANTELON
    case 4: m->cur.cdlState = 3; break;                                  // Monify_Cdl_Disabled (CDL box unchecked from OFF)
    case 5: m->cur.cdlState = 0; break;                                  // Monify_Off (CDL box unchecked from ON)
    default: return;
    }
    PushUndo(*m, before);
    MlutChanged(c, m);
}

CFE_EXPORT void SwitchToCDLSubAdjMode(void* pCfe, int32_t substate, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = c ? FindMlut(c->mlut, ReadUStr(name)) : nullptr;
    if (!m) return;
    m->cdlSub = substate;
    c->mlut.currentMlut = m->id;
    c->mlut.groupSelected = false;
    Broadcast(c, {{BC_MLUT_CONTENTSMODIFY, m->id}});
}
CFE_EXPORT int32_t GetCDLSubStateByName(void* pCfe, const char16_t* name)
{
    Mlut* m = ReadMlut(pCfe, name);
    return m ? m->cdlSub : -1;
}

CFE_EXPORT void AdjustCDLThroughPanel(void* pCfe, const char16_t* name, int32_t changedItem, double value)
{
    Cfe* c = AsCfe(pCfe);
    int kind, ch;
    if (!FromChangedItem(changedItem, kind, ch)) return;
    Mlut* m = EditMlut(c, name);
    if (!m) return;
    if (!CdlInRange(kind, value)) { ReportCdlRange(c, kind); return; }
    MlutEdit before = m->cur;
    *CdlField(m->cur.cdl, kind, ch) = value;
    PushUndo(*m, before);
    MlutChanged(c, m);
}
CFE_EXPORT void AdjustCDLThroughMouseMove(void* pCfe, const char16_t* name, int32_t editType, int32_t channel, double value)
{
    Cfe* c = AsCfe(pCfe);
    int kind, ch;
    if (!FromEditType(editType, channel, kind, ch)) return;
    Mlut* m = EditMlut(c, name);
    if (!m) return;
    if (!CdlInRange(kind, value)) { ReportCdlRange(c, kind); return; }
    if (!m->dragging) { m->pending = m->cur; m->dragging = true; }
    *CdlField(m->cur.cdl, kind, ch) = value;
    MlutChanged(c, m);
}
CFE_EXPORT void AdjustCDLThroughMouseUP(void* pCfe, const char16_t* name, int32_t editType, int32_t channel, double value)
{
    Cfe* c = AsCfe(pCfe);
    int kind, ch;
    if (!FromEditType(editType, channel, kind, ch)) return;
    Mlut* m = EditMlut(c, name);
    if (!m) return;
    MlutEdit before = m->dragging ? m->pending : m->cur;
    m->dragging = false;
    bool ok = CdlInRange(kind, value);
    if (ok) *CdlField(m->cur.cdl, kind, ch) = value;
    PushUndo(*m, before);   // the drag so far is one step even when the final value is rejected
    if (!ok) { ReportCdlRange(c, kind); return; }
    MlutChanged(c, m);
}
CFE_EXPORT void MLUTMouseUpAction(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = c ? FindMlut(c->mlut, ReadUStr(name)) : nullptr;
    if (!m || !m->dragging) return;
    m->dragging = false;
    PushUndo(*m, m->pending);
    Broadcast(c, {{BC_MLUT_CONTENTSMODIFY, m->id}});
}
CFE_EXPORT int32_t IsDefaultCDLParameter(void* pCfe, const char16_t* name, int32_t editType, int32_t channel)
{
    Mlut* m = ReadMlut(pCfe, name);
    int kind, ch;
    if (!m || !FromEditType(editType, channel, kind, ch)) return 1;
    return *CdlField(m->cur.cdl, kind, ch) == kDefault[kind];
}

/// Flag setters of one MLUT: one undo step each.
static void SetMlutFlag(void* pCfe, const char16_t* name, bool MlutEdit::*flag, bool value)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (!m || m->cur.*flag == value) return;
    MlutEdit before = m->cur;
    m->cur.*flag = value;
    PushUndo(*m, before);
    MlutChanged(c, m);
}
CFE_EXPORT void SetBoundaryFlag(void* pCfe, const char16_t* name, int32_t flag) { SetMlutFlag(pCfe, name, &MlutEdit::boundary, flag != 0); }
CFE_EXPORT void SetMLUTInterception(void* pCfe, const char16_t* name, int32_t flag) { SetMlutFlag(pCfe, name, &MlutEdit::interception, flag != 0); }
CFE_EXPORT void SetMLUTIDTSwitch(void* pCfe, const char16_t* name, int32_t off) { SetMlutFlag(pCfe, name, &MlutEdit::idtOff, off != 0); }
CFE_EXPORT void SetMLUTODTOFF(void* pCfe, const char16_t* name, int32_t off) { SetMlutFlag(pCfe, name, &MlutEdit::odtOff, off != 0); }
CFE_EXPORT int32_t GetMLUTIDTSwitch(void* pCfe, const char16_t* name) { Mlut* m = ReadMlut(pCfe, name); return m && m->cur.idtOff; }
CFE_EXPORT int32_t GetMLUTODTOFF(void* pCfe, const char16_t* name) { Mlut* m = ReadMlut(pCfe, name); return m && m->cur.odtOff; }

CFE_EXPORT void SetTenBitClipFlg(void* pCfe, int32_t flag)
{
    Mlut* m = Current(AsCfe(pCfe));
    if (m) SetMlutFlag(pCfe, m->name.c_str(), &MlutEdit::tenBitClip, flag != 0);
}
CFE_EXPORT int32_t GetTenBitClipFlg(void* pCfe) { Mlut* m = Current(AsCfe(pCfe)); return m && m->cur.tenBitClip; }

CFE_EXPORT int32_t GetMLUTSlogState(void* pCfe, const char16_t* name) { Mlut* m = ReadMlut(pCfe, name); return m ? m->cur.slog : 2; }
CFE_EXPORT void SetSLogStateOfCurrentMLUT(void* pCfe, const char16_t* name, int32_t state)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (!m || state < 0 || state > 2 || m->cur.slog == state) return;
    MlutEdit before = m->cur;
    m->cur.slog = state;
    PushUndo(*m, before);
    MlutChanged(c, m);
}
CFE_EXPORT int32_t GetQuantelLUTState(void* pCfe, const char16_t* name) { Mlut* m = ReadMlut(pCfe, name); return m && m->cur.quantelOn; }

CFE_EXPORT void SetCVPActiveMode(void* pCfe, int32_t mode) { Cfe* c = AsCfe(pCfe); if (c) c->mlut.cvpActiveMode = mode; }
CFE_EXPORT int32_t GetCVPActiveMode(void* pCfe) { Cfe* c = AsCfe(pCfe); return c ? c->mlut.cvpActiveMode : 1; }

// ---- main / display gammas ----
CFE_EXPORT void SetCameraGamOfMLUTByName(void* pCfe, const char16_t* name, const char16_t* gamma)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    ustr g = ReadUStr(gamma);
    if (!m) return;
    if (!UgCurveId(c, g)) { ReportException(c, EX_Warning, u"CurveNotFound|" + g); return; }
    MlutEdit before = m->cur;
    m->cur.mainGamma = g;
    PushUndo(*m, before);
    MlutChanged(c, m);
}

CFE_EXPORT void SetDisplayGamOfMLUTByName(void* pCfe, const char16_t* name, const char16_t* gamma, int32_t isLib)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    ustr g = ReadUStr(gamma);
    if (!m) return;
    std::vector<ustr> lib = isLib ? MlutLibraryFiles() : std::vector<ustr>();
    bool found = isLib ? std::find(lib.begin(), lib.end(), g) != lib.end() : UgCurveId(c, g) != 0;
    if (!found) { ReportException(c, EX_MLUTDisplaySpaceError, u"MLUTDisplaySpaceError|" + g); return; }
    MlutEdit before = m->cur;
    m->cur.displayGamma = g;
    m->cur.displayIsLib = isLib != 0;
    PushUndo(*m, before);
    MlutChanged(c, m);
}
CFE_EXPORT void SetDispGammaPointerForMLUT(void* pCfe)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    bool any = false;
    for (auto& m : c->mlut.mluts)
        if (!m->cur.displayIsLib && !m->cur.displayGamma.empty() && !UgCurveId(c, m->cur.displayGamma)) {
            m->cur.displayGamma.clear();
            any = true;
        }
    if (any) { MarkChanged(c); Broadcast(c, {{BC_UPDATE_MLUT, 0}}); }
}
CFE_EXPORT int32_t IsGammaMLUTDisplayGamma(void* pCfe, const char16_t* gammaName)
{
    Cfe* c = AsCfe(pCfe);
    ustr g = ReadUStr(gammaName);
    if (!c || g.empty()) return 0;
    for (auto& m : c->mlut.mluts) if (!m->cur.displayIsLib && m->cur.displayGamma == g) return 1;
    return 0;
}
CFE_EXPORT void GetAllLibFileNames(void* pCfe, StringArrayTransferStruct* dst)
{
    NameList l;
    int32_t id = 1;
    for (auto& n : MlutLibraryFiles()) l.push_back({id++, n});
    FillStringArray(dst, l);
}

// ===================================================================================================
// §3.8 Dmin / Dmax
// ===================================================================================================
enum { DM_VIDEOMIN = 10970, DM_VIDEOMAX = 10980, DM_REFLMIN = 10990, DM_REFLMAX = 11000, DM_CODEMIN = 11010,
       DM_CODEMAX = 11020, DM_BITDEPTH = 11030 };

/// Range rules (the changed item decides the error): 0 <= minX < maxX <= 109 (video in %), 0 <= minReflect <
/// maxReflect <= 1300 (%), 0 <= minCode < maxCode <= 2^bitDepth - 1 and maxCode - minCode >= 16 (TWcode),
/// bitDepth 10 or 12 (DIVcode). Returns the DLLExceptionType or 0.
static int32_t CheckDm(const DminDmax& d, int32_t item)
{
    int32_t full = (1 << d.bitDepth) - 1;
    switch (item) {
    case DM_VIDEOMIN: return d.minX < 0 || d.minX >= d.maxX ? EX_MINvideoxOutOfBound : 0;
    case DM_VIDEOMAX: return d.maxX > 109 || d.maxX <= d.minX ? EX_MAXvideoxOutOfBound : 0;
    case DM_REFLMIN: return d.minReflect < 0 || d.minReflect >= d.maxReflect ? EX_MINreflectOutOfBound : 0;
    case DM_REFLMAX: return d.maxReflect > 1300 || d.maxReflect <= d.minReflect ? EX_MAXreflectOutOfBound : 0;
    case DM_CODEMIN: if (d.minCode < 0 || d.minCode >= d.maxCode) return EX_MINcodeOutOfBound; break;
    case DM_CODEMAX: if (d.maxCode > full || d.maxCode <= d.minCode) return EX_MAXcodeOutOfBound; break;
    case DM_BITDEPTH: return d.bitDepth != 10 && d.bitDepth != 12 ? EX_DIVcodeOutOfBound : 0;
    default: return 0;
    }
    return d.maxCode - d.minCode < 16 ? EX_TWcodeOutOfBound : 0;
}
static const char16_t* DmKey(int32_t ex)
{
    switch (ex) {
    case EX_MINvideoxOutOfBound: return u"MinvideoxOutOfBound";
    case EX_MAXvideoxOutOfBound: return u"MaxvideoxOutOfBound";
    case EX_MINreflectOutOfBound: return u"MinreflectOutOfBound";
    case EX_MAXreflectOutOfBound: return u"MaxreflectOutOfBound";
    case EX_MINcodeOutOfBound: return u"MincodeOutOfBound";
    case EX_MAXcodeOutOfBound: return u"MaxcodeOutOfBound";
    case EX_TWcodeOutOfBound: return u"TWcodeOutOfBound";
    default: return u"DivcodeOutOfBound";
    }
}

CFE_EXPORT void GetMLUTDminDmaxByName(void* pCfe, const char16_t* name, DLLMLUTDMinMaxDataStruct* p)
{
    if (!p) return;
    Mlut* m = ReadMlut(pCfe, name);
    DminDmax d = m ? m->cur.dm : DminDmax();
    p->MinXvalue = d.minX; p->MaxXvalue = d.maxX;
    p->MinYvalue = DminDmaxOutY(d.minCode, d.bitDepth); p->MaxYvalue = DminDmaxOutY(d.maxCode, d.bitDepth);
    p->MinReflect = d.minReflect; p->MaxReflect = d.maxReflect;
    p->Mincode = d.minCode; p->Maxcode = d.maxCode; p->BitDepth = d.bitDepth;
}

/// Dmin/Dmax edits run as one dialog session: the first edit remembers the state, CompleteSetDminDmax(1) makes it
/// one undo step, CompleteSetDminDmax(0) goes back to it.
static void DmSet(Cfe* c, Mlut* m, const DminDmax& d)
{
    if (!m->dmEditing) { m->pending = m->cur; m->dmEditing = true; }
    m->cur.dm = d;
    MlutChanged(c, m);
}
CFE_EXPORT void SetMLUTDefaultDminDmax(void* pCfe, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (m) DmSet(c, m, DminDmax());
}
CFE_EXPORT void AdjustMLUTDminDmaxByName(void* pCfe, const char16_t* name, int32_t item, double value)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = EditMlut(c, name);
    if (!m) return;
    DminDmax d = m->cur.dm;
    switch (item) {
    case DM_VIDEOMIN: d.minX = value; break;
    case DM_VIDEOMAX: d.maxX = value; break;
    case DM_REFLMIN: d.minReflect = value; break;
    case DM_REFLMAX: d.maxReflect = value; break;
    case DM_CODEMIN: d.minCode = (int32_t)std::lround(value); break;
    case DM_CODEMAX: d.maxCode = (int32_t)std::lround(value); break;
    case DM_BITDEPTH: {
        int32_t bits = (int32_t)std::lround(value);
        if (bits == d.bitDepth) return;
        if (bits == 12 && d.bitDepth == 10) { d.minCode *= 4; d.maxCode *= 4; }
        if (bits == 10 && d.bitDepth == 12) { d.minCode = (d.minCode + 2) / 4; d.maxCode = (d.maxCode + 2) / 4; }
        d.bitDepth = bits;
        break;
    }
    default: return;
    }
    if (int32_t ex = CheckDm(d, item)) { ReportException(c, ex, DmKey(ex)); return; }
    if (d == m->cur.dm) return;
    DmSet(c, m, d);
}
CFE_EXPORT void CompleteSetDminDmax(void* pCfe, const char16_t* name, int32_t complete)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = c ? FindMlut(c->mlut, ReadUStr(name)) : nullptr;
    if (!m || !m->dmEditing) return;
    m->dmEditing = false;
    if (complete) { PushUndo(*m, m->pending); Broadcast(c, {{BC_MLUT_CONTENTSMODIFY, m->id}}); return; }
    m->cur.dm = m->pending.dm;
    MlutChanged(c, m);
}

// ===================================================================================================
// Document save / load
// ===================================================================================================
static void SaveCdl(Writer& w, const CdlValues& v)
{
    for (int i = 0; i < 4; ++i) { w.D(v.slope[i]); w.D(v.offset[i]); w.D(v.power[i]); w.D(v.lift[i]); }
    w.D(v.saturation);
}
static void LoadCdl(Reader& r, CdlValues& v)
{
    for (int i = 0; i < 4; ++i) { v.slope[i] = r.D(); v.offset[i] = r.D(); v.power[i] = r.D(); v.lift[i] = r.D(); }
    v.saturation = r.D();
}
void SaveMlutEdit(Writer& w, const MlutEdit& e)
{
    w.S(e.mainGamma); w.S(e.displayGamma); w.B(e.displayIsLib); w.I(e.cdlState); SaveCdl(w, e.cdl); w.I(e.slog);
    w.B(e.quantelOn); w.B(e.tenBitClip); w.B(e.idtOff); w.B(e.odtOff); w.B(e.boundary); w.B(e.interception);
    w.D(e.dm.minX); w.D(e.dm.maxX); w.D(e.dm.minReflect); w.D(e.dm.maxReflect);
    w.I(e.dm.minCode); w.I(e.dm.maxCode); w.I(e.dm.bitDepth); w.NL();
}
void LoadMlutEdit(Reader& r, MlutEdit& e)
{
    e.mainGamma = r.S(); e.displayGamma = r.S(); e.displayIsLib = r.B(); e.cdlState = (int32_t)r.I(); LoadCdl(r, e.cdl);
    e.slog = (int32_t)r.I();
    e.quantelOn = r.B(); e.tenBitClip = r.B(); e.idtOff = r.B(); e.odtOff = r.B(); e.boundary = r.B(); e.interception = r.B();
    e.dm.minX = r.D(); e.dm.maxX = r.D(); e.dm.minReflect = r.D(); e.dm.maxReflect = r.D();
    e.dm.minCode = (int32_t)r.I(); e.dm.maxCode = (int32_t)r.I(); e.dm.bitDepth = (int32_t)r.I();
}
/// One MLUT without id and history (document save and the .lut / group files of mlut_io.cpp).
void SaveMlutBody(Writer& w, const Mlut& m)
{
    w.S(m.name); w.S(m.comment); w.S(m.update); w.I(m.fileType); w.NL();
    SaveMlutEdit(w, m.cur);
    SaveMlutEdit(w, m.origin);
    for (auto& q : m.quantel) { w.I((long long)q.size()); for (int32_t v : q) w.I(v); w.NL(); }
}
void LoadMlutBody(Reader& r, Mlut& m)
{
    m.name = r.S(); m.comment = r.S(); m.update = r.S(); m.fileType = (int32_t)r.I();
    LoadMlutEdit(r, m.cur);
    LoadMlutEdit(r, m.origin);
    for (auto& q : m.quantel) {
        long long n = r.I();
        q.clear();
        for (long long i = 0; i < n && r.ok; ++i) q.push_back((int32_t)r.I());
    }
}
static void SaveSlots(Writer& w, const int32_t* s) { for (int i = 0; i < MLUT_SLOTS; ++i) w.I(s[i]); }
static void LoadSlots(Reader& r, int32_t* s) { for (int i = 0; i < MLUT_SLOTS; ++i) s[i] = (int32_t)r.I(); }

void SaveMlut(Writer& w, const MlutModel& m)
{
    w.Tag("MLUT"); w.I(m.nextUserGammaId); w.I(m.nextMlutId); w.I(m.nextGroupId); w.I(m.currentUserGamma);
    w.I(m.currentMlut); w.I(m.currentGroup); w.B(m.groupSelected); w.I(m.cvpActiveMode); w.NL();
    w.I((long long)m.userGammas.size()); w.NL();
    for (auto& g : m.userGammas) { w.I(g->id); w.S(g->name); w.S(g->comment1); w.S(g->comment2); w.S(g->update); SaveSlots(w, g->slots); w.NL(); }
    w.I((long long)m.mluts.size()); w.NL();
    for (auto& l : m.mluts) {
        w.I(l->id); w.I(l->cdlSub); SaveMlutBody(w, *l);
        w.I((long long)l->undo.size()); for (auto& e : l->undo) SaveMlutEdit(w, e);
        w.I((long long)l->redo.size()); for (auto& e : l->redo) SaveMlutEdit(w, e);
    }
    w.I((long long)m.groups.size()); w.NL();
    for (auto& g : m.groups) { w.I(g->id); w.S(g->name); w.S(g->comment1); w.S(g->comment2); w.S(g->update); SaveSlots(w, g->slots); w.NL(); }
    w.Tag("ENDMLUT"); w.NL();
}

bool LoadMlut(Reader& r, MlutModel& m)
{
    if (!r.Tag("MLUT")) return false;
    m = MlutModel();
    m.nextUserGammaId = (int32_t)r.I(); m.nextMlutId = (int32_t)r.I(); m.nextGroupId = (int32_t)r.I();
    m.currentUserGamma = (int32_t)r.I(); m.currentMlut = (int32_t)r.I(); m.currentGroup = (int32_t)r.I();
    m.groupSelected = r.B(); m.cvpActiveMode = (int32_t)r.I();
    for (long long n = r.I(); n > 0 && r.ok; --n) {
        auto g = std::make_unique<UserGamma>();
        g->id = (int32_t)r.I(); g->name = r.S(); g->comment1 = r.S(); g->comment2 = r.S(); g->update = r.S(); LoadSlots(r, g->slots);
        m.userGammas.push_back(std::move(g));
    }
    for (long long n = r.I(); n > 0 && r.ok; --n) {
        auto l = std::make_unique<Mlut>();
        l->id = (int32_t)r.I(); l->cdlSub = (int32_t)r.I(); LoadMlutBody(r, *l);
        for (long long k = r.I(); k > 0 && r.ok; --k) { l->undo.emplace_back(); LoadMlutEdit(r, l->undo.back()); }
        for (long long k = r.I(); k > 0 && r.ok; --k) { l->redo.emplace_back(); LoadMlutEdit(r, l->redo.back()); }
        m.mluts.push_back(std::move(l));
    }
    for (long long n = r.I(); n > 0 && r.ok; --n) {
        auto g = std::make_unique<MlutGroup>();
        g->id = (int32_t)r.I(); g->name = r.S(); g->comment1 = r.S(); g->comment2 = r.S(); g->update = r.S(); LoadSlots(r, g->slots);
        m.groups.push_back(std::move(g));
    }
    return r.ok && r.Tag("ENDMLUT");
}
