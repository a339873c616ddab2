using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GammaEditor;
using Sony.CamEditorX.GUI.GammaEditorX;
using Sony.CamEditorX.GUI.Preview;
using Xunit;
using static CamEditorX.Tests.UiTest;

namespace CamEditorX.Tests
{
    /// <summary>
    /// The gamma editor (GammaEditorXPanel with its graph, rulers, parameter panel and GTInfo)
    /// beside the zoom manager, wired as CFEFormX wires them, on a document of the engine stand-in.
    /// </summary>
    [Collection("UI")]
    public class GammaEditorTests : IDisposable
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        private static readonly string Shots = Path.Combine(Path.GetTempPath(), "GammaEditorShots");
        private readonly string m_Dir;
        private readonly IntPtr m_Cfe;
        private Form m_Form;
        private GammaEditorXPanel m_Editor;
        private ZoomManager m_Zoom;
        private UpdateUICallbackHandle m_Broadcast;
        private SizeF m_DrawArea;
        private PointF m_Scroll;
        private PointF m_RulerStart;
        private PointF m_RulerEnd;

        public GammaEditorTests()
        {
            TestInstall.Ensure();
            Directory.CreateDirectory(Shots);
            m_Dir = TestInstall.TempDir("GammaEditorTests");
            m_Cfe = TestInstall.NewDocument(m_Dir, "Untitled1.ce2");
        }

        public void Dispose()
        {
            if (m_Form != null) m_Form.Dispose();
            Directory.Delete(m_Dir, true);
        }

        #region helpers

        private GammaEditorPanelX Graph { get { return m_Editor.GammaEditorPanelX; } }

        private GammaDrawPanelX Panel { get { return Graph.GTDrawPanel; } }

        /// <summary>The editor and the zoom manager on a form; engine broadcasts refresh them as CFEFormX does.</summary>
        private void Screen()
        {
            m_Form = new Form { ClientSize = new Size(1180, 700), Text = "Gamma editor", StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            m_Editor = new GammaEditorXPanel { Dock = DockStyle.Fill };
            m_Zoom = new ZoomManager { Location = new Point(960, 420) };
            Panel.ViewStateChangedEvent += (data, draw, view, topLeft, scroll) => { m_DrawArea = draw; m_Scroll = scroll; };
            Panel.ViewPositionChangedEvent += (start, end, xi, yi, rx, ry) => { m_RulerStart = start; m_RulerEnd = end; };
            Graph.TransferViewStateChangedEvent += (data, draw, view, topLeft, scroll) =>
            {
                m_Zoom.ResetDataArea(new PointF(data.Width, data.Height));
                m_Zoom.ResetPreviewPanel(draw, view, topLeft, scroll);
            };
            Graph.TransferDataAreaChangedEvent += m_Zoom.ResetDataArea;
            Graph.RefreshZoomManagerEvent += m_Zoom.RefreshCurvePreview;
            Graph.TransferMZoomChangedEvent += m_Zoom.SetTrackBarByZoom;
            m_Zoom.RedrawCurveEventHandler = Graph.DrawCurveWithCT;
            m_Zoom.ZoomStateChangedEvent += Graph.ZoomBottomLeftThroughZoomManager;
            m_Zoom.ViewLocationChangedEvent += Graph.PreviewLocationChanged;
            m_Form.Controls.Add(m_Zoom);
            m_Form.Controls.Add(m_Editor);
            m_Form.Show();
            m_Editor.DllCfePtr = m_Cfe;
            m_Broadcast = Refresh;
            CfeWrapper.SetBroadcastCallbackMethod_Method(m_Cfe, m_Broadcast);
            Application.DoEvents();
        }

        private void Refresh()
        {
            Hashtable changed = new Hashtable();
            Hashtable keys = CfeWrapper.GetBroadCastMapBufferKey_Method(m_Cfe);
            Hashtable values = CfeWrapper.GetBroadCastMapBufferValue_Method(m_Cfe);
            foreach (int i in keys.Keys) changed[int.Parse((string)keys[i])] = int.Parse((string)values[i]);
            m_Editor.GammaInfor.GTInfoUIControlCenter(changed);
            m_Editor.GammaEditorXPanelUIControlCenter(changed);
        }

        /// <summary>A curve opened for editing, as a custom curve if asked.</summary>
        private void Curve(bool custom)
        {
            CfeWrapper.NewGammaData(m_Cfe, "C");
            CfeWrapper.GDListGammaDataDoubleClick_Method(m_Cfe, "C");
            if (custom)
            {
                CfeWrapper.ProcessCustomParamSwitch_Method(m_Cfe);
            }
            Application.DoEvents();
        }

        private AdjustPointStruct[] Points()
        {
            return CfeWrapper.GetAdjustPointCollection_Method(m_Cfe, "C").adjustPoints.Where(p => p.isVisible == 1).ToArray();
        }

        /// <summary>The right-most point that can be deleted (an added point).</summary>
        private AdjustPointStruct Added()
        {
            return Points().Where(p => p.canDelete == 1).OrderBy(p => p.x).Last();
        }

        /// <summary>The value the graph shows at a pixel (in log units on a log scale).</summary>
        private PointF Value(Point at)
        {
            return Graph.GTDrawFormControl.CT.TransferToScreenValue(new PointF(at.X - m_Scroll.X, at.Y - m_Scroll.Y));
        }

        /// <summary>Where the graph shows a curve value: the transfer of the curves plus the scroll offset.</summary>
        private Point Pixel(double x, double y)
        {
            PointF loc = Graph.GTDrawFormControl.CT.TransferToLocation(new PointF((float)x, (float)y));
            return new Point((int)Math.Round(loc.X + m_Scroll.X), (int)Math.Round(loc.Y + m_Scroll.Y));
        }

        /// <summary>Sends a mouse message through the graph's own handlers.</summary>
        private void Mouse(string what, Point at, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod("On" + what, Hidden).Invoke(Panel, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });
            Application.DoEvents();
        }

