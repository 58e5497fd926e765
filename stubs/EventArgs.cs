// Stand-in for the spread grid component, which no registry serves: the events' arguments and
// delegates. Each carries only the cell it concerns.
using System;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void DialogKeyEventHandler(object sender, DialogKeyEventArgs e);

    /// <summary>
    /// FarPoint Spread's click arguments also give the mouse button, the position and header flags.
    /// This stub's arguments give only the row and column.
    /// </summary>
    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public class EditorNotifyEventArgs : CellClickEventArgs
    {
        public EditorNotifyEventArgs(int row, int column) : base(row, column) { }
    }

    public class SelectionChangedEventArgs : CellClickEventArgs
    {
        public SelectionChangedEventArgs(int row, int column) : base(row, column) { }
    }

    public class LeaveCellEventArgs : CellClickEventArgs
    {
        public LeaveCellEventArgs(int row, int column, int newRow, int newColumn) : base(row, column)
        {
            NewRow = newRow;
            NewColumn = newColumn;
        }
        public int NewRow { get; private set; }
        public int NewColumn { get; private set; }
    }

    public class DialogKeyEventArgs : EventArgs
    {
        public DialogKeyEventArgs(Keys keyData) { KeyCode = keyData & Keys.KeyCode; }
        public Keys KeyCode { get; private set; }
    }
}
