using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// 「search, UpDown」時に実施するイベント
    /// </summary>
    public delegate void ButtonClickedEventHandler(object sender, EditorNotifyEventArgs e);
}