        #endregion

        /// <summary>The editor shows graph, rulers, curve, points, parameter panel and zoom manager;
        /// a point dragged with the mouse moves in the engine, and undo puts it back.</summary>
        [Fact]
        public void DraggingAPointWithTheMouseMovesItInTheEngineAndUndoRestoresIt()
        {
            Screen();
            Curve(true);
            AdjustPointStruct before = Added();
            Point at = Pixel(before.x, before.y);
            Shot(Shots, "GammaEditor");
            using (Bitmap bmp = new Bitmap(Panel.Width, Panel.Height))
            {
                Panel.DrawToBitmap(bmp, new Rectangle(0, 0, Panel.Width, Panel.Height));
                Color mark = bmp.GetPixel(at.X, at.Y);
                Assert.True(mark.B > 150 && mark.R < 100, "the added point is drawn where the transfer puts it: " + mark);
            }
            Assert.True(m_Zoom.Visible && m_Editor.Parameter.Visible && m_Editor.GammaInfor.Visible);

            Mouse("MouseMove", at, MouseButtons.None);
            Mouse("MouseDown", at);
            Mouse("MouseMove", new Point(at.X, at.Y - 40));
            Mouse("MouseUp", new Point(at.X, at.Y - 40));
            AdjustPointStruct after = Added();
            Assert.InRange(after.x, before.x - 2, before.x + 2);
            Assert.True(after.y > before.y + 3, "dragged up: " + before.y + " -> " + after.y);
            Assert.False(Panel.MouseDownFlag);
            Shot(Shots, "GammaEditorDragged");

            Graph.UndoAction();
            Assert.Equal(before.y, Added().y, 3);
        }

        /// <summary>A click away from the curve's points on the selected curve adds a point there.</summary>
        [Fact]
        public void ClickingOnTheCurveAddsAPointAtTheClickedValue()
        {
            Screen();
            Curve(true);
            int count = Points().Length;
            PointF onCurve = CfeWrapper.GetPointCollection_Method(m_Cfe, "C").controlPoints.First(p => p.X >= 450);
            Point at = Pixel(onCurve.X, onCurve.Y);
            Mouse("MouseMove", at, MouseButtons.None);
            Mouse("MouseDown", at);
            Mouse("MouseUp", at);
            AdjustPointStruct[] points = Points();
            Assert.Equal(count + 1, points.Length);
            Assert.Contains(points, p => Math.Abs(p.x - onCurve.X) < 3);
        }

