/*
 * Exercises the FlexGrid wrapper around C1FlexGrid: binding a DataTable, sorting, export to
 * delimited text, conditional row colours, the column profile dialog, print preview, totals and
 * saving. FilesTable and Bound give each test the same three-row table on a form that is not
 * shown. WhenOpen answers a modal dialog from a timer, which must be started before the blocking
 * call that opens it. Call invokes private click handlers by reflection.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENBEMEX.Controls;
using Xunit;

namespace Navigator.Tests
{
    public class FlexGridTests
    {
        /// <summary>
        /// An enum column checks that the grid keeps the enum values and writes their names on
        /// export.
        /// </summary>
        private enum Status { Processed, Failed }

        /// <summary>
        /// The rows are out of name order, and "c,d.csv" contains a comma to test quoting; the
        /// primary key on File Name lets Rows.Find locate a row by its name.
        /// </summary>
        private static DataTable FilesTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("File Name", typeof(string));
            table.Columns.Add("Action Status", typeof(Status));
            table.Columns.Add("Size", typeof(int));
            table.PrimaryKey = new[] { table.Columns[0] };
            table.Rows.Add("b.csv", Status.Processed, 20);
            table.Rows.Add("c,d.csv", Status.Failed, 5);
            table.Rows.Add("a.csv", Status.Processed, 7);
            return table;
        }

        private static FlexGrid Bound(Form form, DataTable table)
        {
            // A fixed size gives the cells room to be drawn and sampled.
            FlexGrid grid = new FlexGrid { Size = new Size(400, 300) };
            form.Controls.Add(grid);
            grid.DataSource = table;
            return grid;
        }

        [Fact]
        public void BoundTableShowsCaptionsInRowZeroAndShrinksWhenARowIsRemoved()
        {
            DataTable table = FilesTable();
            using (Form form = new Form())
            {
                C1FlexGrid flex = Bound(form, table).Grid;
                // Three data rows plus the caption row.
                Assert.Equal(4, flex.Rows.Count);
                Assert.Equal("File Name", flex[0, 0]);
                Assert.Equal("b.csv", flex.Rows[1]["File Name"]);
                Assert.Equal(Status.Failed, flex.GetData(2, "Action Status"));
                Assert.Same(flex.Cols["Size"], flex.Cols[2]);
                // An unknown column name gives null rather than an exception.
                Assert.Null(flex.Cols["missing"]);

                // as the 008 forms remove the selected files
                table.Rows.Remove(table.Rows.Find(flex.Rows[1]["File Name"]));
                // Removing the table row updates the grid without rebinding, and the next row
                // moves up to row 1.
                Assert.Equal(3, flex.Rows.Count);
                Assert.Equal("c,d.csv", flex.Rows[1]["File Name"]);
            }
        }

        [Fact]
        public void SortOnOrdersTheRowsByTheColumn()
        {
            using (Form form = new Form())
            {
                FlexGrid grid = Bound(form, FilesTable());
                grid._GridSortOn(1, "Size", true);
                // Size is column 2, and its three rows come back ordered 5, 7, 20.
                Assert.Equal(new object[] { 5, 7, 20 }, new[] { grid.Grid[1, 2], grid.Grid[2, 2], grid.Grid[3, 2] });
                grid._GridSortOn(2, "File Name", true);
                // Here c,d.csv comes first, ahead of b.csv and a.csv.
                Assert.Equal("c,d.csv", grid.Grid[1, 0]);
            }
        }

        [Fact]
        public void SendToWritesTheCaptionsAndRowsAsDelimitedText()
        {
            string path = Path.GetTempFileName();
            using (Form form = new Form())
            {
                FlexGrid grid = Bound(form, FilesTable());
                Assert.True(grid.SendTo(path, "CSV"));
                // The header holds the captions, the field containing a comma is quoted, and the
                // enum is written by name.
                Assert.Equal(new[] { "File Name,Action Status,Size", "b.csv,Processed,20", "\"c,d.csv\",Failed,5", "a.csv,Processed,7" }, File.ReadAllLines(path));
                Assert.True(grid.SendTo(path, "xls"));
                // The xls format writes tab-separated lines.
                Assert.Equal("b.csv\tProcessed\t20", File.ReadAllLines(path)[1]);
                // An unknown format returns false.
                Assert.False(grid.SendTo(path, "pdf"));
            }
            File.Delete(path);
        }

        [Fact]
        public void ExpressionColoursTheRowsWhoseStatusMatches()
        {
            using (Form form = new Form())
            {
                FlexGrid grid = Bound(form, FilesTable());
                // Rows whose Action Status equals Failed are to be painted red; only c,d.csv
                // matches.
                Expression failed = new Expression("Failure", ComparisionType.Object, ExpressionType.EqualTo,
                    new[] { "Action Status" }, new object[] { Status.Failed }, new RENBEMEX.Controls.Condition[1]);
                failed.AddAction(new RENBEMEX.Controls.Action("Failure", ActionType.Row, Color.White, Color.Red, null, null, false));
                grid.AddExpression(failed);
                // Joined left to right: a failed row named b.csv, which row 1 is not.
                Expression failedB = new Expression("FailedB", ComparisionType.Object, ExpressionType.EqualTo,
                    new[] { "Action Status", "File Name", "File Name" }, new object[] { Status.Failed, "b.csv", "b.csv" },
                    new[] { RENBEMEX.Controls.Condition.And, RENBEMEX.Controls.Condition.And });
                failedB.AddAction(new RENBEMEX.Controls.Action("FailedB", ActionType.Row, Color.White, Color.Blue, null, null, false));
                grid.AddExpression(failedB);
                // Clearing the selection keeps the highlight off the sampled cells.
                grid.Grid.Select(-1, -1);

                Bitmap bmp = new Bitmap(grid.Grid.Width, grid.Grid.Height);
                grid.Grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                // Samples a point near the top right of the Size cell of row r in the rendered
                // bitmap.
                Func<int, Color> rowColour = r => bmp.GetPixel(grid.Grid.GetCellRect(r, 2, false).Right - 5, grid.Grid.GetCellRect(r, 2, false).Top + 3);
                Assert.Equal(Color.Red.ToArgb(), rowColour(2).ToArgb());
                // Row 1, b.csv, is Processed and matches neither rule, so it stays white.
                Assert.Equal(Color.White.ToArgb(), rowColour(1).ToArgb());

                // A numeric rule compares fractions as they are, against decimal text.
                DataTable amounts = new DataTable();
                amounts.Columns.Add("Amount", typeof(double));
                amounts.Rows.Add(2.5);
                FlexGrid numbers = Bound(form, amounts);
                Expression over = new Expression("Over", ComparisionType.Numeric, ExpressionType.MoreThan,
                    new[] { "Amount" }, new object[] { "2.4" }, new RENBEMEX.Controls.Condition[1]);
                over.AddAction(new RENBEMEX.Controls.Action("Over", ActionType.Row, Color.White, Color.Red, null, null, false));
                numbers.AddExpression(over);
                // The expression manager is read from a private field so its result can be checked
                // without drawing.
                ExpressionManager manager = (ExpressionManager)typeof(FlexGrid).GetField("expressionManager",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(numbers);
                // 2.5 exceeds 2.4, so row 1 yields exactly one action.
                Assert.Single(manager.GenerateActions(1, 0, null));
            }
        }
            /// <summary>Acts on the modal dialog of type T once it is open, then closes it.</summary>
        private static void WhenOpen<T>(Action<T> act) where T : Form
        {
            // The timer ticks on the UI thread while the dialog's modal loop runs.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Returning right after Close ends the loop over OpenForms, which closing a form
                // can change.
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible) { timer.Stop(); act((T)f); f.Close(); return; }
            };
            // The timer must start before the call that opens the dialog, since that call does not
            // return until the dialog closes.
            timer.Start();
        }

        private static void Call(object target, string method)
        {
            target.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(target, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ColumnProfileHidesUncheckedColumnsAndMovesTheOthers()
        {
            using (Form form = new Form())
            {
                FlexGrid grid = Bound(form, FilesTable());
                WhenOpen<ColumnProfile>(p =>
                {
                    // Unchecks Size and moves Action Status above File Name before confirming.
                    p.chkColumns.SetItemChecked(2, false);
                    p.chkColumns.SelectedIndex = 1;
                    Call(p, "cmdMoveUp_Click");
                    Call(p, "cmdOk_Click");
                });
                // Blocks on the modal profile dialog until WhenOpen answers it.
                grid.ShowColumnProfile();
                Assert.Equal("Action Status", grid.Grid.Cols[0].Name);
                // An unchecked column stays in the grid with zero width.
                Assert.Equal(0, grid.Grid.Cols["Size"].Width);
                Assert.True(grid.Grid.Cols["File Name"].Width > 0);

                // A saved layout naming a column the grid no longer has restores the rest.
                new ColumnStyles(grid).GenerateStyles(new[] { new FlexGridColumn("Old", "Old", 50, 0, true),
                    new FlexGridColumn("Size", "Size", 60, 1, true), new FlexGridColumn("File Name", "File Name", 70, 2, true) });
                // Old is skipped, and Size and File Name take the first two places in the listed
                // order.
                Assert.Equal(new[] { "Size", "File Name" }, new[] { grid.Grid.Cols[0].Name, grid.Grid.Cols[1].Name });
            }
        }

        [Fact]
        public void PreviewShowsTheGridPagesInThePreviewDialog()
        {
            using (Form form = new Form())
            {
                Assert.True(new System.Drawing.Printing.PrinterSettings().IsValid, "no printer: .ci/run adds one through CUPS");
                FlexGrid grid = Bound(form, FilesTable());
                Array pages = null;
                WhenOpen<PrintPreviewDialog>(d =>
                {
                    // The repaint makes the preview render before its pages are read.
                    d.PrintPreviewControl.Refresh();
                    // Mono keeps the pages the control shows in this field
                    pages = (Array)typeof(PrintPreviewControl).GetField("page_infos", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .GetValue(d.PrintPreviewControl);
                });
                grid.DoPreview(true, true, "Files", "Report", "TEXT");
                Assert.True(pages != null && pages.Length >= 1);
            }
        }

        [Fact]
        public void TotalsAddSumRowsForTheTableAndEachGroup()
        {
            using (Form form = new Form())
            {
                FlexGrid grid = Bound(form, FilesTable());
                // Sorting by status puts the two Processed rows first, since row 3 holds their
                // sum.
                grid._GridSortOn(1, "Action Status", true);
                grid.SetSubTotalPosition(2);
                grid.SetSubTotal(1, 1, 2, "{0}");
                grid.SetGrandTotal(2, "Total");
                C1FlexGrid flex = grid.Grid;
                // The rows are the caption, two Processed rows, their subtotal 27 (20 + 7), the
                // Failed row, its subtotal 5 and the grand total 32.
                Assert.Equal(7, flex.Rows.Count);
                Assert.True(flex.Rows[3].IsNode);
                // Totals come back as decimals.
                Assert.Equal(27m, flex[3, 2]);
                Assert.Equal(5m, flex[5, 2]);
                Assert.Equal(32m, flex[6, 2]);
            }
        }

        [Fact]
        public void SaveWritesTheListLeavingHiddenColumnsOut()
        {
            string path = Path.GetTempFileName();
            using (Form form = new Form())
            {
                FlexGrid grid = Bound(form, FilesTable());
                grid.HiddenColumns = new System.Collections.ArrayList { "Size" };
                grid.Save(path, grid);
                // Size is left out, each line ends with a comma, and the field containing a comma
                // is quoted.
                Assert.Equal(new[] { "File Name,Action Status,", "b.csv,Processed,", "\"c,d.csv\",Failed,", "a.csv,Processed," }, File.ReadAllLines(path));
            }
            File.Delete(path);
        }
    }
}
