// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.SubItem: one cell (a value) of a ListItem.
namespace GrapeCity.Win.Editors
{
    public class SubItem
    {
        public SubItem() { }

        public SubItem(object value) { Value = value; }

        public object Value { get; set; }

        public override string ToString() => Value?.ToString() ?? "";
    }
}
