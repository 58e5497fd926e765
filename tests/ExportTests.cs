/*
 * These tests drive the grid's Excel export through its save dialog and then read the written
 * workbook back to check what landed in it. Export answers the modal dialog by typing a temporary
 * path and pressing Save or Cancel. It returns the sheet as rows of cell texts, or null when no
 * file was written. The single test calls it with different flags on one bound grid.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiniExcelLibs;
using Xunit;

namespace SpreadGrid.Tests
{
    public class ExportTests
    {
        /// <summary>Exports the grid, answering the save dialog with a path or with Cancel, and reads the lines back.</summary>
        private static List<string[]> Export(WinGrid grid, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool cancel = false)
        {
            // The random file name means a file left by an earlier run cannot make a cancelled
            // export look written.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            Assert.True(GridHost.AnswerModal(() => grid.ExportToExcel(isRealData, onlyVisibleColumn, firstLineColumnName), dialog =>
            {
                // The file-name box is taken to be the first combo box whose text can be typed
                // into.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == (cancel ? "Cancel" : "Save")).PerformClick();
            }));
            // A cancelled dialog writes nothing, so a missing file is reported as null rather than
            // as an empty list.
            if (!File.Exists(path)) return null;
            List<string[]> lines = MiniExcel.Query(path).Cast<IDictionary<string, object>>()
                .Select(line => line.Values.Select(v => v == null ? null : v.ToString()).ToArray()).ToList();
            File.Delete(path);
            return lines;
        }

        [Fact]
        public void ExportWritesStoredOrShownValuesOfAllOrVisibleColumns()
        {
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                grid.SetCol("name", "Name", 80, true);
                grid.SetCol("unit", "Unit", 80, 120, new[] { "Each", "Box" }, new[] { "EA", "BX" }, cellType.Combobox);
                grid.SetCol("qty", "Qty", 60, true, true);
                DataTable table = new DataTable();
                foreach (string name in new[] { "name", "unit", "qty", "memo" }) table.Columns.Add(name);
                table.Rows.Add("Ann", "BX", "1234", "hidden");
                grid.DataSource = table;

                // These are stored values of the shown columns with a header line. The combo gives
                // its code "BX", not "Box", and memo is left out because no column was set for it.
                List<string[]> real = Export(grid, true, true, true);
                Assert.Equal(new[] { "Name", "Unit", "Qty" }, real[0]);
                Assert.Equal(new[] { "Ann", "BX", "1234" }, real[1]);
                Assert.Equal(2, real.Count);

                List<string[]> shown = Export(grid, false, true, false);
                // Shown values and no header line, so the combo's display text comes out. Qty
                // comes back as its N0 text, for example "1,234" under an English culture.
                Assert.Equal(new[] { new[] { "Ann", "Box", 1234.ToString("N0") } }, shown);

                // With every column, memo is exported under its table name because no caption was
                // set for it.
                List<string[]> all = Export(grid, true, false, true);
                Assert.Equal(new[] { "Name", "Unit", "Qty", "memo" }, all[0]);
                Assert.Equal("hidden", all[1][3]);

                Assert.Null(Export(grid, true, true, true, true));
            }
        }
    }
}
