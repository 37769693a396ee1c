// Stand-in for the GrapeCity classic combo box (GrapeCity.Win.Input.Interop.ClassicComboBox): a WinForms ComboBox whose
// selected item is given with its value, whose Value is the selected item's text and selects by value.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GrapeCity.Win.Input.Interop
{
    public class ClassicComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Kept; the box is drawn by WinForms either way.</summary>
        public bool UseCompatibleDrawing { get; set; }

        /// <summary>Drops the list down when the box is entered.</summary>
        public bool AutoDropDown { get; set; }

        /// <summary>Kept; WinForms aligns the text.</summary>
        public AlignHorizontal TextHAlign { get; set; }
        public AlignVertical TextVAlign { get; set; }
        public ScrollBarMode ScrollBarMode { get; set; }
        public bool ItemTip { get; set; }

        /// <summary>The items, each given as a ClassicComboItem (Content and Value) by the indexer.</summary>
        public new ClassicComboItemCollection Items => items ?? (items = new ClassicComboItemCollection(this, base.Items));
        ClassicComboItemCollection items;

        internal ClassicComboItem AsItem(object item) =>
            item == null ? null : item as ClassicComboItem ?? new ClassicComboItem(GetItemText(item), ValueOf(item), item);

        /// <summary>Empties the box: the list (and its data source) and the text.</summary>
        public void Clear()
        {
            DataSource = null;
            base.Items.Clear();
            Text = "";
        }

        /// <summary>
        /// The selected item as text and value: a ClassicComboItem as it is, a data-bound row with its DisplayMember
        /// text and ValueMember value, a plain item as itself; null when nothing is selected.
        /// </summary>
        public new ClassicComboItem SelectedItem
        {
            get
            {
                var item = base.SelectedItem;
                return AsItem(item);
            }
        }

        /// <summary>
        /// The selected item's shown text (InspectionTokei reads a date from it, the ID being SelectedValue), null when
        /// nothing is selected; setting it selects the first item with that value, or nothing ("" clears).
        /// </summary>
        public object Value
        {
            get => SelectedItem?.Content;
            set
            {
                int i = IndexOfValue(value);
                if (i >= 0)
                {
                    SelectedIndex = i;
                    return;
                }
                if (Items.Count > 0) SelectedIndex = -1;
                if (DropDownStyle != ComboBoxStyle.DropDownList) Text = value?.ToString() ?? "";
            }
        }

        /// <summary>
        /// The selected item's value; setting it on a data-bound list selects the first item whose value reads the same, as
        /// the real control's lookup converts the value to the column's type (InspectionTokei sets a long ID on a list of
        /// Int32 IDs, which Mono's ComboBox compares strictly and does not find).
        /// </summary>
        public new object SelectedValue
        {
            get => base.SelectedValue;
            set
            {
                int i = DataSource != null && value != null ? IndexOfValue(value) : -1;
                if (i >= 0) SelectedIndex = i;
                else base.SelectedValue = value;
            }
        }

        /// <summary>The first item whose value is the given one or reads the same, -1 when none.</summary>
        int IndexOfValue(object value)
        {
            for (int i = 0; i < Items.Count; i++)
                if (Equals(ValueOf(Items[i]), value) || (value != null && Equals(ValueOf(Items[i])?.ToString(), value.ToString())))
                    return i;
            return -1;
        }

        object ValueOf(object item) =>
            item is ClassicComboItem c ? c.Value : string.IsNullOrEmpty(ValueMember) ? item : FilterItemOnProperty(item, ValueMember);

        /// <summary>
        /// Raised when the selected value changes, before SelectedValueChanged: the handlers of the new selection come
        /// after it (PersonalRecord's person loads and then clears its edit flag, which ValueChanged sets).
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>Raised when the list drops down.</summary>
        public event EventHandler DropDownOpen;

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
            base.OnSelectedValueChanged(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            DropDownOpen?.Invoke(this, e);
            base.OnDropDown(e);
        }

        /// <summary>Raised before a typed key changes the text, while the text and selection are still the old ones.</summary>
        public event TextChangingEventHandler TextChanging;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (DropDownStyle != ComboBoxStyle.DropDownList) TextChanging?.Invoke(this, new TextChangingEventArgs());
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (AutoDropDown && Items.Count > 0) BeginInvoke((Action)(() => DroppedDown = true));
        }
    }
}
