/*
 * Lists another grid's first-sheet columns in this form's grid, one row each. The constructor
 * stores the source grid, and the Shown handler appends a row per column holding its Tag and
 * Label, tinting that cell light yellow when the column is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace SpreadGrid
{
    public partial class popSpreadInformation : Form
    {
        private FpSpread _spd;

        public popSpreadInformation(FpSpread spd)
        {
            InitializeComponent();

            _spd = spd;
        }

        private void popSpreadInformation_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < _spd.Sheets[0].Columns.Count; i++)
            {
                // Grows the list by one, so RowCount - 1 addresses the new row.
                spread.Sheets[0].RowCount++;

                if (_spd.Sheets[0].Columns.Get(i).Tag != null)
                {
                    // A column without a Tag leaves its id cell empty.
                    spread.Sheets[0].Cells[spread.Sheets[0].RowCount - 1, spread.Sheets[0].Columns["id"].Index].Value = _spd.Sheets[0].Columns.Get(i).Tag.ToString();
                }

                spread.Sheets[0].Cells[spread.Sheets[0].RowCount - 1, spread.Sheets[0].Columns["name"].Index].Value = _spd.Sheets[0].Columns.Get(i).Label.ToString();

                if (_spd.Sheets[0].Columns.Get(i).Visible == true)
                {
                    spread.Sheets[0].Cells[spread.Sheets[0].RowCount - 1, spread.Sheets[0].Columns["id"].Index].BackColor = Color.LightYellow;
                }
            }
        }
    }
}
