// Network module (§3.11): camera IP, search/connect thread, connection and camera-info callbacks, camera
// tables, sending curves / user gammas / MLUTs / MLUT groups. See network.h.
#include "engine.h"
#include <arpa/inet.h>
#include <netinet/in.h>
#include <poll.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>
#include <cerrno>
#include <chrono>
#include <cstdio>
#include <fcntl.h>
#include <thread>

/// What the camera reports (STATE answer); all empty / 0 while not connected.
struct CamState {
    std::string version, info;
    int32_t gammaSel = 0;
    std::string gamma[5];
    int32_t mlutOn = 2, mlutSel = 0;         // CAMERAMLUTSTATE: 0 OFF, 1 ON, 2 DISABLE (not connected)
    std::string mlut[9];
    int32_t flags[9] = {0};
    bool SameGamma(const CamState& o) const
    {
        for (int i = 0; i < 5; ++i) if (gamma[i] != o.gamma[i]) return false;
        return gammaSel == o.gammaSel;
    }
    bool SameMlut(const CamState& o) const
    {
        for (int i = 0; i < 9; ++i) if (mlut[i] != o.mlut[i] || flags[i] != o.flags[i]) return false;
        return mlutOn == o.mlutOn && mlutSel == o.mlutSel && version == o.version;
    }
};

struct NetState {
    std::recursive_mutex firing;             // held while callbacks run: a stop waits for a running one
    std::mutex m;                            // guards everything below; never held across a callback
    std::string serverIp;                    // SetServerIP ("" = use CommonControl::ip)
    std::string ip;                          // address the search thread / sends use
    unsigned long long generation = 0;       // bumped by Run/Abort/Shutdown: older threads stop
    bool connected = false, sending = false, onlySendFile = false;
    int32_t selectedNum = 0, tableNum = 0, mlutTableNum = 0, lastTblNum = 0;
    CamState cam;
    VoidCallback connCb = nullptr, gammaCb = nullptr, mlutCb = nullptr;
};

NetModel::NetModel() : s(std::make_shared<NetState>()) {}

static NetState* Net() { CommonControl* cc = Common(); return cc ? cc->net.s.get() : nullptr; }

// ---------------------------------------------------------------------------------------------------
// Line protocol (camera_server.py): TAB-separated fields, \\ \t \n \r escaped, one answer line each.
// ---------------------------------------------------------------------------------------------------
static std::string Esc(const std::string& s)
{
    std::string o;
    for (char ch : s) {
        if (ch == '\\') o += "\\\\"; else if (ch == '\t') o += "\\t";
        else if (ch == '\n') o += "\\n"; else if (ch == '\r') o += "\\r"; else o += ch;
    }
    return o;
}

static std::vector<std::string> Split(const std::string& line)
{
    std::vector<std::string> f(1);
    for (size_t i = 0; i < line.size(); ++i) {
        char ch = line[i];
        if (ch == '\t') { f.emplace_back(); continue; }
        if (ch == '\\' && i + 1 < line.size()) {
            char n = line[++i];
            ch = n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n;
        }
        f.back() += ch;
    }
    return f;
}

static int CameraPort()
{
    const char* p = getenv("CAMEDITOR_CAMERA_PORT");
    int port = p ? atoi(p) : 0;
    return port > 0 && port < 65536 ? port : 50021;
}

/// TCP connection to the camera, or -1 (no address set, 0.0.0.0, unreachable: 1 s connect timeout).
static int Connect(const std::string& ip)
{
    sockaddr_in a{};
    a.sin_family = AF_INET;
    a.sin_port = htons((uint16_t)CameraPort());
    if (inet_pton(AF_INET, ip.c_str(), &a.sin_addr) != 1 || a.sin_addr.s_addr == INADDR_ANY) return -1;
    int fd = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (fd < 0) return -1;
    fcntl(fd, F_SETFL, O_NONBLOCK);
    int r = connect(fd, (sockaddr*)&a, sizeof a);
    if (r != 0 && (errno == EINPROGRESS || errno == EINTR)) {
        pollfd p{fd, POLLOUT, 0};
        int err = 0, n;
        socklen_t len = sizeof err;
        while ((n = poll(&p, 1, 1000)) < 0 && errno == EINTR) {}
        r = (n == 1 && getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &len) == 0 && err == 0) ? 0 : -1;
    }
    if (r != 0) { close(fd); return -1; }
    fcntl(fd, F_SETFL, 0);
    timeval tv{3, 0};
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    return fd;
}

