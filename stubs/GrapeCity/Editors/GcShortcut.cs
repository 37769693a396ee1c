// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcShortcut: the shortcut-key component; here it
// only joins its container.
using System.ComponentModel;

namespace GrapeCity.Win.Editors
{
    public class GcShortcut : Component
    {
        public GcShortcut() { }

        public GcShortcut(IContainer container) { container?.Add(this); }
    }
}
