using System;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Delegate when Sup tool bar btn state is changed
    /// </summary>
    /// <param name="bVisilbe">Is visible</param>
    /// <param name="bEnable">Is enable</param>
    public delegate void UpdateToolBarBtnStateEventHandler(bool bVisilbe, bool bEnable);
}