/// Send one request (fields joined by TAB) and read the answer line; false on any I/O failure. Calls
/// interrupted by a signal (Mono suspends threads that ran managed callbacks with signals) are repeated.
static bool Ask(int fd, const std::vector<std::string>& req, std::vector<std::string>& answer)
{
    std::string line;
    for (size_t i = 0; i < req.size(); ++i) line += (i ? "\t" : "") + Esc(req[i]);
    line += '\n';
    for (size_t done = 0; done < line.size();) {
        ssize_t n = send(fd, line.data() + done, line.size() - done, MSG_NOSIGNAL);
        if (n < 0 && errno == EINTR) continue;
        if (n <= 0) return false;
        done += (size_t)n;
    }
    std::string in;
    char ch;
    while (true) {
        ssize_t n = recv(fd, &ch, 1, 0);
        if (n < 0 && errno == EINTR) continue;
        if (n <= 0) return false;
        if (ch == '\n') break;
        in += ch;
    }
    answer = Split(in);
    return true;
}

/// STATE request → CamState; false on I/O failure or a malformed answer.
static bool ReadState(int fd, CamState& cam)
{
    std::vector<std::string> f;
    if (!Ask(fd, {"STATE"}, f) || f.size() != 21 || f[0] != "OK") return false;
    cam.version = f[1];
    cam.info = f[2];
    cam.gammaSel = atoi(f[3].c_str());
    for (int i = 0; i < 5; ++i) cam.gamma[i] = f[4 + i];
    cam.mlutOn = atoi(f[9].c_str());
    cam.mlutSel = atoi(f[10].c_str());
    for (int i = 0; i < 9; ++i) cam.mlut[i] = f[11 + i];
    for (int i = 0; i < 9; ++i) cam.flags[i] = i < (int)f[20].size() && f[20][i] == '1';
    return true;
}

/// Take over a new connection state / camera state (only for the current generation) and fire the
/// callbacks of what changed, on the calling thread, holding only s->firing (taken before s->m).
static void Apply(const std::shared_ptr<NetState>& s, unsigned long long gen, bool connected, const CamState& cam)
{
    std::lock_guard<std::recursive_mutex> f(s->firing);
    VoidCallback fire[3] = {nullptr, nullptr, nullptr};
    {
        std::lock_guard<std::mutex> g(s->m);
        if (gen != s->generation) return;
        if (connected != s->connected) fire[0] = s->connCb;
        if (!cam.SameGamma(s->cam)) fire[1] = s->gammaCb;
        if (!cam.SameMlut(s->cam)) fire[2] = s->mlutCb;
        s->connected = connected;
        s->cam = cam;
    }
    for (VoidCallback cb : fire) if (cb) cb();
}

static bool Alive(const std::shared_ptr<NetState>& s, unsigned long long gen)
{
    std::lock_guard<std::mutex> g(s->m);
    return gen == s->generation;
}

/// Sleep up to ms, returning early (false) once this thread's generation is over.
static bool Wait(const std::shared_ptr<NetState>& s, unsigned long long gen, int ms)
{
    for (int t = 0; t < ms; t += 50) {
        if (!Alive(s, gen)) return false;
        std::this_thread::sleep_for(std::chrono::milliseconds(50));
    }
    return Alive(s, gen);
}

/// Search thread: connect to the camera, poll its state every 0.5 s; on loss retry every second.
static void SearchLoop(std::shared_ptr<NetState> s, unsigned long long gen)
{
    while (Alive(s, gen)) {
        std::string ip;
        {
            std::lock_guard<std::mutex> g(s->m);
            ip = s->ip;
        }
        int fd = Connect(ip);
        std::vector<std::string> hello;
        if (fd >= 0 && Ask(fd, {"HELLO"}, hello) && hello.size() >= 2 && hello[0] == "OK" && hello[1] == "CAMERA") {
            CamState cam;
            while (ReadState(fd, cam)) {
                Apply(s, gen, true, cam);
                if (!Wait(s, gen, 500)) break;
            }
        }
        if (fd >= 0) close(fd);
        Apply(s, gen, false, CamState());
        Wait(s, gen, 1000);
    }
}

