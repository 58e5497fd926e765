// Stand-in for the spread grid component, which no registry serves: designer-only settings,
// kept as plain values with no effect on the stand-in.
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public class EnhancedFocusIndicatorRenderer { }

    public class EnhancedScrollBarRenderer { }

    public class FpScrollBarButtonCollection
    {
        public FpScrollBarButtonCollection(string buttons) { Buttons = buttons; }
        public string Buttons { get; private set; }
    }

    public class DefaultSpreadSkins
    {
        public static readonly DefaultSpreadSkins Office2007 = new DefaultSpreadSkins();
    }

    public class ScrollBarSettings
    {
        public FpScrollBarButtonCollection Buttons { get; set; }
        public string Name { get; set; }
        public EnhancedScrollBarRenderer Renderer { get; set; }
        public int TabIndex { get; set; }
    }

    public class StyleInfo
    {
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public Color NoteIndicatorColor { get; set; }
        public string Parent { get; set; }
    }
}
