using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// Combo選択変更時に実施するイベント
    /// </summary>
    public delegate void ComboSelChangeEventHandler(object sender, EditorNotifyEventArgs e);
}
