namespace Sony.CamEditorX.GUI.MLInfo
{
    /// <summary>
    /// Broadcast keys of the MLUT catalogue that MLInfo reacts to. They are compared uncast with
    /// the int keys of the broadcast table, so they are int constants, not enum members; the
    /// values are the codes the engine puts into the broadcast buffer.
    /// </summary>
    public static class CatalogChangeEvent
    {
        /// <summary>
        /// An MLUT became current; the value is the MLUT ID.
        /// </summary>
        public const int LCH_LUT_ACTIVATE = 11173;

        /// <summary>
        /// The current MLUT or MLUT group changed; the value is the activated group ID (0 = none).
        /// </summary>
        public const int LCH_LCH_LUT_ACTIVATED = 11174;
    }
}
