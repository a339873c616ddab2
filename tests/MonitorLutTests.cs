/*
 * Tests the monitor-LUT screen against a real engine document. Each test builds the list, editor
 * and camera panels on one form, drives them through their handlers or through engine calls, and
 * then checks both the engine's data and what the controls show. The constructor makes a document
 * with two MLUTs, M1 and M2, and a group Grp that holds M1. Screen hooks the engine's broadcast
 * callback to the panels, so engine changes made during a test reach the controls before the
 * assertions read them. The camera tests also start a local camera process and restore the saved
 * camera address in finally.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.MLInfo;
using Sony.CamEditorX.GUI.MLNetWorkComp;
using Sony.CamEditorX.GUI.MLUTEditor;
using Sony.CamEditorX.GUI.MLUTEditor.DialogForm;
using Sony.CamEditorX.GUI.MLUTEditorX;
using Sony.CamEditorX.GUI.MLutFiler;
using Xunit;
using static CamEditorX.Tests.UiTest;

namespace CamEditorX.Tests
{
    /// <summary>
    /// The monitor-LUT parts (MLInfo, MLNetWorkComp, MLUTEditor, MLUTEditorX, MLutFiler)
    /// on a document of the engine stand-in, refreshed by the engine's broadcasts as FormManagerX does.
    /// </summary>
    [Collection("UI")]
    public class MonitorLutTests : IDisposable
    {
        /// <summary>
        /// Screenshots from every test go into one shared temp folder, which the constructor
        /// creates and Dispose leaves in place.
        /// </summary>
        private static readonly string Shots = Path.Combine(Path.GetTempPath(), "MonitorLutShots");
        /// <summary>
        /// Per-test temp folder holding the document and any exported files; Dispose deletes it
        /// recursively.
        /// </summary>
        private readonly string m_Dir;
        /// <summary>
        /// Handle of the open engine document, shared by every panel, dialog and engine call within
        /// one test.
        /// </summary>
        private readonly IntPtr m_Cfe;
        /// <summary>
        /// Kept in a field so the delegate given to the engine stays referenced from managed code
        /// for as long as the engine may call it.
        /// </summary>
        private UpdateUICallbackHandle m_Broadcast;

        public MonitorLutTests()
        {
            // Copies the shipped XML and Library files once per process and sets English, which
            // the text assertions below rely on.
            TestInstall.Ensure();
            Directory.CreateDirectory(Shots);
            // A fresh folder per test, so no two tests share a document file.
            m_Dir = TestInstall.TempDir("MonitorLutTests");
            m_Cfe = TestInstall.NewDocument(m_Dir, "Untitled1.ce2");
            // The lists show these two plain MLUTs in creation order, M1 then M2.
            CfeWrapper.NewMLUT_Method(m_Cfe, "M1");
            CfeWrapper.NewMLUT_Method(m_Cfe, "M2");
            // Grp gets M1 in its first slot, which later tests expect when they read slot 1 or the
            // members' row colours. The link uses IDs looked up by name, so both items must exist
            // first.
            CfeWrapper.NewUserMLUT_Method(m_Cfe, "Grp");
            CfeWrapper.AddMLUTDataToMLUTGroup_Method(m_Cfe, CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "M1").MonitorLutID,
                CfeWrapper.GetUserMLUTPropertyDataByName_Method(m_Cfe, "Grp").UserMLutID);
        }

        /// <summary>
        /// The callback is cleared before the document closes, so no broadcast raised while closing
        /// reaches panels whose form is already disposed. The folder is deleted last because the
        /// document file is inside it.
        /// </summary>
        public void Dispose()
        {
            CfeWrapper.ClearBroadcastCallbackMethod_Method(m_Cfe);
            CfeWrapper.CloseCfeFile_Method(m_Cfe);
            Directory.Delete(m_Dir, true);
        }

        #region helpers

        /// <summary>
        /// Reads an MLUT's CDL values by name from the engine on each call, so an assertion sees
        /// the value after the last edit.
        /// </summary>
        private CDLPropertyDataCollection Cdl(string mlut)
        {
            return CfeWrapper.GetCDLPropertyDataByName_Method(m_Cfe, mlut);
        }

        /// <summary>
        /// The document screen of monitor-LUT mode: lists, editor and camera panel, refreshed by engine
        /// broadcasts in FormManagerX's order.
        /// </summary>
        private Form Screen(out MLListViewX lists, out MLUTEditorXPanel editor, out MLNetWorkPanelX network)
        {
            // Fixed size and top-left position keep the screenshots comparable from run to run.
            Form form = new Form { ClientSize = new Size(1280, 720), Text = "Monitor LUT", StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            MLListViewX l = lists = new MLListViewX { Dock = DockStyle.Left, Width = 380 };
            MLNetWorkPanelX n = network = new MLNetWorkPanelX { Dock = DockStyle.Right, Width = 260 };
            MLUTEditorXPanel e = editor = new MLUTEditorXPanel { Dock = DockStyle.Fill };
            // Docked controls are laid out in reverse order of adding. The Fill editor is added
            // first, so it takes only the space left by the Left list and the Right camera panel.
            form.Controls.Add(e);
            form.Controls.Add(n);
            form.Controls.Add(l);
            // Shown before the document is attached, so the controls have their window handles
            // when they first load data.
            form.Show();
            l.Cfe = m_Cfe;
            e.DllCfePtr = m_Cfe;
            n.DllCfePtr = m_Cfe;
            // The engine reports a change as two tables that share keys: one holds item numbers
            // and the other holds values, both as strings.
            m_Broadcast = delegate
            {
                Hashtable keys = CfeWrapper.GetBroadCastMapBufferKey_Method(m_Cfe), values = CfeWrapper.GetBroadCastMapBufferValue_Method(m_Cfe);
                Hashtable changed = new Hashtable();
                // int.Parse throws on a non-numeric entry, and here that exception would be raised
                // inside the engine's callback.
                foreach (int key in keys.Keys)
                {
                    // For example, key 0 mapping to "12" in keys and "1" in values becomes
                    // changed[12] = 1.
                    changed[int.Parse((string)keys[key])] = int.Parse((string)values[key]);
                }
                e.MLUTInfo.MLInfoUIControlCenter(changed);
                n.NetworkUIControlCenter(changed);
                e.MLUTEditorXPanelUIControlCenter(changed);
                l.MLutListUIControlCenter(changed);
            };
            // From here on, engine calls made by the test or by the panels raise this callback.
            CfeWrapper.SetBroadcastCallbackMethod_Method(m_Cfe, m_Broadcast);
            // Lets the first layout and paint finish before the test reads any control.
            Application.DoEvents();
            return form;
        }

        #endregion

        /// <summary>
        /// Checks list contents, the detail pane, the CDL preview and curve pages, and group
        /// selection. It also checks that every dialog opens with all of its direct controls inside
        /// its client area.
        /// </summary>
        [Fact]
        public void ListsMlutsAndGroupsShowsTheCdlAndEveryDialogOpensLaidOut()
        {
            MLListViewX lists;
            MLUTEditorXPanel editor;
            MLNetWorkPanelX network;
            using (Form form = Screen(out lists, out editor, out network))
            {
                // The two inner list views are private fields of MLListViewX, reached by name.
                MonitorLutListView mlutView = Field<MonitorLutListView>(lists, "m_MonitorLutListView");
                UserMoniLutListView groupView = Field<UserMoniLutListView>(lists, "m_UserMLutListView");
                // MLUTs appear in creation order; the group list holds only the group made in the
                // constructor.
                Assert.Equal(new[] { "M1", "M2" }, Names(mlutView.View));
                Assert.Equal(new[] { "Grp" }, Names(Field<ListView>(groupView, "m_UserMoniLutListView")));

                // The click makes M1 the current MLUT. DoEvents lets the resulting broadcasts and
                // redraws run before the detail pane is read.
                mlutView.Control.Click("M1");
                Application.DoEvents();
                Assert.Equal("M1", Field<TextBox>(editor.MLUTInfo, "m_TBMonitorLutName").Text);
                // The detail pane's comment box becomes editable on a double click and writes through.
                TextBox comment = Field<TextBox>(editor.MLUTInfo, "m_TBMLutComment");
                // Calling the double-click handler directly switches the box to editing without a
                // real mouse event. Setting Text afterwards must write the comment to the engine
                // at once, with no Enter key or focus change.
                Call(editor.MLUTInfo, "m_TBMLutComment_DoubleClick", comment, EventArgs.Empty);
                comment.Text = "graded";
                Assert.Equal("graded", CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "M1").MonitorLutComment);
                // The new comment also reaches M1's list row, in subitem 4.
                Assert.Equal("graded", mlutView.View.Items.Cast<ListViewItem>().First(i => i.Text == "M1").SubItems[4].Text);
                CDLPreviewPanel preview = editor.MLUTEditorPanelX.CDLPreviewPanel;
                Assert.True(preview.Visible);
                // A new MLUT starts with CDL on, and slope R shows the neutral value 1.000 with
                // three decimals.
                Assert.True(Field<CheckBox>(preview, "m_CDLOnOffCheckBox").Checked);
                Assert.Equal("1.000", Field<Button>(preview, "m_SlopRBtn").GetType().GetProperty("ParamValue").GetValue(Field<Button>(preview, "m_SlopRBtn")));
                // The numeric prefix makes the screenshots sort in the order the test takes them.
                Shot(Shots, "01_mlut_screen");

                // A CDL parameter button opens the curve page of that parameter.
                preview.SwitchCDLEditPanel(CDLParaType.CDL_SLOP_R);
                Application.DoEvents();
                Assert.True(editor.MLUTEditorPanelX.CDLEditPanel.Visible);
                // Opening the curve page also records slope R as the MLUT's CDL sub-state in the
                // engine.
                Assert.Equal(CDLParaType.CDL_SLOP_R, CfeWrapper.GetCDLSubStateByName_Method(m_Cfe, "M1"));
                Shot(Shots, "02_cdl_curve");
                editor.MLUTEditorPanelX.CDLEditPanel.ReturnToPreview();
                Assert.True(preview.Visible);

                // Clicking a group makes the detail pane show the group instead of an MLUT.
                groupView.Control.Click("Grp");
                Application.DoEvents();
                Assert.Equal("Grp", Field<TextBox>(editor.MLUTInfo, "m_TBMonitorLutName").Text);
                Shot(Shots, "03_group");

                // One instance of each dialog. DminmaxWnd and the comment forms are given the
                // document and the M1 or Grp name they read from the engine.
                Form[] dialogs =
                {
                    new DminmaxWnd(m_Cfe, "M1"), new DisplayGammaSelDlg { Cfe = m_Cfe }, new SelectMainGammaDlg(),
                    new Sony.CamEditorX.GUI.MLutFiler.NewGDataDlg(), new Sony.CamEditorX.GUI.MLutFiler.NewGroupDlg(),
                    new Sony.CamEditorX.GUI.MLutFiler.CommentForm("Grp", m_Cfe), new MLUTCommentForm("M1", m_Cfe),
                };
                foreach (Form dialog in dialogs)
                {
                    // Manual placement beside the list puts every dialog screenshot at the same
                    // spot.
                    dialog.StartPosition = FormStartPosition.Manual;
                    dialog.Location = new Point(420, 40);
                    dialog.Show();
                    Shot(Shots, "04_" + dialog.GetType().Name);
                    // Only the dialog's direct child controls are checked. Each one's bounds must
                    // lie wholly inside the client rectangle, and the failure message names the
                    // dialog and the control that spilled over.
                    foreach (Control c in dialog.Controls)
                    {
                        Assert.True(dialog.ClientRectangle.Contains(c.Bounds), dialog.GetType().Name + "." + c.Name);
                    }
                    dialog.Close();
                }
            }
        }

        /// <summary>
        /// Drives the CDL edit page the way a mouse would: a drag, clamping, a channel switch with
        /// undo, and the saturation slider. Each step is checked against the engine's CDL values.
        /// </summary>
        [Fact]
        public void CdlEditsThroughThePanelsChangeTheMlut()
        {
            MLListViewX lists;
            MLUTEditorXPanel editor;
            MLNetWorkPanelX network;
            using (Form form = Screen(out lists, out editor, out network))
            {
                Field<MonitorLutListView>(lists, "m_MonitorLutListView").Control.Click("M1");
                CDLPreviewPanel preview = editor.MLUTEditorPanelX.CDLPreviewPanel;
                CDLEditPanel edit = editor.MLUTEditorPanelX.CDLEditPanel;
                preview.SwitchCDLEditPanel(CDLParaType.CDL_SLOP_R);
                Control curve = Field<Control>(edit, "m_CurvePanel");
                // The curve is painted before CT is read, so the mapping used for the drag points
                // matches what is on screen.
                curve.Refresh();
                // CT maps CDL values to panel pixels. It is read by reflection from the private
                // drawing object.
                CoordinateTransfer ct = Field<object>(edit, "m_CDLCurveDraw").GetType().GetProperty("CT").GetValue(Field<object>(edit, "m_CDLCurveDraw")) as CoordinateTransfer;

                // Drag the slope handle (end of the line, at (1, 1)) down to value (1, 0.5): slope 0.5, one undo step.
                Point handle = Point.Round(ct.TransferToLocation(new PointF(1f, 1f)));
                // Both points come from the same mapping and are rounded to whole pixels, so the
                // slope only lands near 0.5; the assertion therefore allows two decimals.
                Point target = Point.Round(ct.TransferToLocation(new PointF(1f, 0.5f)));
                // Down, move and up are sent in the order a real drag produces them. Down on the
                // handle picks it up, and up commits the value.
                Call(edit, "m_CurvePanel_MouseDown", curve, new MouseEventArgs(MouseButtons.Left, 1, handle.X, handle.Y, 0));
                Call(edit, "m_CurvePanel_MouseMove", curve, new MouseEventArgs(MouseButtons.Left, 0, target.X, target.Y, 0));
                Call(edit, "m_CurvePanel_MouseUp", curve, new MouseEventArgs(MouseButtons.Left, 1, target.X, target.Y, 0));
                Assert.Equal(0.5, Cdl("M1").SlopeR, 2);
                // Undo is now available for the drag.
                Assert.True(edit.IsUndoValid);

                // Left of the origin the slope is clamped to the CDL maximum before it reaches the engine.
                curve.Refresh();
                // The second drag starts where the first one left the handle, at value (1, 0.5).
                handle = Point.Round(ct.TransferToLocation(new PointF(1f, 0.5f)));
                Call(edit, "m_CurvePanel_MouseDown", curve, new MouseEventArgs(MouseButtons.Left, 1, handle.X, handle.Y, 0));
                // No move event is sent this time; the up event alone carries the new point, 10
                // pixels left of and 50 above the origin.
                Call(edit, "m_CurvePanel_MouseUp", curve, new MouseEventArgs(MouseButtons.Left, 1, (int)ct.Origin.X - 10, (int)ct.Origin.Y - 50, 0));
                Assert.Equal(UIStudioUtility.SLOPE_MAX_VALUE, Cdl("M1").SlopeR, 2);

                // The toolbar's G button keeps the parameter kind and moves to the G channel; undo goes back.
                edit.G_KeyDownAction();
                Assert.Equal(CDLParaType.CDL_SLOP_G, CfeWrapper.GetCDLSubStateByName_Method(m_Cfe, "M1"));
                // One undo returns the slope to the 0.5 from the first drag. This shows the
                // clamped value was the latest undo step and the channel switch to G was not an
                // undo step.
                editor.Undo();
                Assert.Equal(0.5, Cdl("M1").SlopeR, 2);

                // Saturation goes through the slider's events.
                edit.ReturnToPreview();
                preview.SwitchCDLEditPanel(CDLParaType.CDL_SATURATION);
                // Both the move and the up events are raised, as a drag of the slider would raise
                // them, before the value is read back.
                Call(edit, "m_SaturationSlider_SaturationSliderScrollEvent", 1.5f, SaturationScollState.ScollMouseMove);
                Call(edit, "m_SaturationSlider_SaturationSliderScrollEvent", 1.5f, SaturationScollState.ScollMouseUp);
                // Checked to three decimals, so 1.5 must reach the engine unchanged.
                Assert.Equal(1.5, Cdl("M1").Saturation, 3);
                edit.ReturnToPreview();
            }
        }

        /// <summary>
        /// Steps the CDL check box through the engine's CDL states and checks the confirmation
        /// needed to turn CDL back on.
        /// </summary>
        [Fact]
        public void CdlBoxTogglesTheCdlAndAsksBeforeSwitchingItOn()
        {
            MLListViewX lists;
            MLUTEditorXPanel editor;
            MLNetWorkPanelX network;
            using (Form form = Screen(out lists, out editor, out network))
            {
                Field<MonitorLutListView>(lists, "m_MonitorLutListView").Control.Click("M1");
                CDLPreviewPanel preview = editor.MLUTEditorPanelX.CDLPreviewPanel;
                CheckBox box = Field<CheckBox>(preview, "m_CDLOnOffCheckBox");

                // ON (a new MLUT) -> off; switching it on again with a display gamma other than ITU-R709 needs a Yes.
                Call(preview, "m_CDLButton_Click", box, EventArgs.Empty);
                Assert.Equal(CDLState.NONE, CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "M1").CDLState);
                Assert.False(box.Checked);
                // The reply is set up before the click that raises the question.
                Answer(DialogResult.No);
                Call(preview, "m_CDLButton_Click", box, EventArgs.Empty);
                // Answering No leaves the CDL at NONE.
                Assert.Equal(CDLState.NONE, CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "M1").CDLState);
                Answer(DialogResult.Yes);
                Call(preview, "m_CDLButton_Click", box, EventArgs.Empty);
                Assert.Equal(CDLState.ON, CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "M1").CDLState);

                // OFF (checked) -> disabled (unchecked) -> OFF again: the CDL grid follows.
                CfeWrapper.SetCDLModifyStatus_Method(m_Cfe, "M1", CDLMonifyState.CDLOFF);
                Call(preview, "m_CDLButton_Click", box, EventArgs.Empty);
                Assert.Equal(CDLState.DISABLE, CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "M1").CDLState);
                Assert.False(box.Checked);
                Call(preview, "m_CDLButton_Click", box, EventArgs.Empty);
                Assert.Equal(CDLState.OFF, CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "M1").CDLState);
            }
        }

        /// <summary>
        /// Runs the list commands through their dialogs and handlers and checks the engine's MLUTs,
        /// groups and group slots afterwards.
        /// </summary>
        [Fact]
        public void ListCommandsCreateFillAndDeleteMlutsAndGroups()
        {
            MLListViewX lists;
            MLUTEditorXPanel editor;
            MLNetWorkPanelX network;
            using (Form form = Screen(out lists, out editor, out network))
            {
                MonitorLutListView mlutView = Field<MonitorLutListView>(lists, "m_MonitorLutListView");
                UserMoniLutListView groupView = Field<UserMoniLutListView>(lists, "m_UserMLutListView");
                ListView groupList = Field<ListView>(groupView, "m_UserMoniLutListView");

                // The dialog opened by CreateMonitorLut is answered by this lambda, which types M3
                // and presses OK.
                OnDialog<Sony.CamEditorX.GUI.MLutFiler.NewGDataDlg>(d => { Field<TextBox>(d, "m_txtBoxName").Text = "M3"; Field<Button>(d, "m_btnOK").PerformClick(); });
                lists.CreateMonitorLut();
                Assert.Equal(new[] { "M1", "M2", "M3" }, Names(mlutView.View));
                OnDialog<Sony.CamEditorX.GUI.MLutFiler.NewGroupDlg>(d => { Field<TextBox>(d, "m_NewGroupTextBox").Text = "G2"; Field<Button>(d, "m_OKBtn").PerformClick(); });
                lists.CfeAddNewGroup();
                // G2 is listed before the older Grp, so the group list is not in creation order.
                Assert.Equal(new[] { "G2", "Grp" }, Names(groupList));

                // The arrow button puts the current MLUT into the next free slot of the current group.
                mlutView.Control.Click("M2");
                // Makes Grp the current group for the arrow button.
                groupView.GroupNameChanged("Grp", false);
                Call(lists, "m_MoveToUserMLut_Click", null, EventArgs.Empty);
                // The group has five slots. M1 from the constructor holds the first, so M2 goes
                // into the second, and empty slots read as empty strings.
                Assert.Equal(new object[] { "M1", "M2", "", "", "" }, CfeWrapper.GetSelectedMLUTNameInUserMLUT_Method(m_Cfe, "Grp").ToArray());

                mlutView.Control.Click("M3");
                // Yes answers the confirmation that the delete asks for.
                Answer(DialogResult.Yes);
                mlutView.Control.Delete("M3", "M1");
                Assert.Equal(new[] { "M1", "M2" }, Names(mlutView.View));

                // Display gamma (ODT) and S-Log input of the current MLUT.
                mlutView.Control.Click("M1");
                // The display gamma Disp must exist in the engine before the dialog can assign it
                // to M1.
                CfeWrapper.NewGammaData(m_Cfe, "Disp");
                using (DisplayGammaSelDlg dialog = new DisplayGammaSelDlg { Cfe = m_Cfe })
                {
                    // The dialog's name list is set here rather than read from the engine.
                    dialog.DiplayGammaNameList = new ArrayList { "Disp" };
                    dialog.Show();
                    ListView gammas = Field<ListView>(dialog, "m_DisplayGammaListView");
                    gammas.Items.Cast<ListViewItem>().First(i => i.Text == "Disp").Selected = true;
                    Field<Button>(dialog, "btnOK").PerformClick();
                }
                Assert.Equal("Disp", CfeWrapper.GetMLUTPropertyDataByName_Method(m_Cfe, "M1").DiaplayGammaName);
                CDLPreviewPanel preview = editor.MLUTEditorPanelX.CDLPreviewPanel;
                ComboBox slog = Field<ComboBox>(preview, "m_SlogToCb");
                // Both handlers run, commit and then drop-down close, as a user's pick from the
                // list raises them.
                slog.SelectedIndex = (int)SelectItem.SceneLin;
                Call(preview, "m_SlogToCb_SelectionChangeCommitted", slog, EventArgs.Empty);
                Call(preview, "m_SlogToCb_DropDownClosed", slog, EventArgs.Empty);
                Assert.Equal(SLogState.SceneLinear, CfeWrapper.GetMLUTSlogState_Method(m_Cfe, "M1"));
                // The output button's text joins the S-Log input state and the display gamma name.
                Assert.Equal("Scene Linear to Disp", Field<Button>(preview, "m_OutDevTransBtn").Text);
            }
        }

        [Fact]
        public void CameraPanelsSendTheMlutAndTheGroupAndSwitchTheCameraLut()
        {
            // The camera stand-in of EngineNetworkTests on a free port, found by the network search.
            string savedIP = UseLocalCamera();
            Process camera = StartCamera();
            MLListViewX lists;
            MLUTEditorXPanel editor;
            MLNetWorkPanelX network;
            try
            {
                // The search runs before the screen is built.
                SearchCamera();
                using (Form form = Screen(out lists, out editor, out network))
                {
                    MLSendPanelX send = editor.MLNetworkSend;
                    // As FormManagerX wires them: the send panel reads the camera version for the select panel.
                    send.SetCameraVerionToSelectPanelEvent += new MLSendPanelX.SetCameraVersionEventHandler(network.NetworkSelect.GetCameraVersionInfo);
                    send.SetButtonStatus(true);
                    Field<MonitorLutListView>(lists, "m_MonitorLutListView").Control.Click("M2");
                    // Index 2 selects the third camera table, which the engine reports as
                    // Tab3MLUTName.
                    Field<ComboBox>(send, "m_CameraTableComboBox").SelectedIndex = 2;
                    send.SendToCameraAction();
                    Assert.Equal("M2", CfeWrapper.GetTransferCamInfoStruc_Method(m_Cfe).Tab3MLUTName);

                    // A selected group is sent as a whole (slot 1 = M1).
                    Field<UserMoniLutListView>(lists, "m_UserMLutListView").Control.Click("Grp");
                    Assert.True(send.CanSendGroup);
                    send.SendToCameraAction();
                    Assert.Equal("M1", CfeWrapper.GetTransferCamInfoStruc_Method(m_Cfe).Tab1MLUTName);

                    // The ON/OFF box is toggled through its handler. Only a change of mlutState is
                    // checked, not the value it takes.
                    int before = CfeWrapper.GetTransferCamInfoStruc_Method(m_Cfe).mlutState;
                    Call(network, "m_MLUTONOFFCkBx_Click", null, EventArgs.Empty);
                    Assert.NotEqual(before, CfeWrapper.GetTransferCamInfoStruc_Method(m_Cfe).mlutState);
                    // Refreshing the select panel fills its channel names: slot 1 holds M1 from
                    // the group send and slot 3 holds M2 from the first send.
                    network.NetworkSelect.SetButtonStatus(true);
                    Assert.Equal("M1", Field<TextBox>(network.NetworkSelect, "m_MLSelectChannelName1").Text);
                    Assert.Equal("M2", Field<TextBox>(network.NetworkSelect, "m_MLSelectChannelName3").Text);
                    Shot(Shots, "05_camera");
                }
            }
            finally
            {
                LeaveLocalCamera(savedIP);
                StopCamera(camera);
            }
        }

        /// <summary>A new MLUT's CDL is on for the list, the CDL box and Export ASC CDL, and a CDL edit through the
        /// curve page reaches the LUT that Send stores in the camera and the MLUT file it exports.</summary>
        [Fact]
        public void CdlEditOfANewMlutReachesTheCameraAndItsExportedFile()
        {
            string savedIP = UseLocalCamera();
            Process camera = StartCamera();
            MLListViewX lists;
            MLUTEditorXPanel editor;
            MLNetWorkPanelX network;
            try
            {
                SearchCamera();
                using (Form form = Screen(out lists, out editor, out network))
                {
                    MonitorLutListView mlutView = Field<MonitorLutListView>(lists, "m_MonitorLutListView");
                    // The MLUT is made through the dialog, as a user would make it, so its CDL
                    // starts ON.
                    OnDialog<Sony.CamEditorX.GUI.MLutFiler.NewGDataDlg>(d => { Field<TextBox>(d, "m_txtBoxName").Text = "MLUT_A"; Field<Button>(d, "m_btnOK").PerformClick(); });
                    lists.CreateMonitorLut();
                    mlutView.Control.Click("MLUT_A");
                    CDLPreviewPanel preview = editor.MLUTEditorPanelX.CDLPreviewPanel;
                    // Subitem 2 of the list row shows the CDL state.
                    Assert.Equal("ON", mlutView.View.Items.Cast<ListViewItem>().First(i => i.Text == "MLUT_A").SubItems[2].Text);
                    Assert.True(Field<CheckBox>(preview, "m_CDLOnOffCheckBox").Checked && lists.IsCDLCanExport);
                    MLSendPanelX send = editor.MLNetworkSend;
                    send.SetButtonStatus(true);
                    // Table index 0 is the slot that GETMLUT with 1 reads back below.
                    Field<ComboBox>(send, "m_CameraTableComboBox").SelectedIndex = 0;
                    send.SendToCameraAction();
                    // Field 2 of the camera's reply is only compared for equality, before and
                    // after the edit.
                    string identity = AskCamera("GETMLUT\t1")[2];

                    // Slope R dragged from 1 to 0.5 on the CDL curve page.
                    CDLEditPanel edit = editor.MLUTEditorPanelX.CDLEditPanel;
                    preview.SwitchCDLEditPanel(CDLParaType.CDL_SLOP_R);
                    Control curve = Field<Control>(edit, "m_CurvePanel");
                    curve.Refresh();
                    CoordinateTransfer ct = Field<object>(edit, "m_CDLCurveDraw").GetType().GetProperty("CT").GetValue(Field<object>(edit, "m_CDLCurveDraw")) as CoordinateTransfer;
                    Point handle = Point.Round(ct.TransferToLocation(new PointF(1f, 1f))), target = Point.Round(ct.TransferToLocation(new PointF(1f, 0.5f)));
                    // The drag from slope 1 to 0.5 uses only down and up events.
                    Call(edit, "m_CurvePanel_MouseDown", curve, new MouseEventArgs(MouseButtons.Left, 1, handle.X, handle.Y, 0));
                    Call(edit, "m_CurvePanel_MouseUp", curve, new MouseEventArgs(MouseButtons.Left, 1, target.X, target.Y, 0));
                    edit.ReturnToPreview();
                    send.SendToCameraAction();
                    string graded = AskCamera("GETMLUT\t1")[2];
                    // The LUT in the camera must change after the edit, which shows the CDL
                    // reaches the sent LUT.
                    Assert.NotEqual(identity, graded);

                    // The exported MLUT file, imported again, gives the camera the same graded LUT.
                    string file = Path.Combine(m_Dir, "MLUT_A.lut");
                    // The export and re-import under a new name, MLUT_B, make the second LUT
                    // depend on the file alone.
                    CfeWrapper.ExportMLUTOrCDL_Method(m_Cfe, ImExporterFileType.MLUT, file, "MLUT_A");
                    CfeWrapper.ImportMLUTOrCDL_Method(m_Cfe, ImExporterFileType.MLUT, file, "MLUT_B");
                    mlutView.Control.Click("MLUT_B");
                    // Index 1 is the slot read by GETMLUT with 2. That LUT must equal the graded
                    // one sent from MLUT_A.
                    Field<ComboBox>(send, "m_CameraTableComboBox").SelectedIndex = 1;
                    send.SendToCameraAction();
                    Assert.Equal(graded, AskCamera("GETMLUT\t2")[2]);
                }
            }
            finally
            {
                LeaveLocalCamera(savedIP);
                StopCamera(camera);
            }
        }

        /// <summary>
        /// Checks that list row colours, the detail pane, the group slot rows and the group list
        /// follow selections and engine changes.
        /// </summary>
        [Fact]
        public void ClicksRenamesCdlOffAndGroupDeleteKeepListsAndDetailPaneCurrent()
        {
            MLListViewX lists;
            MLUTEditorXPanel editor;
            MLNetWorkPanelX network;
            using (Form form = Screen(out lists, out editor, out network))
            {
                MonitorLutListView mlutView = Field<MonitorLutListView>(lists, "m_MonitorLutListView");
                UserMoniLutListView groupView = Field<UserMoniLutListView>(lists, "m_UserMLutListView");
                // Reads a named row's background colour. First throws if the name is not listed.
                Func<string, Color> back = n => mlutView.View.Items.Cast<ListViewItem>().First(i => i.Text == n).BackColor;

                // Another click takes the current mark off the previous MLUT; a group click marks its members.
                mlutView.Control.Click("M1");
                mlutView.Control.Click("M2");
                // Only the latest click keeps the edit colour.
                Assert.Equal(MLutUtility.NORMAL_BACKCOLOR, back("M1"));
                Assert.Equal(MLutUtility.EDIT_BACKCOLOR, back("M2"));
                // Renaming the current MLUT renames it in the detail pane too.
                CfeWrapper.RenameMonitorLut_Method(m_Cfe, "M2", "M9");
                Assert.Equal("M9", Field<TextBox>(editor.MLUTInfo, "m_TBMonitorLutName").Text);
                groupView.Control.Click("Grp");
                // Grp holds M1, so M1 takes the brown member colour and M9 is back to normal.
                Assert.Equal(MLutUtility.COLOR_BROWN_BACKCOLOR, back("M1"));
                Assert.Equal(MLutUtility.NORMAL_BACKCOLOR, back("M9"));

                // A CDL switched off from ON (state NONE) shows OFF in the group's slot rows.
                object row = Field<ArrayList>(Field<SelectedMoniLutView>(lists, "m_SelectedMLutView"), "m_textSet")[0];
                // CDLON followed by Monify_Off takes M1 from ON to NONE.
                CfeWrapper.SetCDLModifyStatus_Method(m_Cfe, "M1", CDLMonifyState.CDLON);
                CfeWrapper.SetCDLModifyStatus_Method(m_Cfe, "M1", CDLMonifyState.Monify_Off);
                Assert.Equal("OFF", row.GetType().GetProperty("ColumnThree").GetValue(row));

                // Deleting the group the slot view shows does not make it reload the deleted group.
                CfeWrapper.NewUserMLUT_Method(m_Cfe, "G2");
                // Creating and then deleting G2 must leave Grp as the only group.
                CfeWrapper.DeleteUserMLUT_Method(m_Cfe, "G2");
                Assert.Equal(new[] { "Grp" }, Names(Field<ListView>(groupView, "m_UserMoniLutListView")));

                // Export to a memory-stick folder writes one file named after the group into it.
                CfeWrapper.ExportUserMLUT_Method(m_Cfe, m_Dir, "Grp");
                Assert.StartsWith("TMLUTGROUPFILE", File.ReadAllText(Path.Combine(m_Dir, "Grp")));
            }
        }

        /// <summary>
        /// Checks how the Dmin/Dmax dialog filters its input: what it sends on Enter, what it
        /// rejects, and how it formats typed text.
        /// </summary>
        [Fact]
        public void DminDmaxDialogSendsOnlyChangedValidInput()
        {
            // Makes M1 the current MLUT in the engine, since no list is built in this test.
            CfeWrapper.MLUTListMLUTClick_Method(m_Cfe, "M1");
            using (DminmaxWnd dialog = new DminmaxWnd(m_Cfe, "M1"))
            {
                dialog.Show();
                TextBox videoMax = Field<TextBox>(dialog, "m_VideoIPDmaxTB");
                KeyEventArgs enter = new KeyEventArgs(Keys.Return);

                // Enter commits 50.0, which the engine reports as MaxXvalue.
                videoMax.Text = "50.0";
                Call(dialog, "m_VideoIPDmaxTB_KeyDown", videoMax, enter);
                Assert.Equal(50.0, CfeWrapper.GetMLUTDminDmaxByName_Method(m_Cfe, "M1").MaxXvalue, 3);

                // Text that does not parse is not sent; the box shows the engine's value again.
                videoMax.Text = "-";
                Call(dialog, "m_VideoIPDmaxTB_KeyDown", videoMax, enter);
                Assert.Equal(50.0, CfeWrapper.GetMLUTDminDmaxByName_Method(m_Cfe, "M1").MaxXvalue, 3);
                // After rejecting the text, the box shows the engine's value with one decimal.
                Assert.Equal("50.0", videoMax.Text);

                // More decimals than one are cut while typing; code values lose their dot.
                videoMax.Text = "12.345";
                // Setting Text runs the box's text handling, which leaves one decimal.
                Assert.Equal("12.3", videoMax.Text);
                TextBox codeMax = Field<TextBox>(dialog, "m_CodeValueDmaxTB");
                codeMax.Text = "90.5";
                // 90.5 becomes 905: the dot is removed but the digit after it is kept.
                Assert.Equal("905", codeMax.Text);

                // OK needs every box filled.
                codeMax.Text = "";
                Assert.False(Field<Button>(dialog, "btnOK").Enabled);
                dialog.Close();
            }
            // Once the dialog is closed and this call is made with false, the maximum reads 100.0
            // again, so the 50.0 sent on Enter did not stay.
            CfeWrapper.CompleteSetDminDmax_Method(m_Cfe, "M1", false);
            Assert.Equal(100.0, CfeWrapper.GetMLUTDminDmaxByName_Method(m_Cfe, "M1").MaxXvalue, 3);
        }
    }
}
