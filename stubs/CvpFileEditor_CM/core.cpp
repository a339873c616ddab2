// Stand-in for CvpFileEditor_CM.dll — core: string/serializer helpers, CommonControl and Cfe lifecycle,
// app settings, documents (save/open, recent files, warning texts), callbacks, broadcast buffer, errors,
// dialogs (native_api.md §0, §1, §3.1, §3.2, §3.3).
#include "engine.h"
#include <cstdio>
#include <ctime>
#include <fstream>
#include <sstream>
#include <sys/stat.h>
#include <xmmintrin.h>

// ===================================================================================================
// Strings
// ===================================================================================================
char16_t* AllocUStr(const ustr& s)
{
    char16_t* p = (char16_t*)EngAlloc((s.size() + 1) * sizeof(char16_t));
    if (!s.empty()) std::memcpy(p, s.data(), s.size() * sizeof(char16_t));
    p[s.size()] = 0;
    return p;
}

ustr ReadUStr(const char16_t* p)
{
    ustr s;
    if (p) while (*p) s += *p++;
    return s;
}

ustr ReadUStrN(const char16_t* p, int n)
{
    if (!p || n <= 0) return ustr();
    ustr s(p, (size_t)n);
    size_t z = s.find(u'\0');        // a counted string never carries its terminator
    if (z != ustr::npos) s.resize(z);
    return s;
}

ustr NormPath(ustr s)
{
    for (auto& ch : s) if (ch == u'\\') ch = u'/';
    return s;
}

ustr DirOf(const ustr& path)
{
    ustr p = NormPath(path);
    size_t i = p.rfind(u'/');
    if (i == ustr::npos) return ustr();
    return i == 0 ? ustr(u"/") : p.substr(0, i);
}

std::string ToUtf8(const ustr& s)
{
    std::string o;
    for (size_t i = 0; i < s.size(); ++i) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < s.size() && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) o += (char)c;
        else if (c < 0x800) { o += (char)(0xC0 | (c >> 6)); o += (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { o += (char)(0xE0 | (c >> 12)); o += (char)(0x80 | ((c >> 6) & 0x3F)); o += (char)(0x80 | (c & 0x3F)); }
        else { o += (char)(0xF0 | (c >> 18)); o += (char)(0x80 | ((c >> 12) & 0x3F)); o += (char)(0x80 | ((c >> 6) & 0x3F)); o += (char)(0x80 | (c & 0x3F)); }
    }
    return o;
}

ustr FromUtf8(const std::string& s)
{
    ustr o;
    for (size_t i = 0; i < s.size();) {
        unsigned char b = (unsigned char)s[i];
        uint32_t c; int n;
        if (b < 0x80) { c = b; n = 0; }
        else if ((b & 0xE0) == 0xC0) { c = b & 0x1F; n = 1; }
        else if ((b & 0xF0) == 0xE0) { c = b & 0x0F; n = 2; }
        else if ((b & 0xF8) == 0xF0) { c = b & 0x07; n = 3; }
        else { c = 0xFFFD; n = 0; }
        ++i;
        for (int k = 0; k < n && i < s.size(); ++k, ++i) c = (c << 6) | ((unsigned char)s[i] & 0x3F);
        if (c >= 0x10000) { c -= 0x10000; o += (char16_t)(0xD800 + (c >> 10)); o += (char16_t)(0xDC00 + (c & 0x3FF)); }
        else o += (char16_t)c;
    }
    return o;
}

ustr IntToU(long long v) { return FromUtf8(std::to_string(v)); }

ustr NowText()
{
    char b[32];
    time_t t = time(nullptr);
    struct tm tmv;
    localtime_r(&t, &tmv);
    strftime(b, sizeof b, "%Y/%m/%d %H:%M", &tmv);
    return FromUtf8(b);
}

static bool IsDir(const ustr& p)
{
    struct stat st;
    return !p.empty() && stat(ToUtf8(p).c_str(), &st) == 0 && S_ISDIR(st.st_mode);
}

// ===================================================================================================
// Name lists
// ===================================================================================================
void FillStringArray(StringArrayTransferStruct* dst, const NameList& items)
{
    if (!dst) return;
    dst->count = (int32_t)items.size();
    dst->pStrArray = nullptr;
    if (items.empty()) return;
    auto* a = (SingleStringArrayStruct*)EngAlloc(items.size() * sizeof(SingleStringArrayStruct));
    for (size_t i = 0; i < items.size(); ++i) {
        PutStr(a[i].pSingleStr, a[i].length, items[i].second);
        a[i].id = items[i].first;
    }
    dst->pStrArray = a;
}

void FillSingleResult(StringArrayTransferStruct* dst, bool found, const ustr& s)
{
    NameList l;
    if (found) l.push_back({TRANSFER_SPECIAL_ID, s});
    FillStringArray(dst, l);
}

