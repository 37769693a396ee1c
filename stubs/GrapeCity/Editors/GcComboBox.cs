// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcComboBox: a WinForms ComboBox whose list holds
// ListItems (cells in SubItems). The list shows the sub-item TextSubItemIndex names; SelectedValue is the selected
// item's sub-item ValueSubItemIndex, and setting it selects the first item with that value (none: no selection).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class GcComboBox : ComboBox, ISupportInitialize, EditBase, IDropDownOwner, IListItemOwner
    {
        Color normalBackColor;
        int textSubItemIndex;

        public GcComboBox()
        {
            Items = new ListItemCollection(this);
            SideButtons = new SideButtonCollection(this);
        }

        public GcComboBox(IContainer container) : this() { container?.Add(this); }

        public new ListItemCollection Items { get; }
        public ListColumnCollection ListColumns { get; } = new ListColumnCollection();
        public SideButtonCollection SideButtons { get; }

        public int TextSubItemIndex
        {
            get => textSubItemIndex;
            set { textSubItemIndex = value; ItemsChanged(); }
        }

        public int ValueSubItemIndex { get; set; }

        public new object SelectedValue
        {
            get
            {
                int i = SelectedIndex;
                if (i < 0 || i >= Items.Count) return null;
                var subItems = Items[i].SubItems;
                return ValueSubItemIndex < subItems.Count ? subItems[ValueSubItemIndex].Value : null;
            }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    var subItems = Items[i].SubItems;
                    if (ValueSubItemIndex < subItems.Count && Equals(subItems[ValueSubItemIndex].Value, value))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = -1;
                if (DropDownStyle != ComboBoxStyle.DropDownList) Text = "";
            }
        }

        public bool Modified { get; set; }
        public Color ActiveBackColor { get; set; } = Color.Empty;
        public bool HighlightText { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public Color SingleBorderColor { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public new FlatStyleEx FlatStyle { get; set; }
        public bool UseCompatibleDrawing { get; set; }
        public DropDown DropDown { get; } = new DropDown();
        public ListHeaderPane ListHeaderPane { get; } = new ListHeaderPane();
        public StatusBar StatusBar { get; } = new StatusBar();
        public Spin Spin { get; } = new Spin();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Opens the list.</summary>
        public void Drop() { DroppedDown = true; }

        void IListItemOwner.ItemChanged(ListItem item) { }

        /// <summary>Shows the items again (the selection stays on the same position).</summary>
        public void ItemsChanged()
        {
            int selected = SelectedIndex;
            BeginUpdate();
            base.Items.Clear();
            foreach (var item in Items) base.Items.Add(item);
            EndUpdate();
            if (selected < base.Items.Count) SelectedIndex = selected;
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            Modified = true;
            base.OnTextUpdate(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            Modified = true;
            base.OnSelectionChangeCommitted(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            normalBackColor = BackColor;
            if (!ActiveBackColor.IsEmpty) BackColor = ActiveBackColor;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!ActiveBackColor.IsEmpty) BackColor = normalBackColor;
            // Mono raises Leave while a removed container's children are disposed; WinForms does not, and the
            // screens' Leave handlers expect a control still in its form.
            if (FindForm() == null) return;
            base.OnLeave(e);
        }
    }
}
