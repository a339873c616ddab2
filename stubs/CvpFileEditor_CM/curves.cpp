// Curves module (helper N2). Skeleton: fill in.
#include "engine.h"

void SaveCurves(Writer& w, const CurveModel& m) { w.Tag("CURVES"); w.Tag("ENDCURVES"); w.NL(); }
bool LoadCurves(Reader& r, CurveModel& m) { return r.Tag("CURVES") && r.Tag("ENDCURVES"); }
int32_t CurvesDrawZoneStatus(const CurveModel& m) { return 11060; /* VectorEmpty: skeleton has no curves */ }
