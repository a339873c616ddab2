using System;
using UIstudio = Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Delegate when typechange done
    /// </summary>
    public delegate void CDLParaTypeChangedEventhandler(UIstudio.CDLParaType paramType);
}
