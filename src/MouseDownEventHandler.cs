using FarPoint.Win.Spread;
using System.Windows.Forms;
namespace SpreadGrid
{
    /// <summary>
    /// Mouse Down時に実施するイベント
    /// </summary>
    public delegate void MouseDownEventHandler(object sender, MouseEventArgs e);
}
