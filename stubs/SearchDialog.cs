// Stand-in for the spread grid component, which no registry serves: the find dialog that
// FpSpread.SearchWithDialog opens. Its texts follow the UI culture (Korean under ko-KR).
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    internal class SearchDialog : Form
    {
        private readonly FpSpread spread;
        private readonly SheetView sheet;
        private readonly TextBox findText = new TextBox { Name = "findText" };
        private readonly Label resultLabel = new Label { Name = "resultLabel", AutoSize = false };
        private int nextRow, nextColumn;

        public SearchDialog(FpSpread spread, SheetView sheet, string text, int row, int column)
        {
            this.spread = spread;
            this.sheet = sheet;
            nextRow = row;
            nextColumn = column;
            bool korean = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ko";
            Text = korean ? "찾기" : "Find";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            findText.Text = text;
            findText.SetBounds(10, 12, 210, 22);
            Button findButton = new Button { Name = "findButton", Text = korean ? "다음 찾기" : "Find Next" };
            findButton.SetBounds(230, 10, 80, 25);
            findButton.Click += (s, e) => FindNext(korean);
            Button closeButton = new Button { Name = "closeButton", Text = korean ? "닫기" : "Close", DialogResult = DialogResult.Cancel };
            closeButton.SetBounds(230, 45, 80, 25);
            resultLabel.SetBounds(10, 48, 210, 30);
            Controls.AddRange(new Control[] { findText, findButton, closeButton, resultLabel });
            AcceptButton = findButton;
            CancelButton = closeButton;
        }

        /// <summary>Moves to the next cell, from where the last search stopped, whose shown text contains the typed one.</summary>
        private void FindNext(bool korean)
        {
            string wanted = findText.Text;
            int cells = sheet.RowCount * sheet.ColumnCount;
            int start = nextRow * sheet.ColumnCount + nextColumn;
            for (int i = 0; wanted != "" && i < cells; i++)
            {
                int index = (start + i) % cells;
                int row = index / sheet.ColumnCount, column = index % sheet.ColumnCount;
                if (!sheet.ColumnInfos[column].IsShown) continue;
                if (sheet.GetText(row, column).IndexOf(wanted, System.StringComparison.CurrentCulture) < 0) continue;
                spread.SetActiveCell(row, column);
                nextRow = (index + 1) % cells / sheet.ColumnCount;
                nextColumn = (index + 1) % cells % sheet.ColumnCount;
                resultLabel.Text = "";
                return;
            }
            resultLabel.Text = korean ? "'" + wanted + "'을(를) 찾을 수 없습니다." : "'" + wanted + "' was not found.";
        }
    }
}
