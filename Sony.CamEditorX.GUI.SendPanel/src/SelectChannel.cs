namespace Sony.CamEditorX.GUI.SendPanel
{
    /// <summary>
    /// Gamma table slot of the camera that SelectPanelX shows as selected; the values are the
    /// slot numbers the camera reports (0 = none).
    /// </summary>
    public enum SelectChannel
    {
        /// <summary>
        /// No slot selected
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Slot 1
        /// </summary>
        CHANNELONE = 1,
        /// <summary>
        /// Slot 2
        /// </summary>
        CHANNELTWO = 2,
        /// <summary>
        /// Slot 3
        /// </summary>
        CHANNELTHREE = 3,
        /// <summary>
        /// Slot 4
        /// </summary>
        CHANNELFOUR = 4,
        /// <summary>
        /// Slot 5
        /// </summary>
        CHANNELFIVE = 5
    }
}
