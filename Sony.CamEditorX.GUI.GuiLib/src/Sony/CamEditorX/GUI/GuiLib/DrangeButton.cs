/*
 * A flat 19x19 marker button whose background is one of four images, picked from two flags:
 * selected and approached. Its clickable shape is cut from that image. Mouse enter, move and down
 * set the flags, and leave clears approached, unless ProcessMouseMsg is off; every flag change
 * reselects the image and invalidates. On paint, the non-background pixels are traced once into a
 * cached path, which is applied as the window region. The constructor loads zoom cursors from
 * embedded resources, and DispCursor switches between them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Sony.CamEditor.GUI.UIStudio;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Reflection;

namespace Sony.CamEditorX.GUI.GuiLib
{	
    public class DrangeButton : CamEditorButton
    {
        private IContainer components;
        private CursorState m_DispCursor = CursorState.NoPointSelectedArea;
        /// <summary>
        /// By their key names, index 0 is normal, 1 hover, 2 selected and 3 selected with hover;
        /// SetBackImage depends on this order.
        /// </summary>
        private ImageList m_ImageList;
        private bool m_IsApproached;
        private bool m_IsSelected;
        private bool m_ProcessMouseMsg = true;
        private Cursor m_ZoomInCursor;
        private Cursor m_ZoomOutCursor;
        /// <summary>
        /// The outline is built from the first non-null background image and is not rebuilt when
        /// the image changes unless CalculateControlGraphicsPath is called again.
        /// </summary>
        private GraphicsPath m_GraphPath;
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DrangeButton));
            this.m_ImageList = new ImageList(this.components);
            base.SuspendLayout();
            this.m_ImageList.ImageStream = (ImageListStreamer) resources.GetObject("m_ImageList.ImageStream");
            this.m_ImageList.TransparentColor = Color.Transparent;
            this.m_ImageList.Images.SetKeyName(0, "edit_mark D-range normal.png");
            this.m_ImageList.Images.SetKeyName(1, "edit_mark D-range over.png");
            this.m_ImageList.Images.SetKeyName(2, "edit_mark D-range select.png");
            this.m_ImageList.Images.SetKeyName(3, "edit_mark D-range select over.png");
            base.FlatStyle = FlatStyle.Flat;
            base.Size = new Size(0x13, 0x13);
            base.ResumeLayout(false);
        }


        public bool IsApproached
        {
            get
            {
                return this.m_IsApproached;
            }
            set
            {
                this.m_IsApproached = value;
                this.SetBackImage();
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.m_IsSelected;
            }
            set
            {
                this.m_IsSelected = value;
                this.SetBackImage();
            }
        }
        public DrangeButton()
        {
            this.InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Names are matched by substring, so the last resource whose name contains the cursor
            // file name wins; with no match the cursor field stays null.
            foreach (string resourceName in assembly.GetManifestResourceNames())
            {
                if (resourceName.Contains("ZoomIn.cur"))
                {
                    this.m_ZoomInCursor = new Cursor(assembly.GetManifestResourceStream(resourceName));
                }
                if (resourceName.Contains("ZoomOut.cur"))
                {
                    this.m_ZoomOutCursor = new Cursor(assembly.GetManifestResourceStream(resourceName));
                }
            }
        }

        public CursorState DispCursor
        {
            get
            {
                return this.m_DispCursor;
            }
            set
            {
                // Only ZoomIn and ZoomOut select a loaded cursor; every other state shows the
                // crosshair.
                CursorState state = value;
                switch (state)
                {
                    case CursorState.ZoomIn:
                        base.Cursor = this.m_ZoomInCursor;
                        return;

                    case CursorState.ZoomOut:
                        base.Cursor = this.m_ZoomOutCursor;
                        return;
                }
                base.Cursor = Cursors.Cross;
            }
        }

        public bool ProcessMouseMsg
        {
            get
            {
                return this.m_ProcessMouseMsg;
            }
            set
            {
                this.m_ProcessMouseMsg = value;
            }
        }
        private void SetBackImage()
        {
            // The mapping is: selected and approached gives image 3, selected alone gives 2,
            // approached alone gives 1, and neither gives 0.
            if (this.m_IsSelected)
            {
                if (this.m_IsApproached)
                {
                    base.BackgroundImage = this.m_ImageList.Images[3];
                }
                else
                {
                    base.BackgroundImage = this.m_ImageList.Images[2];
                }
            }
            else if (this.m_IsApproached)
            {
                base.BackgroundImage = this.m_ImageList.Images[1];
            }
            else
            {
                base.BackgroundImage = this.m_ImageList.Images[0];
            }
            // Invalidate forces a repaint, so OnPaint shows the new image and can build the
            // outline from it.
            base.Invalidate();
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Until a flag has been set, BackgroundImage is null, no path is built and the region
            // is left as it is; the first paint after an image exists builds the path.
            if (this.m_GraphPath == null)
            {
                CalculateControlGraphicsPath();
            }
            if (this.m_GraphPath != null)
            {
                // A new Region is made from the cached path on each paint, which limits drawing
                // and mouse hits to the traced shape.
                this.Region = new Region(this.m_GraphPath);
            }
            base.OnPaint(pevent);
        }

        public void CalculateControlGraphicsPath()
        {
            if (this.BackgroundImage != null)
            {
                this.m_GraphPath = new GraphicsPath();
                // The cast expects the background to be a Bitmap, and the top-left pixel is taken
                // as the background key colour.
                Bitmap image = (Bitmap)this.BackgroundImage;
                Color c = image.GetPixel(0, 0);
                int startX = 0;
                for (int i = 0; i < image.Height; i++)
                {
                    startX = 0;
                    for (int j = 0; j < image.Width; j++)
                    {
                        // A run starts at the first pixel that differs from the key colour and
                        // ends at the next key-coloured pixel or at the right edge.
                        if (image.GetPixel(j, i) != c)
                        {
                            startX = j;
                            int endX = j;
                            endX = startX;
                            while (endX < image.Width)
                            {
                                if (image.GetPixel(endX, i) == c)
                                {
                                    break;
                                }
                                endX++;
                            }
                            int rectLeft = startX;
                            int rectRight = endX;
                            // The run is widened by one pixel on each side where that stays inside
                            // the image. For example, with width 19 and pixels 5 to 9 differing,
                            // endX is 10, so the rectangle starts at x 4 with width 7 and is one
                            // pixel high.
                            if (startX > 0)
                            {
                                rectLeft = startX - 1;
                            }
                            if (endX < (image.Width - 1))
                            {
                                rectRight = endX + 1;
                            }
                            this.m_GraphPath.AddRectangle(new Rectangle(rectLeft, i, rectRight - rectLeft, 1));
                            // Setting j to endX lets the loop increment step past the key-coloured
                            // pixel that ended the run.
                            j = endX;
                        }
                    }
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (this.m_ProcessMouseMsg)
            {
                this.IsApproached = true;
            }
        }
        /// <summary>
        /// Movement sets approached again, so the hover image returns if the flag was cleared from
        /// outside while the pointer was still over the button.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            if (this.m_ProcessMouseMsg)
            {
                this.IsApproached = true;
            }
        }
        /// <summary>
        /// Pressing only ever sets IsSelected; no handler in this class clears it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (this.m_ProcessMouseMsg)
            {
                this.IsSelected = true;
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (this.m_ProcessMouseMsg)
            {
                this.IsApproached = false;
            }
        }
    }
}
