using System.Drawing;
using System.Windows.Forms;
namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// Prompt type.
    /// </summary>
    public enum PromptType
    {
        /// <summary>
        /// None.
        /// </summary>
        None,
        /// <summary>
        /// Rectangle.
        /// </summary>
        Rectangle,
        /// <summary>
        /// Triangle.
        /// </summary>
        Triangle
    }
}
