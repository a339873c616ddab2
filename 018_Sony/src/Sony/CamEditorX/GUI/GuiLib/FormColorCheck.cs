using System.Windows.Forms;
namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// Control Style.
    /// </summary>
    public enum ControlStyle
    {
        /// <summary>
        /// Top.
        /// </summary>
        Top,
        /// <summary>
        /// LeftBottom
        /// </summary>
        LeftBottom,
        /// <summary>
        /// RightBottom.
        /// </summary>
        RightBottom,
        /// <summary>
        /// Bottom
        /// </summary>
        Bottom,
        /// <summary>
        /// Left
        /// </summary>
        Left,
        /// <summary>
        /// Right
        /// </summary>
        Right,
        /// <summary>
        /// Fill
        /// </summary>
        Fill
    }
    /// <summary>
    /// Control Border.
    /// </summary>
    public enum ControlBorder
    {
        /// <summary>
        /// No Border.
        /// </summary>
        NoBorder,
        /// <summary>
        /// Has Border.
        /// </summary>
        HasBorder
    }
}
