// Stand-in for the SideButtons collection of GrapeCity InputMan editors: the side buttons, placed into the editor
// (a combo box keeps its own drop-down arrow, so a DropDownButton is only listed there).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class SideButtonCollection : IEnumerable<SideButtonBase>
    {
        readonly Control owner;
        readonly List<SideButtonBase> buttons = new List<SideButtonBase>();

        public SideButtonCollection(Control owner) { this.owner = owner; }

        public int Count => buttons.Count;

        public SideButtonBase this[int index] => buttons[index];

        public void Add(SideButtonBase button)
        {
            buttons.Add(button);
            if (!(owner is ComboBox && button is DropDownButton)) owner.Controls.Add(button);
        }

        public void AddRange(SideButtonBase[] range)
        {
            foreach (var button in range) Add(button);
        }

        public void Clear()
        {
            foreach (var button in buttons) owner.Controls.Remove(button);
            buttons.Clear();
        }

        public IEnumerator<SideButtonBase> GetEnumerator() => buttons.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