void FillStringItemArray(StringArrayTransferStruct* dst, const std::vector<ustr>& items)
{
    if (!dst) return;
    dst->count = (int32_t)items.size();
    dst->pStrArray = nullptr;
    if (items.empty()) return;
    auto* a = (SingleStringItemStruct*)EngAlloc(items.size() * sizeof(SingleStringItemStruct));
    for (size_t i = 0; i < items.size(); ++i) PutStr(a[i].pSingleStr, a[i].length, items[i]);
    dst->pStrArray = a;
}

void FreeStringArray(StringArrayTransferStruct* a, bool itemKind)
{
    if (!a || !a->pStrArray) { if (a) a->count = 0; return; }
    for (int32_t i = 0; i < a->count; ++i) {
        if (itemKind) FreeStr(((SingleStringItemStruct*)a->pStrArray)[i].pSingleStr);
        else FreeStr(((SingleStringArrayStruct*)a->pStrArray)[i].pSingleStr);
    }
    EngFree(a->pStrArray);
    a->pStrArray = nullptr;
    a->count = 0;
}

// ===================================================================================================
// Serializer
// ===================================================================================================
void Writer::Tag(const char* t) { buf += 'T'; buf += t; buf += ' '; }
void Writer::I(long long v) { buf += 'I'; buf += std::to_string(v); buf += ' '; }
void Writer::D(double v) { char b[64]; snprintf(b, sizeof b, "D%a ", v); buf += b; }
void Writer::S(const ustr& s)
{
    std::string u = ToUtf8(s);
    buf += 'S'; buf += std::to_string(u.size()); buf += ':'; buf += u; buf += ' ';
}
bool Writer::WriteFile(const std::string& path) const
{
    FILE* f = fopen(path.c_str(), "wb");
    if (!f) return false;
    bool ok = fwrite(buf.data(), 1, buf.size(), f) == buf.size();
    return (fclose(f) == 0) && ok;
}

bool Reader::LoadFile(const std::string& path)
{
    std::ifstream f(path, std::ios::binary);
    if (!f) { ok = false; return false; }
    std::stringstream ss;
    ss << f.rdbuf();
    buf = ss.str();
    pos = 0;
    ok = true;
    return true;
}

bool Reader::Next(char kind, std::string& body)
{
    if (!ok) return false;
    while (pos < buf.size() && isspace((unsigned char)buf[pos])) ++pos;
    if (pos >= buf.size() || buf[pos] != kind) { ok = false; return false; }
    ++pos;
    if (kind == 'S') {
        size_t colon = buf.find(':', pos);
        if (colon == std::string::npos) { ok = false; return false; }
        char* end = nullptr;
        unsigned long long n = strtoull(buf.c_str() + pos, &end, 10);
        if (end != buf.c_str() + colon || colon + 1 + n > buf.size()) { ok = false; return false; }
        body = buf.substr(colon + 1, n);
        pos = colon + 1 + n;
        return true;
    }
    size_t st = pos;
    while (pos < buf.size() && !isspace((unsigned char)buf[pos])) ++pos;
    body = buf.substr(st, pos - st);
    return true;
}

bool Reader::Tag(const char* t)
{
    std::string b;
    if (!Next('T', b)) return false;
    if (b != t) ok = false;
    return ok;
}

bool Reader::PeekTag(const char* t)
{
    size_t save = pos; bool saveOk = ok;
    std::string b;
    bool r = Next('T', b) && b == t;
    pos = save; ok = saveOk;
    return r;
}

long long Reader::I()
{
    std::string b;
    if (!Next('I', b)) return 0;
    char* end = nullptr;
    long long v = strtoll(b.c_str(), &end, 10);
    if (b.empty() || *end) { ok = false; return 0; }
    return v;
}

double Reader::D()
{
    std::string b;
    if (!Next('D', b)) return 0.0;
    char* end = nullptr;
    double v = strtod(b.c_str(), &end);
    if (b.empty() || *end) { ok = false; return 0.0; }
    return v;
}

ustr Reader::S()
{
    std::string b;
    if (!Next('S', b)) return ustr();
    return FromUtf8(b);
}

// ===================================================================================================
// Global state
// ===================================================================================================
static CommonControl* g_cc = nullptr;
static EngineDirs g_dirs;

static struct {
    DialogCallback cb = nullptr;
    int32_t lastResult = 0;
    int32_t buttons = 0, icon = 0;
    ustr title, msg;
} g_dlg;

const EngineDirs& Dirs() { return g_dirs; }
CommonControl* Common() { return g_cc; }

Cfe* AsCfe(void* p)
{
    if (!p || !g_cc) return nullptr;
    Cfe* c = (Cfe*)p;
    return g_cc->HasDoc(c) ? c : nullptr;
}

