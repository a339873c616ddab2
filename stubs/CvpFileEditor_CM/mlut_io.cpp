// MLUT file import/export (§3.10 MLUT part):
// * MLUT .lut / MLUT-group files: the engine's own token layout (Writer/Reader): "TMLUTFILE I1 <MLUT body> TENDMLUTFILE",
//   group: "TMLUTGROUPFILE I1 <name comment1 comment2> I<n> n×<MLUT body> TENDMLUTGROUPFILE".
// * ASC-CDL .cdl/.cc: the standard XML (ColorDecisionList/ColorDecision/ColorCorrection/SOPNode{Slope,Offset,Power},
//   SatNode{Saturation}); the first ColorCorrection is used; master and lift values are not part of the ASC form.
// * Quantel .txt: own plain layout — '#' comment lines, then one "R G B" line per entry (10-bit codes 0..1023), ≥ 2 lines.
#include "engine.h"
#include <algorithm>
#include <charconv>
#include <dirent.h>
#include <fstream>
#include <sstream>
#include <sys/stat.h>

static const int32_t STYLE_MLUT = 11266, STYLE_CDL = 11267, STYLE_QUANTEL = 11268;   // ImExporterFileType

std::vector<ustr> MlutLibraryFiles()
{
    std::vector<ustr> out;
    CommonControl* cc = Common();
    if (!cc || cc->warningXmlPath.empty()) return out;
    std::string dir = ToUtf8(DirOf(cc->warningXmlPath)) + "/Library";   // the program folder, where the GUI keeps its warning XML
    if (DIR* d = opendir(dir.c_str())) {
        while (dirent* e = readdir(d)) {
            struct stat st;
            if (stat((dir + "/" + e->d_name).c_str(), &st) == 0 && S_ISREG(st.st_mode)) out.push_back(FromUtf8(e->d_name));
        }
        closedir(d);
    }
    std::sort(out.begin(), out.end());
    return out;
}

static bool ReadText(const ustr& path, std::string& out)
{
    std::ifstream f(ToUtf8(NormPath(path)), std::ios::binary);
    if (!f) return false;
    std::stringstream ss;
    ss << f.rdbuf();
    out = ss.str();
    return true;
}
static bool WriteText(const ustr& path, const std::string& text)
{
    std::ofstream f(ToUtf8(NormPath(path)), std::ios::binary);
    if (!f) return false;
    f << text;
    return (bool)f;
}
static std::string Num(double v)
{
    char b[32];
    auto r = std::to_chars(b, b + sizeof b, v);
    return std::string(b, r.ptr);
}
/// Whitespace-separated numbers of `s` (false on any other text).
static bool Numbers(const std::string& s, std::vector<double>& out)
{
    out.clear();
    size_t i = 0;
    while (i < s.size()) {
        while (i < s.size() && isspace((unsigned char)s[i])) ++i;
        if (i == s.size()) break;
        size_t j = i;
        while (j < s.size() && !isspace((unsigned char)s[j])) ++j;
        const char* b = s.data() + i + (s[i] == '+' ? 1 : 0);
        double v;
        auto r = std::from_chars(b, s.data() + j, v);
        if (r.ec != std::errc() || r.ptr != s.data() + j) return false;
        out.push_back(v);
        i = j;
    }
    return true;
}

// ===================================================================================================
// ASC-CDL
// ===================================================================================================
/// Content of the first <tag ...>…</tag> inside [from, to) of x; false if absent.
static bool Element(const std::string& x, const std::string& tag, size_t from, size_t to, std::string& body,
                    size_t* endPos = nullptr)
{
    size_t p = from;
    while ((p = x.find("<" + tag, p)) != std::string::npos && p < to) {
        char n = x[p + tag.size() + 1];
        if (n == '>' || isspace((unsigned char)n) || n == '/') break;
        p += tag.size() + 1;
    }
    if (p == std::string::npos || p >= to) return false;
    size_t open = x.find('>', p);
    size_t close = x.find("</" + tag + ">", p);
    if (open == std::string::npos || close == std::string::npos || close > to || open > close) return false;
    body = x.substr(open + 1, close - open - 1);
    if (endPos) *endPos = close + tag.size() + 3;
    return true;
}