        /// <summary>On a parameter curve, dragging the 18 % gray handle changes the gray parameter in
        /// the engine; the D-range step button moves the D-range by one step.</summary>
        [Fact]
        public void ParameterHandlesAndTheDRangeButtonChangeTheParameters()
        {
            Screen();
            Curve(false);
            ParameterCurvePropertyCollection before = CfeWrapper.GetParameterCurvePropertyByName_Method(m_Cfe, "C");
            Point at = Pixel(18, before.ParameterGray18);
            Mouse("MouseMove", at, MouseButtons.None);
            Mouse("MouseDown", at);
            Mouse("MouseMove", new Point(at.X, at.Y - 30));
            Mouse("MouseUp", new Point(at.X, at.Y - 30));
            double gray = CfeWrapper.GetParameterCurvePropertyByName_Method(m_Cfe, "C").ParameterGray18;
            Assert.True(gray > before.ParameterGray18 + 2, "gray " + before.ParameterGray18 + " -> " + gray);

            Graph.GTDrawFormControl.CurrentCurve.SelectedPointType = CvpAdjustPointStyleType.PARAMETER_DRANGE;
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            typeof(GammaEditorPanelX).GetMethod("m_DRangeLeftBtn_MouseDown", Hidden).Invoke(Graph, new object[] { null, click });
            typeof(GammaEditorPanelX).GetMethod("m_DRangeLeftBtn_MouseUp", Hidden).Invoke(Graph, new object[] { null, click });
            Assert.Equal(before.ParameterDRange - 1, CfeWrapper.GetParameterCurvePropertyByName_Method(m_Cfe, "C").ParameterDRange, 3);
        }

        /// <summary>A click selects the knee point of a parameter curve and the Up key raises it half a
        /// percent; the curve above the knee follows, the part below stays.</summary>
        [Fact]
        public void ArrowKeyRaisesTheKneePointTheMouseSelected()
        {
            Screen();
            Curve(false);
            AdjustPointStruct knee = Points().Single(p => p.adjustPointStyle == (int)CvpAdjustPointStyleType.KNEE_POINT);
            Func<double, float> y = x => CfeWrapper.GetPointCollection_Method(m_Cfe, "C").controlPoints.First(p => p.X >= x).Y;
            float below = y(knee.x / 2), above = y(knee.x + 50);
            Point at = Pixel(knee.x, knee.y);
            Mouse("MouseMove", at, MouseButtons.None);
            Mouse("MouseDown", at);
            Mouse("MouseUp", at);
            typeof(Control).GetMethod("OnKeyDown", Hidden).Invoke(Panel, new object[] { new KeyEventArgs(Keys.Up) });
            Assert.Equal(knee.y + 0.5, Points().Single(p => p.adjustPointStyle == (int)CvpAdjustPointStyleType.KNEE_POINT).y, 3);
            Assert.Equal(below, y(knee.x / 2));
            Assert.True(y(knee.x + 50) > above, "above the knee: " + above + " -> " + y(knee.x + 50));
        }

        /// <summary>Each item of the Smoothing box stores the smoothing it shows
        /// (ParameterSmoothAmendRateType 0 Off, 1 Narrow, 2 Medium, 3 Wide); a new curve shows Off.</summary>
        [Fact]
        public void SmoothingBoxStoresTheItemItShows()
        {
            Screen();
            Curve(false);
            ComboBox box = Field<ComboBox>(m_Editor.Parameter, "m_comboBoxSoomth");
            Assert.Equal("Off", box.Text);
            string[] names = { "Off", "Narrow", "Medium", "Wide" };
            for (int i = box.Items.Count - 1; i >= 0; i--)
            {
                box.SelectedIndex = i;
                Call(m_Editor.Parameter, "m_comboBoxSoomth_SelectionChangeCommitted", box, EventArgs.Empty);
                Assert.Equal(Array.IndexOf(names, box.Items[i]), (int)CfeWrapper.GetParameterCurvePropertyByName_Method(m_Cfe, "C").ParameterSmoothing);
            }
        }

