namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// The MLUT group list has no current group any more (the last one was deleted).
    /// </summary>
    public delegate void SetNowUserMLUTNullEventHandler();
}
