// Stand-in for the native engine CvpFileEditor_CM.dll (built as libCvpFileEditor_CM.so, loaded by Mono for
// DllImport("CvpFileEditor_CM.dll")). Engine state shared by every module: the CommonControl singleton,
// the per-document Cfe, error reporting, broadcasts, dialogs, save/load hooks. Every .cpp includes this.
#pragma once
#include "common.h"

// ---------------------------------------------------------------------------------------------------
// Modules (owned by other helpers) — included after the shared types they may use.
// ---------------------------------------------------------------------------------------------------
#include "curves.h"
#include "mlut.h"
#include "network.h"

// Import-map contents built by InitImportMapStruct/SetImportMapItemValue (key = ImExportParamType int)
// and InitStringMapStruct/SetStringMapItemValue (string → string). Both point `mapPointer` at an EngMap.
struct EngMap {
    std::vector<std::pair<int32_t, ustr>> items;     // import map: (ImExportParamType, value)
    std::vector<std::pair<ustr, ustr>> strItems;     // string map: (key, value)
    const ustr* Find(int32_t key) const { for (auto& i : items) if (i.first == key) return &i.second; return nullptr; }
    const ustr* Find(const ustr& key) const { for (auto& i : strItems) if (i.first == key) return &i.second; return nullptr; }
};
inline const EngMap* MapOf(const HashTableToMapTransferStruct* m) { return m ? (const EngMap*)m->mapPointer : nullptr; }

// ---------------------------------------------------------------------------------------------------
// Engine state.
// ---------------------------------------------------------------------------------------------------
struct LutImportState { ustr mapping; int32_t whiteX = 0, blackX = 0, whiteY = 0, blackY = 0, xMap = 0, yMap = 0; };
struct LutExportState { ustr bitDepth, mapping; int32_t whiteX = 0, blackX = 0, whiteY = 0, blackY = 0, xMap = 0, yMap = 0; };

/// One open document. NewCfeFile makes a default-constructed Cfe (so a module's default constructor is
/// the state of a new document); OpenCfe fills one from the file through the Load* hooks.
struct Cfe {
    CommonControl* cc = nullptr;
    ustr path;                    // full path ('/' separators); registry key
    bool readOnly = false;        // opened with OPENBYREADONLY (40003)
    bool changed = false;         // modified since open/save
    int32_t versionMajor = 1, versionMinor = 0;

    CurveModel curves;            // curves.h
    MlutModel mlut;               // mlut.h

    // UI persistence (§3.9, §3.10)
    ListViewColumnWidthTransfer gammaListWidth{}, userGammaListWidth{};
    UserMLUTListViewColumnWidthTransfer userMlutListWidth{};
    MLUTListViewColumnWidthTransfer mlutListWidth{};
    CFEViewSateStruct viewState{1, 1, 1, 1};
    CFEMLViewSateStruct mlViewState{1, 1, 1};
    CFEZoomManagerPosStruct zoomPos{0, -1, 0.0, 0.0};
    LutImportState lutImport[4];  // ImportLutFormType 0..3
    LutExportState lutExport, invLutExport;

    // callbacks and buffers (§3.3)
    VoidCallback broadcastCb = nullptr;
    VoidCallback exceptionCb = nullptr;
    std::vector<std::pair<int32_t, int32_t>> broadcast;   // (event code, value)
    int32_t excType = 0;          // pending DLLExceptionType (0 = none)
    ustr excMsg;
};

/// The application-wide singleton.
struct CommonControl {
    ustr warningXmlPath, appPath;
    std::map<ustr, ustr> warnings;        // key → text from the warning XML
    std::vector<Cfe*> docs;               // open documents
    std::vector<ustr> recent;             // recent files, oldest first
    std::map<ustr, ustr> workPaths;       // OpenPath/SaveAsPath/ExportPath/ImportPath/NewPath → directory
    std::mutex settingsLock;              // guards ip/adapter and the settings file (network threads read ip)
    ustr ip = u"0.0.0.0";                 // camera IP (persisted)
    ustr adapter;                         // network adapter (persisted)

    NetModel net;                         // network.h
    CurveClipboard curveClip;             // curves.h
    UserGammaClipboard userGammaClip;     // mlut.h

    Cfe* FindDoc(const ustr& path) const;
    bool HasDoc(const Cfe* c) const;
    void AddRecent(const ustr& path);
    void LoadSettings();
    void SaveSettings();                  // call after changing recent/workPaths/ip/adapter
};

/// Folders given by the Initial*Directory calls before CreateCommonControl ('/' separators).
struct EngineDirs { ustr loggerWork, log, gammaFile, cmdFile, rstFile, userData; };
const EngineDirs& Dirs();

/// The singleton, or NULL before CreateCommonControl / after DeleteCommonControl.
CommonControl* Common();
/// pCfe from managed code → Cfe* (NULL if not an open document of the singleton).
Cfe* AsCfe(void* p);

/// Store {type, msg} in the Cfe, then call its DLL-exception callback LAST. Managed code may throw out of
/// the callback (nothing after it runs), so leave the model consistent before calling and return right
/// after. msg = "resourceKey|arg1|arg2…". NULL cfe tolerated (nothing happens).
void ReportException(Cfe* c, int32_t type, const ustr& msg);