static CommonControl* AsCC(void* p) { return (p && p == g_cc) ? g_cc : nullptr; }

Cfe* CommonControl::FindDoc(const ustr& p) const
{
    for (Cfe* c : docs) if (c->path == p) return c;
    return nullptr;
}

bool CommonControl::HasDoc(const Cfe* c) const
{
    for (Cfe* d : docs) if (d == c) return true;
    return false;
}

void CommonControl::AddRecent(const ustr& path)
{
    if (path.empty()) return;
    for (size_t i = 0; i < recent.size(); ++i)
        if (recent[i] == path) { recent.erase(recent.begin() + i); break; }
    recent.push_back(path);                                    // oldest first
    if (recent.size() > 10) recent.erase(recent.begin(), recent.end() - 10);
    SaveSettings();
}

static std::string SettingsFile(const ustr& appPath)
{
    return ToUtf8(NormPath(appPath)) + "/CvpFileEditorProperties.xml";
}

static std::string XmlEscape(const ustr& s)
{
    std::string o;
    for (char c : ToUtf8(s)) {
        switch (c) {
            case '&': o += "&amp;"; break;
            case '<': o += "&lt;"; break;
            case '>': o += "&gt;"; break;
            case '"': o += "&quot;"; break;
            default: o += c;
        }
    }
    return o;
}

static std::string XmlDecode(const std::string& s)
{
    std::string o;
    for (size_t i = 0; i < s.size(); ++i) {
        if (s[i] != '&') { o += s[i]; continue; }
        size_t e = s.find(';', i);
        if (e == std::string::npos) { o += s[i]; continue; }
        std::string ent = s.substr(i + 1, e - i - 1);
        if (ent == "amp") o += '&'; else if (ent == "lt") o += '<'; else if (ent == "gt") o += '>';
        else if (ent == "quot") o += '"'; else if (ent == "apos") o += '\'';
        else if (ent.size() > 1 && ent[0] == '#') {
            long c = (ent[1] == 'x' || ent[1] == 'X') ? strtol(ent.c_str() + 2, nullptr, 16) : strtol(ent.c_str() + 1, nullptr, 10);
            ustr u;
            if (c >= 0x10000) { c -= 0x10000; u += (char16_t)(0xD800 + (c >> 10)); u += (char16_t)(0xDC00 + (c & 0x3FF)); }
            else u += (char16_t)c;
            o += ToUtf8(u);
        } else { o += s.substr(i, e - i + 1); }
        i = e;
    }
    return o;
}

/// Every <tag ...>text</tag> of an XML text, in document order: (attribute Key or "", decoded text).
static std::vector<std::pair<ustr, ustr>> XmlElements(const std::string& x, const std::string& tag)
{
    std::vector<std::pair<ustr, ustr>> out;
    std::string open = "<" + tag, close = "</" + tag + ">";
    size_t p = 0;
    while ((p = x.find(open, p)) != std::string::npos) {
        size_t gt = x.find('>', p);
        if (gt == std::string::npos) break;
        char after = x[p + open.size()];
        if (after != ' ' && after != '>' && after != '/') { p = gt; continue; }   // longer tag name
        ustr key;
        size_t k = x.find("Key=\"", p);
        if (k != std::string::npos && k < gt) {
            size_t ke = x.find('"', k + 5);
            if (ke != std::string::npos && ke < gt) key = FromUtf8(XmlDecode(x.substr(k + 5, ke - k - 5)));
        }
        if (x[gt - 1] == '/') { out.push_back({key, ustr()}); p = gt; continue; }   // <tag/>
        size_t end = x.find(close, gt);
        if (end == std::string::npos) break;
        out.push_back({key, FromUtf8(XmlDecode(x.substr(gt + 1, end - gt - 1)))});
        p = end;
    }
    return out;
}

static bool ReadText(const std::string& path, std::string& out)
{
    std::ifstream f(path, std::ios::binary);
    if (!f) return false;
    std::stringstream ss;
    ss << f.rdbuf();
    out = ss.str();
    return true;
}

// Settings: the properties XML in the application path (CvpFileEditorProperties.xml, which nothing
// else reads): <CvpFileEditorProperties> with <IPAddress>, <NetworkAdapter>, <WorkPath Key="…"> and
// <RecentFile> (oldest first) elements.
void CommonControl::SaveSettings()
{
    if (appPath.empty()) return;
    std::string x = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<CvpFileEditorProperties>\n";
    {
        std::lock_guard<std::mutex> g(settingsLock);
        x += "  <IPAddress>" + XmlEscape(ip) + "</IPAddress>\n";
        x += "  <NetworkAdapter>" + XmlEscape(adapter) + "</NetworkAdapter>\n";
    }
    for (auto& kv : workPaths) x += "  <WorkPath Key=\"" + XmlEscape(kv.first) + "\">" + XmlEscape(kv.second) + "</WorkPath>\n";
    for (auto& r : recent) x += "  <RecentFile>" + XmlEscape(r) + "</RecentFile>\n";
    x += "</CvpFileEditorProperties>\n";
    Writer w;
    w.buf = x;
    w.WriteFile(SettingsFile(appPath));
}

