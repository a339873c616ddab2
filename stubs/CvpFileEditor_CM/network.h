// Camera network / FTP / sending (§3.11).
// The camera is a device reached over TCP (its stand-in: stubs/camera/camera_server.py, line protocol
// described there). Address: the IP the user sets (SetServerIP, else CommonControl::ip); port:
// $CAMEDITOR_CAMERA_PORT, else 50021. A search thread keeps a connection to the camera, polls its state and
// fires the connection / gamma-info / MLUT-info callbacks on change; sends use their own short connection.
// The camera IP and adapter strings are CommonControl::ip / ::adapter (persisted by core; lock
// CommonControl::settingsLock while touching them, release it, then call SaveSettings(), which takes
// the same non-recursive lock).
#pragma once
#include "common.h"
#include <memory>

struct NetState;   // network.cpp; shared with the search thread, so it outlives the CommonControl

/// Network state (lives in CommonControl::net). Must be thread-safe (§0.5).
struct NetModel {
    std::shared_ptr<NetState> s;
    NetModel();
};

/// Called by Exit/DeleteCommonControl before the singleton goes away: stop threads (a running callback is
/// waited for), drop callbacks.
void NetShutdown(NetModel& n);
