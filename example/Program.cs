/*
 * Builds and runs a Windows Forms window in which one WinGrid fills the area above an export
 * button. The constructor first declares ten grid columns through SetCol and SetColB. It then
 * builds a nine-column DataTable and assigns it as DataSource, so the grid has its columns before
 * it gets its data. Last, it hooks every grid event to a handler that writes the sender's type
 * name and the event to the console: the cell goes through Log, and the pointer position for mouse
 * events.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using SpreadGrid;

namespace SpreadGridExample
{
    /// <summary>
    /// A host form as a user writes one: a WinGrid with one column of each kind, bound to a table,
    /// every event written to the console, and a button that exports the grid to Excel.
    /// </summary>
    public class MainForm : Form
    {
        private readonly WinGrid grid = new WinGrid();

        public MainForm()
        {
            Text = "SpreadGrid example";
            ClientSize = new Size(1000, 360);
            grid.Dock = DockStyle.Fill;
            Button export = new Button { Text = "Export to Excel", Dock = DockStyle.Bottom, Height = 30 };
            export.Click += (s, e) => grid.ExportToExcel(false, true, true);
            // Windows Forms lays out docked controls from the last one added to the first. Because
            // the grid is added first, the bottom-docked button takes its strip before the Fill
            // grid takes the rest.
            Controls.Add(grid);
            Controls.Add(export);

            // The kind column's list comes from this one-column table, which holds the same two
            // values that the data rows use.
            DataTable kinds = new DataTable();
            kinds.Columns.Add("kind");
            kinds.Rows.Add("Book");
            kinds.Rows.Add("Pen");

            grid.SetCol("name", "Name", 100, true, SortIndicator.Ascending, CellHorizontalAlignment.Left);
            grid.SetColB("price", "Price", 90, false, true, true);
            grid.SetCol("qty", "Qty", 60, true, true);
            grid.SetCol("done", "Done", true);
            grid.SetCol("kind", "Kind", 80, kinds, cellType.Combobox, true);
            // The display texts and the codes are parallel arrays matched by position. The table's
            // unit values are the codes, so BX sits at the same index as Box.
            grid.SetCol("unit", "Unit", 80, 120, new[] { "Each", "Box", "Pack" }, new[] { "EA", "BX", "PK" }, cellType.Combobox);
            grid.SetCol("due", "Due", true, "yyyy-MM-dd", true);
            grid.SetCol("time", "Time", 60, true, "00:00");
            grid.SetCol("find", "", 0, btnImage.Search);
            grid.SetCol("more", "More", 60, btnImage.None);

            DataTable table = new DataTable();
            // The memo column is in the table but has no SetCol declaration above.
            foreach (string name in new[] { "name", "price", "qty", "done", "kind", "unit", "due", "time", "memo" })
                table.Columns.Add(name);
            table.Rows.Add("Notebook", "1200.5", "3", "True", "Book", "BX", "2026-12-01", "0930", "not a grid column");
            table.Rows.Add("Ballpoint", "850", "12", "False", "Pen", "EA", "2026-12-05", "1415", "hidden");
            table.Rows.Add("Atlas", "45000", "1", "True", "Book", "PK", "2026-12-10", "1700", "hidden");
            grid.DataSource = table;

            grid.onLeaveCell += (s, e) => Log(s, "LeaveCell", e.Row, e.Column, " to " + e.NewRow + "," + e.NewColumn);
            grid.onSelectionChanged += (s, e) => Log(s, "SelectionChanged", e.Row, e.Column);
            grid.onCellClick += (s, e) => Log(s, "CellClick", e.Row, e.Column);
            grid.onCellDoubleClick += (s, e) => Log(s, "CellDoubleClick", e.Row, e.Column);
            grid.onButtonClicked += (s, e) => Log(s, "ButtonClicked", e.Row, e.Column);
            grid.onComboDropDown += (s, e) => Log(s, "ComboDropDown", e.Row, e.Column);
            grid.onComboCloseUp += (s, e) => Log(s, "ComboCloseUp", e.Row, e.Column);
            grid.onComboSelChange += (s, e) => Log(s, "ComboSelChange", e.Row, e.Column);
            // The handler reads no event arguments. The cell is taken from the sheet's active row
            // and column indexes instead.
            grid.onEditModeOn += (s, e) => Log(s, "EditModeOn", grid.winSpread_Sheet1.ActiveRowIndex, grid.winSpread_Sheet1.ActiveColumnIndex);
            grid.onEditModeOff += (s, e) => Log(s, "EditModeOff", grid.winSpread_Sheet1.ActiveRowIndex, grid.winSpread_Sheet1.ActiveColumnIndex);
            grid.onMouseDown += (s, e) => Console.WriteLine(s.GetType().Name + " MouseDown at " + e.X + "," + e.Y);
            grid.onMouseUp += (s, e) => Console.WriteLine(s.GetType().Name + " MouseUp at " + e.X + "," + e.Y);
        }

        private static void Log(object sender, string name, int row, int column, string more = "")
        {
            Console.WriteLine(sender.GetType().Name + " " + name + " row " + row + " column " + column + more);
        }

        /// <summary>
        /// Windows Forms needs its main thread in a single-threaded apartment for features such as
        /// the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
