// Stand-in for the spread grid component, which no registry serves: the enumerations that
// SpreadGrid names.
namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }

    public enum CellVerticalAlignment { General, Top, Center, Bottom }

    public enum ScrollBarPolicy { AsNeeded, Always, Never }

    /// <summary>The focus mode whose input map is used while the spread or its editor has the focus.</summary>
    public enum InputMapMode { WhenAncestorOfFocused }

    public enum SpreadActions { MoveToNextColumn }

    /// <summary>What a combo cell stores: the item text, or the matching item data.</summary>
    public enum EditorValue { String, ItemData }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>How a date cell shows its date: the culture's short date, or UserDefinedFormat.</summary>
    public enum DateTimeFormat { ShortDate, UserDefined }
}

namespace FarPoint.Win.Spread.Model
{
    public enum SortIndicator { None, Ascending, Descending }

    public enum ReferenceStyle { A1, R1C1 }
}

namespace FarPoint.Win
{
    public enum BackStyle { Default, Stretch }
}
