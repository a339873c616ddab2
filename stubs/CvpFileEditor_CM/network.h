// Camera network / FTP / sending (§3.11). Owner: helper N4. Skeleton: fill in.
// The camera IP and adapter strings are CommonControl::ip / ::adapter (persisted by core; lock
// CommonControl::settingsLock and call SaveSettings() after changing them).
#pragma once
#include "common.h"

/// Network state (lives in CommonControl::net). Must be thread-safe (§0.5).
struct NetModel {
};

/// Called by Exit/DeleteCommonControl before the singleton goes away: stop threads, drop callbacks.
void NetShutdown(NetModel& n);
