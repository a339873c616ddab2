namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// An MLUT slot of the selected group was clicked.
    /// </summary>
    /// <param name="mlutName">name of the MLUT in that slot</param>
    public delegate void SetSelectedMonitorLUTEventHandler(string mlutName);
}
