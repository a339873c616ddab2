// Curves module: curve import / export of native_api.md §3.10 (ImportCurve, ExportCurve,
// IsInverseFile, RetrieveGammaFileVersion, GetFileName, PreImportLibCurve).
//
// File layout (own, UTF-8 text): meta lines "#KEY=value" then data lines.
//   #CVPFILE=GDD|CSV|CSVXRGB|LUT|GAM   (GAM also carries #VERSION=1|2 for RetrieveGammaFileVersion)
//   #NAME=…  #COMMENT1=…  #COMMENT2=…  #INVERSE=0|1
//   #DEF=<the curve record in the document serializer format> — the exact curve (kind, parameters, knots,
//        flags); import uses it, so an exported curve imports back the same.
//   LUT only: #POINTS=N  #BITS=b  and either #XMAP=…#YMAP=… (input/output % at full code) or
//        #CODE=blackX,whiteX,blackY,whiteY (codes of 0 % and 100 %).
//        then the line "LUT: 3 N" (Discreet LUT header; NewLutImportForm refuses a file without it).
//   Data: GDD "x y", CSV "x,y" (after a "X,Y" header), CSVXRGB "x,r,g,b", LUT one output code per line for
//   input codes 0…N−1. Inverse files hold the inverse function (y → x) and cannot be imported.
// Files without #DEF (e.g. hand-made CSV/GDD/LUT tables) import as a custom curve through five knots taken
// from the table.
#include "engine.h"
#include <cmath>
#include <cstdio>
#include <fstream>
#include <sstream>
#include <algorithm>

enum FileStyle {
    FS_CSV = 11170, FS_INVCSV = 11180, FS_LUT = 11190, FS_INVLUT = 11200, FS_GDD = 11210, FS_INVGDD = 11220,
    FS_CSVXRGB = 11230, FS_INVCSVXRGB = 11240, FS_GAM = 11250, FS_LIBRARY = 11255, FS_GM2 = 11260
};
enum Process { PR_RENAME = 11270, PR_OVERWRITE = 11280, PR_CREATE = 11290 };
enum MapKey {
    MK_XMAP = 30040, MK_YMAP = 30041, MK_WHITEX = 30042, MK_WHITEY = 30043, MK_BLACKX = 30044,
    MK_BLACKY = 30045, MK_MAXPOINT = 30051
};

struct CurveFile {
    std::map<std::string, std::string> meta;
    std::vector<std::vector<double>> rows;    // numeric data lines
    std::string Meta(const char* k) const { auto i = meta.find(k); return i == meta.end() ? std::string() : i->second; }
};

static std::string Num(double v)
{
    char b[64];
    snprintf(b, sizeof b, "%.6f", v);
    return b;
}

static bool ReadCurveFile(const ustr& path, CurveFile& f)
{
    std::ifstream in(ToUtf8(NormPath(path)), std::ios::binary);
    if (!in) return false;
    std::string line;
    while (std::getline(in, line)) {
        if (!line.empty() && line.back() == '\r') line.pop_back();
        if (line.empty()) continue;
        if (line[0] == '#') {
            size_t eq = line.find('=');
            if (eq != std::string::npos) f.meta[line.substr(1, eq - 1)] = line.substr(eq + 1);
            continue;
        }
        std::vector<double> row;
        std::string cell;
        std::istringstream ls(line);
        bool numeric = true;
        while (ls >> std::ws && !ls.eof()) {
            std::getline(ls, cell, ',');
            std::istringstream cs(cell);
            std::string tok;
            while (cs >> tok) {
                char* end = nullptr;
                double v = std::strtod(tok.c_str(), &end);
                if (end == tok.c_str() || *end) { numeric = false; break; }
                row.push_back(v);
            }
            if (!numeric) break;
        }
        if (numeric && !row.empty()) f.rows.push_back(row);
    }
    return true;
}

static const ustr* MapItem(const HashTableToMapTransferStruct* map, int32_t key)
{
    const EngMap* m = MapOf(map);
    return m ? m->Find(key) : nullptr;
}

