// Network module (helper N4). Skeleton: fill in.
#include "engine.h"

void NetShutdown(NetModel& n) { /* skeleton: no threads yet */ }
