using System.Windows.Forms;
namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// Channel.
    /// </summary>
    public enum Channel
    {
        /// <summary>
        /// RGB.
        /// </summary>
        RGB,
        /// <summary>
        /// R.
        /// </summary>
        R,
        /// <summary>
        /// G.
        /// </summary>
        G,
        /// <summary>
        /// B.
        /// </summary>
        B
    }
}
