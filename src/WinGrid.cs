/*
 * Wraps a spreadsheet sheet in a user control whose columns are declared first and filled from a
 * DataTable afterwards. Each SetCol overload appends one column at the right edge, picks its cell
 * type, stores the data column name in the column's Tag and the caption in its Label; each SetColB
 * does the same through SetCol and then shades the column gray when it is not editable. Setting
 * DataSource reorders the given table so its columns line up by index with the declared grid
 * columns, binds it, and narrows any extra bound columns to zero width. Columns must therefore be
 * declared before data is assigned. The spread's events are re-raised as this control's own
 * events, Ctrl+F and Ctrl+F12 open dialogs, and ExportToExcel writes the sheet rows to an xlsx
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Threading;
using System.Globalization;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using MiniExcelLibs;

namespace SpreadGrid
{
    public partial class WinGrid : UserControl
    {
        /// <summary>
        /// Each public event here is raised by the matching private handler at the end of the
        /// class. The handler passes this control as sender together with the spread's own event
        /// arguments, so subscribers see the WinGrid rather than the inner FpSpread.
        /// </summary>
        public event LeaveCellEventHandler onLeaveCell;
        public event ButtonClickedEventHandler onButtonClicked;
        public event EditModeOffEventHandler onEditModeOff;
        public event EditModeOnEventHandler onEditModeOn;
        public event CellDoubleClickEventHandler onCellDoubleClick;
        public event ComboSelChangeEventHandler onComboSelChange;
        public event ComboCloseUpEventHandler onComboCloseUp;
        public event SelectionChangedEventHandler onSelectionChanged;
        public event MouseDownEventHandler onMouseDown;
        public event MouseUpEventHandler onMouseUp;
        public event ComboDropDownEventHandler onComboDropDown;
        public event CellClickEventHandler onCellClick;

        #region 변수  
        /// <summary>
        /// Column count of the sheet just before the last binding. The DataSource setter compares
        /// it with the count after binding to find the columns that binding added.
        /// </summary>
        private int miPreColCount = -1;
        /// <summary>
        /// The table last handed to the spread as its data source, after ConvertDataTable has
        /// reordered it; the DataSource getter returns this same instance.
        /// </summary>
        private DataTable mDt = new DataTable();
        #endregion

        #region 프로퍼티
        /// <summary>
        /// Binds a table to the sheet. The table is reordered to match the declared columns before
        /// binding, and any failure inside the setter is caught and not raised to the caller,
        /// leaving whatever steps already ran in place.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        [BrowsableAttribute(true)]
        public DataTable DataSource
        {
            get
            {
                return mDt;
            }
            set
            {
                try
                {
                    // Recorded before binding because binding can change ColumnCount; the value is
                    // compared with the new count two lines below.
                    miPreColCount = winSpread_Sheet1.ColumnCount;
                    // The returned table is the caller's own table with its columns moved into
                    // grid order. An empty new table comes back instead if the reordering fails.
                    mDt = ConvertDataTable(value);
                    // The sheet reads its cells from mDt by column index. That only matches the
                    // declared columns because ConvertDataTable has put the table column for grid
                    // column i at index i.
                    winSpread.DataSource = mDt;
                    // Columns past the declared ones come from table columns that no declared grid
                    // column names. For example, 3 declared columns and a 5-column table give
                    // ColumnCount 5 after binding, so columns 3 through 4 get width 0 and stay out
                    // of sight while their data remains bound.
                    if (miPreColCount < winSpread_Sheet1.ColumnCount) winSpread_Sheet1.Cells[0, miPreColCount, 0, winSpread_Sheet1.ColumnCount - 1].Column.Width = 0;
                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// Pass-through to the spread's vertical scroll bar policy, so the policy can be set on
        /// this control in the designer; the designer starts it at AsNeeded.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        [BrowsableAttribute(true)]
        public ScrollBarPolicy VerticalScrollBar
        {
            get
            {
                return winSpread.VerticalScrollBarPolicy;
            }
            set
            {
                winSpread.VerticalScrollBarPolicy = value;
            }
        }
        /// <summary>
        /// Same pass-through for the horizontal scroll bar policy.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        [BrowsableAttribute(true)]
        public ScrollBarPolicy HorizontalScrollBar
        {
            get
            {
                return winSpread.HorizontalScrollBarPolicy;
            }
            set
            {
                winSpread.HorizontalScrollBarPolicy = value;
            }
        }
        #endregion

        /// <summary>
        /// Moves the columns of r_Dt so that table column i carries the data for grid column i,
        /// adding blank columns for names the table lacks. The table is changed in place and
        /// returned. With zero grid columns nothing is looked up and r_Dt comes back as given.
        /// </summary>
        private DataTable ConvertDataTable(DataTable r_Dt)
        {
            // One entry per declared grid column, in grid order; the entries decide the target
            // index of each table column.
            string[] colNames = new string[winSpread_Sheet1.ColumnCount];
            try
            {
                for (int i = 0; i < winSpread_Sheet1.ColumnCount; i++)
                {
                    // Tag holds the data column name set by SetCol. A column without a Tag falls
                    // back to its header caption, which is then matched against the table column
                    // names.
                    if (winSpread_Sheet1.Columns[i].Tag != null)
                        colNames[i] = winSpread_Sheet1.Columns[i].Tag.ToString();
                    else
                        colNames[i] = winSpread_Sheet1.Columns[i].Label.ToString();
                }

                int ordinal = 0;
                // Example: grid names A, B and a table with columns B, X, A. At ordinal 0, A sits
                // at index 2 and is moved to 0, giving A, B, X; at ordinal 1, B is already at 1.
                // Grid columns 0 and 1 now read A and B, and X stays at index 2, where binding
                // turns it into an extra zero-width grid column.
                foreach (string colName in colNames)
                {
                    // A name that appears twice among the grid columns keeps its table column at
                    // the first index. The later grid column gets a new blank column of its own, so
                    // every grid column stays at its table column's index.
                    if (r_Dt.Columns[colName] == null) r_Dt.Columns.Add(new DataColumn(colName));
                    // The Add() call here creates an unnamed column with a generated name, so it
                    // never collides with a grid name.
                    if (r_Dt.Columns[colName].Ordinal < ordinal) r_Dt.Columns.Add().SetOrdinal(ordinal);
                    else r_Dt.Columns[colName].SetOrdinal(ordinal);
                    ordinal++;
                }
                // The same table instance the caller passed in, now reordered; the caller's
                // reference sees the new column order too.
                return r_Dt;
            }
            catch (Exception)
            {
                // Any exception, such as a null table, yields an empty table. The setter then
                // binds that empty table in place of the data.
                return new DataTable();
            }
        }

        /// <summary>
        /// The designer code leaves the sheet with zero rows and zero columns. Every column
        /// therefore comes from later SetCol or SetColB calls.
        /// </summary>
        public WinGrid()
        {
            InitializeComponent();
        }

        #region ColType
        /// <summary>
        /// Text , Mask, 우측정렬용
        /// </summary>
        public void SetColB(
            string colName,
            string colCaptionDD,
            int colWidth,
            bool colEditing,
            FarPoint.Win.Spread.Model.SortIndicator sortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None,
            FarPoint.Win.Spread.CellHorizontalAlignment Horizontalalignment = CellHorizontalAlignment.Right,
            FarPoint.Win.Spread.CellVerticalAlignment VerticalAlignment = CellVerticalAlignment.Bottom,
            bool colWordWrap=false
            )
        {
            // SetCol appends exactly one column. That makes ColumnCount - 1 below the column just
            // created.
            SetCol(colName, colCaptionDD, colWidth, colEditing, sortIndicator,Horizontalalignment, VerticalAlignment, colWordWrap );

            // Read-only columns get a light gray background, 230 in each channel, so they stand
            // apart from editable ones; editable columns keep the sheet default.
            if (colEditing == false)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).BackColor = Color.FromArgb(230, 230, 230);
            }

        }
        /// <summary>
        /// Text , Mask, 가운데정렬용, 좌측정렬용
        /// </summary>
        public void SetCol(
            string colName,
            string colCaptionDD,
            int colWidth,
            bool colEditing,
            FarPoint.Win.Spread.Model.SortIndicator sortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None,
            FarPoint.Win.Spread.CellHorizontalAlignment Horizontalalignment=  CellHorizontalAlignment.Right,
            FarPoint.Win.Spread.CellVerticalAlignment VerticalAlignment = CellVerticalAlignment.Bottom,
            bool colWordWrap=false
            )
        {
            // Growing ColumnCount by one appends an empty column at the right edge. Every
            // following line addresses that new column through ColumnCount - 1, so nothing may add
            // a column in between.
            winSpread_Sheet1.ColumnCount += 1;
            FarPoint.Win.Spread.CellType.TextCellType rTextCell = new FarPoint.Win.Spread.CellType.TextCellType();
            // Word wrap and multiline input are switched together, so a wrapping column also
            // accepts line breaks while editing.
            rTextCell.WordWrap = colWordWrap;
            rTextCell.Multiline = colWordWrap;
            
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].CellType = rTextCell;
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].VerticalAlignment = VerticalAlignment;
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].HorizontalAlignment = Horizontalalignment;
            // The data column name goes into Tag, which ConvertDataTable reads to line the bound
            // table up with this column; the caption goes into Label and shows in the header.
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label =  colCaptionDD;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = colWidth;

            // Locked is the inverse of colEditing. With colEditing false the cells cannot be
            // edited and the column keeps the lock.
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Locked = !colEditing;
            
            // Only a sort indicator other than None turns on click-to-sort for the column;
            // otherwise the column keeps the sheet's default sorting behaviour.
            if (sortIndicator != FarPoint.Win.Spread.Model.SortIndicator.None)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).SortIndicator = sortIndicator;
                winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].AllowAutoSort = true;
            }
        }
        /// <summary>
        /// Currency 콤마유무,숫자앞통화기호 유무, 우측정렬용
        /// </summary>
        public void SetColB(
            string colName,
            string colCaptionDD,
            int colWidth,
            bool colEditing,
            bool colSeparator,
            bool colShowSymbol,
            FarPoint.Win.Spread.Model.SortIndicator sortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None,
            FarPoint.Win.Spread.CellVerticalAlignment VerticalAlignment = CellVerticalAlignment.Bottom
            )
        {
            // Delegates to the currency SetCol and then grays the column when it is read-only, the
            // same pattern as every SetColB.
            SetCol(colName, colCaptionDD, colWidth, colEditing, colSeparator, colShowSymbol, sortIndicator, VerticalAlignment);
            if (colEditing == false)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).BackColor = Color.FromArgb(230, 230, 230);
            }

        }
        /// <summary>
        /// Currency 콤마유무,숫자앞통화기호 유무, 가운데정렬용
        /// </summary>
        public void  SetCol(
            string colName,
            string colCaptionDD,
            int colWidth,
            bool colEditing,
            bool colSeparator,
            bool colShowSymbol,
            FarPoint.Win.Spread.Model.SortIndicator sortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None,
            FarPoint.Win.Spread.CellVerticalAlignment VerticalAlignment = CellVerticalAlignment.Bottom
            )
        {
            // Currency column with caller-chosen thousands separator and currency symbol. It
            // leaves horizontal alignment at the sheet default, which the designer sets to Left.
            winSpread_Sheet1.ColumnCount += 1;
            // The decimal places are left at the cell type's default here, unlike the integer
            // overload below, which forces them to 0.
            FarPoint.Win.Spread.CellType.CurrencyCellType rCurrencyCell = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            rCurrencyCell.ShowCurrencySymbol = colShowSymbol;
            rCurrencyCell.ShowSeparator = colSeparator;
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].CellType = rCurrencyCell;
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].VerticalAlignment = VerticalAlignment;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label = colCaptionDD;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = colWidth;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Locked = !colEditing;
            if (sortIndicator != FarPoint.Win.Spread.Model.SortIndicator.None)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).SortIndicator = sortIndicator;
                winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].AllowAutoSort = true;
            }
        }
        /// <summary>
        /// Integer 콤마유무, 우측정렬용
        /// </summary>
        public void SetColB(
            string colName,
            string colCaptionDD,
            int colWidth,
            bool colEditing,
            bool colSeparator
            )
        {
            // Integer variant: delegates and then shades the column gray when it is read-only.
            SetCol(colName, colCaptionDD, colWidth, colEditing, colSeparator);
            if (colEditing == false)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).BackColor = Color.FromArgb(230, 230, 230);
            }
        }
        /// <summary>
        /// Integer 콤마유무, 가운데정렬용
        /// </summary>
        public void SetCol(
            string colName,
            string colCaptionDD,
            int colWidth,
            bool colEditing,
            bool colSeparator
            )
        {
            // An integer column is a currency cell type restricted to whole numbers, with the
            // symbol always hidden and only the separator left to the caller. There is no sort or
            // alignment option in this overload.
            winSpread_Sheet1.ColumnCount += 1;
            FarPoint.Win.Spread.CellType.CurrencyCellType rCurrencyCell = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            rCurrencyCell.AllowEditorVerticalAlign = true;
            // Zero decimal places makes values display as whole numbers, for example 1234.5 shows
            // without a fractional part.
            rCurrencyCell.DecimalPlaces = 0;
            rCurrencyCell.ShowSeparator = colSeparator;
            rCurrencyCell.ShowCurrencySymbol = false;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).CellType = rCurrencyCell;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).VerticalAlignment = CellVerticalAlignment.Bottom;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label = colCaptionDD;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = colWidth;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Locked = !colEditing;
        }
        /// <summary>
        /// enabled bool 
        /// </summary>
        public void SetColB(
            string colName,
            string colCaptionDD,
            bool colEditing = true
            )
        {
            // Check box variant: delegates and grays the column when it is read-only.
            SetCol(colName, colCaptionDD, colEditing);
            if (colEditing == false)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).BackColor = Color.FromArgb(230, 230, 230);
            }
        }
        public void SetCol(
            string colName,
            string colCaptionDD,
            bool colEditing = true
            )
        {
            // Appends a check box column with a fixed width of 20 and centered boxes. The overload
            // takes no width, so the caller cannot change the width here.
            winSpread_Sheet1.ColumnCount += 1;
            FarPoint.Win.Spread.CellType.CheckBoxCellType rCheckBoxCell = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).CellType = rCheckBoxCell;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).VerticalAlignment = CellVerticalAlignment.Bottom; 
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label = colCaptionDD;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = 20;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Locked = !colEditing;
        }
        /// <summary>
        ///  DayTable (sBcd,sBnm)
        ///  Combobox,Date
        /// </summary>
        public void SetColB(
            string colName,
            string colCaptionDD,
            int colWidth,
            DataTable dt,
            cellType rCellType,
            bool colEditing = true
            )
        {
            // Delegates to the DataTable-fed combo box SetCol and grays the column when it is
            // read-only.
            SetCol(colName, colCaptionDD, colWidth, dt, rCellType, colEditing);
            if (colEditing == false)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).BackColor = Color.FromArgb(230, 230, 230);
            }
        }
        public void SetCol(
            string colName,
            string colCaptionDD,
            int colWidth,
            DataTable dt,
            cellType rCellType,
            bool colEditing = true
            )
        {
            // The column is added before the cell type is checked. Any rCellType other than
            // Combobox still leaves a new column, but with the default cell type and no Tag,
            // Label, width or lock set.
            winSpread_Sheet1.ColumnCount += 1;

            // Only the Combobox value of rCellType configures anything in this overload.
            if (cellType.Combobox == rCellType)
            {
                FarPoint.Win.Spread.CellType.ComboBoxCellType rComboCell = new FarPoint.Win.Spread.CellType.ComboBoxCellType();

                // An empty table leaves the combo without items, so the list shows nothing to
                // pick.
                if (dt.Rows.Count > 0)
                {
                    String[] s = new String[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Only the first column of each row becomes an item text, so dt must carry
                        // the display text in column 0; other columns are ignored.
                        s[i] = dt.Rows[i][0].ToString();
                    }

                    rComboCell.Items = s;
                }
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).CellType = rComboCell;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).VerticalAlignment = CellVerticalAlignment.Bottom;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).HorizontalAlignment = CellHorizontalAlignment.Center;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label = colCaptionDD;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = colWidth;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Locked = !colEditing;
            }

        }

        /// <summary>
        ///  sBuf : cellText Value
        ///  sVal : celll Value Data
        ///  Combobox
        /// </summary>
        public void SetColB(
            string colName,
            string colCaptionDD,
            int colWidth,
            int colDataWidth,
            string[] sBuf,
            string[] sVal,
            cellType rCellType,
            bool colEditing = true,
            FarPoint.Win.Spread.Model.SortIndicator sortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None,
            FarPoint.Win.Spread.CellHorizontalAlignment Horizontalalignment = CellHorizontalAlignment.Right,
            FarPoint.Win.Spread.CellVerticalAlignment VerticalAlignment = CellVerticalAlignment.Bottom
            )
        {
            // Delegates to the text/value combo box SetCol and grays the column when it is
            // read-only.
            SetCol(colName,colCaptionDD, colWidth, colDataWidth,sBuf,sVal,  rCellType, colEditing, sortIndicator, Horizontalalignment,VerticalAlignment);
            if (colEditing == false)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).BackColor = Color.FromArgb(230, 230, 230);
            }
        }

        public void SetCol(
            string colName,
            string colCaptionDD,
            int colWidth,
            int colDataWidth,
            string[] sBuf,
            string[] sVal,
            cellType rCellType,
            bool colEditing = true,
            FarPoint.Win.Spread.Model.SortIndicator sortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None,
            FarPoint.Win.Spread.CellHorizontalAlignment Horizontalalignment = CellHorizontalAlignment.Right,
            FarPoint.Win.Spread.CellVerticalAlignment VerticalAlignment = CellVerticalAlignment.Bottom
            )
        {
            // As in the DataTable overload, the column is appended first and only a Combobox
            // rCellType gives it a type, name and caption.
            winSpread_Sheet1.ColumnCount += 1;

            if (cellType.Combobox == rCellType)
            {

                #region compobox Column
                FarPoint.Win.Spread.CellType.ComboBoxCellType rComboCell = new FarPoint.Win.Spread.CellType.ComboBoxCellType();

                // sBuf and sVal are parallel arrays. Entry i of sBuf is the text shown in the list
                // and entry i of sVal is the value behind it.
                rComboCell.Items = sBuf; // text Value
                rComboCell.ItemData = sVal; // value

                // colDataWidth sets the width of the drop-down list separately from the column
                // width colWidth, so the list can be wider than the cell.
                rComboCell.ListWidth = colDataWidth;

                rComboCell.Editable = true;
                // With EditorValue set to ItemData, the cell value taken from the editor is the
                // sVal entry of the chosen item rather than its sBuf text, so the bound table
                // stores codes while the grid shows captions. Editable also lets the user type
                // into the cell.
                rComboCell.EditorValue = EditorValue.ItemData;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).CellType = rComboCell;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).VerticalAlignment = VerticalAlignment;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).HorizontalAlignment = Horizontalalignment;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label = colCaptionDD;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = colWidth;
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Locked = !colEditing;
                if (sortIndicator != FarPoint.Win.Spread.Model.SortIndicator.None)
                {
                    winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).SortIndicator = sortIndicator;
                    winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].AllowAutoSort = true;
                }
                #endregion

            }

        }

        /// <summary>
        /// Date Cell Type
        /// </summary>
        public void SetColB(
            string colName,
            string colCaptionDD,
            bool colEditing,
            string colFormat,
            bool calendarView
            )
        {
            // Date variant: delegates and grays the column when it is read-only.
            SetCol(colName, colCaptionDD, colEditing, colFormat, calendarView);
            if (colEditing == false)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).BackColor = Color.FromArgb(230, 230, 230);
            }
        }
        public void SetCol(
            string colName,
            string colCaptionDD,
            bool colEditing,
            string colFormat,
            bool calendarView
            )
        {
            // Appends a date column with a fixed width of 90; the overload has no width, alignment
            // or sort options.
            winSpread_Sheet1.ColumnCount += 1;

            FarPoint.Win.Spread.CellType.DateTimeCellType rDateTimeCell = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            rDateTimeCell.AllowEditorVerticalAlign = true;
            // calendarView adds a drop-down button that opens a calendar for picking a date.
            rDateTimeCell.DropDownButton = calendarView; // 달력 팝업화면 호출
            rDateTimeCell.DateTimeFormat = DateTimeFormat.UserDefined;
            // The user-defined format string colFormat controls how dates are shown and typed; it
            // only takes effect because DateTimeFormat is set to UserDefined on the line above.
            rDateTimeCell.UserDefinedFormat = colFormat;

            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).CellType = rDateTimeCell;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).VerticalAlignment = CellVerticalAlignment.Bottom;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label = colCaptionDD;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = 90;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Locked = !colEditing;
        }

        /// <summary>
        ///   time type 포메팅
        /// </summary>
        public void SetColB(
            string colName,
            string colCaptionDD,
            int colWidth,
            bool colEditing,
            string format,
            FarPoint.Win.Spread.Model.SortIndicator sortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None,
            FarPoint.Win.Spread.CellHorizontalAlignment Horizontalalignment = CellHorizontalAlignment.Right,
            FarPoint.Win.Spread.CellVerticalAlignment VerticalAlignment = CellVerticalAlignment.Bottom,
            bool colWordWrap = false
            )
        {
            // Mask variant: delegates with the same arguments and grays the column when it is
            // read-only.
            SetCol(colName, colCaptionDD, colWidth, colEditing,format, sortIndicator, Horizontalalignment, VerticalAlignment, colWordWrap);
            if (colEditing == false)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).BackColor = Color.FromArgb(230, 230, 230);
            }

        }
        /// <summary>
        ///  time type 포메팅
        /// </summary>
        public void SetCol(
            string colName,
            string colCaptionDD,
            int colWidth,
            bool colEditing,
            string format,
            FarPoint.Win.Spread.Model.SortIndicator sortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None,
            FarPoint.Win.Spread.CellHorizontalAlignment Horizontalalignment = CellHorizontalAlignment.Right,
            FarPoint.Win.Spread.CellVerticalAlignment VerticalAlignment = CellVerticalAlignment.Bottom,
            bool colWordWrap = false
            )
        {
            // Appends a column whose input is constrained by the mask string in format. It is
            // otherwise set up like the plain text column, with alignment, word wrap and optional
            // sorting.
            winSpread_Sheet1.ColumnCount += 1;
            FarPoint.Win.Spread.CellType.MaskCellType rMaskCell = new FarPoint.Win.Spread.CellType.MaskCellType();
            rMaskCell.WordWrap = colWordWrap;
            // The mask decides which characters can be typed at each position of the cell.
            rMaskCell.Mask = format;
            
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].CellType = rMaskCell;
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].VerticalAlignment = VerticalAlignment;
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].HorizontalAlignment = Horizontalalignment;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label = colCaptionDD;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = colWidth;

            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Locked = !colEditing;

            if (sortIndicator != FarPoint.Win.Spread.Model.SortIndicator.None)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).SortIndicator = sortIndicator;
                winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].AllowAutoSort = true;
            }

        }
        #endregion

        #region ButtonType
        /// <summary>
        /// Appends a button column. The three image choices draw a flat white button with a picture
        /// from imageList1 at a fixed width of 24; any other btnImage value gives a plain button at
        /// colWidth. No Locked or alignment is set in this overload.
        /// </summary>
        public void SetCol(
            string colName, //컬럼명
            string colCaptionDD, //컬럼캡션
            int colWidth, // 폭
            btnImage image // 이미지
            )
        {
            winSpread_Sheet1.ColumnCount += 1;

            FarPoint.Win.Spread.CellType.ButtonCellType buttonCell = new FarPoint.Win.Spread.CellType.ButtonCellType();
            // Indices 0, 1 and 2 of imageList1 are the entries the designer keys as
            // magnifier-zoom-icon.png, resultset-up-icon.png and resultset-down-icon.png, so the
            // image order in the list must not change.
            if (btnImage.Search == image)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = 24;
                buttonCell.BackgroundStyle = FarPoint.Win.BackStyle.Stretch;
                buttonCell.ButtonColor = Color.White;
                buttonCell.ButtonColor2 = Color.White;
                buttonCell.DarkColor = Color.White;
                buttonCell.LightColor = Color.White;
                // Setting all four button colors to white makes the button background blend with
                // the cell, so only the picture stands out.
                buttonCell.Picture = imageList1.Images[0];
                buttonCell.UseVisualStyleBackColor = false;
            }
            else if (btnImage.Up == image)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = 24;
                buttonCell.BackgroundStyle = FarPoint.Win.BackStyle.Stretch;
                buttonCell.ButtonColor = Color.White;
                buttonCell.ButtonColor2 = Color.White;
                buttonCell.DarkColor = Color.White;
                buttonCell.LightColor = Color.White;
                buttonCell.Picture = imageList1.Images[1];
                buttonCell.UseVisualStyleBackColor = false;
            }
            else if (btnImage.Down == image)
            {
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = 24;
                buttonCell.BackgroundStyle = FarPoint.Win.BackStyle.Stretch;
                buttonCell.ButtonColor = Color.White;
                buttonCell.ButtonColor2 = Color.White;
                buttonCell.DarkColor = Color.White;
                buttonCell.LightColor = Color.White;
                buttonCell.Picture = imageList1.Images[2];
                buttonCell.UseVisualStyleBackColor = false;
            }
            else
            {
                // Without an image, the button keeps the cell type's default look and only the
                // width comes from the caller.
                winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Width = colWidth;
            }

            // The cell type is assigned after the if chain, so every branch, including the plain
            // one, ends with a button column carrying the Tag and Label below.
            winSpread_Sheet1.Columns[winSpread_Sheet1.ColumnCount - 1].CellType = buttonCell;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Tag = colName;
            winSpread_Sheet1.Columns.Get(winSpread_Sheet1.ColumnCount - 1).Label = colCaptionDD;
        }
        #endregion

        /// <summary>
        /// Writes the sheet to an .xlsx file chosen in a save dialog, one line per row.
        /// isRealData : 저장된 값 (true), 화면에 보이는 텍스트 (false)
        /// onlyVisibleColumn : 보이는 컬럼만 (Visible, 폭 0 초과)
        /// firstLineColumnName : 첫 줄에 컬럼 캡션
        /// </summary>
        public void ExportToExcel(bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName)
        {
            // Nothing is written when the user cancels the dialog, because the method returns
            // before collecting any cells.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
            saveFileDialog.DefaultExt = "xlsx";
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

            // Indices of the columns to export. With onlyVisibleColumn true, hidden columns and
            // zero-width columns are skipped, which also drops the extra columns the DataSource
            // setter narrowed to zero.
            List<int> columns = new List<int>();
            for (int i = 0; i < winSpread_Sheet1.ColumnCount; i++)
            {
                if (onlyVisibleColumn == false || (winSpread_Sheet1.Columns[i].Visible && winSpread_Sheet1.Columns[i].Width > 0)) columns.Add(i);
            }

            // The captions go in as the first line, so no header is written apart from them.
            List<Dictionary<string, object>> lines = new List<Dictionary<string, object>>();
            if (firstLineColumnName)
            {
                Dictionary<string, object> line = new Dictionary<string, object>();
                // Keys are built as C plus the grid column index, for example C0 and C2 when
                // column 1 is skipped. The keys are unique per column and stay the same for every
                // row.
                foreach (int col in columns) line["C" + col] = winSpread_Sheet1.Columns[col].Label;
                lines.Add(line);
            }
            for (int row = 0; row < winSpread_Sheet1.RowCount; row++)
            {
                Dictionary<string, object> line = new Dictionary<string, object>();
                foreach (int col in columns)
                {
                    // Value gives the stored cell data and Text gives the formatted string shown
                    // on screen, such as a currency cell's separated and symbolised form.
                    if (isRealData) line["C" + col] = winSpread_Sheet1.Cells[row, col].Value;
                    else line["C" + col] = winSpread_Sheet1.Cells[row, col].Text;
                }
                lines.Add(line);
            }
            // The third argument turns off MiniExcel's own header row, since the captions were
            // already added as a data line, and the last argument lets an existing file at the
            // chosen path be overwritten.
            MiniExcel.SaveAs(saveFileDialog.FileName, lines, false, "Sheet1", ExcelType.XLSX, null, true);
        }

        #region Overriding
        /// <summary>
        /// Handles two shortcuts on the spread, both checked through the live Control key state. A
        /// sheet with no columns ignores both.
        /// </summary>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (winSpread_Sheet1.ColumnCount < 1) return;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                if (e.KeyCode == Keys.F12)
                {
                    // Ctrl+F12 opens an information form built around the spread, shows it modally
                    // centered on the screen and disposes it once it closes.
                    popSpreadInformation frmSpreadInformation = new popSpreadInformation(winSpread);
                    frmSpreadInformation.StartPosition = FormStartPosition.CenterScreen;
                    frmSpreadInformation.ShowDialog();
                    frmSpreadInformation.Dispose();
                }
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                if (e.KeyCode == Keys.F)
                {
                    // Ctrl+F switches the current thread's UI culture to Korean before opening the
                    // spread's search dialog, and the culture stays switched on that thread
                    // afterwards.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko-KR");

                    winSpread.SearchWithDialog(0, "", true, false, false, false, 0, 0);
                }
        }
        #endregion

        #region  Handing Events

        /// <summary>
        /// This handler and the forwarders below it each re-raise one spread event as this
        /// control's event. With no subscriber the null check makes them do nothing.
        /// </summary>
        protected void winSpread_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            if (onLeaveCell != null) onLeaveCell(this, e);
        }

        private void winSpread_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (onButtonClicked != null) onButtonClicked(this, e);
        }

        private void winSpread_EditModeOff(object sender, EventArgs e)
        {
            if (onEditModeOff != null) onEditModeOff(this, e);

        }

        private void winSpread_EditModeOn(object sender, EventArgs e)
        {
            if (onEditModeOn != null) onEditModeOn(this, e);            
        }

        private void winSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (onCellDoubleClick != null) onCellDoubleClick(this, e);
        }

        private void winSpread_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
            if (onComboSelChange != null) onComboSelChange(this, e);
        }

        private void winSpread_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            if (onComboCloseUp != null) onComboCloseUp(this, e);                     
        }

        /// <summary>
        /// On the first Return key, Enter without modifiers is mapped to moving to the next column
        /// instead of the spread's default move. The mapping stays in the input map, and later
        /// presses store the same entry again.
        /// </summary>
        private void winSpread_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FarPoint.Win.Spread.InputMap im = winSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused);
                im.Put(new Keystroke(e.KeyCode, Keys.None), SpreadActions.MoveToNextColumn);
            }
        }

        /// <summary>
        /// Forwards selection changes with the spread's selection arguments unchanged.
        /// </summary>
        private void winSpread_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (onSelectionChanged != null) onSelectionChanged(this, e);
        }

        /// <summary>
        /// Mouse down and mouse up are forwarded with the spread's mouse arguments, whose
        /// coordinates are relative to the inner spread.
        /// </summary>
        private void winSpread_MouseDown(object sender, MouseEventArgs e)
        {
            if (onMouseDown != null) onMouseDown(this, e);            
        }

        private void winSpread_MouseUp(object sender, MouseEventArgs e)
        {
            if (onMouseUp != null) onMouseUp(this, e);
        }

        /// <summary>
        /// Fires before the combo list opens; forwarded unchanged.
        /// </summary>
        private void winSpread_ComboDropDown(object sender, EditorNotifyEventArgs e)
        {
            if (onComboDropDown != null) onComboDropDown(this, e);            
        }

        /// <summary>
        /// Single clicks are forwarded the same way as double clicks above.
        /// </summary>
        private void winSpread_CellClick(object sender, CellClickEventArgs e)
        {
            if (onCellClick != null) onCellClick(this, e);
        }
        #endregion
    }
}
