/*
 * These tests cover the grid's keyboard handling. Enter moves the active cell, Ctrl+F12 opens a
 * dialog listing the columns, and Ctrl+F opens a find dialog. A grid with no columns ignores both
 * shortcuts. Bind sets two columns, but the table also brings a third, memo, which has no column
 * setting of its own. Dialogs are answered through GridHost.AnswerModal, and each test checks the
 * grid after the dialog has closed.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Xunit;

namespace SpreadGrid.Tests
{
    public class KeyTests
    {
        private static void Bind(WinGrid grid)
        {
            grid.SetCol("id", "ID", 50, true);
            grid.SetCol("name", "Name", 80, true);
            DataTable table = new DataTable();
            table.Columns.Add("id");
            table.Columns.Add("name");
            table.Columns.Add("memo");
            // Only two values per row are given, so memo stays empty.
            table.Rows.Add("1", "Ann");
            table.Rows.Add("2", "Bob");
            grid.DataSource = table;
        }

        [Fact]
        public void EnterMovesTheActiveCellToTheNextColumn()
        {
            using (GridHost host = new GridHost())
            {
                Bind(host.Grid);
                // Double clicking row 1, column 0 opens an editor. Return closes it and moves to
                // column 1 of the same row.
                host.DoubleClick(1, 0);
                Assert.NotNull(host.Editor);
                host.DialogKey(Keys.Return);
                Assert.Null(host.Editor);
                Assert.Equal(1, host.Grid.winSpread_Sheet1.ActiveRowIndex);
                Assert.Equal(1, host.Grid.winSpread_Sheet1.ActiveColumnIndex);
                // The column the table brought is hidden, so Enter stays on the last one shown.
                host.DialogKey(Keys.Return);
                Assert.Equal(1, host.Grid.winSpread_Sheet1.ActiveColumnIndex);
            }
        }

        [Fact]
        public void CtrlF12ListsEveryColumnWithItsIdAndName()
        {
            using (GridHost host = new GridHost())
            {
                Bind(host.Grid);
                // The name column is hidden, yet it is still listed.
                host.Grid.winSpread_Sheet1.Columns[1].Visible = false;
                SheetView listed = null;
                Assert.True(GridHost.AnswerModal(() => host.CtrlKey(Keys.F12), dialog =>
                {
                    Assert.IsType<popSpreadInformation>(dialog);
                    listed = ((FpSpread)dialog.Controls.Find("spread", false)[0]).Sheets[0];
                }));
                // There is one row per table column, memo included.
                Assert.Equal(3, listed.RowCount);
                Assert.Equal(new object[] { "id", "ID" }, new[] { listed.Cells[0, 0].Value, listed.Cells[0, 1].Value });
                Assert.Equal(new object[] { "name", "Name" }, new[] { listed.Cells[1, 0].Value, listed.Cells[1, 1].Value });
                // memo has no ID because no column was set for it, so only its name is listed.
                Assert.Equal(new object[] { null, "memo" }, new[] { listed.Cells[2, 0].Value, listed.Cells[2, 1].Value });
                // The shown ID column's row is tinted, and the hidden name column's row has no
                // back color.
                Assert.Equal(Color.LightYellow, listed.Cells[0, 0].BackColor);
                Assert.True(listed.Cells[1, 0].BackColor.IsEmpty);
            }
        }

        [Fact]
        public void CtrlFFindsTheCellHoldingATextAndReportsOneThatIsNowhere()
        {
            using (GridHost host = new GridHost())
            {
                Bind(host.Grid);
                string result = null;
                Assert.True(GridHost.AnswerModal(() => host.CtrlKey(Keys.F), dialog =>
                {
                    // "Bo" is only part of "Bob", yet the search still finds it at row 1, column
                    // 1.
                    dialog.Controls.Find("findText", false)[0].Text = "Bo";
                    ((Button)dialog.Controls.Find("findButton", false)[0]).PerformClick();
                    Assert.Equal(1, host.Grid.winSpread_Sheet1.ActiveRowIndex);
                    Assert.Equal(1, host.Grid.winSpread_Sheet1.ActiveColumnIndex);
                    dialog.Controls.Find("findText", false)[0].Text = "Zed";
                    ((Button)dialog.Controls.Find("findButton", false)[0]).PerformClick();
                    // "Zed" matches nothing, so the label reports it and the active cell stays on
                    // Bob.
                    result = dialog.Controls.Find("resultLabel", false)[0].Text;
                }));
                Assert.Contains("Zed", result);
                Assert.Equal(1, host.Grid.winSpread_Sheet1.ActiveRowIndex);
                // The test expects the UI culture to be ko-KR at this point. It then resets the
                // culture so later tests, which run one at a time, do not start from it.
                Assert.Equal("ko-KR", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            }
        }

        [Fact]
        public void AGridWithNoColumnIgnoresBothShortcuts()
        {
            using (GridHost host = new GridHost())
            {
                // With no columns and no data source, neither shortcut shows a dialog, so
                // AnswerModal returns false.
                Assert.False(GridHost.AnswerModal(() => host.CtrlKey(Keys.F12), dialog => { }));
                Assert.False(GridHost.AnswerModal(() => host.CtrlKey(Keys.F), dialog => { }));
            }
        }
    }
}
