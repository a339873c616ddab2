namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Valide is 0, so a default value reads as valid. The other values run from 1 to 5.
    /// </summary>
    public enum CurveValideState
    {
        Valide = 0,
        SlopeLower = 1,
        SlopeHigher = 2,
        OnePointLower = 3,
        MouseOutOfRange = 4,
        Error = 5,
    }
}
