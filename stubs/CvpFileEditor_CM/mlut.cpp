// MLUT / user-gamma module (helper N3). Skeleton: fill in.
#include "engine.h"

void SaveMlut(Writer& w, const MlutModel& m) { w.Tag("MLUT"); w.Tag("ENDMLUT"); w.NL(); }
bool LoadMlut(Reader& r, MlutModel& m) { return r.Tag("MLUT") && r.Tag("ENDMLUT"); }
int32_t MlutDrawZoneStatus(const MlutModel& m) { return 11111; /* VECTOREMPTY: skeleton has no MLUTs */ }
