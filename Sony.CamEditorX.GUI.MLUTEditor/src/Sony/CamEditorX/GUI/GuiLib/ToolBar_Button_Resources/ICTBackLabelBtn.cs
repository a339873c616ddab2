using System;
using System.Windows.Forms;
using System.Drawing;
using Sony.CamEditorX.GUI.GuiLib;
namespace Sony.CamEditorX.GUI.GuiLib.ToolBar_Button_Resources
{
    // in toolbar the background of button should refer to IC&T component, which need not 
    // mouse event and pop up dialog box
    public  class ICTBackLabelBtn : CamEditorButton
    {
        // initialize component
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.ICT_component;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(190, 30);
            this.UseVisualStyleBackColor = false;      
            this.ResumeLayout(false);
        }


        // in order to let toolstrip drawing it provided by camedit button because toolstrip send changed event when add camedit button
        public  ICTBackLabelBtn():base()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so this opaque gray replaces the Transparent back
            // color set there.
            this.BackColor = Color.FromArgb(77, 79, 82);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Every mouse override forwards to the base only while ButtonEnable is true, so a
            // disabled button shows no hover and raises no click or mouse-up events.
            if (ButtonEnable)
            {
                base.OnMouseEnter(e);
            }
        }
        protected override void OnMouseClick(MouseEventArgs e) 
        {
            if (ButtonEnable)
            {

                base.OnMouseClick(e);
            }
        }
        protected override void OnMouseDoubleClick(MouseEventArgs e) 
        {
            if (ButtonEnable)
            {
                base.OnMouseDoubleClick(e);
            }
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (ButtonEnable)
            {
                base.OnMouseUp(mevent);
            }
        }
        protected override void OnPaint(PaintEventArgs pevent) 
        {
            // Painting is not gated by ButtonEnable, so the background image is drawn in every
            // state.
            base.OnPaint(pevent);
        }
    }
}
