namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Icon of a gamma data row: the index into the list's image list, in the order the images
    /// are added (type 2, type 3, plane).
    /// </summary>
    public enum CAM_CURVE_GAMMA_MARK_TYPE
    {
        /// <summary>
        /// Type 2 gamma (GammaFileV2)
        /// </summary>
        THREE = 0,
        /// <summary>
        /// Type 3 gamma (GammaFileV3)
        /// </summary>
        ALFA = 1,
        /// <summary>
        /// Plane gamma
        /// </summary>
        POSTPLANE = 2
    }
}
