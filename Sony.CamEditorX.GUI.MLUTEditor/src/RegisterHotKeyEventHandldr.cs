namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Register hot keys
    /// </summary>
    public delegate void RegisterHotKeyEventHandldr();
}
