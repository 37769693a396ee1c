// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcListBox: a multi-column list over a WinForms ListView
// (details view). DataSource (a list of objects) makes one column per public property (DataPropertyName) and one
// ListItem per object; hidden items and columns are left out of the view, and with ShowCheckBox each row has a check
// box that sets its item's Checked.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class GcListBox : ListView, ISupportInitialize, IListItemOwner
    {
        object dataSource;
        bool rebuilding;

        public GcListBox()
        {
            Items = new ListItemCollection(this);
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
        }

        public new ListColumnCollection Columns { get; } = new ListColumnCollection();
        public new ListItemCollection Items { get; }
        public new ListGridLines GridLines { get; } = new ListGridLines();
        public ListHeaderPane ListHeaderPane { get; } = new ListHeaderPane();
        public ScrollBars ScrollBars { get; set; }
        public int TextSubItemIndex => 0;

        public bool ShowCheckBox
        {
            get => CheckBoxes;
            set { CheckBoxes = value; Rebuild(); }
        }

        /// <summary>A list of objects: their public properties become the columns, each object an item.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Columns.Clear();
                Items.Clear();
                if (!(value is IEnumerable list)) { Rebuild(); return; }
                var type = value.GetType().GetInterfaces().Concat(new[] { value.GetType() })
                    .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>))
                    .Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
                var properties = type == null ? new System.Reflection.PropertyInfo[0] : type.GetProperties();
                foreach (var property in properties) Columns.Add(new ListColumn(property.Name));
                var items = list.Cast<object>().Select(o => new ListItem(properties.Select(p => new SubItem(p.GetValue(o))).ToArray())).ToArray();
                Items.AddRange(items);
            }
        }

        public int SelectedIndex
        {
            get => SelectedItems.Count == 0 ? -1 : Items.IndexOf((ListItem)SelectedItems[0].Tag);
            set
            {
                foreach (ListViewItem row in base.Items) row.Selected = value >= 0 && value < Items.Count && row.Tag == Items[value];
            }
        }

        public ListItem SelectedItem => SelectedItems.Count == 0 ? null : (ListItem)SelectedItems[0].Tag;

        public void ClearSelected() => SelectedIndex = -1;

        public void BeginInit() { }
        public void EndInit() { }

        void IListItemOwner.ItemChanged(ListItem item)
        {
            if (rebuilding) return;
            var row = base.Items.Cast<ListViewItem>().FirstOrDefault(r => r.Tag == item);
            if (row == null || !item.Visible) { Rebuild(); return; }
            rebuilding = true;
            row.Checked = item.Checked;
            rebuilding = false;
        }

        public void ItemsChanged() => Rebuild();

        /// <summary>Shows the visible columns and items again.</summary>
        void Rebuild()
        {
            rebuilding = true;
            BeginUpdate();
            base.Columns.Clear();
            var visible = Columns.Where(c => c.Visible).ToList();
            foreach (var column in visible) base.Columns.Add(column.Header.Text, column.Width);
            HeaderStyle = ListHeaderPane.Visible ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
            base.Items.Clear();
            foreach (var item in Items)
            {
                if (!item.Visible) continue;
                var texts = (visible.Count == 0 ? new[] { 0 } : visible.Select(c => Columns.IndexOf(c)))
                    .Select(i => i < item.SubItems.Count ? item.SubItems[i].ToString() : "").ToArray();
                base.Items.Add(new ListViewItem(texts) { Tag = item, Checked = item.Checked });
            }
            EndUpdate();
            rebuilding = false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible) Rebuild();
            base.OnVisibleChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            Rebuild();
            base.OnEnter(e);
        }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            if (rebuilding) return;
            base.OnItemCheck(e);
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            if (!rebuilding && e.Item.Tag is ListItem item)
            {
                rebuilding = true;
                item.Checked = e.Item.Checked;
                rebuilding = false;
            }
            base.OnItemChecked(e);
        }
    }
}