struct CdlParse { CdlValues v; int32_t err = 0; ustr msg; };

/// Parse the ASC-CDL text; on error `err` = DLLExceptionType and `msg` its message.
static CdlParse ParseCdl(const std::string& x)
{
    CdlParse r;
    std::string cc, sop, sat, node;
    size_t end = 0;
    if (!Element(x, "ColorCorrection", 0, x.size(), cc, &end)) {
        r.err = EX_CDLErrorInLine;
        r.msg = IntToU(std::count(x.begin(), x.end(), '\n') + 1);   // "Error in line {0}": the last line
        return r;
    }
    struct Node { const char* tag; int32_t ex; const char16_t* key; int kind; } nodes[3] = {
        {"Slope", EX_CDLSlopeNodeException, u"CDLSlopeNodeException", 0},
        {"Offset", EX_CDLOffsetNodeException, u"CDLOffsetNodeException", 1},
        {"Power", EX_CDLPowerNodeException, u"CDLPowerNodeException", 2}};
    static const double lo[3] = {0.0, -1.0, 0.0}, hi[3] = {99.99, 1.0, 140.0};   // = the engine's CDL bounds
    bool haveSop = Element(cc, "SOPNode", 0, cc.size(), sop);
    for (auto& n : nodes) {
        std::vector<double> v;
        bool ok = haveSop && Element(sop, n.tag, 0, sop.size(), node) && Numbers(node, v) && v.size() == 3;
        for (double d : v) ok = ok && d >= lo[n.kind] && d <= hi[n.kind];
        if (!ok) { r.err = n.ex; r.msg = n.key; return r; }
        double* dst = n.kind == 0 ? r.v.slope : n.kind == 1 ? r.v.offset : r.v.power;
        for (int i = 0; i < 3; ++i) dst[i] = v[i];
    }
    if (Element(cc, "SatNode", 0, cc.size(), sat)) {
        std::vector<double> v;
        if (!Element(sat, "Saturation", 0, sat.size(), node) || !Numbers(node, v) || v.size() != 1 || v[0] < 0 || v[0] > 2) {
            r.err = EX_CDLSatNodeException; r.msg = u"CDLSatNodeException"; return r;
        }
        r.v.saturation = v[0];
    }
    return r;
}

static bool LoadCdlFile(Cfe* c, const char16_t* filePath, CdlValues& out)
{
    std::string text;
    if (!ReadText(ReadUStr(filePath), text)) { ReportException(c, EX_CVPWARNINGIMPORTFAILED, u"CVPWARNINGIMPORTFAILED"); return false; }
    CdlParse p = ParseCdl(text);
    if (p.err) { ReportException(c, p.err, p.msg); return false; }
    out = p.v;
    return true;
}

static std::string XmlEscape(const std::string& s)
{
    std::string o;
    for (char ch : s) {
        switch (ch) {
        case '&': o += "&amp;"; break;
        case '<': o += "&lt;"; break;
        case '>': o += "&gt;"; break;
        case '"': o += "&quot;"; break;
        default: o += ch;
        }
    }
    return o;
}
static std::string CdlXml(const Mlut& m)
{
    const CdlValues& v = m.cur.cdl;
    auto three = [](const double* a) { return Num(a[0]) + " " + Num(a[1]) + " " + Num(a[2]); };
    return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
           "<ColorDecisionList xmlns=\"urn:ASC:CDL:v1.01\">\n"
           "  <ColorDecision>\n"
           "    <ColorCorrection id=\"" + XmlEscape(ToUtf8(m.name)) + "\">\n"
           "      <SOPNode>\n"
           "        <Description>" + XmlEscape(ToUtf8(m.comment)) + "</Description>\n"
           "        <Slope>" + three(v.slope) + "</Slope>\n"
           "        <Offset>" + three(v.offset) + "</Offset>\n"
           "        <Power>" + three(v.power) + "</Power>\n"
           "      </SOPNode>\n"
           "      <SatNode>\n"
           "        <Saturation>" + Num(v.saturation) + "</Saturation>\n"
           "      </SatNode>\n"
           "    </ColorCorrection>\n"
           "  </ColorDecision>\n"
           "</ColorDecisionList>\n";
}

