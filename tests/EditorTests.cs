/*
 * Drives the editor's MDI frame and its document windows through their non-public event handlers,
 * found by name, the way a user's clicks would. The constructor gives each test a fresh MainForm
 * and its own temporary folder. Dispose closes whatever frame is current and deletes the folder. A
 * modal dialog blocks the handler that opened it, so a Windows Forms timer is armed before the
 * click; it finds the dialog among the open forms and answers it from inside the dialog's message
 * loop. The file and folder helpers look for Mono's dialog forms. WaitFor pumps messages, so that
 * callbacks marshalled onto the UI thread reach the controls before the asserts read them.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.CamEditorX;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Command;
using Sony.CamEditorX.GUI.CFEFormX;
using Xunit;
using static CamEditorX.Tests.UiTest;
using Timer = System.Windows.Forms.Timer;

namespace CamEditorX.Tests
{
    /// <summary>
    /// The editor's frame (MainForm, WindowManager) and its document window (CFEFormX) as a user
    /// drives them: File &gt; New, both workspaces, curve made and saved, reopened from the command line,
    /// Open/Recent, Save As, Window menu, Print Preview, IP settings, About, hot key save, Exit, engine callbacks.
    /// </summary>
    [Collection("UI")]
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// Instance members of any visibility; Frame needs it to reach MainForm's constructor,
        /// which is not public.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Per-test folder; Dispose deletes it with everything saved or exported into it.
        /// </summary>
        private readonly string m_Dir;
        /// <summary>
        /// Not readonly because the reopen test replaces the exited frame with a second one, and
        /// Dispose must act on whichever frame is current.
        /// </summary>
        private MainForm m_Frame;

        public EditorTests()
        {
            TestInstall.Ensure();
            m_Dir = TestInstall.TempDir("EditorTests");
            // Built here, so each test starts from an editor with no document open.
            m_Frame = Frame();
        }

        public void Dispose()
        {
            // A test that exits the editor leaves the frame disposed, so cleanup only touches a
            // live frame; each MDI child has SaveFlag set false before the frame is closed.
            if (!m_Frame.IsDisposed)
            {
                foreach (CFEFormX doc in m_Frame.MdiChildren) doc.SaveFlag = false;
                m_Frame.Close();
            }
            // Recursive, so files written by the editor go too; this runs whether or not the frame
            // was already disposed.
            Directory.Delete(m_Dir, true);
        }

        #region helpers

        /// <summary>The program's start: new MainForm(files) (internal), at 1280x1024.</summary>
        private static MainForm Frame(params string[] files)
        {
            // The file list is wrapped in an object[] so the string array is the constructor's
            // single argument rather than spread over several; for example, Frame(path) passes new
            // object[] { new[] { path } }.
            MainForm frame = (MainForm)Activator.CreateInstance(typeof(MainForm), Hidden, null, new object[] { files }, null);
            // Normal state first, so the fixed 1280x1024 bounds take effect; AssertShown checks
            // panes against this layout.
            frame.WindowState = FormWindowState.Normal;
            frame.Bounds = new Rectangle(0, 0, 1280, 1024);
            // Lets pending load and layout messages run before a test reads the frame.
            Application.DoEvents();
            return frame;
        }

        private static void Click(object owner, string handler)
        {
            Call(owner, handler, null, EventArgs.Empty);
        }

        /// <summary>Acts on the first shown form that matches once it is up (modal dialogs block the test).</summary>
        private static void OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            // Polls every 150 ms until a matching form is up; a timer is used because it ticks
            // inside the modal dialog's own message loop.
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += delegate
            {
                // Only visible forms count, and the first match in the open-forms order wins; with
                // no match the timer keeps ticking.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                // Disposed before act runs, so a dialog that act opens or leaves up is not acted
                // on again by a later tick.
                timer.Dispose();
                act(form);
            };
            // Callers must arm this before the click that opens the dialog, because that click
            // only returns once the dialog has closed.
            timer.Start();
        }

        /// <summary>Types a path into Mono's open/save file dialog and presses its Open/Save button.</summary>
        private static void FileDialog(string path)
        {
            OnDialog(f => f.GetType().Name == "DialogForm", f =>
            {
                // The file-name field is taken to be the editable combo box whose type is exactly
                // ComboBox (not a subclass) with DropDown style; the form's AcceptButton is its
                // Open or Save button.
                Descendants(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
            });
        }

        /// <summary>Chooses the folder in Mono's folder browser and presses its OK button.</summary>
        private static void FolderDialog(string path)
        {
            // The folder browser is told apart from a file dialog by a TreeView among its direct
            // children.
            OnDialog(f => f.GetType().Name == "DialogForm" && f.Controls.OfType<TreeView>().Any(), f =>
            {
                // The form's owner field holds the FolderBrowserDialog, so SelectedPath is set on
                // it directly rather than by clicking through the tree.
                Field<FolderBrowserDialog>(f, "owner").SelectedPath = path;
                ((Button)f.AcceptButton).PerformClick();
            });
        }

        private static Control[] Descendants(Control c)
        {
            // Depth-first over all levels, with each child listed before its own children; a
            // control without children gives an empty array.
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Descendants(k))).ToArray();
        }

        private CFEFormX NewDocument()
        {
            // File > New makes the new window the active MDI child, which is what this returns.
            Click(m_Frame, "Newmenu_Click");
            return (CFEFormX)m_Frame.ActiveMdiChild;
        }

        /// <summary>The gamma data list's New button, its name dialog answered.</summary>
        private static void NewCurve(CFEFormX doc, string name)
        {
            // Armed first because the list's New button opens the name dialog modally and returns
            // only after OK is pressed.
            OnDialog(f => f.GetType().Name == "NewGDataDlg", f =>
            {
                Field<TextBox>(f, "m_txtBoxName").Text = name;
                Field<Button>(f, "m_btnOK").PerformClick();
            });
            Click(doc.UGEditorPanel.GDFiler, "m_NewGammaData_Click");
        }

        private static string[] Curves(CFEFormX doc)
        {
            // The filer's m_GammaDataListView field holds a view object whose own field of the
            // same name is the ListView read here.
            return Names(Field<ListView>(Field<object>(doc.UGEditorPanel.GDFiler, "m_GammaDataListView"), "m_GammaDataListView"));
        }

        private string SaveAs(CFEFormX doc, string name)
        {
            // The path lies in this test's folder; the frame's Save As button acts on the active
            // document, so callers use it right after that document is made or activated.
            string path = Path.Combine(m_Dir, name);
            FileDialog(path);
            Click(m_Frame, "m_SaveAsBtn_Click");
            return path;
        }

        /// <summary>The pane lies inside the document window's client area and is not collapsed.</summary>
        private static void AssertShown(Control pane, Form doc)
        {
            // Adds each ancestor's location up to the document form, giving the pane's rectangle
            // in the form's client coordinates; for example, a pane at (5,10) inside a panel at
            // (0,40) ends at (5,50). The loop assumes the form is an ancestor of the pane.
            Rectangle r = pane.Bounds;
            for (Control p = pane.Parent; p != doc; p = p.Parent) r.Offset(p.Location);
            // Over 60 pixels high, so a collapsed or squashed pane fails, and it must lie wholly
            // inside the client area.
            Assert.True(pane.Visible && r.Height > 60 && doc.ClientRectangle.Contains(r), pane.Name + " " + r + " in " + doc.ClientRectangle);
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // At most 200 rounds of 50 ms, about ten seconds, pumping messages so UI-thread
            // updates land; the final check is returned, so a condition first met on the last
            // round still passes.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        #endregion

        [Fact]
        public void NewDocumentShowsTheGammaAndTheMonitorLutWorkspaces()
        {
            // A new document opens in the gamma workspace with all four of its panes laid out.
            CFEFormX doc = NewDocument();
            UserGammaEditorPanel gamma = doc.UGEditorPanel;
            ListView list = Field<ListView>(Field<object>(gamma.GDFiler, "m_GammaDataListView"), "m_GammaDataListView");
            foreach (Control pane in new Control[] { gamma.GDFiler, list, gamma.GammaEditorXPanel, gamma.NetworkPanel })
            {
                AssertShown(pane, doc);
            }
            Assert.False(gamma.PreviewForm.Visible);   // the zoom manager stays closed until View > Zoom Manager
            Assert.True(Field<ToolStripMenuItem>(m_Frame, "SendToolStripMenuItem").Available);

            // Switching to the monitor LUT tab hides the gamma workspace and swaps the frame's
            // menus: Send goes, the MLUT group menu comes.
            Click(doc, "m_MonitorLUTTab_Click");
            MonitorLUTEditorPanel mlut = doc.MLEditorPanel;
            Assert.False(doc.UserGammaEditMode || gamma.Visible);
            foreach (Control pane in new Control[] { mlut.MLFiler, mlut.MLUTEditorXPanel, mlut.MLNetworkPanel })
            {
                AssertShown(pane, doc);
            }
            Assert.False(Field<ToolStripMenuItem>(m_Frame, "SendToolStripMenuItem").Available);
            Assert.True(Field<ToolStripMenuItem>(m_Frame, "m_MLGroupMenu").Available);
        }

        [Fact]
        public void CurveSavedWithTheDocumentIsListedWhenTheEditorStartsWithTheFile()
        {
            CFEFormX doc = NewDocument();
            NewCurve(doc, "Knee");
            Assert.Equal(new[] { "Knee" }, Curves(doc));
            string path = SaveAs(doc, "Knee.ce2");
            Click(m_Frame, "Exitmenu_Click");
            Assert.True(m_Frame.IsDisposed && File.Exists(path));

            // Passing the path as the program's argument reopens the saved file as the active
            // document; m_Frame is replaced so Dispose closes this frame.
            m_Frame = Frame(path);
            doc = (CFEFormX)m_Frame.ActiveMdiChild;
            Assert.Equal(path, doc.FilePath);
            Assert.Equal(new[] { "Knee" }, Curves(doc));
        }

        /// <summary>The zoom manager draws the edited curve where the graph draws it, minus part included
        /// (FormManagerX hands the graph's minus flag to the zoom manager).</summary>
        [Fact]
        public void ZoomManagerDrawsTheCurveWhereTheGraphDoes()
        {
            CFEFormX doc = NewDocument();
            NewCurve(doc, "curve1");
            // Makes curve1 the edited curve before the zoom manager is opened, so both views draw
            // it.
            CfeWrapper.GDListGammaDataDoubleClick_Method(doc.DllCfePtr, "curve1");
            Click(doc, "m_ZoomManagerMenu_Click");
            Sony.CamEditorX.GUI.GammaEditor.GammaEditorPanelX graph = doc.UGEditorPanel.GammaEditorXPanel.GammaEditorPanelX;
            Sony.CamEditorX.GUI.Preview.PreviewPanel thumb = Field<Sony.CamEditorX.GUI.Preview.PreviewPanel>(doc.UGEditorPanel.PreviewForm, "m_PreviewPanel");
            PointF[] curve = CfeWrapper.GetPointCollection_Method(doc.DllCfePtr, "curve1").controlPoints;
            // Checks two points: the first control point and the first one whose Y is at least
            // 109.
            foreach (PointF p in new[] { curve.First(), curve.First(q => q.Y >= 109) })
            {
                PointF main = graph.GTDrawFormControl.CT.TransferToLocation(p), zoom = thumb.PanelDraw.CT.TransferToLocation(p);
                // Compared as fractions of each panel's size to two decimals, because the two
                // drawings differ in size; for example, X 320 of 640 and X 100 of 200 both give
                // 0.5.
                Assert.Equal(main.X / graph.GTDrawPanel.Width, zoom.X / thumb.Width, 2);
                Assert.Equal(main.Y / graph.GTDrawPanel.Height, zoom.Y / thumb.Height, 2);
            }
        }

        [Fact]
        public void SaveAsRenamesTheWindowAndTheFrameCaption()
        {
            CFEFormX doc = NewDocument();
            // A document counts as new until it is first saved to a file.
            Assert.True(doc.NewCreated);
            string path = Path.Combine(m_Dir, "Renamed.ce2");
            FileDialog(path);
            Click(doc, "m_SaveAsMenu_Click");
            Assert.Equal("Renamed.ce2", doc.Text);
            Assert.Equal(path, doc.FilePath);
            Assert.False(doc.NewCreated);
            // The frame's caption begins with the full path followed by " - CvpFileEditor".
            Assert.StartsWith(path + " - CvpFileEditor", m_Frame.Text);
        }

        [Fact]
        public void OpenAndRecentFilesOpenTheDocument()
        {
            CFEFormX doc = NewDocument();
            NewCurve(doc, "Open me");
            string path = SaveAs(doc, "Opened.ce2");
            // Closing the only document empties the frame, so the Open that follows has to make a
            // new window.
            doc.Close();
            Assert.Empty(m_Frame.MdiChildren);

            FileDialog(path);
            Click(m_Frame, "Openmenu_Click");
            doc = (CFEFormX)m_Frame.ActiveMdiChild;
            Assert.Equal(path, doc.FilePath);
            Assert.Equal(new[] { "Open me" }, Curves(doc));
            doc.Close();

            // The recent-files submenu is filled when File opens; its first entry carries an "&1.
            // " mnemonic prefix before the path.
            Click(m_Frame, "FileToolStripMenuItem_DropDownOpening");
            ToolStripItem recent = Field<ToolStripMenuItem>(m_Frame, "RecentCFEFilesToolStripMenuItem").DropDownItems[0];
            Assert.Equal("&1. " + path, recent.Text);
            recent.PerformClick();
            Assert.Equal(path, ((CFEFormX)m_Frame.ActiveMdiChild).FilePath);
        }

        [Fact]
        public void WindowMenuBringsTheChosenDocumentToTheFrameAndItsSave()
        {
            CFEFormX first = NewDocument();
            string path = SaveAs(first, "a.ce2");
            CFEFormX second = NewDocument();
            SaveAs(second, "b.ce2");
            ToolStripMenuItem menu = Field<ToolStripMenuItem>(m_Frame, "WindowToolStripMenuItem");
            // The Window list is rebuilt when its menu opens: one item per document in open order,
            // with the active one checked.
            Click(m_Frame, "WindowToolStripMenuItem_DropDownOpening");
            ToolStripMenuItem[] items = menu.DropDownItems.Cast<ToolStripMenuItem>().ToArray();
            Assert.Equal(new[] { "&1. a.ce2", "&2. b.ce2" }, items.Select(i => i.Text));
            Assert.Equal(new[] { false, true }, items.Select(i => i.Checked));

            items[0].PerformClick();
            Assert.Same(first, m_Frame.ActiveMdiChild);
            Assert.StartsWith(path + " - CvpFileEditor", m_Frame.Text);
            Click(m_Frame, "WindowToolStripMenuItem_DropDownOpening");
            Assert.Equal(new[] { true, false }, menu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Checked));

            NewCurve(first, "Front");
            // Back-dating the file by an hour lets the check after the save tell a fresh write
            // from the earlier Save As.
            File.SetLastWriteTime(path, DateTime.Now.AddHours(-1));
            // The Save button saves the active document, which is now the first one.
            Click(m_Frame, "m_SaveBtn_Click");
            Assert.False(first.IsModified);
            Assert.True(File.GetLastWriteTime(path) > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void IpSettingsDialogStoresTheCameraAddress()
        {
            // The camera address lives in the shared common control, so it is read first and put
            // back in finally.
            IntPtr common = CommonControlWrapper.CommonControl;
            string saved = CfeWrapper.GetIPAddress_Method(common);
            try
            {
                OnDialog(f => f is EthernetSetting, f =>
                {
                    Field<IPTextBox>(f, "m_CamIPTextBox").Text = "10.1.2.3";
                    Field<Button>(f, "ES_OK_BTN").PerformClick();
                });
                Click(m_Frame, "Configmenu_Click");
                Assert.Equal("10.1.2.3", CfeWrapper.GetIPAddress_Method(common));
            }
            finally
            {
                // Cleanup leaves later tests with the address they started with, for both the
                // document engine and the FTP service.
                FTPServiceWrapper.AbortNetWorkSearchThread_Method();
                CfeWrapper.SetIPAddress_Method(common, saved);
                FTPServiceWrapper.SetServerIP_Method(saved);
            }
        }

        [Fact]
        public void AboutBoxOpensFromTheHelpMenu()
        {
            string shown = null;
            OnDialog(f => f is CamEditorAboutForm, f =>
            {
                // Collects every control's text, then closes the box so the menu click can return.
                shown = string.Join(" ", Descendants(f).Select(c => c.Text));
                f.Close();
            });
            Field<ToolStripMenuItem>(m_Frame, "aboutToolStripMenuItem").PerformClick();
            Assert.Contains("CvpFileEditor", shown);
        }

        [Fact]
        public void PrintPreviewOpensFromTheDocumentsFileMenu()
        {
            CFEFormX doc = NewDocument();
            // The window is painted, as a user sees it before using its menu.
            Application.DoEvents();
            Thread.Sleep(200);
            Application.DoEvents();
            Form shown = null;
            // The editor's MessageBox also matches, so a failing preview closes its message
            // instead of hanging, and the type assertion below fails.
            OnDialog(f => f is PrintPreviewDialog || f is Sony.CamEditor.GUI.UIStudio.MessageBox, f =>
            {
                shown = f;
                f.Close();
            });
            Field<ToolStripMenuItem>(doc, "m_PrintPreviewMenu").PerformClick();
            Assert.IsAssignableFrom<PrintPreviewDialog>(shown);
            // The page is the window's picture, which a blank capture (one colour) is not.
            Bitmap page = Field<Bitmap>(doc.Manager, "fullImage");
            // Samples every fourth pixel in both directions over the whole page; for example, an
            // 800x600 page gives 200x150 = 30000 samples, and more than one distinct colour must
            // appear.
            Assert.True(Enumerable.Range(0, page.Height / 4).SelectMany(y => Enumerable.Range(0, page.Width / 4).Select(x => page.GetPixel(x * 4, y * 4))).Distinct().Count() > 1);
        }

        [Fact]
        public void CtrlSHotKeySavesTheDocument()
        {
            // CTRL_S must be among the hot keys the document window declares.
            Assert.Contains(HotKeyType.CTRL_S, CFEFormX.HotKeys().Cast<HotKeyType>());
            CFEFormX doc = NewDocument();
            string path = SaveAs(doc, "HotKey.ce2");
            // Back-dated before the edit, so a fresh write time can only come from the hot-key
            // save.
            File.SetLastWriteTime(path, DateTime.Now.AddHours(-1));
            NewCurve(doc, "Edited");
            Assert.True(doc.IsModified);

            doc.ProcessHotKey(HotKeyType.CTRL_S);
            Assert.False(doc.IsModified);
            Assert.True(File.GetLastWriteTime(path) > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void ExitAsksToSaveEachChangedDocumentAndCancelKeepsTheEditorOpen()
        {
            CFEFormX doc = NewDocument();
            NewCurve(doc, "Unsaved");
            IntPtr cfe = doc.DllCfePtr;
            // The answer is set before Exit; after Cancel, both the frame and the document stay
            // open.
            Answer(DialogResult.Cancel);
            Click(m_Frame, "Exitmenu_Click");
            Assert.False(m_Frame.IsDisposed || doc.IsDisposed);

            // With No, Exit closes without saving, and the engine no longer lists the document as
            // open; FilePath is still read after disposal.
            Answer(DialogResult.No);
            Click(m_Frame, "Exitmenu_Click");
            Assert.True(m_Frame.IsDisposed && doc.IsDisposed);
            Assert.DoesNotContain(doc.FilePath, CfeWrapper.GetAllOpenCfeName_Method().Values.Cast<string>());
        }

        [Fact]
        public void FileExportFollowsTheSelectionAndWritesTheExtendedRgbCsvFiles()
        {
            CFEFormX doc = NewDocument();
            ToolStripMenuItem export = Field<ToolStripMenuItem>(doc, "m_ExportMenu");
            // Export stays disabled while no curve is selected.
            Assert.False(export.Enabled);
            NewCurve(doc, "GammaA");
            // A click on the row (its single-click timer) selects the curve; File > Export follows.
            object gammaView = Field<object>(doc.UGEditorPanel.GDFiler, "m_GammaDataListView");
            Rectangle row = Field<ListView>(gammaView, "m_GammaDataListView").Items[0].Bounds;
            // Presses 4 and 2 pixels inside the first row; selection follows a single-click timer,
            // hence the WaitFor.
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, row.X + 4, row.Y + 2, 0);
            Call(gammaView, "m_GammaDataListView_MouseDown", null, left);
            Call(gammaView, "m_GammaDataListView_MouseUp", null, left);
            Assert.True(WaitFor(() => export.Enabled));
            // Each Tag is paired with the header line that precedes its data: XRGB with "X,R,G,B",
            // IXRGB with "Y,R,G,B".
            foreach (string[] kind in new[] { new[] { "XRGB", "X,R,G,B" }, new[] { "IXRGB", "Y,R,G,B" } })
            {
                string path = Path.Combine(m_Dir, kind[0] + ".csv");
                FileDialog(path);
                export.DropDownItems.Cast<ToolStripItem>().Single(i => (string)i.Tag == kind[0]).PerformClick();
                string[] lines = File.ReadAllLines(path);
                string[] first = lines[Array.IndexOf(lines, kind[1]) + 1].Split(',');
                // Column 0 is X or Y; the R, G and B columns of that row must be equal.
                Assert.Equal(new[] { first[1], first[1] }, new[] { first[2], first[3] });
            }
        }

        [Fact]
        public void ImportOfAHeaderOnlyCsvSaysTheImportFailed()
        {
            CFEFormX doc = NewDocument();
            string csv = Path.Combine(m_Dir, "Empty.csv");
            // Only a header line, with no data rows.
            File.WriteAllText(csv, "X,Y\n");
            string warning = null;
            FileDialog(csv);
            OnDialog(f => f is Sony.CamEditor.GUI.UIStudio.MessageBox, f =>
            {
                warning = string.Join(" ", Descendants(f).Select(c => c.Text));
                // Setting DialogResult closes the modal box, so the import click returns.
                f.DialogResult = DialogResult.OK;
            });
            Click(doc.UGEditorPanel.GDFiler, "m_ImportGammaData_Click");
            // The expected text is looked up by key, so the assertion follows the message table
            // rather than fixed wording.
            Assert.Contains(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CVPWARNINGIMPORTFAILED"), warning);
            Assert.Empty(Curves(doc));
        }

        [Fact]
        public void DeletingTheSelectedUserGammaShowsTheNextOne()
        {
            CFEFormX doc = NewDocument();
            IntPtr cfe = doc.DllCfePtr;
            // Built through the engine directly: UG1 holds CurveA and CurveB, UG2 holds CurveA
            // only.
            CfeWrapper.NewGammaData(cfe, "CurveA");
            CfeWrapper.NewGammaData(cfe, "CurveB");
            foreach (string[] group in new[] { new[] { "UG1", "CurveA", "CurveB" }, new[] { "UG2", "CurveA" } })
            {
                CfeWrapper.NewUserGamma_Method(cfe, group[0]);
                foreach (string curve in group.Skip(1))
                {
                    CfeWrapper.AddGammaDataToUserGamma_Method(cfe, CfeWrapper.GetCurvePropertyDataByName_Method(cfe, curve).CurveID,
                        CfeWrapper.GetUserGammaPropertyDataByName_Method(cfe, group[0]).UserGammaID);
                }
            }
            object userView = Field<object>(doc.UGEditorPanel.GDFiler, "m_UserGammaListView");
            // Selects UG2 in the user gamma list; the Yes answer that follows confirms its
            // deletion.
            Call(userView, "GroupNameChanged", "UG2", true);
            Answer(DialogResult.Yes);
            Click(userView, "m_UserGammaListMenuItemDelete_Click");
            Assert.False(m_Frame.IsDisposed || doc.IsDisposed);
            Assert.Equal(new[] { "UG1" }, Names(Field<ListView>(userView, "m_UserGammaListView")));
            Assert.Equal("UG1", doc.UGEditorPanel.GammaEditorXPanel.UserGammaName);
            // After the delete, UG1 is both listed and shown in the editor, and the draw zone is
            // in user gamma preview.
            Assert.Equal(CurvesVectorStyle.VectorUserGammaPreview, CfeWrapper.GetDrawZoneStatus_Method(cfe));
        }

        [Fact]
        public void SecondUserGammaExportToTheSameFolderAsksAndNoKeepsTheFile()
        {
            CFEFormX doc = NewDocument();
            // A user gamma exports to a fixed folder tree under the chosen folder, as a file named
            // after the user gamma.
            CfeWrapper.NewUserGamma_Method(doc.DllCfePtr, "UG1");
            Call(Field<object>(doc.UGEditorPanel.GDFiler, "m_UserGammaListView"), "GroupNameChanged", "UG1", true);
            string file = Path.Combine(m_Dir, "MSSONY", "PRO", "CAMERA", "HD_CAM", "UG1");
            FolderDialog(m_Dir);
            Click(doc, "m_ExportGroupMenu_Click");
            Assert.True(File.Exists(file));

            // Overwritten with a marker, so a second export that replaced the file would show.
            File.WriteAllText(file, "kept");
            string asked = null;
            OnDialog(f => f is MessageBoxB, f =>
            {
                asked = string.Join(" ", Descendants(f).Select(c => c.Text));
                f.DialogResult = DialogResult.No;
            });
            FolderDialog(m_Dir);
            Click(doc, "m_ExportGroupMenu_Click");
            // The question names the existing file, and answering No leaves the marker in place.
            Assert.Contains(file, asked);
            Assert.Equal("kept", File.ReadAllText(file));
        }

        [Fact]
        public void EngineCallbacksReachTheDocumentAndTheFrame()
        {
            CFEFormX doc = NewDocument();
            // Broadcast: a curve the engine made shows in the list; exception: a taken name warns.
            CfeWrapper.NewGammaData(doc.DllCfePtr, "A");
            CfeWrapper.NewGammaData(doc.DllCfePtr, "B");
            Assert.Equal(new[] { "A", "B" }, Curves(doc));
            string warning = null;
            OnDialog(f => f is Sony.CamEditor.GUI.UIStudio.MessageBox, f =>
            {
                warning = string.Join(" ", Descendants(f).Select(c => c.Text));
                f.DialogResult = DialogResult.OK;
            });
            CfeWrapper.RenameGammaData(doc.DllCfePtr, "A", "B");
            Assert.Contains(Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRename"), warning);

            // Network: the engine's search thread reports the camera; the frame and both select panels follow, on the
            // UI thread, through a disconnect and a reconnect, each camera table name shown once.
            Click(doc, "m_MonitorLUTTab_Click");
            // The value returned here is handed back to LeaveLocalCamera in finally, together with
            // stopping the camera process.
            string saved = UseLocalCamera();
            Process camera = StartCamera();
            try
            {
                // Ten name boxes: slots 1 to 5 of the gamma select panel, then slots 1 to 5 of the
                // monitor LUT panel, so names[0] is gamma slot 1 and names[5] is MLUT slot 1.
                Control[] names = Enumerable.Range(1, 5).Select(i => Field<TextBox>(doc.UGEditorPanel.NetworkPanel.NetworkSelect, "selectChannelName" + i))
                    .Concat(Enumerable.Range(1, 5).Select(i => Field<TextBox>(doc.MLEditorPanel.MLNetworkPanel.NetworkSelect, "m_MLSelectChannelName" + i))).ToArray();
                Thread ui = Thread.CurrentThread;
                bool offUIThread = false;
                // Any text change made on another thread sets the flag, and nothing clears it, so
                // a single off-thread update fails the test.
                foreach (Control name in names) name.TextChanged += delegate { offUIThread |= Thread.CurrentThread != ui; };
                // Each call toggles the connection, so the first one connects; the wait lasts
                // until the frame shows Connected and gamma slot 1 has a name.
                Call(m_Frame, "m_ConnectToCamera_MouseClick", null, null);
                Assert.True(WaitFor(() => m_Frame.ConnBtn.Status == FTPConnection.Connected && names[0].Text.Length > 0));
                // Sends M1 into MLUT table 1, so that name is expected back in MLUT slot 1 after
                // reconnecting.
                CfeWrapper.NewMLUT_Method(doc.DllCfePtr, "M1");
                NetworkServiceWrapper.SetMLUTTableNum_Method(1);
                NetworkServiceWrapper.SendMLUTToCamera_Method(doc.DllCfePtr, "M1");

                // The second call disconnects, and every name box must be cleared.
                Call(m_Frame, "m_ConnectToCamera_MouseClick", null, null);
                Assert.True(WaitFor(() => m_Frame.ConnBtn.Status == FTPConnection.DisConnected && names.All(n => n.Text.Length == 0)));
                // The third call reconnects; the wait is for MLUT slot 1, the last of the names to
                // arrive.
                Call(m_Frame, "m_ConnectToCamera_MouseClick", null, null);
                Assert.True(WaitFor(() => names[5].Text.Length > 0));
                Assert.Equal(new[] { "Gamma 1", "Gamma 2", "Gamma 3", "Gamma 4", "Gamma 5", "M1", "", "", "", "" }, names.Select(n => n.Text));
                Assert.False(offUIThread);

                // Killing the camera process is reported as a disconnect, and the names are
                // cleared without any click.
                camera.Kill();
                Assert.True(WaitFor(() => m_Frame.ConnBtn.Status == FTPConnection.DisConnected && names[0].Text.Length == 0));
            }
            finally
            {
                LeaveLocalCamera(saved);
                StopCamera(camera);
            }
        }
    }
}