static bool MapNum(const HashTableToMapTransferStruct* map, int32_t key, double& v)
{
    const ustr* s = MapItem(map, key);
    if (!s || s->empty()) return false;
    std::string t = ToUtf8(*s);
    char* end = nullptr;
    double d = std::strtod(t.c_str(), &end);
    if (end == t.c_str()) return false;
    v = d;
    return true;
}

// ===================================================================================================
// Export
// ===================================================================================================
/// x for output y on a monotone curve (bisection over the X range).
static double InverseAt(const CurveShape& s, double y, double x0, double x1)
{
    for (int i = 0; i < 60; ++i) {
        double mid = (x0 + x1) / 2;
        if (CurveEval(s, mid) < y) x0 = mid; else x1 = mid;
    }
    return (x0 + x1) / 2;
}

/// (x, y) table of the curve, or (y, x) of its inverse.
static std::vector<PtD> Table(const CurveShape& s, bool inverse)
{
    std::vector<PtD> pts = CurveControlPoints(s);
    if (!inverse) return pts;
    std::vector<PtD> inv;
    double x0 = pts.front().x, x1 = pts.back().x, y0 = pts.front().y, y1 = pts.back().y;
    for (double y = std::ceil(y0 * 2) / 2; y <= y1 + 1e-9; y += 0.5) inv.push_back({y, InverseAt(s, y, x0, x1)});
    return inv;
}

struct LutMapping {
    int points = 4096, bits = 12;
    bool codeMode = false;
    double xMap = 1000, yMap = 109, bx = 0, wx = 4095, by = 0, wy = 4095;
    double Full() const { return std::pow(2.0, bits) - 1; }
    double InX(int i) const { return codeMode ? (i - bx) / (wx - bx) * 100 : i / (double)(points - 1) * xMap; }
    double OutY(double code) const { return codeMode ? (code - by) / (wy - by) * 100 : code / Full() * yMap; }
    double CodeOf(double y) const { return codeMode ? by + y / 100 * (wy - by) : y / yMap * Full(); }
};

static LutMapping MappingFromMap(const CurveShape& s, const HashTableToMapTransferStruct* map)
{
    LutMapping m;
    m.xMap = CurveXMax(s);
    double v;
    if (MapNum(map, MK_MAXPOINT, v) && v >= 2 && v <= 65536) m.points = (int)v;
    m.bits = m.points <= 256 ? 8 : m.points <= 1024 ? 10 : m.points <= 4096 ? 12 : 16;
    if (MapNum(map, MK_XMAP, v) && v > 0) m.xMap = v;
    if (MapNum(map, MK_YMAP, v) && v > 0) m.yMap = v;
    double wx, bx, wy, by;
    if (MapNum(map, MK_WHITEX, wx) && MapNum(map, MK_BLACKX, bx) && MapNum(map, MK_WHITEY, wy) && MapNum(map, MK_BLACKY, by) &&
        wx > bx && wy > by) {
        m.codeMode = true; m.bx = bx; m.wx = wx; m.by = by; m.wy = wy;
    }
    return m;
}

static std::string DefLine(const Curve& cv)
{
    Writer w;
    SaveCurveRecord(w, cv);
    std::string s = w.buf;
    std::replace(s.begin(), s.end(), '\n', ' ');
    return s;
}

