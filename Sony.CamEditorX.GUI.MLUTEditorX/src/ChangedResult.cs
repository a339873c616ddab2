namespace Sony.CamEditorX.GUI.MLUTEditorX
{
    /// <summary>
    /// Broadcast keys MLUTEditorXPanel reacts to (cast to int, looked up in the broadcast table);
    /// the values are the codes the engine puts into the broadcast buffer.
    /// </summary>
    public enum ChangedResult
    {
        /// <summary>
        /// A CDL or Dmin/Dmax value of the current MLUT changed; the value is the MLUT ID.
        /// </summary>
        CAMLOGIC_MLUT_CURVE_PARAM_CHANGED = 11175,
    }
}