        /// <summary>Zoom steps follow UIStudioUtility.StepValue, keep the bottom-left value in place,
        /// stop at the last step, and the zoom manager's track bar follows.</summary>
        [Fact]
        public void ZoomingKeepsTheBottomLeftValueAndStopsAtTheLastStep()
        {
            Screen();
            Curve(true);
            SizeF view = Panel.ClientSize;
            Point bottomLeft = new Point(0, Panel.ClientSize.Height);
            PointF start = Value(bottomLeft);
            Graph.ZoomIn();
            Assert.Equal(view.Width * UIStudioUtility.StepValue[1], m_DrawArea.Width, 1);
            Assert.Equal(start.X, Value(bottomLeft).X, 1);
            Assert.Equal(start.Y, Value(bottomLeft).Y, 1);
            Assert.Equal(start.Y, m_RulerStart.Y, 1);
            Assert.Equal(1, m_Zoom.TrackBarPosition);
            for (int i = 0; i < 30; i++) Graph.ZoomIn();
            Assert.False(Panel.IsZoomInValid);
            Assert.Equal(UIStudioUtility.StepValue.Length - 1, m_Zoom.TrackBarPosition);
            Assert.Equal(view.Height * UIStudioUtility.StepValue[UIStudioUtility.StepValue.Length - 1], m_DrawArea.Height, 1);
            Assert.True(m_RulerEnd.X - m_RulerStart.X < 100, "the rulers show the zoomed range");
            Graph.ResetZoomStatus();
            Assert.Equal(view.Width, m_DrawArea.Width, 1);
            Assert.False(Panel.IsZoomOutValid);
        }

        /// <summary>A click in zoom-in mode zooms around the clicked value; the mouse read-out there
        /// shows the same value the transfer maps to that pixel.</summary>
        [Fact]
        public void ZoomClickKeepsTheClickedValueUnderTheCursor()
        {
            Screen();
            Curve(true);
            Point at = Pixel(200, 50);
            PointF shown = PointF.Empty;
            Graph.ShowMouseCoordinateEvent += p => shown = p;
            Graph.ZoomIn();
            Graph.ZoomOut();
            Panel.ResetZoomStatus(CursorState.ZoomIn);
            Mouse("MouseDown", at);
            Mouse("MouseUp", at);
            Assert.True(m_DrawArea.Width > Panel.ClientSize.Width);
            Point again = Pixel(200, 50);
            Assert.InRange(again.X - at.X, -1, 1);
            Assert.InRange(again.Y - at.Y, -1, 1);
            Panel.ResetZoomStatus(CursorState.NoPointSelectedArea);
            Mouse("MouseMove", at, MouseButtons.None);
            Assert.Equal(200, shown.X, 0);
            Assert.Equal(50, shown.Y, 0);
        }

        /// <summary>The zoom manager's track bar zooms the graph and its view rectangle scrolls it;
        /// scrolling stops at the edges of the drawing.</summary>
        [Fact]
        public void ZoomManagerZoomsAndScrollsWithinTheDrawing()
        {
            Screen();
            Curve(false);
            Graph.ZoomBottomLeftThroughZoomManager(10);
            SizeF view = Panel.ClientSize;
            Assert.Equal(view.Width * UIStudioUtility.StepValue[10], m_DrawArea.Width, 1);
            Graph.PreviewLocationChanged(new PointF(-100, -50));
            Assert.Equal(new PointF(-100, -50), m_Scroll);
            Graph.PreviewLocationChanged(new PointF(40, -1e6f));
            Assert.Equal(0, m_Scroll.X);
            Assert.Equal(view.Height - m_DrawArea.Height, m_Scroll.Y, 1);
            Shot(Shots, "GammaEditorZoomManager");
        }

