/*
 * Swaps the button's background image among normal, pushed, mouse-over and disabled resource
 * images, based on mouse events and the enable flag inherited from CamEditorButton. Setting
 * BtnEnabled writes that flag and shows the normal or disabled image at once. Each mouse override
 * then picks the image for the new pointer state, and shows the disabled image whatever the
 * pointer does while the flag is false. The base handler runs after the image is swapped.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;

namespace Sony.CamEditorX.GUI.MLUTEditor.CustomControl
{
    public class CDLODTBtn : CamEditorButton
    {
        #region field
        /// <summary>
        /// Created by InitializeComponent and disposed by Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        #endregion

        /// <summary>
        /// Returning false stops WinForms from drawing a focus rectangle over the image face, even
        /// when the button has keyboard focus.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Setting this also resets the image, so the face matches the new state without waiting
        /// for the next mouse event.
        /// </summary>
        public bool BtnEnabled
        {
            get
            {
                return ButtonEnable;
            }
            set
            {
                ButtonEnable = value;
                if (value)
                {
                    this.BackgroundImage = Properties.Resources.button_OCT_normal;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.button_OCT_disabled;
                }
            }
        }

        public CDLODTBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pushed image appears only when enabled; a disabled button keeps its disabled look
        /// while pressed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent) 
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = Properties.Resources.button_OCT_pushed;
            }
            else
            {
                this.BackgroundImage = global::Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.button_OCT_disabled;
            }
         
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Release shows the mouse-over image, not the normal one; the normal image returns only in
        /// OnMouseLeave.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if(ButtonEnable)
            {
                this.BackgroundImage = global::Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.button_OCT_mouseover;
            }
            else
            {
                this.BackgroundImage = global::Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.button_OCT_disabled;
            }
            
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = global::Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.button_OCT_mouseover;
            }
            else
            {
                this.BackgroundImage = global::Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.button_OCT_disabled;
            }
            
            base.OnMouseHover(e);
        }

        /// <summary>
        /// Leaving restores the normal image, which undoes the pushed or mouse-over face set by the
        /// other overrides.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (ButtonEnable)
            {
                this.BackgroundImage = global::Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.button_OCT_normal;
            }
            else
            {
                this.BackgroundImage = global::Sony.CamEditorX.GUI.MLUTEditor.Properties.Resources.button_OCT_disabled;
            }
            
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, not on finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
