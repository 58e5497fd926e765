using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// Cell Click時に実施するイベント
    /// </summary>
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
}