static bool WriteCurveFile(const Curve& cv, int32_t style, const ustr& path, const HashTableToMapTransferStruct* map)
{
    bool inverse = style == FS_INVCSV || style == FS_INVLUT || style == FS_INVGDD || style == FS_INVCSVXRGB;
    const char* kind = (style == FS_CSV || style == FS_INVCSV) ? "CSV" : (style == FS_CSVXRGB || style == FS_INVCSVXRGB) ? "CSVXRGB"
                     : (style == FS_LUT || style == FS_INVLUT) ? "LUT" : "GDD";
    std::ostringstream o;
    o << "#CVPFILE=" << kind << "\n#NAME=" << ToUtf8(cv.name) << "\n#COMMENT1=" << ToUtf8(cv.comment1)
      << "\n#COMMENT2=" << ToUtf8(cv.comment2) << "\n#INVERSE=" << (inverse ? 1 : 0) << "\n";
    if (!inverse) o << "#DEF=" << DefLine(cv) << "\n";
    std::vector<PtD> t = Table(cv.shape, inverse);
    if (kind[0] == 'L') {
        LutMapping m = MappingFromMap(cv.shape, map);
        o << "#POINTS=" << m.points << "\n#BITS=" << m.bits << "\n";
        o << "LUT: 3 " << m.points << "\n";   // header the GUI's LUT import form (NewLutImportForm) looks for
        if (m.codeMode) o << "#CODE=" << m.bx << "," << m.wx << "," << m.by << "," << m.wy << "\n";
        else o << "#XMAP=" << Num(m.xMap) << "\n#YMAP=" << Num(m.yMap) << "\n";
        for (int i = 0; i < m.points; ++i) {
            double x = m.InX(i), y;
            if (inverse) y = InverseAt(cv.shape, x, t.empty() ? 0 : t.front().y, t.empty() ? 0 : t.back().y);
            else y = CurveEval(cv.shape, x);
            o << (long long)std::llround(std::min(std::max(m.CodeOf(y), 0.0), m.Full())) << "\n";
        }
    } else if (kind[0] == 'G') {
        for (auto& p : t) o << Num(p.x) << " " << Num(p.y) << "\n";
    } else if (kind[3] == 'X') {
        o << (inverse ? "Y,R,G,B\n" : "X,R,G,B\n");
        for (auto& p : t) o << Num(p.x) << "," << Num(p.y) << "," << Num(p.y) << "," << Num(p.y) << "\n";
    } else {
        o << (inverse ? "Y,X\n" : "X,Y\n");
        for (auto& p : t) o << Num(p.x) << "," << Num(p.y) << "\n";
    }
    std::ofstream out(ToUtf8(NormPath(path)), std::ios::binary | std::ios::trunc);
    if (!out) return false;
    out << o.str();
    return (bool)out;
}

CFE_EXPORT void ExportCurve(void* pCfe, int32_t style, const char16_t* filePath, const char16_t* curveName,
                            HashTableToMapTransferStruct* destMapPointer)
{
    Cfe* c = AsCfe(pCfe);
    const Curve* cv = c ? c->curves.Find(ReadUStr(curveName)) : nullptr;
    if (!cv) return;
    if (cv->secureCode & CURVE_SECURE_EXPORT_DISABLE) { ReportException(c, EX_Warning, u"TheCurveCannotExport"); return; }
    bool known = style == FS_CSV || style == FS_INVCSV || style == FS_LUT || style == FS_INVLUT || style == FS_GDD ||
                 style == FS_INVGDD || style == FS_CSVXRGB || style == FS_INVCSVXRGB;
    if (!known || !WriteCurveFile(*cv, style, ReadUStr(filePath), destMapPointer))
        ReportException(c, EX_InCaseException, u"ExportError");
}

// ===================================================================================================
// Import
// ===================================================================================================
/// Custom curve through five knots of a (x, y) table (made non-decreasing).
static bool CurveFromTable(std::vector<PtD> t, CurveShape& s)
{
    std::sort(t.begin(), t.end(), [](const PtD& a, const PtD& b) { return a.x < b.x; });
    t.erase(std::remove_if(t.begin(), t.end(), [](const PtD& p) { return p.x < 0; }), t.end());
    if (t.size() < 2) return false;
    for (size_t i = 1; i < t.size(); ++i) t[i].y = std::max(t[i].y, t[i - 1].y);
    auto at = [&](double x) {
        if (x <= t.front().x) return t.front().y;
        for (size_t i = 1; i < t.size(); ++i)
            if (x <= t[i].x) return t[i - 1].y + (t[i].y - t[i - 1].y) * (x - t[i - 1].x) / (t[i].x - t[i - 1].x);
        return t.back().y;
    };
    double ymax = t.back().y, xmax = t.back().x;
    for (auto& p : t) if (p.y >= ymax - 1e-9) { xmax = p.x; break; }
    xmax = std::min(std::max(xmax, 2.0), 1000.0);
    s = CurveShape();
    s.kind = CURVE_CUSTOM;
    auto clampY = [](double y) { return std::min(std::max(y, -26.0), 109.0); };
    double y0 = clampY(at(0));
    s.knots.push_back({-8, std::max(-26.0, y0 - 8)});
    s.knots.push_back({0, y0});
    for (double f : {0.06, 0.2, 0.5}) {
        double x = std::round(xmax * f * 10) / 10;
        if (x - s.knots.back().x >= 0.5 && xmax - x >= 0.5) s.knots.push_back({x, clampY(at(x))});
    }
    s.knots.push_back({xmax, clampY(at(xmax))});
    for (size_t i = 1; i < s.knots.size(); ++i) s.knots[i].y = std::max(s.knots[i].y, s.knots[i - 1].y);
    return true;
}

