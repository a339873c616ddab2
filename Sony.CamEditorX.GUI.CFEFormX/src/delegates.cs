namespace Sony.CamEditorX.GUI.CFEFormX
{
    /// <summary>
    /// Takes no arguments; the handler decides what to hide.
    /// </summary>
    public delegate	void HideMainFormMenuEventHandler();
    /// <summary>
    /// called when user click switch button.
    /// </summary>
    public delegate void SwithUGMLEditModeEventHandler(bool usergammaEdit);
}
