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
        Fill,
        /// <summary>Look-and-feel styles of the panels and toolbars: drawn like any style other than LeftBottom.</summary>
        Blue = 7,
        NormalStyle = 8,
        PanelCaptionStyle = 9,
        SIMPLE = 10,
        ToolBar = 11,
        Flat = 12,
        ListView = 13,
        MainPanel = 14,
        SubPanel = 15,
        NONE = 16,
        MainFormToolBar = 17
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
        HasBorder,
        /// <summary>Border on the top edge only (NetWorkPanelX); CamEditorPanel draws a border only for HasBorder.</summary>
        Top = 2,
        /// <summary>Border of a closable panel (GammaEditorXPanel); CamEditorPanel draws a border only for HasBorder.</summary>
        CloseShow = 3
    }
}
