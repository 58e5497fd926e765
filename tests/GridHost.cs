using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SpreadGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpreadGrid.Tests
{
    /// <summary>
    /// A form holding a WinGrid, as a host makes one, and the user's mouse and keys delivered to the
    /// inner spread through the handlers Windows Forms calls.
    /// </summary>
    public sealed class GridHost : IDisposable
    {
        public readonly Form Form = new Form { Width = 900, Height = 400 };
        public readonly WinGrid Grid = new WinGrid { Dock = DockStyle.Fill };

        public GridHost()
        {
            Form.Controls.Add(Grid);
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            HoldControl(false);
            Form.Dispose();
        }

        private void Call(string handler, params object[] args)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid.winSpread, args);
        }

        /// <summary>A point inside a cell, or inside a column's header for row -1.</summary>
        private System.Drawing.Point CellPoint(int row, int column)
        {
            var sheet = Grid.winSpread_Sheet1;
            float x = sheet.RowHeader.Columns.Default.Width;
            for (int c = 0; c < column; c++)
                if (sheet.Columns[c].Visible) x += sheet.Columns[c].Width;
            float header = sheet.ColumnHeader.Rows.Get(0).Height;
            return new System.Drawing.Point((int)x + 3, row < 0 ? 5 : (int)header + row * 20 + 5);
        }

        public void Click(int row, int column)
        {
            var p = CellPoint(row, column);
            Call("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Call("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        public void DoubleClick(int row, int column)
        {
            Click(row, column);
            var p = CellPoint(row, column);
            Call("OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
        }

        public void Type(char key) { Call("OnKeyPress", new KeyPressEventArgs(key)); }

        public void DialogKey(Keys key) { Call("ProcessDialogKey", key); }

        /// <summary>Ctrl and a key, with Ctrl held in Mono's keyboard state as Control.ModifierKeys reads it.</summary>
        public void CtrlKey(Keys key)
        {
            HoldControl(true);
            try { Call("OnKeyDown", new KeyEventArgs(Keys.Control | key)); }
            finally { HoldControl(false); }
        }

        private static void HoldControl(bool down)
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (keyboard == null) return;
            byte[] keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            keys[17] = down ? (byte)0x80 : (byte)0;
        }

        /// <summary>The editor laid over a cell, if an edit is on.</summary>
        public Control Editor { get { return Grid.winSpread.Controls.Cast<Control>().FirstOrDefault(); } }

        /// <summary>
        /// Runs open, which shows a modal dialog, and answers the dialog once it is shown; the dialog
        /// is closed after the answer. Returns false when no dialog was shown.
        /// </summary>
        public static bool AnswerModal(Action open, Action<Form> answer)
        {
            Exception failure = null;
            bool answered = false;
            Form seen = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (top == null || top != seen) { seen = top; return; }
                    timer.Stop();
                    answered = true;
                    try { answer(top); }
                    catch (Exception ex) { failure = ex; }
                    if (!top.IsDisposed && top.Visible) top.Close();
                };
                timer.Start();
                open();
                timer.Stop();
            }
            if (failure != null) throw new Exception("answering the dialog failed", failure);
            return answered;
        }
    }
}
