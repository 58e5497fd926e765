// Stand-in for the spread grid component, which no registry serves: the sheet model. Columns and
// their settings, rows of cell values and colours, and the binding of a DataTable, in which grid
// column i shows table column i and an edited cell writes into its DataRow.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    internal class ColumnInfo
    {
        public object Tag;
        public string Label;
        public float Width = 60F;
        public BaseCellType CellType;
        public CellHorizontalAlignment HorizontalAlignment;
        public CellVerticalAlignment VerticalAlignment;
        public bool Locked;
        public Color BackColor = Color.Empty;
        public SortIndicator SortIndicator;
        public bool AllowAutoSort;
        public bool Visible = true;
        public bool Resizable = true;

        /// <summary>Whether the column is on view: visible and wider than 0.</summary>
        public bool IsShown { get { return Visible && Width > 0; } }
    }

    internal class RowData
    {
        public DataRow DataRow;
        public readonly Dictionary<int, object> Values = new Dictionary<int, object>();
        public readonly Dictionary<int, Color> BackColors = new Dictionary<int, Color>();
    }

    public class SheetView : ISupportInitialize
    {
        internal FpSpread Owner;
        internal readonly List<ColumnInfo> ColumnInfos = new List<ColumnInfo>();
        internal readonly List<RowData> Rows = new List<RowData>();
        private DataTable boundTable;

        public SheetView()
        {
            Reset();
        }

        public void Reset()
        {
            Unbind();
            ColumnInfos.Clear();
            Rows.Clear();
            ActiveRowIndex = -1;
            ActiveColumnIndex = -1;
            ColumnHeader = new ColumnHeader(this);
            RowHeader = new RowHeader();
            ColumnFooter = new SheetPart();
            FilterBar = new SheetPart();
            DefaultStyle = new StyleInfo();
            ColumnFooterSheetCornerStyle = new StyleInfo();
            FilterBarHeaderStyle = new StyleInfo();
            SheetCornerStyle = new StyleInfo();
            Columns = new Columns(this);
            Cells = new Cells(this);
            Changed();
        }

        public void BeginInit() { }
        public void EndInit() { Changed(); }

        public string SheetName { get; set; }
        public ReferenceStyle ReferenceStyle { get; set; }
        public StyleInfo DefaultStyle { get; private set; }
        public StyleInfo ColumnFooterSheetCornerStyle { get; private set; }
        public StyleInfo FilterBarHeaderStyle { get; private set; }
        public StyleInfo SheetCornerStyle { get; private set; }
        public SheetPart ColumnFooter { get; private set; }
        public SheetPart FilterBar { get; private set; }
        public Color GrayAreaBackColor { get; set; }
        public Color NullBackColor { get; set; }

        public ColumnHeader ColumnHeader { get; private set; }
        public RowHeader RowHeader { get; private set; }
        public Columns Columns { get; private set; }
        public Cells Cells { get; private set; }

        public int ActiveRowIndex { get; set; }
        public int ActiveColumnIndex { get; set; }

        public int ColumnCount
        {
            get { return ColumnInfos.Count; }
            set
            {
                while (ColumnInfos.Count < value) ColumnInfos.Add(new ColumnInfo());
                if (ColumnInfos.Count > value) ColumnInfos.RemoveRange(value, ColumnInfos.Count - value);
                Changed();
            }
        }

        public int RowCount
        {
            get { return Rows.Count; }
            set
            {
                while (Rows.Count < value) Rows.Add(new RowData());
                if (Rows.Count > value) Rows.RemoveRange(value, Rows.Count - value);
                Changed();
            }
        }

        /// <summary>A column nobody labelled shows its letter name: A … Z, AA …</summary>
        internal static string LetterName(int index)
        {
            string name = "";
            for (int n = index + 1; n > 0; n = (n - 1) / 26) name = (char)('A' + (n - 1) % 26) + name;
            return name;
        }

        internal object GetValue(int row, int column)
        {
            RowData data = Rows[row];
            object value;
            if (data.DataRow != null && column < boundTable.Columns.Count) value = data.DataRow[column];
            else data.Values.TryGetValue(column, out value);
            return value == DBNull.Value ? null : value;
        }

        internal void SetValue(int row, int column, object value)
        {
            RowData data = Rows[row];
            if (data.DataRow != null && column < boundTable.Columns.Count)
            {
                Type type = boundTable.Columns[column].DataType;
                if (value == null || (value is string && (string)value == "" && type != typeof(string)))
                    data.DataRow[column] = DBNull.Value;
                else
                    data.DataRow[column] = type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
            }
            else data.Values[column] = value;
            Changed();
        }

        /// <summary>The column's cell type, or the general one when it was given none.</summary>
        internal BaseCellType CellTypeOf(int column)
        {
            return ColumnInfos[column].CellType ?? BaseCellType.General;
        }

        internal string GetText(int row, int column)
        {
            return CellTypeOf(column).Format(GetValue(row, column));
        }

        internal void Bind(DataTable table)
        {
            Unbind();
            if (table == null) { Changed(); return; }
            boundTable = table;
            for (int i = ColumnInfos.Count; i < table.Columns.Count; i++)
                ColumnInfos.Add(new ColumnInfo { Label = table.Columns[i].ColumnName });
            Rows.Clear();
            foreach (DataRow dataRow in table.Rows)
                if (dataRow.RowState != DataRowState.Deleted) Rows.Add(new RowData { DataRow = dataRow });
            table.RowChanged += Table_RowChanged;
            table.RowDeleted += Table_RowDeleted;
            Changed();
        }

        private void Unbind()
        {
            if (boundTable == null) return;
            boundTable.RowChanged -= Table_RowChanged;
            boundTable.RowDeleted -= Table_RowDeleted;
            boundTable = null;
            Rows.Clear();
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add) Rows.Add(new RowData { DataRow = e.Row });
            Changed();
        }

        private void Table_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            Rows.RemoveAll(r => r.DataRow == e.Row);
            Changed();
        }

        /// <summary>Sorts the rows by a column, the other way from its indicator, and flips it.</summary>
        internal void SortByColumn(int column)
        {
            ColumnInfo info = ColumnInfos[column];
            bool ascending = info.SortIndicator != SortIndicator.Ascending;
            List<RowData> sorted = Enumerable.Range(0, Rows.Count)
                .OrderBy(r => GetValue(r, column), Comparer<object>.Create(CompareValues))
                .Select(r => Rows[r]).ToList();
            if (!ascending) sorted.Reverse();
            Rows.Clear();
            Rows.AddRange(sorted);
            info.SortIndicator = ascending ? SortIndicator.Ascending : SortIndicator.Descending;
            Changed();
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null) return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        internal void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }

    public class SheetPart
    {
        public SheetPart() { DefaultStyle = new StyleInfo(); }
        public StyleInfo DefaultStyle { get; private set; }
    }

    public class ColumnHeader : SheetPart
    {
        internal ColumnHeader(SheetView sheet)
        {
            Rows = new HeaderRows();
            Cells = new HeaderCells(sheet);
        }
        public HeaderRows Rows { get; private set; }
        public HeaderCells Cells { get; private set; }
    }

    public class RowHeader : SheetPart
    {
        internal RowHeader() { Columns = new RowHeaderColumns(); }
        public RowHeaderColumns Columns { get; private set; }
    }

    public class RowHeaderColumns
    {
        internal RowHeaderColumns() { Default = new Column(new[] { new ColumnInfo { Width = 35F } }, -1); }
        public Column Default { get; private set; }
    }

    public class Row
    {
        public float Height { get; set; }
    }

    public class HeaderRows
    {
        private readonly Row row = new Row { Height = 20F };
        /// <summary>
        /// Every index, in range or not, gives one shared row, 20 high, in this stub; in the spread
        /// grid, each column header row has its own Row and height.
        /// </summary>
        public Row Get(int index) { return row; }
    }

    public class HeaderCells
    {
        private readonly SheetView sheet;
        internal HeaderCells(SheetView sheet) { this.sheet = sheet; }
        /// <summary>
        /// The row argument is ignored in this stub, so every header row gives the same cell, whose
        /// value is the column label; in the spread grid, each header row has its own cells.
        /// </summary>
        public HeaderCell Get(int row, int column) { return new HeaderCell(sheet, column); }
    }

    /// <summary>A header cell's value is its column's caption.</summary>
    public class HeaderCell
    {
        private readonly SheetView sheet;
        private readonly int column;
        internal HeaderCell(SheetView sheet, int column) { this.sheet = sheet; this.column = column; }
        public object Value
        {
            get { return sheet.Columns[column].Label; }
            set { sheet.Columns[column].Label = value == null ? null : value.ToString(); }
        }
    }

    /// <summary>One column, or a range of them: a setting is read from the first and set on all.</summary>
    public class Column
    {
        private readonly IList<ColumnInfo> infos;
        private readonly SheetView sheet;

        internal Column(IList<ColumnInfo> infos, int index, SheetView sheet = null)
        {
            this.infos = infos;
            this.sheet = sheet;
            Index = index;
        }

        public int Index { get; private set; }

        private void Set(Action<ColumnInfo> set)
        {
            foreach (ColumnInfo info in infos) set(info);
            if (sheet != null) sheet.Changed();
        }

        public object Tag { get { return infos[0].Tag; } set { Set(i => i.Tag = value); } }
        public string Label
        {
            get { return infos[0].Label ?? SheetView.LetterName(Index); }
            set { Set(i => i.Label = value); }
        }
        public float Width { get { return infos[0].Width; } set { Set(i => i.Width = value); } }
        public BaseCellType CellType { get { return infos[0].CellType; } set { Set(i => i.CellType = value); } }
        public CellHorizontalAlignment HorizontalAlignment { get { return infos[0].HorizontalAlignment; } set { Set(i => i.HorizontalAlignment = value); } }
        public CellVerticalAlignment VerticalAlignment { get { return infos[0].VerticalAlignment; } set { Set(i => i.VerticalAlignment = value); } }
        public bool Locked { get { return infos[0].Locked; } set { Set(i => i.Locked = value); } }
        public Color BackColor { get { return infos[0].BackColor; } set { Set(i => i.BackColor = value); } }
        public SortIndicator SortIndicator { get { return infos[0].SortIndicator; } set { Set(i => i.SortIndicator = value); } }
        public bool AllowAutoSort { get { return infos[0].AllowAutoSort; } set { Set(i => i.AllowAutoSort = value); } }
        public bool Visible { get { return infos[0].Visible; } set { Set(i => i.Visible = value); } }
        public bool Resizable { get { return infos[0].Resizable; } set { Set(i => i.Resizable = value); } }
    }

    public class Columns
    {
        private readonly SheetView sheet;
        internal Columns(SheetView sheet) { this.sheet = sheet; }

        public int Count { get { return sheet.ColumnCount; } }

        public Column this[int index] { get { return Get(index); } }

        /// <summary>The first column whose Tag is the given name.</summary>
        public Column this[string tag]
        {
            get
            {
                int index = sheet.ColumnInfos.FindIndex(i => i.Tag != null && i.Tag.ToString() == tag);
                return index < 0 ? null : Get(index);
            }
        }

        public Column Get(int index)
        {
            return new Column(new[] { sheet.ColumnInfos[index] }, index, sheet);
        }

        internal Column Get(int first, int last)
        {
            return new Column(sheet.ColumnInfos.GetRange(first, last - first + 1), first, sheet);
        }
    }

    public class Cells
    {
        private readonly SheetView sheet;
        internal Cells(SheetView sheet) { this.sheet = sheet; }

        public Cell this[int row, int column] { get { return new Cell(sheet, row, column, row, column); } }

        public Cell this[int row, int column, int row2, int column2]
        {
            get { return new Cell(sheet, row, column, row2, column2); }
        }
    }

    /// <summary>One cell, or a range of them: a value is read from the first and set on all.</summary>
    public class Cell
    {
        private readonly SheetView sheet;
        private readonly int row, column, row2, column2;

        internal Cell(SheetView sheet, int row, int column, int row2, int column2)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.row2 = row2;
            this.column2 = column2;
        }

        public Column Column { get { return sheet.Columns.Get(column, column2); } }

        public object Value
        {
            get { return sheet.GetValue(row, column); }
            set
            {
                for (int r = row; r <= row2; r++)
                    for (int c = column; c <= column2; c++) sheet.SetValue(r, c, value);
            }
        }

        /// <summary>The text the cell shows, as its column's cell type formats the value.</summary>
        public string Text { get { return sheet.GetText(row, column); } }

        public Color BackColor
        {
            get
            {
                Color color;
                return sheet.Rows[row].BackColors.TryGetValue(column, out color) ? color : Color.Empty;
            }
            set
            {
                for (int r = row; r <= row2; r++)
                    for (int c = column; c <= column2; c++) sheet.Rows[r].BackColors[c] = value;
                sheet.Changed();
            }
        }
    }
}
