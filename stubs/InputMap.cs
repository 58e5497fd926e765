// Stand-in for the spread grid component, which no registry serves: keystrokes and the actions
// they are mapped to.
using System.Collections.Generic;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public class Keystroke
    {
        public Keystroke(Keys keyCode, Keys modifiers) { KeyCode = keyCode; Modifiers = modifiers; }
        public Keys KeyCode { get; private set; }
        public Keys Modifiers { get; private set; }
        public override bool Equals(object obj)
        {
            Keystroke other = obj as Keystroke;
            return other != null && other.KeyCode == KeyCode && other.Modifiers == Modifiers;
        }
        public override int GetHashCode() { return (int)(KeyCode | Modifiers); }
    }

    public class InputMap
    {
        private readonly Dictionary<Keystroke, object> map = new Dictionary<Keystroke, object>();

        public void Put(Keystroke keystroke, object action) { map[keystroke] = action; }

        internal object Get(Keystroke keystroke)
        {
            object action;
            return map.TryGetValue(keystroke, out action) ? action : null;
        }
    }
}
