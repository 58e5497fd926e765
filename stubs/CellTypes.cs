// Stand-in for the spread grid component, which no registry serves: the cell types. Each one
// formats a stored value into the text a cell shows, paints the cell, and lays a Windows Forms
// editor over it for an edit.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.CellType
{
    public abstract class BaseCellType
    {
        /// <summary>The cell type of a column that none was given.</summary>
        internal static readonly BaseCellType General = new TextCellType();

        internal virtual string Format(object value)
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal virtual bool RightAlignedByDefault { get { return false; } }

        internal virtual void Paint(Graphics g, Rectangle bounds, object value, Column column, Font font)
        {
            CellHorizontalAlignment h = column.HorizontalAlignment;
            if (h == CellHorizontalAlignment.General)
                h = RightAlignedByDefault ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Left;
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (h == CellHorizontalAlignment.Right ? TextFormatFlags.Right
                   : h == CellHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left)
                | (column.VerticalAlignment == CellVerticalAlignment.Bottom ? TextFormatFlags.Bottom
                   : column.VerticalAlignment == CellVerticalAlignment.Center ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top)
                | (WordWrapped ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            Rectangle text = Rectangle.Inflate(bounds, -2, -1);
            TextRenderer.DrawText(g, Format(value), font, text, Color.Black, flags);
        }

        internal virtual bool WordWrapped { get { return false; } }

        /// <summary>False for cells that a click acts on instead of an editor.</summary>
        internal virtual bool HasEditor { get { return true; } }

        internal virtual Control CreateEditor(FpSpread spread, int row, int column, object value, string typed)
        {
            TextBox box = new TextBox();
            box.Text = typed ?? (value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture));
            box.SelectionStart = box.Text.Length;
            return box;
        }

        internal virtual object ValueOf(Control editor)
        {
            return editor.Text;
        }

        internal static bool TryNumber(object value, out decimal number)
        {
            number = 0;
            if (value == null || value is bool) return false;
            if (value is IConvertible && !(value is string) && !(value is DateTime))
            {
                number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                return true;
            }
            return decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out number);
        }

        internal static bool IsChecked(object value)
        {
            if (value is bool) return (bool)value;
            decimal number;
            if (TryNumber(value, out number)) return number != 0;
            bool flag;
            return value != null && bool.TryParse(value.ToString(), out flag) && flag;
        }
    }

    public class TextCellType : BaseCellType
    {
        public bool WordWrap { get; set; }
        public bool Multiline { get; set; }

        internal override bool WordWrapped { get { return WordWrap; } }

        internal override Control CreateEditor(FpSpread spread, int row, int column, object value, string typed)
        {
            TextBox box = (TextBox)base.CreateEditor(spread, row, column, value, typed);
            box.Multiline = Multiline;
            box.WordWrap = WordWrap;
            return box;
        }
    }

    public class CurrencyCellType : BaseCellType
    {
        public CurrencyCellType() { DecimalPlaces = 2; }

        public bool ShowCurrencySymbol { get; set; }
        public bool ShowSeparator { get; set; }
        public int DecimalPlaces { get; set; }
        public bool AllowEditorVerticalAlign { get; set; }

        internal override bool RightAlignedByDefault { get { return true; } }

        internal override string Format(object value)
        {
            decimal number;
            if (!TryNumber(value, out number)) return base.Format(value);
            string text = Math.Abs(number).ToString((ShowSeparator ? "N" : "F") + DecimalPlaces, CultureInfo.CurrentCulture);
            if (ShowCurrencySymbol) text = NumberFormatInfo.CurrentInfo.CurrencySymbol + text;
            return number < 0 ? "-" + text : text;
        }

        internal override object ValueOf(Control editor)
        {
            decimal number;
            if (editor.Text.Trim() == "") return null;
            return TryNumber(editor.Text, out number) ? (object)number : editor.Text;
        }
    }

    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; }
        public string[] ItemData { get; set; }
        public int ListWidth { get; set; }
        public bool Editable { get; set; }
        public EditorValue EditorValue { get; set; }

        private bool StoresItemData { get { return EditorValue == EditorValue.ItemData && ItemData != null; } }

        /// <summary>The index of the item whose stored form is the value.</summary>
        private int IndexOf(object value)
        {
            if (value == null) return -1;
            string[] stored = StoresItemData ? ItemData : Items;
            return stored == null ? -1 : Array.IndexOf(stored, value.ToString());
        }

        internal override string Format(object value)
        {
            int index = IndexOf(value);
            return index >= 0 && Items != null && index < Items.Length ? Items[index] : base.Format(value);
        }

        internal override Control CreateEditor(FpSpread spread, int row, int column, object value, string typed)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Items != null) combo.Items.AddRange(Items);
            if (ListWidth > 0) combo.DropDownWidth = ListWidth;
            int index = IndexOf(value);
            if (index >= 0 && index < combo.Items.Count) combo.SelectedIndex = index;
            else if (Editable) combo.Text = typed ?? base.Format(value);
            combo.DropDown += (s, e) => spread.OnComboDropDown(new EditorNotifyEventArgs(row, column));
            combo.DropDownClosed += (s, e) => spread.OnComboCloseUp(new EditorNotifyEventArgs(row, column));
            combo.SelectedIndexChanged += (s, e) => spread.OnComboSelChange(new EditorNotifyEventArgs(row, column));
            return combo;
        }

        internal override object ValueOf(Control editor)
        {
            ComboBox combo = (ComboBox)editor;
            int index = combo.SelectedIndex;
            if (index < 0 && Items != null) index = Array.IndexOf(Items, combo.Text);
            if (index < 0) return combo.Text;
            return StoresItemData && index < ItemData.Length ? ItemData[index] : Items[index];
        }
    }

    public class DateTimeCellType : BaseCellType
    {
        public bool DropDownButton { get; set; }
        public bool AllowEditorVerticalAlign { get; set; }
        public DateTimeFormat DateTimeFormat { get; set; }
        public string UserDefinedFormat { get; set; }

        private string Show(DateTime date)
        {
            return DateTimeFormat == DateTimeFormat.UserDefined ? date.ToString(UserDefinedFormat, CultureInfo.CurrentCulture) : date.ToShortDateString();
        }

        internal override string Format(object value)
        {
            DateTime date;
            if (value is DateTime) return Show((DateTime)value);
            if (value != null && DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return Show(date);
            return base.Format(value);
        }

        internal override Control CreateEditor(FpSpread spread, int row, int column, object value, string typed)
        {
            DateTimePicker picker = new DateTimePicker();
            picker.Format = DateTimeFormat == DateTimeFormat.UserDefined ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
            picker.CustomFormat = UserDefinedFormat;
            // The calendar drops down only with DropDownButton; else the date is stepped up and down.
            picker.ShowUpDown = !DropDownButton;
            DateTime date;
            if (value is DateTime) picker.Value = (DateTime)value;
            else if (value != null && DateTime.TryParse(value.ToString(), out date)) picker.Value = date;
            return picker;
        }

        internal override object ValueOf(Control editor)
        {
            // Only the date part is kept, so a time shown through a user-defined format such as
            // HH:mm is lost in this stub. FarPoint Spread's DateTimeCellType keeps the time.
            return ((DateTimePicker)editor).Value.Date;
        }
    }

    public class MaskCellType : BaseCellType
    {
        public string Mask { get; set; }
        public bool WordWrap { get; set; }

        internal override bool WordWrapped { get { return WordWrap; } }

        internal override string Format(object value)
        {
            string text = base.Format(value);
            if (string.IsNullOrEmpty(Mask) || text == "") return text;
            MaskedTextProvider provider = new MaskedTextProvider(Mask);
            return provider.Set(text) ? provider.ToDisplayString() : text;
        }

        internal override Control CreateEditor(FpSpread spread, int row, int column, object value, string typed)
        {
            MaskedTextBox box = new MaskedTextBox(Mask ?? "");
            box.Text = typed ?? base.Format(value);
            return box;
        }

        internal override object ValueOf(Control editor)
        {
            MaskedTextBox box = (MaskedTextBox)editor;
            return box.MaskedTextProvider.AssignedEditPositionCount == 0 ? null : box.Text;
        }
    }

    public class CheckBoxCellType : BaseCellType
    {
        internal override bool HasEditor { get { return false; } }

        internal override string Format(object value)
        {
            return IsChecked(value).ToString();
        }

        internal override void Paint(Graphics g, Rectangle bounds, object value, Column column, Font font)
        {
            int size = Math.Min(13, Math.Min(bounds.Width, bounds.Height) - 2);
            if (size <= 0) return;
            Rectangle box = new Rectangle(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size, size);
            ControlPaint.DrawCheckBox(g, box, IsChecked(value) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
        }
    }

    public class ButtonCellType : BaseCellType
    {
        public Image Picture { get; set; }
        public Color ButtonColor { get; set; }
        public Color ButtonColor2 { get; set; }
        public Color DarkColor { get; set; }
        public Color LightColor { get; set; }
        public FarPoint.Win.BackStyle BackgroundStyle { get; set; }
        public bool UseVisualStyleBackColor { get; set; }

        internal override bool HasEditor { get { return false; } }

        /// <summary>
        /// ButtonColor, ButtonColor2, DarkColor, LightColor, BackgroundStyle and
        /// UseVisualStyleBackColor are ignored here. This stub always draws a plain system button,
        /// while FarPoint Spread paints the button with those settings.
        /// </summary>
        internal override void Paint(Graphics g, Rectangle bounds, object value, Column column, Font font)
        {
            Rectangle face = Rectangle.Inflate(bounds, -1, -1);
            if (face.Width <= 0 || face.Height <= 0) return;
            ControlPaint.DrawButton(g, face, ButtonState.Normal);
            if (Picture != null)
                g.DrawImage(Picture, face.X + (face.Width - Picture.Width) / 2, face.Y + (face.Height - Picture.Height) / 2,
                    Picture.Width, Picture.Height);
            else
                TextRenderer.DrawText(g, Format(value), font, face, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