void CommonControl::LoadSettings()
{
    std::string x;
    if (appPath.empty() || !ReadText(SettingsFile(appPath), x)) return;
    auto ips = XmlElements(x, "IPAddress"), ads = XmlElements(x, "NetworkAdapter");
    {
        std::lock_guard<std::mutex> g(settingsLock);
        if (!ips.empty() && !ips[0].second.empty()) ip = ips[0].second;
        if (!ads.empty()) adapter = ads[0].second;
    }
    for (auto& e : XmlElements(x, "WorkPath")) if (!e.first.empty()) workPaths[e.first] = e.second;
    recent.clear();
    for (auto& e : XmlElements(x, "RecentFile")) if (!e.second.empty()) recent.push_back(e.second);
}

static void LoadWarnings(CommonControl* cc)
{
    cc->warnings.clear();
    std::string x;
    if (!ReadText(ToUtf8(cc->warningXmlPath), x)) return;
    for (auto& e : XmlElements(x, "Message")) if (!e.first.empty()) cc->warnings[e.first] = e.second;
}

ustr WarningText(const ustr& key)
{
    if (!g_cc) return ustr();
    auto it = g_cc->warnings.find(key);
    return it == g_cc->warnings.end() ? ustr() : it->second;
}

// ===================================================================================================
// Errors, broadcasts, dialogs
// ===================================================================================================
void ReportException(Cfe* c, int32_t type, const ustr& msg)
{
    if (!c) return;
    c->excType = type;
    c->excMsg = msg;
    VoidCallback cb = c->exceptionCb;
    if (cb) cb();   // LAST: managed code may throw through here
}

void BroadcastReset(Cfe* c) { if (c) c->broadcast.clear(); }

void BroadcastAdd(Cfe* c, int32_t code, int32_t value)
{
    if (!c) return;
    for (auto& b : c->broadcast) if (b.first == code) return;   // GUI keys its table by code: first value wins
    c->broadcast.push_back({code, value});
}

void BroadcastFire(Cfe* c)
{
    if (!c) return;
    VoidCallback cb = c->broadcastCb;
    if (cb) cb();
}

void Broadcast(Cfe* c, std::initializer_list<std::pair<int32_t, int32_t>> items)
{
    BroadcastReset(c);
    for (auto& i : items) BroadcastAdd(c, i.first, i.second);
    BroadcastFire(c);
}

bool CheckWritable(Cfe* c)
{
    if (!c) return false;
    if (!c->readOnly) return true;
    ReportException(c, EX_CfeIsReadOnly, u"IsReadOnly");
    return false;
}

int32_t ShowDialog(int32_t buttons, int32_t icon, const ustr& title, const ustr& msg)
{
    g_dlg.buttons = buttons; g_dlg.icon = icon; g_dlg.title = title; g_dlg.msg = msg;
    if (g_dlg.cb) g_dlg.lastResult = g_dlg.cb();
    return g_dlg.lastResult;
}

// ===================================================================================================
// Document file (own format): TCE2STANDIN I<major> I<minor> TDOC <view/UI state> TENDDOC
// <SaveCurves> <SaveMlut> TEND
// ===================================================================================================
static void SaveLutExport(Writer& w, const LutExportState& s)
{
    w.S(s.bitDepth); w.S(s.mapping);
    w.I(s.whiteX); w.I(s.blackX); w.I(s.whiteY); w.I(s.blackY); w.I(s.xMap); w.I(s.yMap); w.NL();
}

static void LoadLutExport(Reader& r, LutExportState& s)
{
    s.bitDepth = r.S(); s.mapping = r.S();
    s.whiteX = (int32_t)r.I(); s.blackX = (int32_t)r.I(); s.whiteY = (int32_t)r.I();
    s.blackY = (int32_t)r.I(); s.xMap = (int32_t)r.I(); s.yMap = (int32_t)r.I();
}

