// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ShortcutCollection: keys of a control and the action each
// runs ("NextControl", "PreviousControl", "ShortcutClear"; others are kept and do nothing). GcShortcut runs them.
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class ShortcutCollection
    {
        public ShortcutCollection(Keys[] keys, object[] targets, string[] actions)
        {
            Keys = keys;
            Targets = targets;
            Actions = actions;
        }

        public Keys[] Keys { get; }
        public object[] Targets { get; }
        public string[] Actions { get; }

        /// <summary>The action for the key (with its modifiers), or null.</summary>
        public string ActionOf(Keys keyData)
        {
            for (int i = 0; i < Keys.Length; i++)
                if (Keys[i] == keyData) return Actions[i];
            return null;
        }
    }
}
