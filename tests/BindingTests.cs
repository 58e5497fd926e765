/*
 * Tests WinGrid's DataSource binding and its scroll bar settings through a GridHost, which owns
 * the grid and is disposed after each case. Each binding case first defines columns with SetCol
 * and then assigns a DataTable. It then checks both the table, which binding changes in place, and
 * the spread sheet behind the grid (winSpread_Sheet1), whose cells and column widths follow from
 * that table.
 */
using System.Data;
using System.Linq;
using FarPoint.Win.Spread;
using Xunit;

namespace SpreadGrid.Tests
{
    public class BindingTests
    {
        [Fact]
        public void BindingReordersTableAddsMissingColumnsAndHidesExtraOnes()
        {
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                grid.SetCol("id", "ID", 50, true);
                grid.SetCol("name", "Name", 80, true);
                grid.SetCol("bare", "", 80, new DataTable(), cellType.General);
                DataTable table = new DataTable();
                table.Columns.Add("memo");
                table.Columns.Add("name");
                table.Columns.Add("id");
                table.Rows.Add("m1", "Ann", "7");

                grid.DataSource = table;

                Assert.Same(table, grid.DataSource);
                // Binding rewrites the table itself. Its columns take the grid's order by tag, the
                // third grid column (given an empty caption) is added under its letter name C, and
                // the column the grid does not define goes last.
                Assert.Equal(new[] { "id", "name", "C", "memo" }, new[] { 0, 1, 2, 3 }.Select(i => table.Columns[i].ColumnName));
                var sheet = grid.winSpread_Sheet1;
                Assert.Equal(4, sheet.ColumnCount);
                Assert.Equal(1, sheet.RowCount);
                // Cell values come from the reordered table, so grid column 0 now holds the id
                // value 7, although id was the table's third column.
                Assert.Equal("7", sheet.Cells[0, 0].Value);
                Assert.Equal("Ann", sheet.Cells[0, 1].Value);
                Assert.Equal("memo", sheet.Columns[3].Label);
                // The one column the grid does not define is hidden; the defined ones keep their widths.
                Assert.Equal(0F, sheet.Columns[3].Width);
                Assert.True(sheet.Columns[2].Width > 0);
                Assert.Equal(80F, sheet.Columns[1].Width);

                // Two columns beyond the grid's are both hidden.
                DataTable wider = new DataTable();
                foreach (string name in new[] { "id", "name", "C", "memo", "x", "y" }) wider.Columns.Add(name);
                grid.DataSource = wider;
                Assert.Equal(0F, sheet.Columns[4].Width);
                Assert.Equal(0F, sheet.Columns[5].Width);
            }
            // Two grid columns of one name: the table keeps its rows and each other column its place.
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                grid.SetCol("id", "ID", 50, true);
                grid.SetCol("name", "Name", 80, true);
                grid.SetCol("id", "ID again", 50, true);
                DataTable table = new DataTable();
                table.Columns.Add("name");
                table.Columns.Add("id");
                table.Rows.Add("Ann", "7");

                grid.DataSource = table;

                // Binding still goes through with the repeated id tag: the same table object is
                // kept, its one row remains, and id and name land in the first two grid columns.
                Assert.Same(table, grid.DataSource);
                Assert.Equal(1, grid.winSpread_Sheet1.RowCount);
                Assert.Equal("7", grid.winSpread_Sheet1.Cells[0, 0].Value);
                Assert.Equal("Ann", grid.winSpread_Sheet1.Cells[0, 1].Value);
            }
        }

        [Fact]
        public void NullDataSourceBindsAnEmptyTable()
        {
            using (GridHost host = new GridHost())
            {
                host.Grid.SetCol("id", "ID", 50, true);
                host.Grid.DataSource = null;
                // A null source is replaced by an empty table with no columns, not kept as null,
                // and the column defined beforehand keeps its width of 50.
                Assert.NotNull(host.Grid.DataSource);
                Assert.Equal(0, host.Grid.DataSource.Columns.Count);
                Assert.Equal(0, host.Grid.winSpread_Sheet1.RowCount);
                Assert.Equal(50F, host.Grid.winSpread_Sheet1.Columns[0].Width);
            }
        }

        [Fact]
        public void ScrollBarPoliciesPassToTheSpread()
        {
            using (GridHost host = new GridHost())
            {
                // With nothing set, the vertical policy reads AsNeeded. Each setter is then
                // checked on the spread itself, and the horizontal one is also read back through
                // the grid.
                Assert.Equal(ScrollBarPolicy.AsNeeded, host.Grid.VerticalScrollBar);
                host.Grid.VerticalScrollBar = ScrollBarPolicy.Never;
                host.Grid.HorizontalScrollBar = ScrollBarPolicy.Always;
                Assert.Equal(ScrollBarPolicy.Never, host.Grid.winSpread.VerticalScrollBarPolicy);
                Assert.Equal(ScrollBarPolicy.Always, host.Grid.winSpread.HorizontalScrollBarPolicy);
                Assert.Equal(ScrollBarPolicy.Always, host.Grid.HorizontalScrollBar);
            }
        }
    }
}
