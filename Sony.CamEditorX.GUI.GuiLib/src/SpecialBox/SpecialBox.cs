using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
namespace SpecialBox
{
    /// <summary>
    /// The SpecialClickEventHandler delegate.
    /// </summary>
    /// <param name="sender">the sender</param>
    /// <param name="e">the Event args</param>
    [CLSCompliant(true)]
    public delegate void SpecialClickEventHandler(object sender, EventArgs e);
    /// <summary>
    /// The SpecialDbClickEventHandler delegate.
    /// </summary>
    /// <param name="sender">the sender</param>
    /// <param name="e">the Event args</param>
    [CLSCompliant(true)]
    public delegate void SpecialDbClickEventHandler(object sender, EventArgs e);
    /// <summary>
    /// The SpecialKeyUpEventHandler delegate.
    /// </summary>
    /// <param name="e">keyevents event args</param>
    [CLSCompliant(true)]
    public delegate void SpecialKeyUpEventHandler(KeyEventArgs e);
    /// <summary>
    /// The SpecialTextLeftClickEventHandler delegate.
    /// </summary>
    /// <param name="left">the left flag</param>
    [CLSCompliant(true)]
    public delegate void SpecialTextLeftClickEventHandler(bool left);
}
