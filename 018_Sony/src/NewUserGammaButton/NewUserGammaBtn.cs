using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Properties;


namespace NewUserGammaButton
{
	public partial class NewUserGammaBtn : CamEditorButton
    {
        /// <summary>
        /// Handlers are detached on both dispose paths, unlike the background picture.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Disposing the background also disposes the resource picture in use.
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();	// Release resources
                    this.BackgroundImage = null;
                }
            }

            this.MouseLeave -= new EventHandler(this.OnMouseLeave);
            this.MouseDown -= new MouseEventHandler(this.OnMouseDown);
            this.MouseHover -= new EventHandler(this.OnMouseHover);
            this.MouseUp -= new MouseEventHandler(this.OnMouseUp);
            base.Dispose(disposing);
            System.GC.Collect();
        }
    }
}