        /// <summary>In log scale the X ruler runs in log2(x / 18) units, the graph still maps a value to
        /// the pixel of its log position, and the frame and the curve lie inside the plot, from
        /// (FirstPoint, 0) to the data area's maximum (no minus part).</summary>
        [Fact]
        public void LogScaleShowsLog2UnitsAndKeepsTheCurveInsideThePlot()
        {
            Screen();
            Curve(false);
            Graph.SwitchToLogModel();
            Assert.Equal(Status.Log, Graph.GTDrawFormControl.CT.CurveStatus);
            Assert.InRange(m_RulerEnd.X, 1f, 10f);
            Assert.Equal(0, Value(Pixel(18, 50)).X, 1);
            Assert.Equal(1, Value(Pixel(36, 50)).X, 1);
            Point bottomLeft = Pixel(UIStudioUtility.FirstPoint.X, 0), topRight = Pixel(Panel.DataArea.Width, Panel.DataArea.Height);
            Rectangle plot = Rectangle.FromLTRB(bottomLeft.X - 2, topRight.Y - 2, topRight.X + 3, bottomLeft.Y + 3);
            Assert.True(new Rectangle(Point.Empty, Panel.ClientSize).Contains(plot), "plot " + plot);
            using (Bitmap bmp = new Bitmap(Panel.Width, Panel.Height))
            {
                Panel.DrawToBitmap(bmp, new Rectangle(0, 0, Panel.Width, Panel.Height));
                Color frame = bmp.GetPixel(bottomLeft.X, (bottomLeft.Y + topRight.Y) / 2);
                Assert.True(frame.R < 200 && frame.R == frame.B, "frame at the plot's left edge: " + frame);
                int drawn = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        if (c.R > 120 && c.G < 90 && c.B < 90)
                        {
                            drawn++;
                            Assert.True(plot.Contains(x, y), "curve pixel (" + x + ", " + y + ") outside " + plot);
                        }
                    }
                Assert.True(drawn > 100, "curve pixels: " + drawn);
            }
            Graph.SwitchToNormalModel();
            Assert.True(m_RulerEnd.X > 500);
        }

        /// <summary>A previewed curve has a colour (LightRed was Color.Empty), a drag
        /// whose button-up a warning box took ends at the next move, the Max Y box puts the maximum at the
        /// typed X, and the move tool's value box lies inside the toolbar button.</summary>
        [Fact]
        public void PreviewColourDragEndMaxYAndMoveValueBox()
        {
            Screen();
            Curve(true);
            Graph.GTDrawFormControl.CurrentCurve.MoveMaxPoint(450);
            Assert.InRange(Points().Max(p => p.x), 445, 455);
            Mouse("MouseDown", Pixel(200, 20));
            Mouse("MouseMove", Pixel(210, 20), MouseButtons.None);
            Assert.False(Panel.MouseDownFlag);
            CfeWrapper.GDListGammaDataClick_Method(m_Cfe, "C");
            Assert.NotEqual(Color.Empty, ((Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw.DrawingCurveData)Graph.GTDrawFormControl.CurveDataSet[0]).CurveColor);
            Control move = (Control)typeof(GammaEditorXPanel).GetField("m_MoveCurveBtn", Hidden).GetValue(m_Editor);
            Assert.True(move.ClientRectangle.Contains(((Control)move.GetType().GetField("m_InputTextBox", Hidden).GetValue(move)).Bounds));
        }

        /// <summary>GTInfo shows the current gamma data, writes an edited comment to the engine
        /// while the graph is held back, and reports a change of gamma file type.</summary>
        [Fact]
        public void DetailPaneShowsTheCurveAndWritesItsComment()
        {
            Screen();
            Curve(true);
            Sony.CamEditorX.GUI.GTInfo.GTInfo info = m_Editor.GammaInfor;
            TextBox name = (TextBox)typeof(Sony.CamEditorX.GUI.GTInfo.GTInfo).GetField("m_TBGammaName", Hidden).GetValue(info);
            TextBox comment = (TextBox)typeof(Sony.CamEditorX.GUI.GTInfo.GTInfo).GetField("m_TBComment1", Hidden).GetValue(info);
            ComboBox type = (ComboBox)typeof(Sony.CamEditorX.GUI.GTInfo.GTInfo).GetField("m_TypeComboBox", Hidden).GetValue(info);
            Assert.Equal("C", name.Text);
            Assert.False(comment.ReadOnly);
            ArrayList restrict = new ArrayList();
            info.RestrictRefreshEvent += flag => restrict.Add(flag);
            info.ModifyUserGammaCommentEvent += flag => restrict.Add("list held");   // the list row must show the comment
            comment.Text = "bright";
            typeof(Control).GetMethod("OnLeave", Hidden).Invoke(comment, new object[] { EventArgs.Empty });
            Assert.Equal("bright", CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, "C").CurveComment1);
            Assert.Equal(new object[] { false, true }, restrict.ToArray());

            GammaFileVersion reported = GammaFileVersion.None;
            info.ChangeGammaFileVersionEvent += (device, version) => reported = version;
            ComboBox camera = (ComboBox)typeof(Sony.CamEditorX.GUI.GTInfo.GTInfo).GetField("m_CameraComboBox", Hidden).GetValue(info);
            camera.SelectedIndex = 0;
            type.SelectedIndex = 1;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Hidden).Invoke(type, new object[] { EventArgs.Empty });
            Assert.Equal(GammaFileVersion.GammaFileV2, reported);
            info.RestoreCurveCameraType();
            Assert.Equal(0, type.SelectedIndex);
        }
    }
}
