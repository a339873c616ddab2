using System;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Delegate when return to CDL
    /// </summary>
    public delegate void ReturnToCDLPreviewPanelEventHandler();
}
