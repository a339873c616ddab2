/*
 * Draws a flat, borderless toolbar button with white text on a dark gray fill and a darker
 * outline. Mouse enter, click, double-click and up events reach the base handlers only while
 * ButtonEnable is true, on top of the filtering CamEditorButton already does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
	public class CDLLabelBtn : CamEditorButton
	{
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // CDLAddNewBtn
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(86, 40);
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

		}
        #endregion

        public CDLLabelBtn()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this dark gray replaces the Transparent back
            // color set there.
            this.BackColor = System.Drawing.Color.FromArgb(77, 79, 82);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (base.ButtonEnable)
            {
                base.OnMouseEnter(e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (base.ButtonEnable)
            {
                base.OnMouseClick(e);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (base.ButtonEnable)
            {
                base.OnMouseDoubleClick(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (base.ButtonEnable)
            {
                // CamEditorButton.OnMouseUp also drops every button but the left one.
                base.OnMouseUp(mevent);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Drawn after the base paint so the outline sits on top of the button face.
            ControlPaint.DrawBorder(pevent.Graphics, this.ClientRectangle, System.Drawing.Color.FromArgb(50, 52, 54), ButtonBorderStyle.Solid);
        }

    }
}
