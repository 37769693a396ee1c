// Stand-in for the Items of GrapeCity InputMan's GcComboBox and GcListBox: the ListItems, shown by their owner.
using System.Collections;
using System.Collections.Generic;

namespace GrapeCity.Win.Editors
{
    public class ListItemCollection : IEnumerable<ListItem>
    {
        readonly IListItemOwner owner;
        readonly List<ListItem> items = new List<ListItem>();

        internal ListItemCollection(IListItemOwner owner) { this.owner = owner; }

        public int Count => items.Count;

        public ListItem this[int index] => items[index];

        public int IndexOf(ListItem item) => items.IndexOf(item);

        /// <summary>Adds the item; gives its index.</summary>
        public int Add(ListItem item)
        {
            item.Owner = owner;
            items.Add(item);
            owner.ItemsChanged();
            return items.Count - 1;
        }

        /// <summary>Adds an item of one sub-item, the text; gives its index.</summary>
        public int Add(string text) => Add(new ListItem(new SubItem(text)));

        public void AddRange(ListItem[] range)
        {
            foreach (var item in range)
            {
                item.Owner = owner;
                items.Add(item);
            }
            owner.ItemsChanged();
        }

        public void Clear()
        {
            items.Clear();
            owner.ItemsChanged();
        }

        public IEnumerator<ListItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
