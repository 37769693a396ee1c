// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.SideButtonBase: a small button inside an editor, at its
// right (or left) edge. The editor's SideButtons collection puts it into the editor, so its Parent is the editor.
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class SideButtonBase : Button
    {
        ButtonVisibility visibility;
        ButtonPosition position;

        public SideButtonBase()
        {
            Width = 18;
            TabStop = false;
            Dock = DockStyle.Right;
        }

        public new ButtonVisibility Visible
        {
            get => visibility;
            set { visibility = value; base.Visible = value != ButtonVisibility.NotShown; }
        }

        public ButtonPosition Position
        {
            get => position;
            set { position = value; Dock = value == ButtonPosition.Left ? DockStyle.Left : DockStyle.Right; }
        }

        public int ButtonWidth
        {
            get => Width;
            set => Width = value;
        }
    }
}