static std::string SaveText(const Cfe& c)
{
    Writer w;
    w.Tag("CE2STANDIN"); w.I(c.versionMajor); w.I(c.versionMinor); w.NL();
    w.Tag("DOC");
    const int32_t* gw = &c.gammaListWidth.nameWidth;
    for (int i = 0; i < 6; ++i) w.I(gw[i]);
    const int32_t* uw = &c.userGammaListWidth.nameWidth;
    for (int i = 0; i < 6; ++i) w.I(uw[i]);
    const int32_t* mw = &c.userMlutListWidth.NameWidth;
    for (int i = 0; i < 4; ++i) w.I(mw[i]);
    const int32_t* lw = &c.mlutListWidth.nameWidth;
    for (int i = 0; i < 7; ++i) w.I(lw[i]);
    w.NL();
    w.I(c.viewState.IsGammaControlOn); w.I(c.viewState.IsDataListOn); w.I(c.viewState.IsGraphOn); w.I(c.viewState.IsScaleLinear);
    w.I(c.mlViewState.IsNetworkPanelOn); w.I(c.mlViewState.IsDataListOn); w.I(c.mlViewState.IsGraphOn);
    w.I(c.zoomPos.OpenFlag); w.I(c.zoomPos.Quadrant); w.D(c.zoomPos.XProportion); w.D(c.zoomPos.YProportion); w.NL();
    for (auto& s : c.lutImport) {
        w.S(s.mapping); w.I(s.whiteX); w.I(s.blackX); w.I(s.whiteY); w.I(s.blackY); w.I(s.xMap); w.I(s.yMap); w.NL();
    }
    SaveLutExport(w, c.lutExport);
    SaveLutExport(w, c.invLutExport);
    w.Tag("ENDDOC"); w.NL();
    SaveCurves(w, c.curves);
    SaveMlut(w, c.mlut);
    w.Tag("END"); w.NL();
    return w.buf;
}

static bool WriteDoc(const Cfe& c, const ustr& path)
{
    Writer w;
    w.buf = SaveText(c);
    return w.WriteFile(ToUtf8(path));
}

static bool ReadDoc(Cfe& c, const ustr& path)
{
    Reader r;
    if (!r.LoadFile(ToUtf8(path))) return false;
    if (!r.Tag("CE2STANDIN")) return false;
    c.versionMajor = (int32_t)r.I(); c.versionMinor = (int32_t)r.I();
    if (!r.Tag("DOC")) return false;
    int32_t* gw = &c.gammaListWidth.nameWidth;
    for (int i = 0; i < 6; ++i) gw[i] = (int32_t)r.I();
    int32_t* uw = &c.userGammaListWidth.nameWidth;
    for (int i = 0; i < 6; ++i) uw[i] = (int32_t)r.I();
    int32_t* mw = &c.userMlutListWidth.NameWidth;
    for (int i = 0; i < 4; ++i) mw[i] = (int32_t)r.I();
    int32_t* lw = &c.mlutListWidth.nameWidth;
    for (int i = 0; i < 7; ++i) lw[i] = (int32_t)r.I();
    c.viewState.IsGammaControlOn = (int32_t)r.I(); c.viewState.IsDataListOn = (int32_t)r.I();
    c.viewState.IsGraphOn = (int32_t)r.I(); c.viewState.IsScaleLinear = (int32_t)r.I();
    c.mlViewState.IsNetworkPanelOn = (int32_t)r.I(); c.mlViewState.IsDataListOn = (int32_t)r.I();
    c.mlViewState.IsGraphOn = (int32_t)r.I();
    c.zoomPos.OpenFlag = (int32_t)r.I(); c.zoomPos.Quadrant = (int32_t)r.I();
    c.zoomPos.XProportion = r.D(); c.zoomPos.YProportion = r.D();
    for (auto& s : c.lutImport) {
        s.mapping = r.S(); s.whiteX = (int32_t)r.I(); s.blackX = (int32_t)r.I(); s.whiteY = (int32_t)r.I();
        s.blackY = (int32_t)r.I(); s.xMap = (int32_t)r.I(); s.yMap = (int32_t)r.I();
    }
    LoadLutExport(r, c.lutExport);
    LoadLutExport(r, c.invLutExport);
    if (!r.Tag("ENDDOC")) return false;
    if (!LoadCurves(r, c.curves) || !r.ok) return false;
    if (!LoadMlut(r, c.mlut) || !r.ok) return false;
    return r.Tag("END");
}

static Cfe* NewDoc(CommonControl* cc, const ustr& path)
{
    Cfe* c = new Cfe();
    c->cc = cc;
    c->path = path;
    return c;
}

static void CloseDoc(CommonControl* cc, Cfe* c)
{
    for (size_t i = 0; i < cc->docs.size(); ++i)
        if (cc->docs[i] == c) { cc->docs.erase(cc->docs.begin() + i); break; }
    c->broadcastCb = nullptr;
    c->exceptionCb = nullptr;
    delete c;
}

static void ShutdownAll(CommonControl* cc)
{
    NetShutdown(cc->net);
    while (!cc->docs.empty()) CloseDoc(cc, cc->docs.back());
    cc->SaveSettings();
}

