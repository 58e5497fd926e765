using FarPoint.Win.Spread;
using System.Windows.Forms;
namespace SpreadGrid
{
    /// <summary>
    /// Mouse Up時に実施するイベント
    /// </summary>
    public delegate void MouseUpEventHandler(object sender, MouseEventArgs e);
}