/// Build the curve a file describes. err = warning key on failure.
static bool CurveFromFile(const CurveFile& f, int32_t style, const HashTableToMapTransferStruct* map, Curve& cv, ustr& err)
{
    err = u"CVPWARNINGIMPORTFAILED";
    if (f.Meta("INVERSE") == "1") {
        std::string k = f.Meta("CVPFILE");
        err = k == "LUT" ? u"CanNotImportInverseLutFile" : k == "GDD" ? u"CanNotImportInverseGddFile" : u"CanNotImportInverseCsvFile";
        return false;
    }
    std::string def = f.Meta("DEF");
    if (!def.empty()) {
        Reader r;
        r.buf = def;
        if (!LoadCurveRecord(r, cv)) return false;
        return true;
    }
    cv = Curve();
    cv.base.clear();
    cv.name = FromUtf8(f.Meta("NAME"));
    cv.comment1 = FromUtf8(f.Meta("COMMENT1"));
    cv.comment2 = FromUtf8(f.Meta("COMMENT2"));
    std::vector<PtD> t;
    bool lut = style == FS_LUT || f.Meta("CVPFILE") == "LUT";
    if (lut) {
        LutMapping m = MappingFromMap(CurveShape(), map);
        m.points = (int)f.rows.size();
        if (m.points < 2) { err = u"Import data is empty"; return false; }
        std::string v;
        if (!(v = f.Meta("BITS")).empty()) m.bits = std::atoi(v.c_str());
        else { double mx = 0; for (auto& r : f.rows) mx = std::max(mx, r[0]); m.bits = mx > 4095 ? 16 : mx > 1023 ? 12 : mx > 255 ? 10 : 8; }
        if (!(v = f.Meta("XMAP")).empty()) { m.codeMode = false; m.xMap = std::atof(v.c_str()); m.yMap = std::atof(f.Meta("YMAP").c_str()); }
        if (!(v = f.Meta("CODE")).empty() && std::sscanf(v.c_str(), "%lf,%lf,%lf,%lf", &m.bx, &m.wx, &m.by, &m.wy) == 4) m.codeMode = true;
        if (m.codeMode ? (m.wx <= m.bx || m.wy <= m.by) : (m.xMap <= 0 || m.yMap <= 0)) return false;
        for (int i = 0; i < m.points; ++i) t.push_back({m.InX(i), m.OutY(f.rows[i][0])});
    } else {
        for (auto& r : f.rows) if (r.size() >= 2) t.push_back({r[0], r[1]});
        if (t.empty()) { err = u"Import data is empty"; return false; }
    }
    return CurveFromTable(t, cv.shape);
}

