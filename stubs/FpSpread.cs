// Stand-in for the spread grid component, which no registry serves: the control. It paints its
// active sheet with plain Graphics, turns the user's clicks and keys into the spread's events,
// lays a Windows Forms editor over a cell for an edit, and binds a DataTable to the sheet.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public class SheetViewCollection
    {
        private readonly FpSpread owner;
        private readonly List<SheetView> sheets = new List<SheetView>();
        internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

        public int Count { get { return sheets.Count; } }
        public SheetView this[int index] { get { return sheets[index]; } }

        public void AddRange(SheetView[] views)
        {
            foreach (SheetView view in views)
            {
                view.Owner = owner;
                sheets.Add(view);
            }
            owner.Invalidate();
        }
    }

    public class FpSpread : Control, ISupportInitialize
    {
        /// <summary>
        /// Every data row is drawn, hit-tested and scrolled at this one fixed height in this stub.
        /// FarPoint Spread lets each row have its own height.
        /// </summary>
        private const int RowHeight = 20;
        private readonly Dictionary<InputMapMode, InputMap> inputMaps = new Dictionary<InputMapMode, InputMap>();
        private object dataSource;
        private BorderStyle borderStyle;
        private int topRow, leftColumn;
        private Control editor;
        private int editRow, editColumn;

        public FpSpread()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = true;
            Sheets = new SheetViewCollection(this);
            HorizontalScrollBar = new ScrollBarSettings();
            VerticalScrollBar = new ScrollBarSettings();
        }

        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;
        public event DialogKeyEventHandler DialogKey;
        public event SelectionChangedEventHandler SelectionChanged;
        public event LeaveCellEventHandler LeaveCell;
        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EditorNotifyEventHandler ComboCloseUp;
        public event EditorNotifyEventHandler ComboDropDown;
        public event EditorNotifyEventHandler ComboSelChange;

        public SheetViewCollection Sheets { get; private set; }
        /// <summary>
        /// These policies and the two scroll bar settings, like FocusRenderer and Skin below, are
        /// only stored. This stub draws no scroll bars and scrolls only by the mouse wheel or by
        /// moving the active cell, while FarPoint Spread shows scroll bars as the policies say.
        /// </summary>
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarSettings HorizontalScrollBar { get; private set; }
        public ScrollBarSettings VerticalScrollBar { get; private set; }
        public EnhancedFocusIndicatorRenderer FocusRenderer { get; set; }
        public DefaultSpreadSkins Skin { get; set; }

        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        /// <summary>A DataTable bound to the first sheet; anything else unbinds it.</summary>
        public object DataSource
        {
            get { return dataSource; }
            // Only a DataTable is bound in this stub. FarPoint Spread also binds a DataSet, a
            // DataView or another list.
            set
            {
                EndEdit();
                dataSource = value;
                Sheet.Bind(value as DataTable);
            }
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        public InputMap GetInputMap(InputMapMode mode)
        {
            InputMap map;
            if (!inputMaps.TryGetValue(mode, out map)) inputMaps[mode] = map = new InputMap();
            return map;
        }

        /// <summary>
        /// Opens a modal find dialog on a sheet, holding the given text; each Find moves the active
        /// cell to the next cell, from the given row and column on, whose shown text contains it.
        /// The four flags have no effect here.
        /// </summary>
        public void SearchWithDialog(int sheetIndex, string text, bool flag1, bool flag2, bool flag3, bool flag4, int row, int column)
        {
            using (SearchDialog dialog = new SearchDialog(this, Sheets[sheetIndex], text, row, column))
                dialog.ShowDialog(FindForm());
        }

        /// <summary>
        /// Every paint, hit test, key and edit in this stub uses the first sheet. FarPoint Spread
        /// works on the sheet chosen by ActiveSheetIndex.
        /// </summary>
        internal SheetView Sheet { get { return Sheets[0]; } }

        #region layout
        private int HeaderHeight { get { return (int)Sheet.ColumnHeader.Rows.Get(0).Height; } }
        private int RowHeaderWidth { get { return (int)Sheet.RowHeader.Columns.Default.Width; } }

        /// <summary>The columns that are shown, from the first scrolled to, with their left edges.</summary>
        private IEnumerable<KeyValuePair<int, Rectangle>> ColumnBounds()
        {
            int x = RowHeaderWidth;
            for (int c = leftColumn; c < Sheet.ColumnCount && x < Width; c++)
            {
                ColumnInfo info = Sheet.ColumnInfos[c];
                if (!info.IsShown) continue;
                yield return new KeyValuePair<int, Rectangle>(c, new Rectangle(x, 0, (int)info.Width, HeaderHeight));
                x += (int)info.Width;
            }
        }

        private Rectangle CellBounds(int row, int column)
        {
            foreach (KeyValuePair<int, Rectangle> col in ColumnBounds())
                if (col.Key == column) return CellBounds(row, col.Value);
            return Rectangle.Empty;
        }

        /// <summary>A row's cell in a column whose header bounds are known.</summary>
        private Rectangle CellBounds(int row, Rectangle column)
        {
            return new Rectangle(column.X, HeaderHeight + (row - topRow) * RowHeight, column.Width, RowHeight);
        }

        /// <summary>The cell under a point: row -1 for the column header, column -1 for none.</summary>
        private void HitTest(Point p, out int row, out int column)
        {
            row = p.Y < HeaderHeight ? -1 : topRow + (p.Y - HeaderHeight) / RowHeight;
            column = -1;
            foreach (KeyValuePair<int, Rectangle> col in ColumnBounds())
                if (p.X >= col.Value.Left && p.X < col.Value.Right) column = col.Key;
            if (row >= Sheet.RowCount) column = -1;
        }

        private void EnsureVisible(int row, int column)
        {
            int rows = Math.Max(1, (Height - HeaderHeight) / RowHeight);
            if (row < topRow) topRow = row;
            else if (row >= topRow + rows) topRow = row - rows + 1;
            if (column < leftColumn) leftColumn = column;
            while (leftColumn < column && CellBounds(0, column).Right > Width) leftColumn++;
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (Sheets.Count == 0) return;
            SheetView sheet = Sheet;
            using (Pen grid = new Pen(Color.LightGray))
            {
                foreach (KeyValuePair<int, Rectangle> col in ColumnBounds())
                {
                    Column column = sheet.Columns[col.Key];
                    PaintHeader(g, col.Value, column.Label, column.SortIndicator);
                    for (int r = topRow; r < sheet.RowCount; r++)
                    {
                        Rectangle cell = CellBounds(r, col.Value);
                        if (cell.Top > Height) break;
                        Color back = sheet.Cells[r, col.Key].BackColor;
                        if (back.IsEmpty) back = column.BackColor.IsEmpty ? Color.White : column.BackColor;
                        using (Brush brush = new SolidBrush(back)) g.FillRectangle(brush, cell);
                        sheet.CellTypeOf(col.Key).Paint(g, cell, sheet.GetValue(r, col.Key), column, Font);
                        g.DrawRectangle(grid, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                        if (r == sheet.ActiveRowIndex && col.Key == sheet.ActiveColumnIndex)
                            using (Pen active = new Pen(Color.Black, 2)) g.DrawRectangle(active, cell.X + 1, cell.Y + 1, cell.Width - 2, cell.Height - 2);
                    }
                }
                PaintHeader(g, new Rectangle(0, 0, RowHeaderWidth, HeaderHeight), "", SortIndicator.None);
                for (int r = topRow; r < sheet.RowCount && HeaderHeight + (r - topRow) * RowHeight < Height; r++)
                    PaintHeader(g, new Rectangle(0, HeaderHeight + (r - topRow) * RowHeight, RowHeaderWidth, RowHeight),
                        (r + 1).ToString(), SortIndicator.None);
            }
            if (borderStyle != BorderStyle.None) ControlPaint.DrawBorder(g, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        private void PaintHeader(Graphics g, Rectangle bounds, string text, SortIndicator sort)
        {
            g.FillRectangle(SystemBrushes.Control, bounds);
            g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            Rectangle textBounds = Rectangle.Inflate(bounds, -2, 0);
            if (sort != SortIndicator.None)
            {
                int x = bounds.Right - 10, y = bounds.Y + bounds.Height / 2;
                Point[] arrow = sort == SortIndicator.Ascending
                    ? new[] { new Point(x, y + 3), new Point(x + 6, y + 3), new Point(x + 3, y - 3) }
                    : new[] { new Point(x, y - 3), new Point(x + 6, y - 3), new Point(x + 3, y + 3) };
                g.FillPolygon(Brushes.DimGray, arrow);
                textBounds.Width -= 10;
            }
            TextRenderer.DrawText(g, text, Font, textBounds, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
        #endregion

        #region mouse
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            EndEdit();
            Focus();
            if (e.Button != MouseButtons.Left) return;
            int row, column;
            HitTest(e.Location, out row, out column);
            if (column < 0) return;
            if (row < 0)
            {
                if (Sheet.ColumnInfos[column].AllowAutoSort) Sheet.SortByColumn(column);
                return;
            }
            // Only one cell is ever selected in this stub. FarPoint Spread also extends a
            // selection with Shift or a drag.
            SetActiveCell(row, column);
            if (CellClick != null) CellClick(this, new CellClickEventArgs(row, column));
            Column col = Sheet.Columns[column];
            if (col.CellType is ButtonCellType)
            {
                if (ButtonClicked != null) ButtonClicked(this, new EditorNotifyEventArgs(row, column));
            }
            else if (col.CellType is CheckBoxCellType && !col.Locked)
                Sheet.SetValue(row, column, !BaseCellType.IsChecked(Sheet.GetValue(row, column)));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, column;
            HitTest(e.Location, out row, out column);
            if (row < 0 || column < 0) return;
            if (CellDoubleClick != null) CellDoubleClick(this, new CellClickEventArgs(row, column));
            BeginEdit(row, column, null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            topRow = Math.Max(0, Math.Min(Sheet.RowCount - 1, topRow - Math.Sign(e.Delta) * 3));
            EndEdit();
            Invalidate();
        }
        #endregion

        #region keys
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || editor != null || char.IsControl(e.KeyChar)) return;
            SheetView sheet = Sheet;
            if (sheet.ActiveRowIndex < 0 || sheet.ActiveRowIndex >= sheet.RowCount
                || sheet.ActiveColumnIndex < 0 || sheet.ActiveColumnIndex >= sheet.ColumnCount) return;
            e.Handled = BeginEdit(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, e.KeyChar.ToString());
        }

        /// <summary>
        /// Enter, Tab and Escape raise DialogKey; then the keystroke is looked up in the input map
        /// and its action done. Enter with no action ends an edit.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys keyCode = keyData & Keys.KeyCode;
            // Only Enter, Tab and Escape go on to the input map here. Arrow, page and home keys do
            // nothing in this stub, whereas in FarPoint Spread they move the active cell.
            if (keyCode != Keys.Return && keyCode != Keys.Tab && keyCode != Keys.Escape) return base.ProcessDialogKey(keyData);
            if (DialogKey != null) DialogKey(this, new DialogKeyEventArgs(keyData));
            object action = GetInputMap(InputMapMode.WhenAncestorOfFocused).Get(new Keystroke(keyCode, keyData & Keys.Modifiers));
            if (action is SpreadActions && (SpreadActions)action == SpreadActions.MoveToNextColumn)
            {
                EndEdit();
                SheetView sheet = Sheet;
                for (int c = sheet.ActiveColumnIndex + 1; c < sheet.ColumnCount; c++)
                    if (sheet.ColumnInfos[c].IsShown)
                    {
                        SetActiveCell(sheet.ActiveRowIndex, c);
                        break;
                    }
                return true;
            }
            if (keyCode == Keys.Return && editor != null)
            {
                EndEdit();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region cells and editing
        /// <summary>Moves the active cell: LeaveCell first, SelectionChanged after.</summary>
        internal void SetActiveCell(int row, int column)
        {
            SheetView sheet = Sheet;
            if (row == sheet.ActiveRowIndex && column == sheet.ActiveColumnIndex) return;
            if (LeaveCell != null) LeaveCell(this, new LeaveCellEventArgs(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, row, column));
            sheet.ActiveRowIndex = row;
            sheet.ActiveColumnIndex = column;
            EnsureVisible(row, column);
            Invalidate();
            if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs(row, column));
        }

        private bool BeginEdit(int row, int column, string typed)
        {
            Column col = Sheet.Columns[column];
            BaseCellType cellType = Sheet.CellTypeOf(column);
            if (col.Locked || !cellType.HasEditor) return false;
            EndEdit();
            SetActiveCell(row, column);
            editor = cellType.CreateEditor(this, row, column, Sheet.GetValue(row, column), typed);
            editRow = row;
            editColumn = column;
            editor.Bounds = CellBounds(row, column);
            editor.Font = Font;
            Controls.Add(editor);
            editor.Focus();
            if (EditModeOn != null) EditModeOn(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Stores the editor's value into the cell, and so into a bound DataRow.</summary>
        internal void EndEdit()
        {
            if (editor == null) return;
            Control ended = editor;
            editor = null;
            ComboBox combo = ended as ComboBox;
            if (combo != null && combo.DroppedDown) combo.DroppedDown = false;
            BaseCellType cellType = Sheet.CellTypeOf(editColumn);
            try
            {
                Sheet.SetValue(editRow, editColumn, cellType.ValueOf(ended));
            }
            catch (FormatException) { }
            catch (InvalidCastException) { }
            catch (ArgumentException) { }
            Controls.Remove(ended);
            ended.Dispose();
            Focus();
            if (EditModeOff != null) EditModeOff(this, EventArgs.Empty);
            Invalidate();
        }

        internal void OnComboDropDown(EditorNotifyEventArgs e) { if (ComboDropDown != null) ComboDropDown(this, e); }
        internal void OnComboCloseUp(EditorNotifyEventArgs e) { if (ComboCloseUp != null) ComboCloseUp(this, e); }
        internal void OnComboSelChange(EditorNotifyEventArgs e) { if (ComboSelChange != null) ComboSelChange(this, e); }
        #endregion
    }
}