// ===================================================================================================
// Quantel LUT
// ===================================================================================================
struct QuantelParse { std::vector<int32_t> t[3]; int32_t err = 0; ustr msg; };

static QuantelParse ParseQuantel(const std::string& x)
{
    QuantelParse r;
    std::istringstream in(x);
    std::string line;
    static const int32_t rangeEx[3] = {EX_RValueOutOfRangeError, EX_GValueOutOfRangeError, EX_BValueOutOfRangeError};
    static const char16_t* rangeKey[3] = {u"QuantelRDataIsOutOfRange", u"QuantelGDataIsOutOfRange", u"QuantelBDataIsOutOfRange"};
    while (std::getline(in, line)) {
        if (!line.empty() && line.back() == '\r') line.pop_back();
        size_t f = line.find_first_not_of(" \t");
        if (f == std::string::npos || line[f] == '#') continue;
        if (line.find_first_not_of("0123456789+- \t") != std::string::npos) {
            r.err = EX_RGBDataHasInvalidCharacterError; r.msg = u"HasInvalidCharacter"; return r;
        }
        std::vector<double> v;
        if (!Numbers(line, v) || v.size() != 3) { r.err = EX_LutFileFomatError; r.msg = u"QuantelLUTFileFomatError"; return r; }
        for (int ch = 0; ch < 3; ++ch) {
            if (v[ch] < 0 || v[ch] > 1023) { r.err = rangeEx[ch]; r.msg = rangeKey[ch]; return r; }
            r.t[ch].push_back((int32_t)v[ch]);
        }
    }
    if (r.t[0].empty()) { r.err = EX_LoadDataEmpty; r.msg = u"Import data is empty"; }
    else if (r.t[0].size() < 2) { r.err = EX_LutFileFomatError; r.msg = u"QuantelLUTFileFomatError"; }
    return r;
}

static bool LoadQuantelFile(Cfe* c, const char16_t* filePath, QuantelParse& out)
{
    std::string text;
    if (!ReadText(ReadUStr(filePath), text)) { ReportException(c, EX_CVPWARNINGIMPORTFAILED, u"CVPWARNINGIMPORTFAILED"); return false; }
    out = ParseQuantel(text);
    if (out.err) { ReportException(c, out.err, out.msg); return false; }
    return true;
}

/// Quantel export: the MLUT's table, or 1024 entries computed from the MLUT (MlutEval) when it has none.
static std::string QuantelText(const Mlut& m)
{
    std::string o = "# Quantel LUT " + ToUtf8(m.name) + ": R G B (10-bit codes)\n";
    size_t n = m.quantel[0].empty() ? 1024 : m.quantel[0].size();
    for (size_t i = 0; i < n; ++i) {
        int32_t v[3];
        if (!m.quantel[0].empty()) { for (int ch = 0; ch < 3; ++ch) v[ch] = m.quantel[ch][i]; }
        else {
            double y[3];
            MlutEval(m, m.cur, (double)i / (n - 1), y);
            for (int ch = 0; ch < 3; ++ch) v[ch] = (int32_t)(y[ch] * 1023 + 0.5);
        }
        o += std::to_string(v[0]) + " " + std::to_string(v[1]) + " " + std::to_string(v[2]) + "\n";
    }
    return o;
}

// ===================================================================================================
// MLUT file
// ===================================================================================================
static bool LoadMlutFile(const ustr& path, Mlut& m)
{
    Reader r;
    if (!r.LoadFile(ToUtf8(NormPath(path))) || !r.Tag("MLUTFILE") || r.I() != 1) return false;
    LoadMlutBody(r, m);
    return r.ok && r.Tag("ENDMLUTFILE");
}

