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
    }
}
