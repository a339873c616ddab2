/*
 * Drives the gamma data list, the user gamma list, their name and comment dialogs, the LUT import
 * and export forms, and the camera select and send panels against a real engine document. Most
 * tests place the list control and the network panel on a form, then run private click handlers
 * through the Call helper. A modal dialog that a handler opens is answered by a callback
 * registered beforehand with OnDialog, or by a result queued with Answer. After each action the
 * test checks both the engine, through CfeWrapper queries, and the rows on screen. Tests that need
 * the lists to follow engine changes register a broadcast delegate that turns the engine's key and
 * value buffers into a Hashtable of changes for the UI control centres.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.GUI.GammaFiler;
using Sony.CamEditorX.GUI.SendPanel;
using Xunit;
using static CamEditorX.Tests.UiTest;

namespace CamEditorX.Tests
{
    /// <summary>
    /// GammaFiler and SendPanel on a document of the engine stand-in: the gamma data list, the user
    /// gamma list with its 5 slots, their dialogs, and the camera select panel.
    /// </summary>
    [Collection("UI")]
    public class GammaFilerTests : IDisposable
    {
        /// <summary>
        /// Private instance members: the test reaches fields such as the selected-row fields with
        /// these flags, since the views expose no setter for them.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Created in the constructor and never deleted by Dispose, so the screenshots are still
        /// there after the run.
        /// </summary>
        private static readonly string Shots = Path.Combine(Path.GetTempPath(), "GammaFilerShots");
        private readonly string m_Dir;
        private readonly IntPtr m_Cfe;

        /// <summary>
        /// Each test starts from its own document holding Gamma1 and Gamma2 and the user gamma UG1
        /// with Gamma1 in it; the name and slot assertions below rely on this starting state.
        /// </summary>
        public GammaFilerTests()
        {
            TestInstall.Ensure();
            Directory.CreateDirectory(Shots);
            m_Dir = TestInstall.TempDir("GammaFilerTests");
            m_Cfe = TestInstall.NewDocument(m_Dir, "Untitled1.ce2");
            CfeWrapper.NewGammaData(m_Cfe, "Gamma1");
            CfeWrapper.NewGammaData(m_Cfe, "Gamma2");
            CfeWrapper.NewUserGamma_Method(m_Cfe, "UG1");
            // Both IDs are looked up by name just after creation, so this fails if either name was
            // not created.
            CfeWrapper.AddGammaDataToUserGamma_Method(m_Cfe, CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, "Gamma1").CurveID,
                CfeWrapper.GetUserGammaPropertyDataByName_Method(m_Cfe, "UG1").UserGammaID);
        }

        /// <summary>
        /// Removes the document folder and every file a test exported into it; each test disposes
        /// its own forms with using.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        #region helpers

        /// <summary>
        /// Writes the first row whose text equals name into the view's m_selectItem field, as a
        /// click would; First throws if no row has that text, which fails the test.
        /// </summary>
        private static void Select(object view, ListView list, string name)
        {
            view.GetType().GetField("m_selectItem", Hidden).SetValue(view, list.Items.Cast<ListViewItem>().First(i => i.Text == name));
        }

        /// <summary>
        /// The document pointer is handed to both controls only after Show, and DoEvents then runs
        /// the queued messages before the caller reads the lists.
        /// </summary>
        private Form Screen(out GDListViewX lists, out NetWorkPanelX network)
        {
            Form form = new Form { ClientSize = new Size(560, 700), Text = "Gamma filer", StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            lists = new GDListViewX { Dock = DockStyle.Left, Width = 320 };
            network = new NetWorkPanelX { Dock = DockStyle.Fill };
            form.Controls.Add(network);
            form.Controls.Add(lists);
            form.Show();
            lists.Cfe = m_Cfe;
            network.DllCfePtr = m_Cfe;
            Application.DoEvents();
            return form;
        }

        /// <summary>Types a name into the dialog's box and presses its OK button.</summary>
        private static void Type<T>(string box, string text, string ok = "m_OKBtn") where T : Form
        {
            // Only registers the answer: it must be called before the handler that opens the
            // dialog, which is the order every caller below follows.
            OnDialog<T>(d =>
            {
                Field<TextBox>(d, box).Text = text;
                Field<Button>(d, ok).PerformClick();
            });
        }

        /// <summary>
        /// Sorted so the engine's names can be compared with fixed arrays and with the list rows
        /// whatever order the Hashtable returns.
        /// </summary>
        private static string[] Engine(Hashtable names)
        {
            return names.Values.Cast<string>().OrderBy(n => n).ToArray();
        }

        #endregion

        /// <summary>
        /// Creating, renaming, commenting, copying, pasting and deleting gamma data and user gammas
        /// through the views' handlers, checking the engine and the list rows after each step.
        /// </summary>
        [Fact]
        public void ListActionsRunThroughTheHandlersIntoTheEngineAndTheListsFollow()
        {
            GDListViewX lists;
            NetWorkPanelX network;
            using (Form form = Screen(out lists, out network))
            {
                // The engine's change notifications reach the lists as FormManagerX hands them on.
                UpdateUICallbackHandle broadcast = delegate
                {
                    // The key and value buffers share their Hashtable keys, so entry k of one
                    // pairs with entry k of the other; for example key "3" with value "1" becomes
                    // changed[3] = 1.
                    Hashtable keys = CfeWrapper.GetBroadCastMapBufferKey_Method(m_Cfe);
                    Hashtable values = CfeWrapper.GetBroadCastMapBufferValue_Method(m_Cfe);
                    Hashtable changed = new Hashtable();
                    foreach (object key in keys.Keys)
                    {
                        changed[int.Parse((string)keys[key])] = int.Parse((string)values[key]);
                    }
                    lists.GDListUIControlCenter(changed);
                };
                // The delegate stays reachable until GC.KeepAlive at the end of the using block.
                CfeWrapper.SetBroadcastCallbackMethod_Method(m_Cfe, broadcast);
                // The list control holds two views, and each view holds its ListView under the
                // same field name as the view itself.
                object gammaView = Field<object>(lists, "m_GammaDataListView");
                object userView = Field<object>(lists, "m_UserGammaListView");
                ListView gammaList = Field<ListView>(gammaView, "m_GammaDataListView");
                ListView userList = Field<ListView>(userView, "m_UserGammaListView");

                // New gamma data: toolbar button -> name dialog -> engine -> new row.
                Type<NewGDataDlg>("m_txtBoxName", "Gamma3", "m_btnOK");
                // The click opens the name dialog, which the handler registered by Type answers
                // with Gamma3.
                Call(lists, "m_NewGammaData_Click", null, EventArgs.Empty);
                Assert.Contains("Gamma3", Engine(CfeWrapper.GetAllCurveName_Method(m_Cfe)));
                Assert.Contains("Gamma3", Names(gammaList));

                // Rename, comments: context menu -> dialog -> engine -> row text.
                Select(gammaView, gammaList, "Gamma3");
                Type<RenameDlg>("m_RenameTextBox", "Knee");
                Call(gammaView, "m_GammaListMenuItemRename_Click", null, EventArgs.Empty);
                // Knee sorts after Gamma1 and Gamma2, and the list shows the same order as the
                // sorted engine names.
                Assert.Equal(new[] { "Gamma1", "Gamma2", "Knee" }, Engine(CfeWrapper.GetAllCurveName_Method(m_Cfe)));
                Assert.Equal(new[] { "Gamma1", "Gamma2", "Knee" }, Names(gammaList));
                Select(gammaView, gammaList, "Knee");
                OnDialog<CommentForm>(d =>
                {
                    Field<TextBox>(d, "m_Comment1TextBox").Text = "soft knee";
                    Field<Button>(d, "m_OKBtn").PerformClick();
                });
                Call(gammaView, "m_GammaListMenuItemComment_Click", null, EventArgs.Empty);
                Assert.Equal("soft knee", CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, "Knee").CurveComment1);
                // Column 2 of a row holds the first comment.
                Assert.Equal("soft knee", gammaList.Items.Cast<ListViewItem>().First(i => i.Text == "Knee").SubItems[2].Text);

                // Copy / paste: the pasted copy is renamed away from the existing name.
                Call(gammaView, "m_GammaListMenuItemCopy_Click", null, EventArgs.Empty);
                // The copy is pasted into a document that already has Knee, so only the count is
                // checked: the copy arrives under a free name, not over the original.
                Call(gammaView, "m_GammaListMenuItemPaste_Click", null, EventArgs.Empty);
                string[] names = Engine(CfeWrapper.GetAllCurveName_Method(m_Cfe));
                Assert.Equal(4, names.Length);
                Assert.Equal(names, Names(gammaList));
                Shot(Shots, "03_after_actions");

                // Delete after the confirmation.
                Select(gammaView, gammaList, "Knee");
                // Queues Yes for the delete confirmation the handler shows.
                Answer(DialogResult.Yes);
                Call(gammaView, "m_GammaListMenuItemDelete_Click", null, EventArgs.Empty);
                Assert.DoesNotContain("Knee", Engine(CfeWrapper.GetAllCurveName_Method(m_Cfe)));

                // New user gamma, add the selected gamma data to it (slot 1).
                Type<NewGroupDlg>("m_NewGroupTextBox", "UG2");
                Call(lists, "m_NewUserGamma_Click", null, EventArgs.Empty);
                Assert.Contains("UG2", Names(userList));

                // Add the selected gamma data to the selected user gamma: it fills the next slot.
                Select(gammaView, gammaList, "Gamma2");
                // Selects UG1 as the user gamma the next move goes to.
                Call(userView, "GroupNameChanged", "UG1", true);
                // UG1 already holds Gamma1 in slot 1, so Gamma2 goes to slot 2.
                Call(lists, "m_MoveToUserGamma_Click", null, EventArgs.Empty);
                ArrayList slots = CfeWrapper.GetSelectedGammaNameInUserGamma_Method(m_Cfe, "UG1");
                // Only the first two of the five slots are compared; the rest are empty.
                Assert.Equal(new object[] { "Gamma1", "Gamma2" }, slots.Cast<object>().Take(2).ToArray());
                object selectedView = Field<object>(lists, "m_SelectedGammaView");
                // The group combo of the slot view picks the user gamma whose 5 slots are shown; the list follows.
                ComboBox group = Field<ComboBox>(selectedView, "m_GroupName");
                // Setting SelectedIndex raises the combo's change handling, which moves both the
                // user list selection and the engine's current user gamma.
                group.SelectedIndex = group.Items.IndexOf("UG2");
                Assert.Equal("UG2", Field<ListViewItem>(userView, "m_SelectUserGammaItem").Text);
                Assert.Equal("UG2", CfeWrapper.GetCurUserGammaName_Method(m_Cfe));
                group.SelectedIndex = group.Items.IndexOf("UG1");
                // Back on UG1, text boxes 1 and 2 show the names in its slots 1 and 2.
                Assert.Equal("Gamma1", Field<SpecialBox.SpecialTextBox>(selectedView, "m_SpecialTextBox1").ColumnOne);
                Assert.Equal("Gamma2", Field<SpecialBox.SpecialTextBox>(selectedView, "m_SpecialTextBox2").ColumnOne);
                Shot(Shots, "04_user_gamma_slots");

                // Rename and delete a user gamma from its context menu.
                userView.GetType().GetField("m_SelectUserGammaItem", Hidden).SetValue(userView, userList.Items.Cast<ListViewItem>().First(i => i.Text == "UG2"));
                Type<RenameDlg>("m_RenameTextBox", "Night");
                Call(userView, "m_UserGammaListMenuItemRename_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Night", "UG1" }, Engine(CfeWrapper.GetAllUserGammaName_Method(m_Cfe)));
                Assert.Equal(new[] { "Night", "UG1" }, Names(userList));
                // The renamed set is chosen in the slot view's combo like any other.
                group.SelectedIndex = group.Items.IndexOf("Night");
                Assert.Equal("Night", CfeWrapper.GetCurUserGammaName_Method(m_Cfe));
                userView.GetType().GetField("m_SelectUserGammaItem", Hidden).SetValue(userView, userList.Items.Cast<ListViewItem>().First(i => i.Text == "Night"));
                // Yes answers the delete confirmation for Night, which the slot view is showing at
                // this point.
                Answer(DialogResult.Yes);
                Call(userView, "m_UserGammaListMenuItemDelete_Click", null, EventArgs.Empty);
                // Deleting the user gamma the slot view shows leaves the view on the remaining one.
                Assert.Equal(new[] { "UG1" }, Engine(CfeWrapper.GetAllUserGammaName_Method(m_Cfe)));
                // The combo now lists UG1 alone, so the slot view cannot remain on the deleted
                // Night.
                Assert.Equal(new[] { "UG1" }, Field<ComboBox>(selectedView, "m_GroupName").Items.Cast<string>().ToArray());
                GC.KeepAlive(broadcast);
            }
        }

        /// <summary>
        /// The select panel reads the camera's table names and switches its selected table; the
        /// send panel then sends Gamma2 to that table.
        /// </summary>
        [Fact]
        public void SelectAndSendPanelsSwitchTheCameraTableAndSendTheCurve()
        {
            // The camera stand-in of EngineNetworkTests on a free port, found by the network search.
            string savedIP = UseLocalCamera();
            Process camera = StartCamera();
            GDListViewX lists;
            NetWorkPanelX network;
            // Restoring the address and stopping the camera process run even when an assertion
            // fails.
            try
            {
                SearchCamera();
                using (Form form = Screen(out lists, out network))
                {
                    // Enabling reads the camera's table names and selected table; a slot click switches it.
                    SelectPanelX select = network.NetworkSelect;
                    // Enabling the panel reads the names and the selected table from the camera
                    // found by the search.
                    select.SetButtonStatus(true);
                    Assert.Equal("Gamma 1", Field<TextBox>(select, "selectChannelName1").Text);
                    Assert.Equal(SelectChannel.CHANNELONE, select.Channel);
                    // The click lands at (5, 5) inside slot 3's button; CamSideTableName then
                    // reads back the camera's selected table.
                    Call(select, "sonySelectChannel3_Click", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    select.CamSideTableName();
                    Assert.Equal(SelectChannel.CHANNELTHREE, select.Channel);
                    // Only the selected slot's button shows as checked.
                    Assert.Equal(Sony.CamEditorX.GUI.GuiLib.CheckStyle.True, CheckStyleOf(select, 3));
                    Assert.Equal(Sony.CamEditorX.GUI.GuiLib.CheckStyle.False, CheckStyleOf(select, 1));

                    // The send panel takes the camera's table as its slot and sends the curve there.
                    SendPanelX send = new SendPanelX { Dock = DockStyle.Bottom, DllCfePtr = m_Cfe };
                    form.Controls.Add(send);
                    send.SetSendFileName("Gamma2");
                    Assert.Equal(2, Field<ComboBox>(send, "m_CameraTableComboBox").SelectedIndex);
                    Call(send, "sendButton_Click", null, EventArgs.Empty);
                    // The engine's transfer record now names Gamma2 for table 3.
                    Assert.Equal("Gamma2", CfeWrapper.GetTransferCamInfoStruc_Method(m_Cfe).Table3);
                    Shot(Shots, "05_select_send_panels");
                    select.SetButtonStatus(false);
                    // Disabling the panel clears the table names it showed.
                    Assert.Equal(string.Empty, Field<TextBox>(select, "selectChannelName1").Text);
                }
            }
            finally
            {
                LeaveLocalCamera(savedIP);
                StopCamera(camera);
            }
        }

        /// <summary>
        /// Reads the check state of the radio button for a slot; slot 3 reads the field
        /// sonySelectChannel3.
        /// </summary>
        private static Sony.CamEditorX.GUI.GuiLib.CheckStyle CheckStyleOf(SelectPanelX select, int slot)
        {
            return Field<Sony.CamEditorX.GUI.GuiLib.SelectRadioBtn>(select, "sonySelectChannel" + slot).Checked;
        }

        /// <summary>
        /// The new gamma data and rename dialogs filter characters as they are typed, keep OK off
        /// while the box is empty, refuse names already present in any case, and trim the name they
        /// accept.
        /// </summary>
        [Fact]
        public void NameDialogsRefuseBlankTakenAndForbiddenNames()
        {
            using (NewGDataDlg dialog = new NewGDataDlg { GammaFileNameList = new ArrayList { "Gamma1" } })
            {
                dialog.Show();
                TextBox box = Field<TextBox>(dialog, "m_txtBoxName");
                Button ok = Field<Button>(dialog, "m_btnOK");
                // The typed text loses ? and # at once: "a?b#" becomes "ab".
                box.Text = "a?b#";
                Assert.Equal("ab", box.Text);
                box.Text = "";
                Assert.False(ok.Enabled);
                // A name taken in another case is refused with a warning; the dialog stays open.
                box.Text = "GAMMA1";
                Answer(DialogResult.OK);
                Call(dialog, "m_btnOK_Click", ok, EventArgs.Empty);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                // Surrounding spaces are trimmed from the returned name, so " Fresh " is stored as
                // Fresh.
                box.Text = " Fresh ";
                Call(dialog, "m_btnOK_Click", ok, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("Fresh", dialog.GammaFileName);
            }
            using (RenameDlg dialog = new RenameDlg { IsGroup = false, SelectName = "Gamma1", GammaFileNameList = new ArrayList { "Gamma1", "Gamma2" } })
            {
                dialog.Show();
                TextBox box = Field<TextBox>(dialog, "m_RenameTextBox");
                // The current name, another existing name in a different case, and a name of
                // spaces are each refused with a warning.
                foreach (string refused in new[] { "Gamma1", "gamma2", "   " })
                {
                    box.Text = refused;
                    Answer(DialogResult.OK);
                    Call(dialog, "OKBtn_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                }
                box.Text = "Gamma3";
                Call(dialog, "OKBtn_Click", null, EventArgs.Empty);
                Assert.Equal("Gamma3", dialog.RenamedName);
            }
        }

        [Fact]
        public void CommentAndPasteDialogsFollowTheirRules()
        {
            // Comments are ASCII only: other characters are taken out as they are typed.
            using (CommentForm dialog = new CommentForm("Gamma1", "CurveBase", m_Cfe))
            {
                TextBox box = Field<TextBox>(dialog, "m_Comment1TextBox");
                // The accented letters are removed and the ASCII space is kept, so "café über"
                // becomes "caf ber".
                box.Text = "caf\u00e9 \u00fcber";
                Assert.Equal("caf ber", box.Text);
            }
            // The paste dialog answers Yes (overwrite) / No (rename) / Cancel; overwrite can be refused.
            using (PasteItemDlg dialog = new PasteItemDlg { IsOverWriteAllowed = false })
            {
                Assert.False(Field<Button>(dialog, "btnOverwrite").Enabled);
                // The registered callback clicks Rename while the dialog is shown modally, which
                // closes it with No.
                OnDialog<PasteItemDlg>(d => Field<Button>(d, "btnRename").PerformClick());
                Assert.Equal(DialogResult.No, dialog.ShowDialog());
            }
            // Pasting a name that exists adds the first free "-n" suffix.
            Assert.Equal("Gamma1-2", UIStudioUtility.AdjustNameInCFE("Gamma1", new ArrayList { "Gamma1", "Gamma1-1" }));
            // The rename dialog of the USB gamma set names the offending parts of a file name.
            Assert.Equal(new ArrayList { "?", "*" }, Utility.FindInValidCharacter("a?b*c?"));
        }

        [Fact]
        public void LibraryImportAddsThePickedCurvesWithTheirCommentsAndLutOptionsPersist()
        {
            // The shipped Library folder beside the program, which the engine also lists (display gammas);
            // the name is taken in the document, so the imported curve gets the next free name and the dialog's comments.
            CfeWrapper.NewGammaData(m_Cfe, "ITU-R709");
            Assert.Contains("ITU-R709", CfeWrapper.GetAllLibFileNames_Method(m_Cfe).Values.Cast<string>());
            GDListViewX lists;
            NetWorkPanelX network;
            using (Form form = Screen(out lists, out network))
            {
                OnDialog<ImportLibraryDlg>(d =>
                {
                    ListView list = Field<ListView>(d, "m_LibraryListView");
                    ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text == "ITU-R709");
                    // Here the row's name is already in the document, and the dialog shows that
                    // row in gray.
                    Assert.Equal(Color.Gray, row.ForeColor);
                    row.Checked = true;
                    row.Selected = true;
                    Field<TextBox>(d, "m_Comment1TextBox").Text = "from library";
                    Field<Button>(d, "m_OKBtn").PerformClick();
                });
                // The import handler opens the dialog, which the callback registered above fills
                // and confirms.
                Call(lists, "m_ImportLibrary_Click", null, EventArgs.Empty);
            }
            // The taken name makes the import arrive as ITU-R709-1, carrying the comment typed in
            // the dialog.
            CurvePropertyDataCollection imported = CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, "ITU-R709-1");
            Assert.Equal("from library", imported.CurveComment1);

            // The LUT export options accept whole numbers only and are kept in the document.
            using (LutExportForm options = new LutExportForm(m_Cfe))
            {
                options.Show();
                Field<RadioButton>(options, "m_MapRadio").Checked = true;
                Field<ComboBox>(options, "m_BitDepthCombo").SelectedIndex = 1;
                Field<TextBox>(options, "m_XMapping").Text = "1.5";
                Answer(DialogResult.OK);
                // 1.5 is not a whole number: the queued OK closes the warning and the form stays
                // open with DialogResult None.
                Call(options, "m_OKBtn_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.None, options.DialogResult);
                Field<TextBox>(options, "m_XMapping").Text = "800";
                Field<TextBox>(options, "m_YMapping").Text = "109";
                // Whole values in both mapping boxes are accepted and the form closes with OK.
                Call(options, "m_OKBtn_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, options.DialogResult);
            }
            using (LutExportForm again = new LutExportForm(m_Cfe))
            {
                // A new form reads the saved options from the document: map mode, bit depth item 1
                // shown as "1024", and both mappings.
                Assert.Equal(new object[] { LutExportMode.ExportByMap, "1024", "800", "109" }, new object[] { again.ExportMode, again.MappingSelect, again.XMapping, again.YMapping });
            }
            using (InverseLutExportForm inverse = new InverseLutExportForm(m_Cfe))
            {
                // The inverse form keeps a separate setting, still ExportByCode after the options
                // above were saved.
                Assert.Equal(LutExportMode.ExportByCode, inverse.ExportMode);
            }
        }

        /// <summary>
        /// A right click on a row followed by Edit from the menu still opens that curve, even when
        /// the row's single-click timer fires after the Edit.
        /// </summary>
        [Fact]
        public void EditFromTheContextMenuStaysWhenTheRightClicksTimerRunsOutMeanwhile()
        {
            GDListViewX lists;
            NetWorkPanelX network;
            using (Form form = Screen(out lists, out network))
            {
                // The right click starts the row's single-click timer; under Mono its event arrives only
                // after the menu closes, behind the Edit chosen there.
                object gammaView = Field<object>(lists, "m_GammaDataListView");
                Rectangle row = Field<ListView>(gammaView, "m_GammaDataListView").Items.Cast<ListViewItem>().First(i => i.Text == "Gamma2").Bounds;
                MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, row.X + 4, row.Y + 2, 0);
                Call(gammaView, "m_GammaDataListView_MouseDown", null, right);
                Call(gammaView, "m_GammaDataListView_MouseUp", null, right);
                // Waits longer than the double-click time, so the single-click timer started by
                // the right click has run out before Edit is chosen.
                System.Threading.Thread.Sleep(SystemInformation.DoubleClickTime + 300);
                Call(gammaView, "m_GammaListMenuItemEdit_Click", null, EventArgs.Empty);
                // Pumps messages for about a second, letting the late timer event arrive after the
                // Edit, as it does when a menu was open.
                for (int i = 0; i < 10; i++, System.Threading.Thread.Sleep(100)) Application.DoEvents();
                // Edit is still in effect: the engine is editing a parameter curve and Gamma2 has
                // the focus.
                Assert.Equal(CurvesVectorStyle.VectorParamEdit, CfeWrapper.GetDrawZoneStatus_Method(m_Cfe));
                Assert.Equal("Gamma2", CfeWrapper.GetCurrentFocusCurveNameInCfe_Method(m_Cfe));
            }
        }

        [Fact]
        public void DeleteFromTheContextMenuRefusesTheCurveBeingEdited()
        {
            GDListViewX lists;
            NetWorkPanelX network;
            using (Form form = Screen(out lists, out network))
            {
                // As the toolbar's Delete, the menu's (and the Delete key's) warns instead of asking.
                CfeWrapper.GDListGammaDataDoubleClick_Method(m_Cfe, "Gamma1");
                object gammaView = Field<object>(lists, "m_GammaDataListView");
                Select(gammaView, Field<ListView>(gammaView, "m_GammaDataListView"), "Gamma1");
                // A Yes is queued, but the curve must stay: the menu shows a warning instead of a
                // confirmation.
                Answer(DialogResult.Yes);
                Call(gammaView, "m_GammaListMenuItemDelete_Click", null, EventArgs.Empty);
                Assert.Contains("Gamma1", Engine(CfeWrapper.GetAllCurveName_Method(m_Cfe)));
            }
        }

        /// <summary>An exported LUT has the header the LUT import form looks for; a user
        /// gamma exports into a folder; the send panel stands a user gamma preview; a pasted user gamma and
        /// its curve reach the lists; deleting the previewed user gamma empties the graph.</summary>
        [Fact]
        public void LutHeaderUserGammaExportPasteAndDeleteOfThePreview()
        {
            string lut = Path.Combine(m_Dir, "g.lut");
            CfeWrapper.ExportCurve_Method(m_Cfe, ImExporterFileType.LUT, lut, "Gamma1", null);
            // The exported file must contain this exact header line.
            Assert.Contains("LUT: 3 4096", File.ReadAllLines(lut));
            using (NewLutImportForm import = new NewLutImportForm(lut, m_Cfe))
            {
                // OK stays off while an output code box is empty, whichever box is edited next.
                import.Show();
                // Emptying Y first and editing X second checks that OK looks at every code box,
                // not only the one edited last.
                Field<TextBox>(import, "WhiteCodeY").Text = "";
                Field<TextBox>(import, "WhiteCodeX").Text = "900";
                Assert.False(Field<Button>(import, "m_OKBtn").Enabled);
            }
            // The user gamma is exported into a folder named after it inside the target directory.
            CfeWrapper.ExportUserGamma_Method(m_Cfe, m_Dir, "UG1");
            Assert.True(File.Exists(Path.Combine(m_Dir, "UG1")));
            GDListViewX lists;
            NetWorkPanelX network;
            using (Form form = Screen(out lists, out network))
            {
                UpdateUICallbackHandle broadcast = delegate
                {
                    Hashtable keys = CfeWrapper.GetBroadCastMapBufferKey_Method(m_Cfe), values = CfeWrapper.GetBroadCastMapBufferValue_Method(m_Cfe), changed = new Hashtable();
                    foreach (object key in keys.Keys) changed[int.Parse((string)keys[key])] = int.Parse((string)values[key]);
                    // Both controls receive each change: the network panel for the preview and the
                    // lists for their rows.
                    network.NetworkUIControlCenter(changed);
                    lists.GDListUIControlCenter(changed);
                };
                CfeWrapper.SetBroadcastCallbackMethod_Method(m_Cfe, broadcast);
                object userView = Field<object>(lists, "m_UserGammaListView");
                ListView userList = Field<ListView>(userView, "m_UserGammaListView");
                // The engine click makes UG1 the previewed user gamma.
                CfeWrapper.GDListUserGammaClick_Method(m_Cfe, "UG1");
                // UG1 is the only user gamma at this point, so it is row 0.
                userView.GetType().GetField("m_SelectUserGammaItem", Hidden).SetValue(userView, userList.Items[0]);
                Call(userView, "m_UserGammaListMenuItemCopy_Click", null, EventArgs.Empty);
                // The pasted user gamma UG1-1 brings a copy of its curve, which arrives in the
                // gamma list as Gamma1-1.
                Call(userView, "m_UserGammaListMenuItemPaste_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "UG1", "UG1-1" }, Names(userList));
                Assert.Contains("Gamma1-1", Names(Field<ListView>(Field<object>(lists, "m_GammaDataListView"), "m_GammaDataListView")));
                CfeWrapper.GDListUserGammaClick_Method(m_Cfe, "UG1-1");
                // The user gamma being previewed is deleted, so the list drops it and the engine's
                // draw zone becomes empty.
                CfeWrapper.DeleteUserGamma_Method(m_Cfe, "UG1-1");
                Assert.Equal(new[] { "UG1" }, Names(userList));
                Assert.Equal(CurvesVectorStyle.VectorEmpty, CfeWrapper.GetDrawZoneStatus_Method(m_Cfe));
                GC.KeepAlive(broadcast);
            }
        }

        /// <summary>
        /// The lists show the starting document, and every dialog, shown at the same place, keeps
        /// each of its direct child controls at least partly within its client area.
        /// </summary>
        [Fact]
        public void ListsShowTheDocumentAndEveryDialogOpensLaidOut()
        {
            GDListViewX lists;
            NetWorkPanelX network;
            using (Form form = Screen(out lists, out network))
            {
                ListView gammaList = Field<ListView>(Field<object>(lists, "m_GammaDataListView"), "m_GammaDataListView");
                ListView userList = Field<ListView>(Field<object>(lists, "m_UserGammaListView"), "m_UserGammaListView");
                Assert.Equal(new[] { "Gamma1", "Gamma2" }, Names(gammaList));
                Assert.Equal(new[] { "UG1" }, Names(userList));
                Shot(Shots, "01_lists");

                string lut = Path.Combine(m_Dir, "ten.lut");
                // A 10-bit LUT of 1024 codes rising from 64 to 940 by integer division: i = 0
                // gives 64, i = 512 gives 64 + 448512 / 1023 = 502, i = 1023 gives 940.
                File.WriteAllText(lut, "LUT: 3 1024\n" + string.Join("\n", Enumerable.Range(0, 1024).Select(i => (64 + i * 876 / 1023).ToString())) + "\n");
                Form[] dialogs =
                {
                    new CommentForm("Gamma1", "CurveBase", m_Cfe), new NewGDataDlg(), new NewGroupDlg(), new RenameDlg(),
                    new PasteItemDlg(), new ImportLibraryDlg(), new LutExportForm(m_Cfe), new InverseLutExportForm(m_Cfe),
                    new GammaRenameDialog(), new NewLutImportForm(lut, m_Cfe),
                };
                foreach (Form dialog in dialogs)
                {
                    // A fixed position keeps each screenshot at the same place.
                    dialog.StartPosition = FormStartPosition.Manual;
                    dialog.Location = new Point(20, 20);
                    dialog.Show();
                    Shot(Shots, "02_" + dialog.GetType().Name);
                    foreach (Control c in dialog.Controls)
                    {
                        // Only the dialog's direct child controls are checked, not the controls
                        // nested inside them.
                        Assert.True(dialog.ClientRectangle.IntersectsWith(c.Bounds), dialog.GetType().Name + "." + c.Name);
                    }
                    // Each dialog is closed before the next is shown.
                    dialog.Close();
                }
            }
        }
    }
}
