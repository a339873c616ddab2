namespace Sony.CamEditorX.GUI.MLUTEditor
{
   /// <summary>
   /// CDL editior state
   /// </summary>
    public enum CDLParameterState
    {
        /// <summary>
        /// Normal state
        /// </summary>
        CDL_NONE_STATE  = 0,

        /// <summary>
        /// Slop state
        /// </summary>
        CDL_SLOP_STATE  = 1,

        /// <summary>
        /// Lift state
        /// </summary>
        CDL_LIFT_STATE  = 2,

        /// <summary>
        /// Offset state
        /// </summary>
        CDL_OFFSET_STATE = 3,

        /// <summary>
        /// Power state
        /// </summary>
        CDL_POWER_STATE  = 4,

    }
}
