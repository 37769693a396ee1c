// Stand-in for an item of a GrapeCity classic list (GrapeCity.Win.Input.Interop.ClassicListItem): the value behind an
// item; a ClassicComboBox's SelectedItem (a ClassicComboItem) converts to it.
namespace GrapeCity.Win.Input.Interop
{
    public class ClassicListItem
    {
        public ClassicListItem(object value) { Value = value; }

        public object Value { get; }

        /// <summary>Null (no item selected) stays null.</summary>
        public static explicit operator ClassicListItem(ClassicComboItem item) => item == null ? null : new ClassicListItem(item.Value);
    }
}