// ===================================================================================================
// §3.1 Common control, init, app-wide settings, work paths
// ===================================================================================================
CFE_EXPORT void* CreateCommonControl(void)
{
    if (!g_cc) g_cc = new CommonControl();
    return g_cc;
}

CFE_EXPORT void DeleteCommonControl(void* pCommonControl)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (!cc) return;
    ShutdownAll(cc);
    g_cc = nullptr;
    delete cc;
}

CFE_EXPORT void Exit(void* pCommonControl)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (cc) ShutdownAll(cc);
}

CFE_EXPORT void InitialLoggerWorkDirectory(const char16_t* loggerDir) { g_dirs.loggerWork = NormPath(ReadUStr(loggerDir)); }
CFE_EXPORT void InitialLogDirectory(const char16_t* logDir) { g_dirs.log = NormPath(ReadUStr(logDir)); }
CFE_EXPORT void InitialGammaFileDirectory(const char16_t* dir) { g_dirs.gammaFile = NormPath(ReadUStr(dir)); }
CFE_EXPORT void InitialCmdFileDirectory(const char16_t* dir) { g_dirs.cmdFile = NormPath(ReadUStr(dir)); }
CFE_EXPORT void InitialRstFileDirectory(const char16_t* dir) { g_dirs.rstFile = NormPath(ReadUStr(dir)); }
CFE_EXPORT void InitialUserDataDirectory(const char16_t* dir) { g_dirs.userData = NormPath(ReadUStr(dir)); }

CFE_EXPORT void InitialWarningXMLPath(void* pCommonControl, const char16_t* xmlPath)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (!cc) return;
    cc->warningXmlPath = NormPath(ReadUStr(xmlPath));
    LoadWarnings(cc);
}

CFE_EXPORT void InitialApplicationPath(void* pCommonControl, const char16_t* appPath)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (!cc) return;
    cc->appPath = NormPath(ReadUStr(appPath));
    cc->LoadSettings();
}

CFE_EXPORT void* GetCfePointerByFullPath(void* pCommonControl, const char16_t* ce2FilePath)
{
    CommonControl* cc = AsCC(pCommonControl);
    return cc ? cc->FindDoc(NormPath(ReadUStr(ce2FilePath))) : nullptr;
}

CFE_EXPORT void GetWorkPath(void* pCommonControl, const char16_t* key, SingleStringStruct* pathValue)
{
    if (!pathValue) return;
    CommonControl* cc = AsCC(pCommonControl);
    ustr v;
    if (cc) {
        auto it = cc->workPaths.find(ReadUStr(key));
        if (it != cc->workPaths.end()) v = it->second;
    }
    PutStr(pathValue->strPointer, pathValue->totalSize, v);
}

CFE_EXPORT void SetWorkPath(void* pCommonControl, const char16_t* key, const char16_t* pathValue)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (!cc) return;
    ustr k = ReadUStr(key), v = NormPath(ReadUStr(pathValue));
    if (k.empty()) return;
    if (!IsDir(v)) v = DirOf(v);          // a chosen file: keep its folder
    cc->workPaths[k] = v;
    cc->SaveSettings();
}

CFE_EXPORT int32_t CVPControlfp(int32_t controlword, int32_t mask)
{
    // _controlfp on the SSE unit: exception masks (_EM_*) and rounding (_RC_*); precision/infinity
    // bits have no SSE counterpart and are ignored.
    static const struct { uint32_t em, sse; } kMap[] = {
        {0x10, _MM_MASK_INVALID}, {0x80000, _MM_MASK_DENORM}, {0x08, _MM_MASK_DIV_ZERO},
        {0x04, _MM_MASK_OVERFLOW}, {0x02, _MM_MASK_UNDERFLOW}, {0x01, _MM_MASK_INEXACT}};
    uint32_t csr = _mm_getcsr();
    uint32_t cm = (uint32_t)mask, cw = (uint32_t)controlword;
    for (auto& m : kMap)
        if (cm & m.em) csr = (cw & m.em) ? (csr | m.sse) : (csr & ~m.sse);
    if (cm & 0x300) {
        static const uint32_t rc[4] = {_MM_ROUND_NEAREST, _MM_ROUND_DOWN, _MM_ROUND_UP, _MM_ROUND_TOWARD_ZERO};
        csr = (csr & ~_MM_ROUND_MASK) | rc[(cw >> 8) & 3];
    }
    _mm_setcsr(csr);
    uint32_t out = 0;
    for (auto& m : kMap) if (csr & m.sse) out |= m.em;
    switch (csr & _MM_ROUND_MASK) {
        case _MM_ROUND_DOWN: out |= 0x100; break;
        case _MM_ROUND_UP: out |= 0x200; break;
        case _MM_ROUND_TOWARD_ZERO: out |= 0x300; break;
        default: break;
    }
    return (int32_t)out;
}

