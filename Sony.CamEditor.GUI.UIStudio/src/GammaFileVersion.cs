namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// V3 is 1 and V2 is 2, so a larger value does not mean a later version. Unknown is -1.
    /// </summary>
    public enum GammaFileVersion
    {
        None = 0,
        GammaFileV3 = 1,
        GammaFileV2 = 2,
        UnkownGammaFileVersion = -1,
        /// <summary>
        /// Version-1 (pre type-2 series) gamma; not produced by the engine.
        /// </summary>
        VER1 = 3,
        /// <summary>
        /// Plane gamma (third list icon); not produced by the engine.
        /// </summary>
        PLANE = 4,
    }
}
