using System;
using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// Cell Double Click時に実施するイベント
    /// </summary>
    public delegate void CellDoubleClickEventHandler(object sender, CellClickEventArgs e);
}
