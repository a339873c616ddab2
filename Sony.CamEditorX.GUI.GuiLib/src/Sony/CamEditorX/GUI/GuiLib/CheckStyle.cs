using System.Windows.Forms;
namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// CheckStyle.
    /// </summary>
    public enum CheckStyle
    {
        /// <summary>
        /// False.
        /// </summary>
        False,
        /// <summary>
        /// True.
        /// </summary>
        True
    }
}
