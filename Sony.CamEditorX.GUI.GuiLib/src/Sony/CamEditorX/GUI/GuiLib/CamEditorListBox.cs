#region

using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// This definition is used for CamEditorListBox control.
    /// </summary>
    public class CamEditorListBox : ListBox
    {
        /// <summary>
        /// CamEditorListBox constructor network
        /// </summary>
        public CamEditorListBox() : base()
        {
            // Double buffering with all painting in WM_PAINT keeps the list from flickering while
            // items are redrawn.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }
    }
}
