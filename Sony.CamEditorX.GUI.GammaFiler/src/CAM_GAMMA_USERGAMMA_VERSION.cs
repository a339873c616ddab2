namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// User gamma versions as the engine reports them in UserGammaProperty.UserGammaVersion.
    /// </summary>
    public static class CAM_GAMMA_USERGAMMA_VERSION
    {
        /// <summary>
        /// Type 2 user gamma (GammaFileVersion.GammaFileV2)
        /// </summary>
        public const int CAM_GAMMA_USERGAMMA_VERSION_2 = 2;
    }
}
