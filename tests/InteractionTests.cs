/*
 * These tests feed mouse clicks and keys through GridHost and check what the grid does with them.
 * They cover the order of the events it raises, edits written into the bound DataTable, locked and
 * read-only cells, and header sorting. Bind gives every test the same five columns over two rows,
 * Bob then Ann. Each test works on a fresh GridHost, so no grid state carries from one test to the
 * next.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Xunit;

namespace SpreadGrid.Tests
{
    public class InteractionTests
    {
        /// <summary>Text, sVal combo, check box (read-only when asked) and button columns, bound to two rows.</summary>
        private static DataTable Bind(WinGrid grid, bool checkEditing = true)
        {
            // The column starts with an ascending indicator, which the sorting test needs for a
            // header click to sort it.
            grid.SetCol("name", "Name", 80, true, SortIndicator.Ascending);
            // The combo shows "Each" and "Box" but stores "EA" and "BX". The 120 is the drop-down
            // width checked later.
            grid.SetCol("unit", "Unit", 80, 120, new[] { "Each", "Box" }, new[] { "EA", "BX" }, cellType.Combobox);
            // checkEditing decides whether clicking the check box may change its value. The last
            // test binds with false to check that it cannot.
            grid.SetColB("done", "Done", checkEditing);
            grid.SetCol("go", "", 0, btnImage.Search);
            // With false here the code column is not editable, as the locked-cell test expects.
            grid.SetColB("code", "Code", 60, false);
            DataTable table = new DataTable();
            foreach (string name in new[] { "name", "unit", "done", "go", "code" }) table.Columns.Add(name);
            // The table's columns are untyped, so they hold strings and the check box value is the
            // text "False" or "True".
            table.Rows.Add("Bob", "EA", "False", "", "B1");
            table.Rows.Add("Ann", "BX", "True", "", "A1");
            grid.DataSource = table;
            return table;
        }

        [Fact]
        public void EveryEventReachesTheHostWithTheGridAsSender()
        {
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                Bind(grid);
                List<string> seen = new List<string>();
                List<object> senders = new List<object>();
                // Sender and label are logged together, so one list gives the event order and a
                // second checks each sender.
                System.Action<object, string> log = (s, name) => { senders.Add(s); seen.Add(name); };
                grid.onLeaveCell += (s, e) => log(s, "LeaveCell " + e.Row + "," + e.Column + ">" + e.NewRow + "," + e.NewColumn);
                grid.onSelectionChanged += (s, e) => log(s, "SelectionChanged " + e.Row + "," + e.Column);
                grid.onCellClick += (s, e) => log(s, "CellClick " + e.Row + "," + e.Column);
                grid.onCellDoubleClick += (s, e) => log(s, "CellDoubleClick " + e.Row + "," + e.Column);
                grid.onButtonClicked += (s, e) => log(s, "ButtonClicked " + e.Row + "," + e.Column);
                grid.onEditModeOn += (s, e) => log(s, "EditModeOn");
                grid.onEditModeOff += (s, e) => log(s, "EditModeOff");
                grid.onComboDropDown += (s, e) => log(s, "ComboDropDown " + e.Row + "," + e.Column);
                grid.onComboCloseUp += (s, e) => log(s, "ComboCloseUp " + e.Row + "," + e.Column);
                grid.onComboSelChange += (s, e) => log(s, "ComboSelChange " + e.Row + "," + e.Column);
                grid.onMouseDown += (s, e) => log(s, "MouseDown");
                grid.onMouseUp += (s, e) => log(s, "MouseUp");

                // Clicking the button cell in row 1 is the first selection, so LeaveCell reports
                // -1,-1 as the cell being left.
                host.Click(1, 3);
                Assert.Equal(new[] { "MouseDown", "LeaveCell -1,-1>1,3", "SelectionChanged 1,3", "CellClick 1,3", "ButtonClicked 1,3", "MouseUp" }, seen);

                seen.Clear();
                // The double click selects the combo cell and then opens its editor. Dropping it,
                // picking and closing raise the combo events, and Return ends the edit and moves
                // to column 2.
                host.DoubleClick(0, 1);
                ComboBox combo = Assert.IsType<ComboBox>(host.Editor);
                combo.DroppedDown = true;
                combo.SelectedIndex = 1;
                combo.DroppedDown = false;
                host.DialogKey(Keys.Return);
                Assert.Equal(new[] { "MouseDown", "LeaveCell 1,3>0,1", "SelectionChanged 0,1", "CellClick 0,1", "MouseUp",
                    "CellDoubleClick 0,1", "EditModeOn",
                    "ComboDropDown 0,1", "ComboSelChange 0,1", "ComboCloseUp 0,1", "EditModeOff",
                    "LeaveCell 0,1>0,2", "SelectionChanged 0,2" }, seen);
                Assert.All(senders, s => Assert.Same(grid, s));
            }
        }

        [Fact]
        public void TypedTextAndAComboPickLandInTheBoundTable()
        {
            using (GridHost host = new GridHost())
            {
                DataTable table = Bind(host.Grid);
                host.Click(1, 0);
                // Typing on a selected, unedited cell opens a text editor whose text starts with
                // the typed key.
                host.Type('Z');
                TextBox box = Assert.IsType<TextBox>(host.Editor);
                Assert.Equal("Z", box.Text);
                box.AppendText("oe");
                host.DialogKey(Keys.Return);
                // Return commits the edit and closes the editor.
                Assert.Null(host.Editor);

                host.DoubleClick(0, 1);
                ComboBox combo = Assert.IsType<ComboBox>(host.Editor);
                // The editor starts from the display text of the stored "EA".
                Assert.Equal("Each", combo.Text);
                Assert.Equal(120, combo.DropDownWidth);
                combo.SelectedIndex = 1;
                // Clicking another cell commits the pick without pressing Return.
                host.Click(0, 0);

                // Edits go into the bound table itself: Ann becomes "Zoe", and Bob's unit is
                // stored as the code "BX" while the cell shows "Box".
                Assert.Same(table, host.Grid.DataSource);
                Assert.Equal("Zoe", host.Grid.DataSource.Rows[1]["name"]);
                Assert.Equal("BX", host.Grid.DataSource.Rows[0]["unit"]);
                Assert.Equal("Box", host.Grid.winSpread_Sheet1.Cells[0, 1].Text);
            }
        }

        [Fact]
        public void LockedCellsAreNotEditedAndCheckBoxesToggleUnlessLocked()
        {
            using (GridHost host = new GridHost())
            {
                DataTable table = Bind(host.Grid);
                // Double clicking and typing on the locked code column opens no editor and leaves
                // "B1" as it was.
                host.DoubleClick(0, 4);
                host.Type('X');
                Assert.Null(host.Editor);
                Assert.Equal("B1", table.Rows[0]["code"]);

                // Each click on an editable check box flips its stored text.
                host.Click(0, 2);
                Assert.Equal("True", table.Rows[0]["done"]);
                host.Click(0, 2);
                Assert.Equal("False", table.Rows[0]["done"]);
            }
            using (GridHost host = new GridHost())
            {
                // Bound with checkEditing false, clicking Ann's checked box leaves it "True".
                DataTable table = Bind(host.Grid, false);
                host.Click(1, 2);
                Assert.Equal("True", table.Rows[1]["done"]);
            }
        }

        [Fact]
        public void HeaderClickSortsAnAutoSortColumnAndFlipsItsIndicator()
        {
            using (GridHost host = new GridHost())
            {
                Bind(host.Grid);
                var sheet = host.Grid.winSpread_Sheet1;
                // Row -1 points into the header. Starting from Ascending, the first click switches
                // to Descending and puts Bob above Ann, and the second click reverses both.
                host.Click(-1, 0);
                Assert.Equal(SortIndicator.Descending, sheet.Columns[0].SortIndicator);
                Assert.Equal(new object[] { "Bob", "Ann" }, new[] { sheet.Cells[0, 0].Value, sheet.Cells[1, 0].Value });
                host.Click(-1, 0);
                Assert.Equal(SortIndicator.Ascending, sheet.Columns[0].SortIndicator);
                Assert.Equal(new object[] { "Ann", "Bob" }, new[] { sheet.Cells[0, 0].Value, sheet.Cells[1, 0].Value });

                // A column without a sort indicator does not sort.
                host.Click(-1, 4);
                // Ann stays first, so clicking the code column's header left the order unchanged.
                Assert.Equal("Ann", sheet.Cells[0, 0].Value);
                Assert.Equal(SortIndicator.None, sheet.Columns[4].SortIndicator);
            }
        }
    }
}
