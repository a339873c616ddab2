namespace Sony.CamEditorX.GUI.CFEFormX
{
    /// <summary>
    /// Broadcast codes that FormManagerX.UpdateUICallBack reads itself.
    /// </summary>
    public enum SetConstant
    {
        /// <summary>
        /// The MLUTs changed: both the gamma and the MLUT panels refresh.
        /// </summary>
        UPDATE_MLUT = 11185
    }
}
