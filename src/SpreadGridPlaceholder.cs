/*
 * Declares an empty public class in the SpreadGrid namespace, with no members.
 */
using FarPoint.Win.Spread;

namespace SpreadGrid
{
    public class SpreadGridPlaceholder
    {
    }
}
