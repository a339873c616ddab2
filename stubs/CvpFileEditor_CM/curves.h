// Curves (gamma data), adjust points, editing, undo/redo, curve clipboard, curve import/export.
// Owner: helper N2. Skeleton: fill in.
#pragma once
#include "common.h"

/// All curves of one document (lives in Cfe::curves).
struct CurveModel {
};

/// Copied curves (cross-document; lives in CommonControl::curveClip).
struct CurveClipboard {
};

void SaveCurves(Writer& w, const CurveModel& m);
bool LoadCurves(Reader& r, CurveModel& m);
int32_t CurvesDrawZoneStatus(const CurveModel& m);   // CurvesVectorStyle for GetDrawZoneStatus