// ---------------------------------------------------------------------------------------------------
// Sending: one short connection per send, then the camera's new state is taken over.
// ---------------------------------------------------------------------------------------------------
static const char16_t* const NOT_REACHABLE = u"CanNotConnectToTheCameraPleaseCheckYourNetworkSetting";

/// Send the requests in order (stop at the first refusal). Not connected / I/O failure: the connection
/// goes down (callback) and the "cannot connect" exception is reported on c; a refusal is reported with the
/// camera's reason. Without a document (c NULL) only the state changes.
static void SendRequests(Cfe* c, const std::vector<std::vector<std::string>>& reqs)
{
    NetState* s = Net();
    if (!s) return;
    std::shared_ptr<NetState> sp = Common()->net.s;
    std::string ip, refused;
    unsigned long long gen;
    bool connected;
    {
        std::lock_guard<std::mutex> g(s->m);
        ip = s->ip;
        gen = s->generation;
        connected = s->connected;
        s->sending = true;
    }
    CamState cam;
    bool ok = false;
    int fd = connected ? Connect(ip) : -1;
    if (fd >= 0) {
        ok = true;
        for (auto& r : reqs) {
            std::vector<std::string> a;
            if (!Ask(fd, r, a)) { ok = false; break; }
            if (a.empty() || a[0] != "OK") { refused = a.size() > 1 ? a[1] : "ERR"; break; }
        }
        ok = ok && ReadState(fd, cam);
        close(fd);
    }
    {
        std::lock_guard<std::mutex> g(s->m);
        s->sending = false;
    }
    if (connected) Apply(sp, gen, ok, ok ? cam : CamState());
    if (!ok) ReportException(c, EX_InCaseException, NOT_REACHABLE);
    else if (!refused.empty()) ReportException(c, EX_InCaseException, FromUtf8(refused));
}

static std::string PointsText(const std::vector<PtD>& pts)
{
    std::string o;
    char b[64];
    for (auto& p : pts) { snprintf(b, sizeof b, "%s%.6g,%.6g", o.empty() ? "" : ";", p.x, p.y); o += b; }
    return o;
}

static std::string MlutPointsText(Cfe* c, const ustr& name)
{
    std::vector<PointDStruct> control, sample, original;
    MlutGetPoints(c, name, control, sample, original);
    std::vector<PtD> pts;
    for (auto& p : sample) { PtD q; q.x = p.x; q.y = p.y; pts.push_back(q); }
    return PointsText(pts);
}

static int32_t Num(int32_t NetState::*field)
{
    NetState* s = Net();
    if (!s) return 0;
    std::lock_guard<std::mutex> g(s->m);
    return s->*field;
}

static void SetNum(int32_t NetState::*field, int32_t v)
{
    if (NetState* s = Net()) { std::lock_guard<std::mutex> g(s->m); s->*field = v; }
}

// ===================================================================================================
// Exports
// ===================================================================================================
CFE_EXPORT void GetCameraInfoString(char16_t* pCameraInfo)
{
    if (!pCameraInfo) return;
    ustr info;
    if (NetState* s = Net()) { std::lock_guard<std::mutex> g(s->m); if (s->connected) info = FromUtf8(s->cam.info); }
    info = info.substr(0, 99);                  // 200-byte buffer: 99 units + NUL
    memcpy(pCameraInfo, info.c_str(), (info.size() + 1) * sizeof(char16_t));
}

CFE_EXPORT double GetCameraVersion(void)
{
    NetState* s = Net();
    if (!s) return 0;
    std::lock_guard<std::mutex> g(s->m);
    return s->connected ? atof(s->cam.version.c_str()) : 0;
}

CFE_EXPORT void GetIPAddress(void* pCommonControl, SingleStringStruct* ipAddress)
{
    if (!ipAddress) return;
    ustr ip;
    if (CommonControl* cc = Common()) { std::lock_guard<std::mutex> g(cc->settingsLock); ip = cc->ip; }
    PutStr(ipAddress->strPointer, ipAddress->totalSize, ip);
}

