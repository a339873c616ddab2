/*
 * A flat 34x34 button that trims itself to the shape of its Image. On each paint it builds a path
 * from the image's opaque pixels and makes it the control's Region, so only those parts are drawn
 * and respond to the mouse. The colour of the top-left pixel counts as transparent. The mouse and
 * key overrides that are empty do not call the base Button, so those input routes raise no events.
 * The control cannot take focus, and its cursor is set to Hand on each paint and to Arrow when the
 * mouse enters.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Sony.CamEditor.GUI.UIStudio
{
    public class MessageIconBtn : Button
    {
        /**
         * @brief Cコンストラクタ
         */
        public MessageIconBtn()
        {
            InitializeComponent();
            
            this.SetStyle(ControlStyles.Selectable, false);
        }

        /**
			* @param[in] pevent Paint event data
		
			* @retval None
			
			* @note	 Shows the hand cursor and clips the control region
			*        to the opaque parts of the button image.
        */
        protected override void OnPaint(PaintEventArgs pevent)
        {
            this.Cursor = Cursors.Hand;

            if (this.Image != null)
            {
                // The cast throws if Image is not a Bitmap, and the whole image is scanned pixel
                // by pixel on every paint.
                GraphicsPath graphicsPath = CalculateControlGraphicsPath((Bitmap)Image);
                if (graphicsPath != null)
                {
                    this.Region = new System.Drawing.Region(graphicsPath);
                }
            }
            base.OnPaint(pevent);
        }

        /**
         * @param[in] bitmap Image whose top-left pixel gives the transparent color
		 *
         * @retval Path made of the opaque parts of the image
		 *
         * @note Creates a complicated region with a lot of small rectangles around the
                 visible parts of a control.
        */

        public GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
        {
            GraphicsPath path = new GraphicsPath();
            if (bitmap != null)
            {
                // A pixel counts as transparent only when its colour equals this one exactly.
                Color colorTransparent = bitmap.GetPixel(0, 0);
                int colOpaquePixel = 0;
                for (int row = 0; row < bitmap.Height; row++)
                {
                    // Each row is scanned on its own, and every opaque run found becomes a
                    // rectangle one pixel tall.
                    colOpaquePixel = 0;

                    for (int col = 0; col < bitmap.Width; col++)
                    {
                        if (bitmap.GetPixel(col, row) != colorTransparent)
                        {
                            colOpaquePixel = col;                            
                            int colNext = col;                            

                            colNext = colOpaquePixel;
                            // Walks right from the first opaque pixel to the next transparent
                            // pixel or to the right edge, whichever comes first.
                            for (colNext = colOpaquePixel;
                                colNext < bitmap.Width;
                                colNext++)
                            {
                                if (bitmap.GetPixel(colNext, row) == colorTransparent)
                                {
                                    break;
                                }
                            }
                            path.AddRectangle(new Rectangle(colOpaquePixel,
                                    row, colNext - colOpaquePixel, 1));
                            // The outer col++ then skips colNext, which is known to be
                            // transparent. For example, in a row T O O T O of width 5, the runs
                            // (1,2) and (4,1) are added.
                            col = colNext;
                        }
                    }
                }
            }
            return path;
        }

        #region Event Handlers
        /// <summary>
        /// This and the other empty overrides swallow the input without calling the base handlers.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
        }
        

        protected override void OnMouseHover(EventArgs e)
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The next OnPaint sets the cursor back to Hand.
            this.Cursor = Cursors.Arrow;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
        }

        protected override void OnMouseLeave(EventArgs e)
        {
        }
        

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
        }

        protected override void OnChangeUICues(UICuesEventArgs e)
        {
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
        }
              

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
        }

        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MessageIconBtn
            // 
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(34, 34);       
            this.ResumeLayout(false);

        }

        /// 
        /// Required designer variable.
        /// 
        private IContainer components = null;

        #endregion
    }

}
