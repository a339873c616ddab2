using System;
using UIStudio = Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
   /// <summary>
    /// Delegate when UpdateSLOPMBtn is changed
   /// </summary>
   /// <param name="paramType">CDL type</param>
    public delegate void UpdateSLOPMBtnEventHandler(UIStudio.CDLParaType paramType);
}
