using System;
using UIStudio = Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Delegate when CDL Edit Panel switch to other panel
    /// </summary>
    /// <param name="paramType">current CDL parameter type</param>
    /// <param name="cdlEditState">current cdl state. If the state is none , in preview state.Else in edit state</param>
    public delegate void SwitchToEditPanelEventHandler(UIStudio.CDLParaType paramType, bool cdlEditState);
}
