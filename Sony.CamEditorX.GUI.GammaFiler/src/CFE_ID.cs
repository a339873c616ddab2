namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Keys of the engine's change notifications that carry an object id.
    /// </summary>
    public enum CFE_ID
    {
        /// <summary>
        /// The selected user gamma changed; the value is its id (0 = keep the current one).
        /// </summary>
        USERGAMMAFILE_ID_SELECTED = 11188
    }
}
