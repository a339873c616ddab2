namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// The MLUT list asks its owner to recompute the toolbar buttons.
    /// </summary>
    public delegate void RefreshBtnInMLList();
}
