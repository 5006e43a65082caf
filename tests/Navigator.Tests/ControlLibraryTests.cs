/*
 * Drives the ControlLibrary and BaseForms WinForms controls as a user would, calling their private
 * click handlers by reflection and then checking what the grid, the file or the menu shows.
 * GridControl is checked for paging, filtering by selection and CSV saving. ConfigureKeysControl
 * is checked to write, apply, reset and reload menu shortcuts through a file. A PortTextBox
 * subclass exposes key filtering, and a BaseFormInteractive subclass counts the submit steps.
 * Forms are shown before handlers run so the controls have handles, and a static setting changed
 * by a test is put back in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseForms;
using C1.Win.C1FlexGrid;
using ControlLibrary;
using Xunit;

namespace Navigator.Tests
{
    public class ControlLibraryTests
    {
        /// <summary>
        /// Finds a non-public instance method by name and invokes it as an event handler with a
        /// null sender and EventArgs.Empty; a handler that cannot be found fails the test with a
        /// null reference.
        /// </summary>
        private static void Press(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void GridControlPagesThroughABoundTableAndFiltersBySelection()
        {
            // Ten rows, f0 to f9, with Kind alternating even and odd, so four rows per page gives
            // the pages f0–f3, f4–f7 and f8–f9.
            DataTable table = new DataTable();
            table.Columns.Add("File Name", typeof(string));
            table.Columns.Add("Kind", typeof(string));
            for (int i = 0; i < 10; i++)
                table.Rows.Add("f" + i, i % 2 == 0 ? "even" : "odd");
            // RecordsPerPage is static and is restored right after binding, yet every later page
            // and filter still holds four rows, so the grid takes the page size when DataSource is
            // set.
            int perPage = GridControlConfiguration.RecordsPerPage;
            GridControlConfiguration.RecordsPerPage = 4;
            using (Form form = new Form())
            {
                GridControl grid = new GridControl { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                try { grid.DataSource = table; }
                finally { GridControlConfiguration.RecordsPerPage = perPage; }
                C1FlexGrid flex = grid.flexDataGrid.Grid;
                // Row 0 of the C1FlexGrid holds the captions, so data rows run from 1 to Count-1;
                // with four rows on the page, Count is 5.
                Func<string> shown = () => string.Join(",", Enumerable.Range(1, flex.Rows.Count - 1).Select(r => flex.GetData(r, "File Name")));
                Assert.Equal("f0,f1,f2,f3", shown());
                // RecordCount counts the whole bound table, not the current page.
                Assert.Equal(10, grid.RecordCount);

                PageNavigator navigator = (PageNavigator)grid.panelBottom.Controls[0];
                // Two Next presses reach the third page, which holds only the last two rows.
                Press(navigator, "btnNext_Click");
                Press(navigator, "btnNext_Click");
                Assert.Equal("f8,f9", shown());
                Press(navigator, "btnPrev_Click");
                Assert.Equal("f4,f5,f6,f7", shown());

                // "odd" in f5's row, then excluding f7: the second clause is joined with AND
                flex.Select(2, flex.Cols["Kind"].Index);
                // Filtering on the selected Kind cell keeps the five odd rows, and the view
                // restarts at the first page, so f9 falls on the next one.
                Press(grid, "tsmiBySelection_Click");
                Assert.Equal("f1,f3,f5,f7", shown());
                // Row 4 of the filtered page is f7.
                flex.Select(4, flex.Cols["File Name"].Index);
                Press(grid, "tsmiExcludingSelection_Click");
                Assert.Equal("f1,f3,f5,f9", shown());
                Assert.Equal(2, grid.RowFilterStackCount);
            }
        }

        [Fact]
        public void GridControlSavesTheWholeBoundListAsCsvWithoutHiddenColumns()
        {
            DataTable table = new DataTable();
            table.Columns.Add("File Name", typeof(string));
            // The expected file shows the H_Path column left out of the saved list.
            table.Columns.Add("H_Path", typeof(string));
            for (int i = 0; i < 3; i++)
                table.Rows.Add("f" + i, "/tmp/f" + i);
            string file = System.IO.Path.GetTempFileName();
            using (GridControl grid = new GridControl())
            {
                grid.DataSource = table;
                // Save is picked by its single string parameter among the non-public instance
                // methods; the grid is never placed on a form in this test.
                typeof(GridControl).GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null).Invoke(grid, new object[] { file });

                // A save that fails says so and puts the cursor back.
                FormJob.Messages.Clear();
                // The target lies in a directory that does not exist, so the write fails; AyncSave
                // is invoked directly, not as an event handler, and exactly one message naming the
                // file is expected.
                FormJob.Answer(f => { }, () => typeof(GridControl).GetMethod("AyncSave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { file + "_missing/x.csv" }));
                Assert.Contains("x.csv", FormJob.Messages.Single());
                Assert.Equal(Cursors.Default, grid.flexDataGrid.Grid.Cursor);
            }
            // Data lines end with a comma where the header line does not; the file is read only
            // after the grid is disposed.
            Assert.Equal(new[] { "File Name", "f0,", "f1,", "f2," }, System.IO.File.ReadAllLines(file));
            System.IO.File.Delete(file);
        }

        [Fact]
        public void ConfigureKeysControlWritesAppliesSavesAndReadsBackShortcuts()
        {
            // Deleting the fresh temp file leaves a unique path with nothing behind it, so the
            // check below shows that showing the control creates the file.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.Delete(file);
            ToolStripMenuItem open = new ToolStripMenuItem("&Open") { Name = "tsmiOpen" };
            MenuStrip strip = new MenuStrip();
            // separators among the items, as on the program's own menus
            strip.Items.Add(new ToolStripMenuItem("&File", null, new ToolStripSeparator(), open));
            strip.Items.Add(new ToolStripSeparator());
            using (Form form = new Form())
            {
                ConfigureKeysControl keys = new ConfigureKeysControl(file, strip);
                form.Controls.Add(keys);
                form.Show();
                Assert.True(System.IO.File.Exists(file));
                TreeView tree = keys.Controls.OfType<TreeView>().Single();
                ComboBox shortcut = keys.Controls.OfType<ComboBox>().Single();
                tree.SelectedNode = null;
                // with no item selected, Apply and Reset do nothing
                Press(keys, "btnApply_Click");
                Press(keys, "btnReset_Click");
                // The File node has a single child although the menu also holds a separator, so
                // separators get no tree node.
                TreeNode item = tree.Nodes[0].Nodes.Cast<TreeNode>().Single();
                tree.SelectedNode = item;
                shortcut.Text = "Ctrl+O";
                Press(keys, "btnApply_Click");
                Assert.Equal(Keys.Control | Keys.O, open.ShortcutKeys);

                // Reset clears the shortcut; the item shows none when selected again.
                Press(keys, "btnReset_Click");
                // Selecting the parent and then the item again fires the selection change that
                // reloads the combo from the item.
                tree.SelectedNode = tree.Nodes[0];
                tree.SelectedNode = item;
                Assert.Equal("", shortcut.Text);
                shortcut.Text = "Ctrl+O";
                Press(keys, "btnApply_Click");
                keys.Save();
            }
            // The shortcut is cleared in memory, so the final assertion can pass only if the
            // second control reads it back from the file and applies it to the same strip.
            open.ShortcutKeys = Keys.None;
            using (Form form = new Form())
            {
                form.Controls.Add(new ConfigureKeysControl(file, strip));
                form.Show();
            }
            Assert.Equal(Keys.Control | Keys.O, open.ShortcutKeys);
            System.IO.File.Delete(file);
        }

        /// <summary>
        /// Exposes the protected OnKeyPress; Refuses returns Handled, which is true when the box
        /// swallows the character.
        /// </summary>
        private class Box : PortTextBox
        {
            public bool Refuses(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void RENBEMEXTextBoxRefusesWhatItsInputTypesForbid()
        {
            using (Box box = new Box { InputTypes = AllowedInputTypes.AlphaNumeric, AllowSpace = false, AllowSpecialChars = false, MaxCharLength = 5 })
            {
                // the port box (IP decorator) takes digits only
                Assert.False(box.Refuses('7'));
                Assert.True(box.Refuses('a'));
                // With no decorator, the InputTypes flags govern what may be typed.
                box.Decorator = DecoratorType.None;
                box.InputTypes = AllowedInputTypes.Digit;
                Assert.True(box.Refuses('a'));
                Assert.True(box.Refuses('$'));
                box.InputTypes = AllowedInputTypes.Alphabetic;
                Assert.True(box.Refuses('7'));
                // Space is refused because AllowSpace is false.
                Assert.True(box.Refuses(' '));
                Assert.False(box.Refuses('a'));
                box.InputTypes = AllowedInputTypes.Numbers | AllowedInputTypes.URL;
                Assert.False(box.Refuses('7'));
                // Five characters fill MaxCharLength, after which a further character is expected
                // to be refused.
                box.Text = "abcde";
                Assert.True(box.Refuses('f'));
            }
        }

        /// <summary>
        /// Replaces the submit steps with counters: Valid decides validation, UpdateInfo reports a
        /// successful "Saved" result through UpdatedEventHandler, Updated counts completions, and
        /// Submit exposes the protected InitiateUpdate.
        /// </summary>
        private class SubmitForm : BaseFormInteractive
        {
            public bool Valid;
            public int Updates, Done;

            protected override bool ValidateOnSubmit(out Control errorCtrl, out string errrorString)
            {
                errorCtrl = null;
                errrorString = Valid ? string.Empty : "invalid";
                return Valid;
            }

            protected override void UpdateInfo(object sender, EventArgs e)
            {
                Updates++;
                // The test expects this call to reach Updated and to put "Saved" at the end of the
                // status label.
                UpdatedEventHandler(this, new global::Common.UsableEventArgs(new global::Common.OperationResult(true) { Message = "Saved" }));
            }

            protected override void Updated(object sender, EventArgs e)
            {
                Done++;
            }

            public void Submit()
            {
                InitiateUpdate();
            }
        }

        [Fact]
        public void BaseFormInteractiveSubmitStopsOnFailedValidationAndUpdatesOnPass()
        {
            using (SubmitForm form = new SubmitForm())
            using (Timer answer = new Timer { Interval = 100 })
            {
                form.Show();
                form.Submit();
                // Validation fails, so UpdateInfo is never reached.
                Assert.Equal(0, form.Updates);

                // "Do you want to Submit?" answered Yes
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                answer.Start();
                form.Valid = true;
                form.Submit();
                // Stopped once Submit returns, so no later form gets answered.
                answer.Stop();
                Assert.Equal(1, form.Updates);
                Assert.Equal(1, form.Done);
                Assert.EndsWith("Saved", form.tlStripMessageLabel.Text);
            }
        }
    }
}
