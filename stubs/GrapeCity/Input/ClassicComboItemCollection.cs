// Stand-in for the item list of the GrapeCity classic combo box (GrapeCity.Win.Input.Interop; see ClassicComboBox.cs).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GrapeCity.Win.Input.Interop
{
    /// <summary>The combo's WinForms items; the indexer gives each as a ClassicComboItem (a plain or data-bound item with its text and value).</summary>
    public class ClassicComboItemCollection : IEnumerable<ClassicComboItem>
    {
        readonly ClassicComboBox box;
        readonly ComboBox.ObjectCollection items;

        internal ClassicComboItemCollection(ClassicComboBox box, ComboBox.ObjectCollection items) { this.box = box; this.items = items; }

        public int Count => items.Count;
        public ClassicComboItem this[int index] => box.AsItem(items[index]);
        public int Add(object item) => items.Add(item);
        public void AddRange(object[] range) => items.AddRange(range);
        public void Insert(int index, object item) => items.Insert(index, item);
        public void Remove(object item) => items.Remove(item);
        public void RemoveAt(int index) => items.RemoveAt(index);
        public void Clear() => items.Clear();
        public int IndexOf(object item) => items.IndexOf(item);
        public bool Contains(object item) => items.Contains(item);

        public IEnumerator<ClassicComboItem> GetEnumerator()
        {
            for (int i = 0; i < items.Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
