// Stand-in for GrapeCity.Win.Input.Interop.ClassicListItemBase: the base of a classic list item; Description holds what
// the item stands for (for a data-bound ClassicComboBox, its DataRowView).
namespace GrapeCity.Win.Input.Interop
{
    public class ClassicListItemBase
    {
        public object Description { get; protected set; }
    }
}