static void DoImport(Cfe* c, int32_t style, int32_t process, const ustr& path, const ustr& oldName, const ustr& newName,
                     const HashTableToMapTransferStruct* map, const ustr& comment1, const ustr& comment2)
{
    if (!c || !CheckWritable(c)) return;
    CurveFile f;
    Curve cv;
    ustr err = u"CVPWARNINGIMPORTFAILED";
    if (!ReadCurveFile(path, f) || !CurveFromFile(f, style, map, cv, err)) {
        ReportException(c, EX_CVPWARNINGIMPORTFAILED, err);
        return;
    }
    ustr name = !newName.empty() ? newName : !oldName.empty() ? oldName : cv.name;
    if (name.empty()) {
        ustr p = NormPath(path);
        size_t s = p.rfind(u'/'), d = p.rfind(u'.');
        name = p.substr(s == ustr::npos ? 0 : s + 1, d != ustr::npos && (s == ustr::npos || d > s) ? d - (s == ustr::npos ? 0 : s + 1) : ustr::npos);
    }
    if (!comment1.empty()) cv.comment1 = comment1;
    if (!comment2.empty()) cv.comment2 = comment2;
    if (style == FS_LIBRARY) cv.libraryBase = name;
    cv.update = NowText();
    int32_t id;
    Curve* existing = c->curves.Find(name);
    if (process == PR_OVERWRITE && existing) {
        CurveShape before = existing->shape;
        existing->comment1 = cv.comment1; existing->comment2 = cv.comment2; existing->update = cv.update;
        existing->shape = cv.shape;
        existing->undo.push_back(before);
        existing->redo.clear();
        id = existing->id;
    } else {
        cv.name = c->curves.UniqueName(name);
        id = c->curves.Add(cv).id;
    }
    MarkChanged(c);
    Broadcast(c, {{BC_CURVE_PROPERTY, 0}, {BC_CURVE_POINT, id}});
}

CFE_EXPORT void ImportCurve(void* pCfe, int32_t style, int32_t process, const char16_t* filePath, const char16_t* oldCurveName,
                            const char16_t* newCurveName, HashTableToMapTransferStruct* destMapPointer,
                            const char16_t* comment1, const char16_t* comment2)
{
    DoImport(AsCfe(pCfe), style, process, ReadUStr(filePath), ReadUStr(oldCurveName), ReadUStr(newCurveName),
             destMapPointer, ReadUStr(comment1), ReadUStr(comment2));
}

CFE_EXPORT void PreImportLibCurve(void* pCfe, const char16_t* filePath, const char16_t* newCurveName)
{
    DoImport(AsCfe(pCfe), FS_LIBRARY, PR_CREATE, ReadUStr(filePath), ustr(), ReadUStr(newCurveName), nullptr, ustr(), ustr());
}

// ===================================================================================================
// File probes
// ===================================================================================================
CFE_EXPORT int32_t IsInverseFile(const char16_t* gammaFilePath)
{
    CurveFile f;
    return ReadCurveFile(ReadUStr(gammaFilePath), f) && f.Meta("INVERSE") == "1" ? 1 : 0;
}

/// GAM files: the #VERSION of the file (1 or 2); 0 for anything else.
CFE_EXPORT int32_t RetrieveGammaFileVersion(const char16_t* gammaFilePath)
{
    CurveFile f;
    if (!ReadCurveFile(ReadUStr(gammaFilePath), f) || f.Meta("CVPFILE") != "GAM") return 0;
    int v = std::atoi(f.Meta("VERSION").c_str());
    return v == 1 || v == 2 ? v : 0;
}

/// Name stored in the file (#NAME, else the file name without extension); count 0 and the import-failed
/// error if unreadable/empty.
CFE_EXPORT void GetFileName(void* pCfe, const char16_t* path, StringArrayTransferStruct* dst)
{
    CurveFile f;
    ustr p = NormPath(ReadUStr(path));
    bool ok = ReadCurveFile(p, f) && (!f.rows.empty() || !f.Meta("DEF").empty());
    ustr name = FromUtf8(f.Meta("NAME"));
    if (ok && name.empty()) {
        size_t s = p.rfind(u'/');
        name = p.substr(s == ustr::npos ? 0 : s + 1);
        size_t d = name.rfind(u'.');
        if (d != ustr::npos && d > 0) name.resize(d);
    }
    FillSingleResult(dst, ok && !name.empty(), name);
    if (!ok) ReportException(AsCfe(pCfe), EX_CVPWARNINGIMPORTFAILED, u"CVPWARNINGIMPORTFAILED");
}
