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
        /// <summary>
        /// The maximum point went past its limit or onto another point.
        /// </summary>
        MaxPointExceed = 6,
        MaxPointCollision = 7,
        /// <summary>
        /// The engine refused a value typed into the point boxes.
        /// </summary>
        NodeDataInputError = 8,
        /// <summary>
        /// The engine refused a point move.
        /// </summary>
        NodeDataModifyError = 9,
    }
}
