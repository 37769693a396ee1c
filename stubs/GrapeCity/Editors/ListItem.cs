// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ListItem: a row of a GcComboBox or GcListBox list, its
// cells in SubItems; in a GcListBox it can be checked and hidden.
namespace GrapeCity.Win.Editors
{
    public class ListItem
    {
        bool isChecked, visible = true;

        public ListItem() { }

        public ListItem(params SubItem[] subItems) { SubItems.AddRange(subItems); }

        public SubItemCollection SubItems { get; } = new SubItemCollection();

        public string ToolTipText { get; set; }

        /// <summary>The list that holds the item (told when a check or visibility changes).</summary>
        internal IListItemOwner Owner { get; set; }

        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; Owner?.ItemChanged(this); }
        }

        public bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; Owner?.ItemChanged(this); }
        }

        /// <summary>The text a list shows for the item: the sub-item its owner names, else the first.</summary>
        public override string ToString()
        {
            int index = Owner?.TextSubItemIndex ?? 0;
            return index < SubItems.Count ? SubItems[index].ToString() : "";
        }
    }
}
