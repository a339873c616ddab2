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
        Triangle,
        /// <summary>Red rectangle: prompt for a slope problem (GammaEditorXPanel).</summary>
        RedBack = 3,
        /// <summary>Yellow rectangle: prompt for a max-point problem (GammaEditorXPanel).</summary>
        YellowBack = 4
    }
}
