using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;

namespace ExportToMsButton
{
	public partial class ExportToMsBtn : CamEditorButton
    {
        /// <summary>
        /// Handlers are detached only on the disposing path, before the container and background
        /// picture are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.MouseLeave -= new EventHandler(this.OnMouseLeave);
                this.MouseDown -= new MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new EventHandler(this.OnMouseHover);
                this.MouseUp -= new MouseEventHandler(this.OnMouseUp);
                components.Dispose();
                // Disposing the background also disposes the picture the resources property
                // returned.
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();	// Release resources
                    this.BackgroundImage = null;
                }
                
            }
            base.Dispose(disposing);
            System.GC.Collect();
        }
    }
}
