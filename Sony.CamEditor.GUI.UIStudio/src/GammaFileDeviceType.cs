namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// None is 0, so a default value means no device. SRW9000 is last at 6.
    /// </summary>
    public enum GammaFileDeviceType
    {
        None = 0,
        F23_F35 = 1,
        HDC1000Serial = 2,
        HDWF900 = 3,
        HDCF950 = 4,
        GENESIS = 5,
        SRW9000 = 6,
        /// <summary>
        /// SDTI device and the camera itself; not produced by the engine.
        /// </summary>
        SDTI = 7,
        Camera = 8,
    }
}