CFE_EXPORT void SetIPAddress(void* pCommonControl, const char16_t* ipValue)
{
    CommonControl* cc = Common();
    if (!cc) return;
    {
        std::lock_guard<std::mutex> g(cc->settingsLock);
        cc->ip = ReadUStr(ipValue);
    }
    cc->SaveSettings();
}

CFE_EXPORT void GetNetworkAdapter(void* pCommonControl, SingleStringStruct* network)
{
    if (!network) return;
    ustr adapter;
    if (CommonControl* cc = Common()) { std::lock_guard<std::mutex> g(cc->settingsLock); adapter = cc->adapter; }
    PutStr(network->strPointer, network->totalSize, adapter);
}

CFE_EXPORT void SetNetworkAdapter(void* pCommonControl, const char16_t* destNetworkAdapter)
{
    CommonControl* cc = Common();
    if (!cc) return;
    {
        std::lock_guard<std::mutex> g(cc->settingsLock);
        cc->adapter = ReadUStr(destNetworkAdapter);
    }
    cc->SaveSettings();
}

CFE_EXPORT void ReleaseSingleStringPointer(SingleStringStruct* destIP)
{
    if (!destIP) return;
    FreeStr(destIP->strPointer);
    destIP->totalSize = 0;
}

CFE_EXPORT void SetServerIP(const char16_t* serverIP)
{
    if (NetState* s = Net()) { std::lock_guard<std::mutex> g(s->m); s->serverIp = ToUtf8(ReadUStr(serverIP)); }
}

/// (Re)start the search thread on the address from SetServerIP (else the stored camera IP).
CFE_EXPORT void RunNetWorkSearchThread(void)
{
    CommonControl* cc = Common();
    if (!cc) return;
    std::string stored;
    {
        std::lock_guard<std::mutex> g(cc->settingsLock);
        stored = ToUtf8(cc->ip);
    }
    std::shared_ptr<NetState> s = cc->net.s;
    unsigned long long gen;
    {
        std::lock_guard<std::mutex> g(s->m);
        s->ip = s->serverIp.empty() ? stored : s->serverIp;
        gen = ++s->generation;
    }
    std::thread(SearchLoop, s, gen).detach();
}

/// Stop searching and drop the connection (callbacks fire here, on the caller's thread, once a callback
/// of the search thread that is running has returned).
CFE_EXPORT void AbortNetWorkSearchThread(void)
{
    CommonControl* cc = Common();
    if (!cc) return;
    std::shared_ptr<NetState> s = cc->net.s;
    unsigned long long gen;
    {
        std::lock_guard<std::mutex> g(s->m);
        gen = ++s->generation;
    }
    Apply(s, gen, false, CamState());
}

/// Opens the connection to the server set through SetServerIP: the same as starting the search.
CFE_EXPORT void ConnectFTPService(void)
{
    RunNetWorkSearchThread();
}

/// Notification that the file in use was closed: the stand-in keeps no file open between sends.
CFE_EXPORT void ClosedFile(void)
{
}

CFE_EXPORT int32_t IsConnectedBySearch(void)
{
    NetState* s = Net();
    if (!s) return 0;
    std::lock_guard<std::mutex> g(s->m);
    return s->connected ? 1 : 0;
}

/// 1 while a send is possible: connected and no send in progress.
CFE_EXPORT int32_t GetCanConnectState(void)
{
    NetState* s = Net();
    if (!s) return 0;
    std::lock_guard<std::mutex> g(s->m);
    return s->connected && !s->sending ? 1 : 0;
}

CFE_EXPORT int32_t GetConnectionStatus(void)
{
    return IsConnectedBySearch();
}

CFE_EXPORT void SetGetConnectionStatusCallBack(void* pCommonControl, VoidCallback connChanged)
{
    if (NetState* s = Net()) { std::lock_guard<std::mutex> g(s->m); s->connCb = connChanged; }
}

CFE_EXPORT void SetGetGammaFileInfoCallBack(void* pCommonControl, VoidCallback getGammaFileInfo)
{
    if (NetState* s = Net()) { std::lock_guard<std::mutex> g(s->m); s->gammaCb = getGammaFileInfo; }
}

