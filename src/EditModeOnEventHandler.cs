using System;
using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// EditModeがONになった時に発生するイベント
    /// </summary>
    public delegate void EditModeOnEventHandler(object sender, EventArgs e);
}
