using System;
using UIStudio = Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Delegate when Edit panel is changed
    /// </summary>
    /// <param name="value">value</param>
    /// <param name="type">CDL type</param>
    public delegate void UpdateCDLEditPanelEventHandler(float value, UIStudio.CDLParaType type);
}
