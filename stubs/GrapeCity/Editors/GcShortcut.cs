// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcShortcut: the shortcut-key component. It joins its
// container and runs a control's shortcuts (SetShortcuts): NextControl, PreviousControl and ShortcutClear.
using System.ComponentModel;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class GcShortcut : Component
    {
        public GcShortcut() { }

        public GcShortcut(IContainer container) { container?.Add(this); }

        public void SetShortcuts(Control control, ShortcutCollection shortcuts)
        {
            control.KeyDown += (sender, e) =>
            {
                string action = shortcuts.ActionOf(e.KeyData);
                Control top = control.TopLevelControl ?? control.Parent;
                switch (action)
                {
                    case "NextControl":
                    case "PreviousControl":
                        top?.SelectNextControl(control, action == "NextControl", true, true, true);
                        break;
                    case "ShortcutClear":
                        control.Text = "";
                        break;
                    default:
                        return;
                }
                e.Handled = e.SuppressKeyPress = true;
            };
        }
    }
}
