using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// ComboBoxのDropDown時に実施するイベント
    /// </summary>
    public delegate void ComboDropDownEventHandler(object sender, EditorNotifyEventArgs e);
}
