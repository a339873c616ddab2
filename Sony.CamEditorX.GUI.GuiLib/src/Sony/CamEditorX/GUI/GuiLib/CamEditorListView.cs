#region

using System.Windows.Forms;

#endregion

namespace Sony.CamEditorX.GUI.GuiLib
{
    /// <summary>
    /// This definition is used for CamEditorListView control: the list view of the gamma and
    /// monitor LUT lists, double buffered like CamEditorListBox.
    /// </summary>
    public class CamEditorListView : ListView
    {
        /// <summary>
        /// CamEditorListView constructor network
        /// </summary>
        public CamEditorListView() : base()
        {
            // Double buffering with all painting in WM_PAINT keeps the list from flickering while
            // rows are added, sorted or reselected.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
        }
    }
}
