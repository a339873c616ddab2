using System;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    /// <summary>
    /// Scroll type
    /// </summary>
    public enum SaturationScollState
    {
        /// <summary>
        /// mouse move
        /// </summary>
        ScollMouseMove = 0,

        /// <summary>
        /// mouse up
        /// </summary>
        ScollMouseUp = 1,

        /// <summary>
        /// none
        /// </summary>
        None = 2
    }

    /// <summary>
    /// Delegate when Saturation slider scroll
    /// </summary>
    /// <param name="ScrollValue">Scroll value</param>
    /// <param name="type">Scroll type</param>
    public delegate void SaturationSliderScrollEventHandler(float ScrollValue, SaturationScollState type);
}
