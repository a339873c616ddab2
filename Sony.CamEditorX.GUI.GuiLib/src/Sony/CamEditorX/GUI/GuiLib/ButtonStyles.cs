using System.Windows.Forms;
using Sony.CamEditorX;
using Sony.CamEditorX.GUI.GuiLib;
namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// Button Style.
    /// </summary>
    public enum ButtonStyles
    {
        /// <summary>
        /// Normal Style.
        /// </summary>
        NormalStyle,
        /// <summary>
        /// User Gamma Style.
        /// </summary>
        UserGammaStyle,

    }
}