// ===================================================================================================
// §3.2 Documents
// ===================================================================================================
CFE_EXPORT void* SetRecentFileToXML(void* pCommonControl, const char16_t* filePath)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (cc) cc->AddRecent(NormPath(ReadUStr(filePath)));
    return nullptr;
}

CFE_EXPORT void* OpenCfe(void* pCommonControl, const char16_t* cfeFilePath, int32_t openFlag)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (!cc) return nullptr;
    ustr p = NormPath(ReadUStr(cfeFilePath));
    if (p.empty()) return nullptr;
    if (Cfe* open = cc->FindDoc(p)) return open;   // already registered (e.g. just made by NewCfeFile)
    Cfe* c = NewDoc(cc, p);
    if (!ReadDoc(*c, p)) { delete c; return nullptr; }
    c->readOnly = (openFlag == 40003);
    cc->docs.push_back(c);
    cc->AddRecent(p);
    return c;
}

CFE_EXPORT void* OpenCfeFile(void* pCommonControl, const char16_t* m_CfeFilePath, const char16_t* m_Ce2FilePath)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (!cc) return nullptr;
    ustr cfe = NormPath(ReadUStr(m_CfeFilePath)), ce2 = NormPath(ReadUStr(m_Ce2FilePath));
    if (cfe.empty() || ce2.empty() || cc->FindDoc(ce2)) return nullptr;
    // Legacy documents are read in the stand-in's own document format; the converted copy is written
    // to the temporary .ce2 and everything stays in memory (the GUI deletes that file right away).
    Cfe* c = NewDoc(cc, ce2);
    if (!ReadDoc(*c, cfe) || !WriteDoc(*c, ce2)) { delete c; return nullptr; }
    cc->docs.push_back(c);
    cc->AddRecent(cfe);
    return c;
}

CFE_EXPORT void* NewCfeFile(void* pCommonControl, const char16_t* pCfePath)
{
    CommonControl* cc = AsCC(pCommonControl);
    if (!cc) return nullptr;
    ustr p = NormPath(ReadUStr(pCfePath));
    if (p.empty() || cc->FindDoc(p)) return nullptr;
    Cfe* c = NewDoc(cc, p);
    if (!WriteDoc(*c, p)) { delete c; return nullptr; }
    cc->docs.push_back(c);
    return c;
}

CFE_EXPORT void CloseCfeFile(void* pCommonControl, void* pCfe)
{
    CommonControl* cc = AsCC(pCommonControl);
    Cfe* c = AsCfe(pCfe);
    if (cc && c) CloseDoc(cc, c);
}

CFE_EXPORT void Save(void* pCfe, const char16_t* cfeFath)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    BroadcastReset(c);
    ustr p = NormPath(ReadUStr(cfeFath));
    Cfe* other = c->cc->FindDoc(p);
    if (p.empty() || (other && other != c) || !WriteDoc(*c, p)) {
        ReportException(c, EX_InCaseException, u"SaveCFEFailed");
        return;
    }
    c->path = p;
    c->readOnly = false;
    c->changed = false;
    c->cc->AddRecent(p);
    BroadcastFire(c);      // nothing in the model changed: empty buffer, the GUI refreshes its frame
}

CFE_EXPORT int32_t GetCfeChangeFlag(void* pCfe)
{
    Cfe* c = AsCfe(pCfe);
    return c && c->changed ? 1 : 0;
}

CFE_EXPORT void UnlockCfeFile(void* pCfe)
{
    // Documents are read completely at open and written in one go at save: no file stays open or locked.
}

CFE_EXPORT void GetAllOpenCfeName(void* pCommonControl, StringArrayTransferStruct* lpStringArray)
{
    CommonControl* cc = AsCC(pCommonControl);
    NameList l;
    if (cc) for (size_t i = 0; i < cc->docs.size(); ++i) l.push_back({(int32_t)i + 1, cc->docs[i]->path});
    FillStringArray(lpStringArray, l);
}

CFE_EXPORT void SetRecentFileStruct(void* pCommonControl, RecentFilesInStruct* lpRecentFileInFiles)
{
    if (!lpRecentFileInFiles) return;
    CommonControl* cc = AsCC(pCommonControl);
    lpRecentFileInFiles->recentFileStruct = nullptr;
    lpRecentFileInFiles->size = 0;
    if (!cc || cc->recent.empty()) return;
    auto* a = (RecentFileStruct*)EngAlloc(cc->recent.size() * sizeof(RecentFileStruct));
    for (size_t i = 0; i < cc->recent.size(); ++i) PutStr(a[i].FileName, a[i].FileNameLength, cc->recent[i]);
    lpRecentFileInFiles->recentFileStruct = a;
    lpRecentFileInFiles->size = (int32_t)cc->recent.size();
}

