// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.DropDownButton: the side button that opens the editor's
// drop-down (a combo's list, a date editor's calendar).
using System;

namespace GrapeCity.Win.Editors
{
    public class DropDownButton : SideButtonBase
    {
        public DropDownButton() { Text = "▼"; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            (Parent as IDropDownOwner)?.Drop();
        }
    }
}
