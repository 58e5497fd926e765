/*
 * Tests how WinGrid's column setup calls, SetCol and its variant SetColB, configure the columns of
 * the spread sheet behind the grid. Each case sets up columns on a fresh GridHost and often binds
 * a small all-string table built by Table. It then reads the settings back from winSpread_Sheet1:
 * tag, label, width, lock, alignment, back colour and cell type, and for bound cells the formatted
 * Text against the stored Value. The cases cover text, number, check box, date, mask, combo and
 * button columns.
 */
using System.Data;
using System.Drawing;
using System.Globalization;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Xunit;

namespace SpreadGrid.Tests
{
    public class ColumnTests
    {
        /// <summary>
        /// The back colour expected on a column that SetColB makes read-only, whether its boolean
        /// comes after the width or after the caption. The editable note column made by SetColB
        /// keeps an empty back colour instead.
        /// </summary>
        private static readonly Color Grey = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// Builds an empty table whose columns carry the given names in order; columns added by
        /// name alone are of type string, so every bound value below starts out as text.
        /// </summary>
        private static DataTable Table(params string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns) table.Columns.Add(column);
            return table;
        }

        [Fact]
        public void TextColumnsKeepTheirSettingsAndSetColBShadesReadOnly()
        {
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                // The checks below expect this call to give an unlocked column with a wrapping,
                // multiline text cell, the ascending indicator and auto sort turned on.
                grid.SetCol("memo", "Memo", 120, true, SortIndicator.Ascending, CellHorizontalAlignment.Left, CellVerticalAlignment.Center, true);
                grid.SetColB("code", "Code", 70, false);
                grid.SetColB("note", "Note", 70, true);

                Column memo = grid.winSpread_Sheet1.Columns[0];
                Assert.Equal("memo", memo.Tag);
                Assert.Equal("Memo", memo.Label);
                Assert.Equal(120F, memo.Width);
                Assert.False(memo.Locked);
                Assert.Equal(CellHorizontalAlignment.Left, memo.HorizontalAlignment);
                Assert.Equal(CellVerticalAlignment.Center, memo.VerticalAlignment);
                TextCellType text = Assert.IsType<TextCellType>(memo.CellType);
                Assert.True(text.WordWrap && text.Multiline);
                Assert.Equal(SortIndicator.Ascending, memo.SortIndicator);
                Assert.True(memo.AllowAutoSort);

                Column code = grid.winSpread_Sheet1.Columns[1];
                // code, a read-only SetColB column, is locked, takes no auto sort and is
                // right-aligned, although the call passed no alignment.
                Assert.True(code.Locked);
                Assert.False(code.AllowAutoSort);
                Assert.Equal(CellHorizontalAlignment.Right, code.HorizontalAlignment);
                // Colours are compared through ToArgb because Color equality also weighs whether a
                // colour is named, so equal ARGB values can still compare unequal.
                Assert.Equal(Grey.ToArgb(), code.BackColor.ToArgb());
                Assert.True(grid.winSpread_Sheet1.Columns[2].BackColor.IsEmpty);
            }
        }

        [Fact]
        public void NumberColumnsShowSeparatorAndSymbolAsAsked()
        {
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                // Of the booleans after the width, the first gives editability and the next two
                // give the thousands separator and the currency symbol. Leaving out the third, as
                // for qty and count, gives a whole-number column with no decimals.
                grid.SetCol("price", "Price", 90, true, true, true);
                grid.SetColB("plain", "Plain", 90, false, false, false);
                grid.SetCol("qty", "Qty", 60, true, true);
                grid.SetColB("count", "Count", 60, false, false);
                DataTable table = Table("price", "plain", "qty", "count");
                table.Rows.Add("1234.5", "1234.5", "1234567", "1234567");
                grid.DataSource = table;

                var cells = grid.winSpread_Sheet1.Cells;
                // Expected texts are built from the current culture's own formats and symbol, so
                // the test holds under any culture. Under en-US, for example, price shows
                // $1,234.50 and plain shows 1234.50.
                string symbol = NumberFormatInfo.CurrentInfo.CurrencySymbol;
                Assert.Equal(symbol + 1234.5m.ToString("N2"), cells[0, 0].Text);
                Assert.Equal(1234.5m.ToString("F2"), cells[0, 1].Text);
                Assert.Equal(1234567.ToString("N0"), cells[0, 2].Text);
                Assert.Equal("1234567", cells[0, 3].Text);
                // qty is a currency cell type with its symbol off and 0 decimal places, which
                // matches the grouped 1,234,567 above showing no symbol.
                CurrencyCellType integer = Assert.IsType<CurrencyCellType>(grid.winSpread_Sheet1.Columns[2].CellType);
                Assert.False(integer.ShowCurrencySymbol);
                Assert.Equal(0, integer.DecimalPlaces);
                Assert.Equal(Grey.ToArgb(), grid.winSpread_Sheet1.Columns[1].BackColor.ToArgb());
                Assert.Equal(Grey.ToArgb(), grid.winSpread_Sheet1.Columns[3].BackColor.ToArgb());
            }
        }

        [Fact]
        public void CheckBoxDateAndMaskColumns()
        {
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                // The overloads without a width choose their own widths, 20 for the check box
                // column and 90 for the date column, as the checks below show.
                grid.SetCol("done", "Done", false);
                grid.SetColB("due", "Due", false, "yyyy-MM-dd", true);
                grid.SetCol("time", "Time", 60, true, "00:00");
                DataTable table = Table("done", "due", "time");
                table.Rows.Add("True", "2026-12-01", "0930");
                grid.DataSource = table;

                Column done = grid.winSpread_Sheet1.Columns[0];
                Assert.IsType<CheckBoxCellType>(done.CellType);
                Assert.Equal(20F, done.Width);
                Assert.Equal(CellHorizontalAlignment.Center, done.HorizontalAlignment);
                Assert.True(done.Locked);

                Column due = grid.winSpread_Sheet1.Columns[1];
                Assert.True(Assert.IsType<DateTimeCellType>(due.CellType).DropDownButton);
                Assert.Equal(90F, due.Width);
                Assert.Equal(Grey.ToArgb(), due.BackColor.ToArgb());
                // The stored string is shown back in the yyyy-MM-dd pattern given to SetColB.
                Assert.Equal("2026-12-01", grid.winSpread_Sheet1.Cells[0, 1].Text);

                Assert.Equal("00:00", Assert.IsType<MaskCellType>(grid.winSpread_Sheet1.Columns[2].CellType).Mask);
                // The stored text 0930 has no colon; the check expects the 00:00 mask to show it
                // as 09:30.
                Assert.Equal("09:30", grid.winSpread_Sheet1.Cells[0, 2].Text);
            }
        }

        [Fact]
        public void ComboColumnsFromTableAndFromTextsAndValues()
        {
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                DataTable kinds = Table("kind", "other");
                kinds.Rows.Add("Book", "x");
                kinds.Rows.Add("Pen", "y");
                grid.SetCol("kind", "Kind", 80, kinds, cellType.Combobox, false);
                grid.SetCol("bare", "Bare", 80, kinds, cellType.TextCellType);
                grid.SetColB("unit", "Unit", 80, 150, new[] { "Each", "Box" }, new[] { "EA", "BX" }, cellType.Combobox);
                DataTable table = Table("kind", "unit");
                table.Rows.Add("Pen", "BX");
                grid.DataSource = table;

                Column kind = grid.winSpread_Sheet1.Columns[0];
                // Items come from the first column of the kinds table only; its other column is
                // not used, and the false argument locks the column.
                Assert.Equal(new[] { "Book", "Pen" }, Assert.IsType<ComboBoxCellType>(kind.CellType).Items);
                Assert.True(kind.Locked);

                // With a type other than Combobox, the table overload gives the column no tag, no
                // cell type and no label, so the header falls back to the letter name B for index
                // 1.
                Column bare = grid.winSpread_Sheet1.Columns[1];
                Assert.Null(bare.Tag);
                Assert.Null(bare.CellType);
                Assert.Equal("B", bare.Label);

                // The texts-and-values overload gives an editable combo whose editor stores the
                // item data, so the list offers Each and Box while the cells hold EA and BX.
                ComboBoxCellType unit = Assert.IsType<ComboBoxCellType>(grid.winSpread_Sheet1.Columns[2].CellType);
                Assert.Equal(new[] { "EA", "BX" }, unit.ItemData);
                Assert.Equal(150, unit.ListWidth);
                Assert.True(unit.Editable);
                Assert.Equal(EditorValue.ItemData, unit.EditorValue);
                // The cell stores BX, the second value, and shows the matching second text, Box.
                Assert.Equal("BX", grid.winSpread_Sheet1.Cells[0, 2].Value);
                Assert.Equal("Box", grid.winSpread_Sheet1.Cells[0, 2].Text);
            }
        }

        [Fact]
        public void ButtonColumnsShowTheirImageAtWidth24()
        {
            using (GridHost host = new GridHost())
            {
                WinGrid grid = host.Grid;
                grid.SetCol("search", "", 50, btnImage.Search);
                grid.SetCol("up", "", 50, btnImage.Up);
                grid.SetCol("down", "", 50, btnImage.Down);
                grid.SetCol("plain", "Go", 50, btnImage.None);

                // The first three columns asked for an image, so the requested width of 50 becomes
                // 24 and each button holds a 16 by 16 picture.
                for (int c = 0; c < 3; c++)
                {
                    Assert.Equal(24F, grid.winSpread_Sheet1.Columns[c].Width);
                    Image picture = Assert.IsType<ButtonCellType>(grid.winSpread_Sheet1.Columns[c].CellType).Picture;
                    Assert.Equal(new Size(16, 16), picture.Size);
                }
                // With btnImage.None, the requested width stands and the button has no picture;
                // its caption stays as the header label.
                Assert.Equal(50F, grid.winSpread_Sheet1.Columns[3].Width);
                Assert.Null(Assert.IsType<ButtonCellType>(grid.winSpread_Sheet1.Columns[3].CellType).Picture);
                Assert.Equal("Go", grid.winSpread_Sheet1.Columns[3].Label);
            }
        }
    }
}
