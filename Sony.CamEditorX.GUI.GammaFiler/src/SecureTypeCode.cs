namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Bits of a curve's secure code (CurveSecureCode).
    /// </summary>
    public enum SecureTypeCode
    {
        /// <summary>
        /// Reserved curve: it may be shown but not opened for editing
        /// </summary>
        Lock_Can_Be_Edited = 128,
        /// <summary>
        /// The curve may not be exported
        /// </summary>
        Lock_Security_Access = 256
    }
}