// ===================================================================================================
// Exports
// ===================================================================================================
CFE_EXPORT void CheckMLUTFile(void* pCfe, const char16_t* filePath, StringArrayTransferStruct* dst)
{
    Cfe* c = AsCfe(pCfe);
    Mlut m;
    bool ok = LoadMlutFile(ReadUStr(filePath), m);
    FillSingleResult(dst, ok, m.name);
    if (!ok) ReportException(c, EX_CVPWARNINGIMPORTFAILED, u"CVPWARNINGIMPORTFAILED");
}

CFE_EXPORT void CheckCDLFile(void* pCfe, int32_t style, const char16_t* filePath)
{
    CdlValues v;
    LoadCdlFile(AsCfe(pCfe), filePath, v);
}

CFE_EXPORT void CheckQuantelLutFile(void* pCfe, int32_t style, const char16_t* filePath)
{
    QuantelParse q;
    LoadQuantelFile(AsCfe(pCfe), filePath, q);
}

/// New MLUT `name` for an import, or NULL (name taken → MLUTFileExist; read-only).
static Mlut* ImportTarget(Cfe* c, const ustr& name, int32_t fileType)
{
    if (!c || name.empty() || !CheckWritable(c)) return nullptr;
    if (FindMlut(c->mlut, name)) { ReportException(c, EX_MLUTFileExist, u"MLUTFileExist|" + name); return nullptr; }
    return AddMlut(c, name, fileType);
}

CFE_EXPORT void ImportMLUTOrCDL(void* pCfe, int32_t style, const char16_t* filePath, const char16_t* fileName)
{
    Cfe* c = AsCfe(pCfe);
    ustr name = ReadUStr(fileName);
    if (!c) return;
    if (style == STYLE_CDL) {
        CdlValues v;
        if (!LoadCdlFile(c, filePath, v)) return;
        Mlut* m = ImportTarget(c, name, 0);
        if (!m) return;
        m->cur.cdl = v;
        m->cur.cdlState = 1;
        m->origin = m->cur;
        ListChanged(c, BC_MLUT_NEW, m->id);
        return;
    }
    if (style != STYLE_MLUT) return;
    Mlut f;
    if (!LoadMlutFile(ReadUStr(filePath), f)) { ReportException(c, EX_CVPWARNINGIMPORTFAILED, u"CVPWARNINGIMPORTFAILED"); return; }
    if (!f.cur.mainGamma.empty() && !UgCurveId(c, f.cur.mainGamma)) {
        ReportException(c, EX_CVPWARNINGIMPORTFAILED, u"ImportMLUTMainGammaNotFound|" + f.cur.mainGamma);
        return;
    }
    Mlut* m = ImportTarget(c, name, f.fileType);
    if (!m) return;
    m->comment = f.comment;
    m->cur = f.cur;
    m->origin = f.cur;
    for (int ch = 0; ch < 3; ++ch) m->quantel[ch] = f.quantel[ch];
    ListChanged(c, BC_MLUT_NEW, m->id);
}

CFE_EXPORT void ImportQuantelLUT(void* pCfe, int32_t style, const char16_t* filePath, const char16_t* fileName)
{
    Cfe* c = AsCfe(pCfe);
    QuantelParse q;
    if (!c || !LoadQuantelFile(c, filePath, q)) return;
    Mlut* m = ImportTarget(c, ReadUStr(fileName), 2);
    if (!m) return;
    for (int ch = 0; ch < 3; ++ch) m->quantel[ch] = q.t[ch];
    m->cur.quantelOn = true;
    m->cur.cdlState = 3;
    m->origin = m->cur;
    ListChanged(c, BC_MLUT_NEW, m->id);
}

CFE_EXPORT void ExportMLUTOrCDL(void* pCfe, int32_t style, const char16_t* filePath, const char16_t* name)
{
    Cfe* c = AsCfe(pCfe);
    Mlut* m = c ? FindMlut(c->mlut, ReadUStr(name)) : nullptr;
    ustr path = ReadUStr(filePath);
    if (!m) return;
    std::string text;
    if (style == STYLE_CDL) text = CdlXml(*m);
    else if (style == STYLE_QUANTEL) text = QuantelText(*m);
    else if (style == STYLE_MLUT) {
        Writer w;
        w.Tag("MLUTFILE"); w.I(1); w.NL();
        SaveMlutBody(w, *m);
        w.Tag("ENDMLUTFILE"); w.NL();
        text = w.buf;
    } else return;
    if (!WriteText(path, text)) ReportException(c, EX_InCaseException, u"ExportFailed|" + path);
}

