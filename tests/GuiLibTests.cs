/*
 * Exercises the GuiLib controls under xUnit, reaching protected event methods and private fields
 * through reflection so that no real mouse or keyboard input is needed. One test builds a whole
 * form: a toolbar with undo and redo, a sorted list view, two rows, and a grid of six button kinds
 * in three states. It shows the form, checks the toolbar region, the sort order and the undo
 * button size, then saves a screenshot. The other tests each take one control: disabled buttons
 * swallowing clicks, the move box's one-decimal text and restore, list sorting and selection, row
 * text cutting and click reporting, and the combo box going back unless a choice is committed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditorX.GUI.GuiLib.Button_Resources;
using SpecialBox;
using Xunit;
using static CamEditorX.Tests.UiTest;

namespace CamEditorX.Tests
{
    /// <summary>
    /// GuiLib: the toolbar, list view, row box and owner-drawn buttons every screen is made of.
    /// </summary>
    [Collection("UI")]
    public class GuiLibTests
    {
        /// <summary>
        /// Reaches protected and private instance members. Raise uses it, and so does the direct
        /// lookup of the move box's KeyDown handler.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Calls a protected On... method by name, choosing the overload whose single parameter
        /// matches the runtime type of e. If no such method exists, GetMethod returns null and the
        /// call throws NullReferenceException. Exceptions thrown inside the method come back
        /// wrapped in TargetInvocationException.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, Hidden, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Builds a details-view, single-select list with Name and Comment columns. Every second
        /// cell is "comment of " plus the name, so sorting on column 1 orders rows by the same key
        /// as column 0 behind a fixed prefix.
        /// </summary>
        private static CamEditorListView NameList(params string[] names)
        {
            CamEditorListView list = new CamEditorListView { View = View.Details, FullRowSelect = true, MultiSelect = false };
            list.Columns.Add("Name", 120);
            list.Columns.Add("Comment", 120);
            foreach (string name in names)
            {
                list.Items.Add(new ListViewItem(new string[] { name, "comment of " + name }));
            }
            return list;
        }

        [Fact]
        public void ScreenShowsToolbarListRowsAndButtonStates()
        {
            using (Form form = new Form { ClientSize = new Size(640, 330), Text = "GuiLib" })
            {
                CamEditorToolBar bar = new CamEditorToolBar { FormStyle = ControlStyle.ToolBar };
                bar.Dock = DockStyle.Top;
                UndoButton.UndoBtn undo = new UndoButton.UndoBtn { Location = new Point(10, 2) };
                RedoButton.RedoBtn redo = new RedoButton.RedoBtn { Location = new Point(40, 2) };
                bar.Controls.Add(undo);
                bar.Controls.Add(redo);

                CamEditorListView list = NameList("Gamma B", "gamma a", "Gamma C");
                list.SetBounds(10, 40, 300, 100);
                // Sorts ascending on the Name column. The later order check expects letter case to
                // be ignored, so "gamma a" comes before "Gamma B".
                list.ListViewItemSorter = new ListViewStringItemComparer(0, true);
                list.Items[1].Selected = true;

                SpecialTextBox row1 = new SpecialTextBox { LabelImageIndex = 0, SepPosition1 = 120, SepPosition2 = 160, SepPosition3 = 240, SepPosition4 = 340 };
                SpecialTextBox row2 = new SpecialTextBox { LabelImageIndex = 1, SepPosition1 = 120, SepPosition2 = 160, SepPosition3 = 240, SepPosition4 = 340 };
                foreach (SpecialTextBox row in new SpecialTextBox[] { row1, row2 })
                {
                    row.BackColor = Color.FromArgb(107, 110, 112);
                    row.Size = new Size(420, 20);
                    row.ColumnOne = row == row1 ? "Gamma1" : "Gamma2";
                    row.ColumnTwo = "VER2";
                    row.ColumnThree = "first comment";
                    // Longer than its column, so the row shows it cut short with "...".
                    row.ColumnFour = "a second comment much longer than its column";
                    row.ColumnFive = "2026/12/14";
                }
                row1.Location = new Point(10, 150);
                row2.Location = new Point(10, 172);
                // Puts the second row in its clicked look so the screenshot shows both looks side
                // by side.
                row2.SetControlToClickStatus();

                // One kind per row: enabled, disabled, pressed (mouse down).
                Type[] kinds = { typeof(UndoButton.UndoBtn), typeof(EditButton.EditButton), typeof(ViewButton.ViewButton),
                                 typeof(SendButton.SendButton), typeof(ExportToMsButton.ExportToMsBtn), typeof(DeleteButton.DeleteBtn) };
                // Each kind gets its own line, 40 px apart, and the states go in columns 60 px
                // apart from x 450. For example, the delete button (i = 5) in the pressed state
                // (state 2) sits at (570, 240).
                for (int i = 0; i < kinds.Length; i++)
                {
                    for (int state = 0; state < 3; state++)
                    {
                        CamEditorButton button = (CamEditorButton)Activator.CreateInstance(kinds[i]);
                        button.Location = new Point(450 + state * 60, 40 + i * 40);
                        PropertyInfo enabled = kinds[i].GetProperty("BtnEnabled");
                        // Kinds that declare BtnEnabled are set through it, and the others through
                        // ButtonEnable. Only state 1 is disabled.
                        if (enabled != null) enabled.SetValue(button, state != 1, null); else button.ButtonEnable = state != 1;
                        form.Controls.Add(button);
                        if (state == 2)
                        {
                            // A left press at (5, 5) with no matching release leaves the button in
                            // its pressed look.
                            Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                        }
                        // A fresh SendButton shows its image from the first state change on.
                        Assert.True(state == 0 || button.BackgroundImage != null);
                    }
                }
                form.Controls.Add(new Label { Text = "enabled   disabled   pressed", Location = new Point(450, 20), AutoSize = true });
                MoveToolButton move = new MoveToolButton { Location = new Point(10, 200) };
                form.Controls.AddRange(new Control[] { bar, list, row1, row2, move });
                // Showing the form creates the handles. DoEvents then runs the pending layout and
                // paint messages before the region is measured.
                form.Show();
                Application.DoEvents();

                // The toolbar is cut to a band inset 3 px top and bottom (606x27 -> 21 high).
                RectangleF band = bar.Region.GetBounds(bar.CreateGraphics());
                // The precision argument compares to one decimal place, and the 6 is the 3 px cut
                // from top and bottom.
                Assert.Equal(bar.Height - 6, band.Height, 1);
                Assert.Equal(new string[] { "gamma a", "Gamma B", "Gamma C" }, new string[] { list.Items[0].Text, list.Items[1].Text, list.Items[2].Text });
                // The undo button reaches 24x24 even though the test never sets a size.
                Assert.Equal(new Size(24, 24), undo.Size);

                // Refresh repaints at once. CopyFromScreen reads the actual desktop pixels, so the
                // form must be visible and uncovered when the copy is taken.
                form.Refresh();
                Application.DoEvents();
                using (Bitmap shot = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot))
                    {
                        g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                    }
                    // Overwritten on every run. The file is kept for looking at by eye and is
                    // never asserted on.
                    shot.Save(Path.Combine(Path.GetTempPath(), "GuiLibScreen.png"), ImageFormat.Png);
                }
            }
        }

        [Fact]
        public void DisabledButtonKeepsItsStateAndSwallowsClicks()
        {
            int clicks = 0;
            RedoButton.RedoBtn redo = new RedoButton.RedoBtn();
            redo.Click += delegate { clicks++; };
            // Turning BtnEnabled off must also clear ButtonEnable.
            redo.BtnEnabled = false;
            Assert.False(redo.ButtonEnable);
            // Neither PerformClick nor a direct OnClick may raise Click while the button is
            // disabled.
            redo.PerformClick();
            Raise(redo, "OnClick", EventArgs.Empty);
            Assert.Equal(0, clicks);
            redo.BtnEnabled = true;
            Raise(redo, "OnClick", EventArgs.Empty);
            Assert.Equal(1, clicks);
            // Right presses never reach the handlers.
            int downs = 0;
            redo.MouseDown += delegate { downs++; };
            // A right press must not raise MouseDown.
            Raise(redo, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            Assert.Equal(0, downs);
        }

        [Fact]
        public void MoveBoxKeepsOneDecimalAndRestoresTheLastValueOnBadInput()
        {
            MoveToolButton move = new MoveToolButton();
            // The private text box inside the control, read through the UiTest Field helper.
            TextBox box = Field<TextBox>(move, "m_InputTextBox");
            // The setter formats to one decimal place. Typing into the box reformats the same way,
            // and "1.25" becomes "1.2", not "1.3".
            move.MoveYValue = "12.34";
            Assert.Equal("12.3", box.Text);
            box.Text = "1.25";
            Assert.Equal("1.2", box.Text);
            float entered = float.NaN;
            move.TextChangedEvent += delegate (float value) { entered = value; };
            box.Text = "7.5";
            // Calls the private KeyDown handler with Return. That parses the box and passes 7.5 to
            // TextChangedEvent.
            typeof(MoveToolButton).GetMethod("m_InputTextBox_KeyDown", Hidden).Invoke(move, new object[] { box, new KeyEventArgs(Keys.Return) });
            Assert.Equal(7.5f, entered);
            box.Text = "-";
            // "-" does not parse, so Return puts back the last good value.
            typeof(MoveToolButton).GetMethod("m_InputTextBox_KeyDown", Hidden).Invoke(move, new object[] { box, new KeyEventArgs(Keys.Return) });
            Assert.Equal("7.5", box.Text);
            // A non-numeric value empties the box, and the getter then reports "0".
            move.MoveYValue = "abc";
            Assert.Equal(string.Empty, box.Text);
            Assert.Equal("0", move.MoveYValue);
        }

        [Fact]
        public void ListSortsByNameBothWaysAndFindsTheSelectedRow()
        {
            CamEditorListView list = NameList("b2", "A1", "c3");
            // Creates the handle so that Sort works on a live list.
            list.CreateControl();
            // Descending on Name gives c3, b2, A1.
            list.ListViewItemSorter = new ListViewStringItemComparer(0, false);
            list.Sort();
            Assert.Equal("c3", list.Items[0].Text);
            Assert.Equal("A1", list.Items[2].Text);
            // Ascending on the Comment column. Every cell shares the same prefix, so the order
            // follows the names: A1, b2, c3.
            list.ListViewItemSorter = new ListViewStringItemComparer(1, true);
            list.Sort();
            Assert.Equal("A1", list.Items[0].Text);
            ListViewItem found = list.FindItemWithText("b2");
            found.Selected = true;
            // SelectedIndices must report the found item's position after sorting.
            Assert.Equal(new int[] { found.Index }, new int[] { list.SelectedIndices[0] });
            // A null item is refused with ArgumentNullException instead of being compared.
            Assert.Throws<ArgumentNullException>(() => new ListViewStringItemComparer(0, true).Compare(null, found));
        }

        [Fact]
        public void RowCutsTheCommentAndReportsClicksOnItsTexts()
        {
            SpecialTextBox row = new SpecialTextBox { Size = new Size(420, 20), SepPosition1 = 120, SepPosition2 = 160, SepPosition3 = 240, SepPosition4 = 300 };
            string longText = new string('w', 80);
            row.ColumnFour = longText;
            // Comment2RealStr keeps the full text while ColumnFour holds a shorter copy ending in
            // "...".
            Assert.Equal(longText, row.Comment2RealStr);
            Assert.EndsWith("...", row.ColumnFour);
            Assert.True(row.ColumnFour.Length < longText.Length);
            // With RecalculateLength off, the text is stored uncut.
            row.RecalculateLength = false;
            row.ColumnFour = longText;
            Assert.Equal(longText, row.ColumnFour);

            row.SetControlToClickStatus();
            Assert.True(row.IsClicked);
            row.ResetControlStatus();
            Assert.False(row.IsClicked);

            int clicks = 0;
            bool? left = null;
            row.SpecialClickEvent += delegate { clicks++; };
            row.LeftClickEvent += delegate (bool l) { left = l; };
            // Child control 1 of the row, used as the target for the raised mouse events.
            Control text = row.Controls[1];
            // A right press followed by a click reports false to LeftClickEvent and fires
            // SpecialClickEvent once.
            Raise(text, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            Raise(text, "OnClick", EventArgs.Empty);
            Assert.Equal(false, left);
            Assert.Equal(1, clicks);

            row.ColumnOne = "Gamma1";
            // ClearContent empties the columns and the stored full comment as well.
            row.ClearContent();
            Assert.Equal(string.Empty, row.ColumnOne);
            Assert.Equal(string.Empty, row.Comment2RealStr);
        }

        [Fact]
        public void SlogBoxGoesBackToTheValidIndexUnlessAChoiceIsCommitted()
        {
            SlogComboBox box = new SlogComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed };
            box.Items.AddRange(new object[] { "Scene linear", "Cineon", "S-Log" });
            // The index the box falls back to when a choice is not committed.
            box.ValidSelectedIndex = 1;
            box.SelectedIndex = 1;

            // Changing the selection while the list is open, then closing it without a commit,
            // restores index 1.
            Raise(box, "OnDropDown", EventArgs.Empty);
            box.SelectedIndex = 2;
            Raise(box, "OnDropDownClosed", EventArgs.Empty);
            Assert.Equal(1, box.SelectedIndex);

            int committed = 0;
            box.SelectionChangeCommitted += delegate { committed++; };
            // Committing before the close keeps index 2 and raises SelectionChangeCommitted
            // exactly once.
            Raise(box, "OnDropDown", EventArgs.Empty);
            box.SelectedIndex = 2;
            Raise(box, "OnSelectionChangeCommitted", EventArgs.Empty);
            Raise(box, "OnDropDownClosed", EventArgs.Empty);
            Assert.Equal(2, box.SelectedIndex);
            Assert.Equal(1, committed);
        }
    }
}
