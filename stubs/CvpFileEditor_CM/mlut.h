// User gammas, selected-gamma slots, MLUTs, MLUT groups, CDL, Dmin/Dmax, MLUT import/export.
// Owner: helper N3. Skeleton: fill in.
#pragma once
#include "common.h"

/// User gammas + MLUT state of one document (lives in Cfe::mlut).
struct MlutModel {
};

/// Copied user gammas with their curves (lives in CommonControl::userGammaClip).
struct UserGammaClipboard {
};

void SaveMlut(Writer& w, const MlutModel& m);
bool LoadMlut(Reader& r, MlutModel& m);
int32_t MlutDrawZoneStatus(const MlutModel& m);      // MLUTVectorStyle for GetMLUTModelDrawZoneStatus
