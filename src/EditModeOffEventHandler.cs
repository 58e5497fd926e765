using System;
using FarPoint.Win.Spread;
namespace SpreadGrid
{
    /// <summary>
    /// EditModeがOffになった時に発生するイベント
    /// </summary>
    public delegate void EditModeOffEventHandler(object sender, EventArgs e);
}
