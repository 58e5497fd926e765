using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// ComboBoxのclose時に実施するイベント
    /// </summary>
    public delegate void ComboCloseUpEventHandler(object sender, EditorNotifyEventArgs e);
}
