using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// Cell Selection Change時に実施するイベント
    /// </summary>
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
