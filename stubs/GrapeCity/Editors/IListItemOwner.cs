// Part of the GrapeCity stand-in: a list (GcComboBox, GcListBox) that shows ListItems.
namespace GrapeCity.Win.Editors
{
    internal interface IListItemOwner
    {
        int TextSubItemIndex { get; }
        void ItemChanged(ListItem item);
        void ItemsChanged();
    }
}