CFE_EXPORT void SetGetMLUTSendGammaFileInfoCallBack(void* pCommonControl, VoidCallback getGammaFileInfo)
{
    if (NetState* s = Net()) { std::lock_guard<std::mutex> g(s->m); s->mlutCb = getGammaFileInfo; }
}

/// Camera tables as last reported by the camera (any pCfe: the data is the camera's).
CFE_EXPORT void GetTransferInfoStruct(void* pCfe, TransferCamInfoStruct* t)
{
    if (!t) return;
    CamState cam;
    if (NetState* s = Net()) { std::lock_guard<std::mutex> g(s->m); cam = s->cam; }
    ustr cur = cam.gammaSel >= 1 && cam.gammaSel <= 5 ? FromUtf8(cam.gamma[cam.gammaSel - 1]) : u"";
    PutStr(t->Table, t->TableLength, cur);
    PutStr(t->Table1, t->Table1Length, FromUtf8(cam.gamma[0]));
    PutStr(t->Table2, t->Table2Length, FromUtf8(cam.gamma[1]));
    PutStr(t->Table3, t->Table3Length, FromUtf8(cam.gamma[2]));
    PutStr(t->Table4, t->Table4Length, FromUtf8(cam.gamma[3]));
    PutStr(t->Table5, t->Table5Length, FromUtf8(cam.gamma[4]));
    PutStr(t->Tab1MLUTName, t->Tab1MLUTNameLength, FromUtf8(cam.mlut[0]));
    PutStr(t->Tab2MLUTName, t->Tab2MLUTNameLength, FromUtf8(cam.mlut[1]));
    PutStr(t->Tab3MLUTName, t->Tab3MLUTNameLength, FromUtf8(cam.mlut[2]));
    PutStr(t->Tab4MLUTName, t->Tab4MLUTNameLength, FromUtf8(cam.mlut[3]));
    PutStr(t->Tab5MLUTName, t->Tab5MLUTNameLength, FromUtf8(cam.mlut[4]));
    t->num = cam.gammaSel;
    t->mlutState = cam.mlutOn;
    t->selectMLUT = cam.mlutSel;
    int32_t* f[9] = {&t->selectMLUT1Flag, &t->selectMLUT2Flag, &t->selectMLUT3Flag, &t->selectMLUT4Flag,
                     &t->selectMLUT5Flag, &t->selectMLUT6Flag, &t->selectMLUT7Flag, &t->selectMLUT8Flag,
                     &t->selectMLUT9Flag};
    for (int i = 0; i < 9; ++i) *f[i] = cam.flags[i];
}

CFE_EXPORT void DeleteCamInfoStructPointer(void* pCfe, TransferCamInfoStruct* t)
{
    if (!t) return;
    for (char16_t** p : {&t->Table, &t->Table1, &t->Table2, &t->Table3, &t->Table4, &t->Table5, &t->Tab1MLUTName,
                         &t->Tab2MLUTName, &t->Tab3MLUTName, &t->Tab4MLUTName, &t->Tab5MLUTName})
        FreeStr(*p);
}

CFE_EXPORT int32_t GetSelectedNum(void) { return Num(&NetState::selectedNum); }
CFE_EXPORT void SetSelectedNum(int32_t SelNum) { SetNum(&NetState::selectedNum, SelNum); }
CFE_EXPORT void SetTableNum(int32_t SelNum) { SetNum(&NetState::tableNum, SelNum); }
CFE_EXPORT void SetMLUTTableNum(int32_t SelNum) { SetNum(&NetState::mlutTableNum, SelNum); }
CFE_EXPORT int32_t GetLastTblNum(void) { return Num(&NetState::lastTblNum); }
CFE_EXPORT void SetLastTblNum(int32_t SelNum) { SetNum(&NetState::lastTblNum, SelNum); }

CFE_EXPORT void SetOnlySendGammaFileFlag(int32_t onlySendFile)
{
    if (NetState* s = Net()) { std::lock_guard<std::mutex> g(s->m); s->onlySendFile = onlySendFile != 0; }
}

/// Switch the camera to the gamma table chosen by SetSelectedNum (the select panel's channel buttons). The
/// camera selects by table number: the file name the panel passes along is not needed for that.
CFE_EXPORT void SendToCamera(const char16_t* curveName)
{
    SendRequests(nullptr, {{"SELGAMMA", std::to_string(Num(&NetState::selectedNum))}});
}

