namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// File format MonitorLutListControl.ExportFile writes an MLUT in.
    /// </summary>
    public enum ExportFileType
    {
        /// <summary>
        /// Monitor LUT file (*.lut).
        /// </summary>
        MLut = 0,

        /// <summary>
        /// ASC CDL file (*.cdl).
        /// </summary>
        CDL = 1,
    }
}
