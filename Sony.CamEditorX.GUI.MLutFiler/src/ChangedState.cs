namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// Broadcast keys of the MLUT list (cast to int, looked up in the broadcast table); the value
    /// stored with each key is the MLUT ID. The values are the codes the engine broadcasts.
    /// </summary>
    public enum ChangedState
    {
        /// <summary>
        /// An MLUT was created (new or imported).
        /// </summary>
        NEW = 11170,

        /// <summary>
        /// Name, comment, gammas or CDL of an MLUT changed.
        /// </summary>
        CONTENTSMODIFY = 11171,

        /// <summary>
        /// An MLUT was deleted.
        /// </summary>
        DELETE = 11172,
    }
}