/// The memory-stick exports name their file themselves: one that is there already is written over only after
/// the user says Yes to the engine's dialog (YesNo, Question; the message names the file's path).
static bool MayWrite(const ustr& path)
{
    struct stat st;
    if (stat(ToUtf8(NormPath(path)).c_str(), &st) != 0) return true;
    return ShowDialog(4, 32, u"Warning", u"FileExistsOverwrite|" + NormPath(path)) == 6;
}

/// User-gamma file (own token layout): "TUSERGAMMAFILE I1 S<name> S<comment1> S<comment2> S<update>", then per slot
/// "S<curve name> I<GammaFileVersion> I<n> n×(D<x> D<y>)" (the curve's sample points; "" and 0 points when empty),
/// "TENDUSERGAMMAFILE".
CFE_EXPORT void ExportUserGamma(void* pCfe, const char16_t* filePath, const char16_t* userGammaName)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    ustr path = ReadUStr(filePath), un = ReadUStr(userGammaName);
    auto it = std::find_if(c->mlut.userGammas.begin(), c->mlut.userGammas.end(), [&](auto& g) { return g->name == un; });
    if (it == c->mlut.userGammas.end()) return;
    const UserGamma& g = **it;
    struct stat st;   // the memory-stick folder UserGammaListControl.ExportFile passes: one file named after the user gamma in it
    if (stat(ToUtf8(NormPath(path)).c_str(), &st) == 0 && S_ISDIR(st.st_mode)) path = NormPath(path) + u"/" + g.name;
    if (!MayWrite(path)) return;
    Writer w;
    w.Tag("USERGAMMAFILE"); w.I(1); w.S(g.name); w.S(g.comment1); w.S(g.comment2); w.S(g.update); w.NL();
    for (int32_t id : g.slots) {
        const Curve* k = id ? c->curves.FindId(id) : nullptr;
        std::vector<PtD> pts = k ? CurveSamplePoints(k->shape) : std::vector<PtD>();
        w.S(k ? k->name : ustr()); w.I(k ? k->shape.fileVersion : -1); w.I((long long)pts.size());
        for (auto& p : pts) { w.D(p.x); w.D(p.y); }
        w.NL();
    }
    w.Tag("ENDUSERGAMMAFILE"); w.NL();
    if (!WriteText(path, w.buf)) ReportException(c, EX_InCaseException, u"ExportFailed|" + path);
}

CFE_EXPORT void ExportUserMLUT(void* pCfe, const char16_t* filePath, const char16_t* groupName)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    ustr path = ReadUStr(filePath), gn = ReadUStr(groupName);
    auto it = std::find_if(c->mlut.groups.begin(), c->mlut.groups.end(), [&](auto& g) { return g->name == gn; });
    if (it == c->mlut.groups.end()) return;
    const MlutGroup& g = **it;
    struct stat st;   // a memory-stick folder (UserMLUTListControl.ExportFile): one file named after the group in it
    if (stat(ToUtf8(NormPath(path)).c_str(), &st) == 0 && S_ISDIR(st.st_mode)) path = NormPath(path) + u"/" + g.name;
    if (!MayWrite(path)) return;
    std::vector<Mlut*> members;
    for (int32_t id : g.slots) if (Mlut* m = id ? FindMlutId(c->mlut, id) : nullptr) members.push_back(m);
    Writer w;
    w.Tag("MLUTGROUPFILE"); w.I(1); w.S(g.name); w.S(g.comment1); w.S(g.comment2); w.NL();
    w.I((long long)members.size()); w.NL();
    for (Mlut* m : members) SaveMlutBody(w, *m);
    w.Tag("ENDMLUTGROUPFILE"); w.NL();
    if (!WriteText(path, w.buf)) ReportException(c, EX_InCaseException, u"ExportFailed|" + path);
}
