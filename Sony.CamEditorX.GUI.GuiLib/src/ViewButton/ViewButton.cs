/*
 * A flat, borderless button whose properties are applied from the class resources and whose four
 * mouse handlers are wired at initialization, where its background image is also cleared.
 */
using System;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

namespace ViewButton
{
	public partial class ViewButton : CamEditorButton
    {
        System.ComponentModel.ComponentResourceManager m_MyResources;

        bool ViewH;
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached and any background image released only when disposing with a
            // non-null container, and garbage collection is forced afterwards either way.
            if (disposing && (components != null))
            {
                this.MouseLeave -= new EventHandler(this.OnMouseLeave);
                this.MouseDown -= new MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new EventHandler(this.OnMouseHover);
                this.MouseUp -= new MouseEventHandler(this.OnMouseUp);
                components.Dispose();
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