/// Broadcast protocol: BroadcastReset at the start of an operation, BroadcastAdd per changed item, then
/// BroadcastFire (calls the callback; managed re-enters the getters). Broadcast() = all three.
/// Each code appears once in the buffer (the GUI keys its table by code): a repeated code is ignored.
void BroadcastReset(Cfe* c);
void BroadcastAdd(Cfe* c, int32_t code, int32_t value);
void BroadcastFire(Cfe* c);
void Broadcast(Cfe* c, std::initializer_list<std::pair<int32_t, int32_t>> items);
/// Sets the change flag.
inline void MarkChanged(Cfe* c) { if (c) c->changed = true; }
/// For editing calls: false (and the CfeIsReadOnly exception reported) if the document is read-only.
bool CheckWritable(Cfe* c);

enum BroadcastCode {
    BC_CURVE_PROPERTY = 11110, BC_CURVE_PRESENT_PROPERTY = 11120, BC_CURVE_POINT = 11130,
    BC_CURVE_CONTROL_POINT = 11140, BC_USERGAMMA_PROPERTY = 11150, BC_PARAMETER_PROPERTY = 11160,
    BC_CURVE_AUTOSEND = 11161, BC_USERMLUT_CHANGED = 11180
};

/// DLLExceptionType codes the engine reports (GUI names of CFEFormX/FormManagerX.DLLExceptionCallBackMethod;
/// the GUI enum takes these values). 4xxx0 codes = UIStudio's DLLExceptionType where a counterpart exists.
/// T = the GUI throws out of the callback (aborts the flow), R = the callback returns.
enum ExcType {
    EX_Info = 40700,                       // ignored
    EX_Information = 40710,                // R: box + parameter panel RestoreCoefficient
    EX_Warning = 40720,                    // R: box
    EX_InCaseException = 40730,            // T: box (generic failure, e.g. save I/O error)
    EX_NodeDataInputError = 40740,         // R: status bar
    EX_NodeDataModifyError = 40750,        // R: status bar
    EX_CameraTypeChangeException = 40760,  // R: box + restore camera type
    EX_UserGammaFileNotExist = 40770,      // T
    EX_SetMoveYWarning = 40780,            // R
    EX_AutoGenerateDataFailed = 40790,     // T
    EX_GenerateSameOrderException = 40800, // T (no box)
    EX_ValueIsOutOfRelativeRange = 40810,  // R
    EX_UserGammaConflict = 40820,          // T
    EX_SetCdlValueToNative = 40830,        // R
    EX_MLUTUpdateException = 40840,        // R
    EX_CfeIsReadOnly = 40850,              // R: box, broadcasts suppressed while shown
    EX_OutOfBoundException = 40030,        // R: box + RestoreCoefficient (100/600/1000 rewritten in log scale)
    EX_UserGammaCurveException = 40001,    // R
    EX_SetUserMoveYFailed = 40170,         // T ("ThePointCanNotMoveToThere")
    EX_SetGammaMoveYFailed = 40190,        // T ("GammaCurveCanNotMoveToThere")
    EX_CVPWARNINGIMPORTFAILED = 40180,     // T
    EX_MLUTFileExist = 40540,              // R
    EX_CDLSlopeNodeException = 40350, EX_CDLOffsetNodeException = 40360, EX_CDLPowerNodeException = 40370,
    EX_CDLSatNodeException = 40420, EX_LoadParameterNameError = 40380,
    EX_CDLErrorInLine = 40390,             // T; message = raw line text (no "key|args")
    EX_LoadDataBeginError = 40400, EX_LoadDataEmpty = 40410, EX_LoadTableType2Error = 40430,
    EX_LoadgMaxError = 40440, EX_LoadgMaxDataError = 40450, EX_LoadgSizeError = 40460,
    EX_LoadgSizeDataError = 40470, EX_LoadGammaError = 40480, EX_Loadr_g_bError = 40490,
    EX_DataIsLessThangSizeError = 40500, EX_DataIsMoreThangSizeError = 40510, EX_LutFileFomatError = 40520,
    EX_MLUTDisplaySpaceError = 40530, EX_RGBDataHasInvalidCharacterError = 40550,
    EX_RValueOutOfRangeError = 40560, EX_GValueOutOfRangeError = 40670, EX_BValueOutOfRangeError = 40680,
    EX_MAXvideoxOutOfBound = 40570, EX_MINvideoxOutOfBound = 40580, EX_MAXreflectOutOfBound = 40590,
    EX_MINreflectOutOfBound = 40600, EX_MAXcodeOutOfBound = 40610, EX_MINcodeOutOfBound = 40620,
    EX_TWcodeOutOfBound = 40630, EX_DIVcodeOutOfBound = 40640   // all T
};

/// Ask the user through the registered dialog callback; returns the DialogResult (1 OK, 2 Cancel, 6 Yes,
/// 7 No…), or the last SetDialogResult value when no callback is registered. buttons/icon = WinForms
/// MessageBoxButtons/MessageBoxIcon, title = resource key, msg = "key|arg…".
int32_t ShowDialog(int32_t buttons, int32_t icon, const ustr& title, const ustr& msg);

/// Warning text for a key from the warning XML ("" if unknown).
ustr WarningText(const ustr& key);

// Module save/load hooks (each module implements its own part; Save/Open call them in this order).
void SaveCurves(Writer& w, const CurveModel& m);
bool LoadCurves(Reader& r, CurveModel& m);
void SaveMlut(Writer& w, const MlutModel& m);
bool LoadMlut(Reader& r, MlutModel& m);
// View-mode hooks used by GetDrawZoneStatus / GetMLUTModelDrawZoneStatus (§3.9).
int32_t CurvesDrawZoneStatus(const CurveModel& m);   // CurvesVectorStyle
int32_t MlutDrawZoneStatus(const MlutModel& m);      // MLUTVectorStyle