CFE_EXPORT void DeleteRecentFileStruct(void* pCommonControl, RecentFilesInStruct* lpRecentFileInFiles)
{
    if (!lpRecentFileInFiles || !lpRecentFileInFiles->recentFileStruct) return;
    for (int32_t i = 0; i < lpRecentFileInFiles->size; ++i) FreeStr(lpRecentFileInFiles->recentFileStruct[i].FileName);
    EngFree(lpRecentFileInFiles->recentFileStruct);
    lpRecentFileInFiles->recentFileStruct = nullptr;
    lpRecentFileInFiles->size = 0;
}

CFE_EXPORT void* GetWarningValueByKey(void* pCfe, WarningValueStruct* lpWarningValueStruct, const char16_t* wchKey)
{
    if (lpWarningValueStruct)
        PutStr(lpWarningValueStruct->warningValue, lpWarningValueStruct->warningSize, WarningText(ReadUStr(wchKey)));
    return nullptr;
}

CFE_EXPORT void DeleteWarningValueByKey(void* pCfe, WarningValueStruct* lpWarningValueStruct)
{
    if (!lpWarningValueStruct) return;
    FreeStr(lpWarningValueStruct->warningValue);
    lpWarningValueStruct->warningSize = 0;
}

// ===================================================================================================
// §3.3 Callbacks, broadcast buffer, errors, dialogs, list release
// ===================================================================================================
CFE_EXPORT void RegisterDialogCallback(DialogCallback showDialogCallBack) { g_dlg.cb = showDialogCallBack; }

CFE_EXPORT void SetDialogResult(int32_t dlgResult) { g_dlg.lastResult = dlgResult; }

CFE_EXPORT void GetDialogPameter(CfeDialogParamStruct* p)
{
    if (!p) return;
    p->Buttons = g_dlg.buttons;
    p->ICON = g_dlg.icon;
    PutStr(p->TitleMSG, p->TitleMSGLength, g_dlg.title);
    PutStr(p->ShowMSG, p->ShowMSGLength, g_dlg.msg);
}

CFE_EXPORT void ReleaseDialogPameter(CfeDialogParamStruct* p)
{
    if (!p) return;
    FreeStr(p->TitleMSG);
    FreeStr(p->ShowMSG);
    p->TitleMSGLength = p->ShowMSGLength = 0;
}

CFE_EXPORT void SetBroadcastCallbackMethod(void* pCfe, VoidCallback pMethod)
{
    if (Cfe* c = AsCfe(pCfe)) c->broadcastCb = pMethod;
}

CFE_EXPORT void ClearBroadcastCallbackMethod(void* pCfe)
{
    if (Cfe* c = AsCfe(pCfe)) c->broadcastCb = nullptr;
}

static void FillBroadcast(void* pCfe, StringArrayTransferStruct* a, bool keys)
{
    Cfe* c = AsCfe(pCfe);
    NameList l;
    if (c)
        for (size_t i = 0; i < c->broadcast.size(); ++i)
            l.push_back({(int32_t)i + 1, IntToU(keys ? c->broadcast[i].first : c->broadcast[i].second)});
    FillStringArray(a, l);
}

CFE_EXPORT void GetBroadCastMapBufferKey(void* pCfe, StringArrayTransferStruct* lpStringArray) { FillBroadcast(pCfe, lpStringArray, true); }
CFE_EXPORT void GetBroadCastMapBufferValue(void* pCfe, StringArrayTransferStruct* lpStringArray) { FillBroadcast(pCfe, lpStringArray, false); }

CFE_EXPORT void SetDLLExceptionCallBack(void* pCfe, VoidCallback pMethod)
{
    if (Cfe* c = AsCfe(pCfe)) c->exceptionCb = pMethod;
}

CFE_EXPORT void ReleaseStringArrayTransferName(StringArrayTransferStruct* lpStringArray) { FreeStringArray(lpStringArray, false); }

CFE_EXPORT void GetDLLExceptionMsg(DLLExceptionStruct* destMsgPointer, void* pCfe)
{
    if (!destMsgPointer) return;
    Cfe* c = AsCfe(pCfe);
    destMsgPointer->ExceptionType = c ? c->excType : 0;
    PutStr(destMsgPointer->Msg, destMsgPointer->MsgLength, c ? c->excMsg : ustr());
}

CFE_EXPORT void ReleaseDLLExceptionStruct(DLLExceptionStruct* destMsgPointer)
{
    if (!destMsgPointer) return;
    FreeStr(destMsgPointer->Msg);
    destMsgPointer->MsgLength = 0;
}
