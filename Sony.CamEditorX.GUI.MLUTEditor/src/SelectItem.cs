namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Items of the "S-Log to" combo box of CDLPreviewPanel; the value is the item index.
    /// </summary>
    public enum SelectItem
    {
        /// <summary>
        /// Scene Linear
        /// </summary>
        SceneLin = 0,

        /// <summary>
        /// Cineon
        /// </summary>
        Cinen = 1,

        /// <summary>
        /// S-Log
        /// </summary>
        SLog = 2,
    }
}
