// The user-gamma module's view of the curve module (curves.h): names, ids, versions, copies.
#include "engine.h"

int32_t UgCurveId(Cfe* c, const ustr& name)
{
    const Curve* k = c ? c->curves.Find(name) : nullptr;
    return k ? k->id : 0;
}
ustr UgCurveName(Cfe* c, int32_t id)
{
    const Curve* k = c ? c->curves.FindId(id) : nullptr;
    return k ? k->name : ustr();
}
int32_t UgCurveVersion(Cfe* c, int32_t id)
{
    const Curve* k = c ? c->curves.FindId(id) : nullptr;
    return k ? k->shape.fileVersion : -1;
}
std::shared_ptr<void> UgCurveCopyOut(Cfe* c, int32_t id)
{
    const Curve* k = c ? c->curves.FindId(id) : nullptr;
    return k ? std::shared_ptr<void>(std::make_shared<Curve>(*k)) : nullptr;
}
int32_t UgCurvePasteIn(Cfe* c, const std::shared_ptr<void>& data, const ustr& name)
{
    return c && data ? CurvesPasteCopy(c, *(const Curve*)data.get(), name) : 0;
}
void UgShowUserGamma(Cfe* c, const std::vector<int32_t>& curveIds)
{
    CurvesShow(c, ZONE_USERGAMMA_PREVIEW, curveIds, 0);
}