/// Send a curve to the table from SetTableNum; the table is then selected unless only the file is sent.
CFE_EXPORT void SendGammaToCamera(void* pCfe, const char16_t* curveName)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    ustr name = ReadUStr(curveName);
    const Curve* cv = c->curves.Find(name);
    if (!cv) { ReportException(c, EX_InCaseException, u"FileDoesNotExist"); return; }
    std::string table = std::to_string(Num(&NetState::tableNum));
    std::vector<std::vector<std::string>> reqs{{"PUTGAMMA", table, ToUtf8(name), PointsText(CurveSamplePoints(cv->shape))}};
    NetState* s = Net();
    bool only;
    {
        std::lock_guard<std::mutex> g(s->m);
        only = s->onlySendFile;
    }
    if (!only) reqs.push_back({"SELGAMMA", table});
    SendRequests(c, reqs);
}

/// Send the curves of a user gamma's 5 slots to camera tables 1…5 (empty slots leave the table as it is).
CFE_EXPORT void SendUserGammaToCamera(void* pCfe, const char16_t* usrGammaName)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    ustr name = ReadUStr(usrGammaName);
    const UserGamma* ug = nullptr;
    for (auto& u : c->mlut.userGammas) if (u->name == name) ug = u.get();
    if (!ug) { ReportException(c, EX_InCaseException, u"FileDoesNotExist"); return; }
    std::vector<std::vector<std::string>> reqs;
    for (int i = 0; i < MLUT_SLOTS; ++i)
        if (const Curve* cv = c->curves.FindId(ug->slots[i]))
            reqs.push_back({"PUTGAMMA", std::to_string(i + 1), ToUtf8(cv->name), PointsText(CurveSamplePoints(cv->shape))});
    SendRequests(c, reqs);
}

/// Send an MLUT to the camera's user MLUT table from SetMLUTTableNum.
CFE_EXPORT void SendMLUTToCamera(void* pCfe, const char16_t* curveName)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    ustr name = ReadUStr(curveName);
    if (!FindMlut(c->mlut, name)) { ReportException(c, EX_InCaseException, u"FileDoesNotExist"); return; }
    SendRequests(c, {{"PUTMLUT", std::to_string(Num(&NetState::mlutTableNum)), ToUtf8(name), MlutPointsText(c, name)}});
}

/// Send the MLUTs of a group's 5 slots to the camera's user MLUT tables 1…5 (empty slots are left alone).
CFE_EXPORT void SendMLUTGroupToCamera(void* pCfe, const char16_t* mlutGroupName)
{
    Cfe* c = AsCfe(pCfe);
    if (!c) return;
    ustr name = ReadUStr(mlutGroupName);
    const MlutGroup* grp = nullptr;
    for (auto& gp : c->mlut.groups) if (gp->name == name) grp = gp.get();
    if (!grp) { ReportException(c, EX_InCaseException, u"FileDoesNotExist"); return; }
    std::vector<std::vector<std::string>> reqs;
    for (int i = 0; i < MLUT_SLOTS; ++i)
        if (const Mlut* ml = FindMlutId(c->mlut, grp->slots[i]))
            reqs.push_back({"PUTMLUT", std::to_string(i + 1), ToUtf8(ml->name), MlutPointsText(c, ml->name)});
    SendRequests(c, reqs);
}

/// Activate camera MLUT slot 1…5 (user) or 6…9 (presets).
CFE_EXPORT void SetCameraSelectedMLUTNum(int32_t SelNum)
{
    SendRequests(nullptr, {{"SELMLUT", std::to_string(SelNum)}});
}

/// Toggle the camera's monitor LUT on/off; the new state comes back through the MLUT-info callback.
CFE_EXPORT void SetMLUTState(void)
{
    SendRequests(nullptr, {{"TOGGLEMLUT"}});
}

void NetShutdown(NetModel& n)
{
    std::lock_guard<std::recursive_mutex> f(n.s->firing);
    std::lock_guard<std::mutex> g(n.s->m);
    ++n.s->generation;
    n.s->connCb = n.s->gammaCb = n.s->mlutCb = nullptr;
    n.s->connected = false;
}
