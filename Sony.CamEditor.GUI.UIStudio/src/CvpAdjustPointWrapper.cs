namespace Sony.CamEditor.GUI.UIStudio
{
    /// <summary>
    /// Holds no state; constructing it has no side effects.
    /// </summary>
    public class CvpAdjustPointWrapper
    {
        /// <summary>
        /// Initializes a new instance of the CvpAdjustPointWrapper class.
        /// </summary>
        public CvpAdjustPointWrapper()
        {
        }
    }
}
