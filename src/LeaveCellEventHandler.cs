using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// Leave Cell時に実施するイベント
    /// </summary>
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
}
