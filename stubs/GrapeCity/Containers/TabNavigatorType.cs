// Stand-in for GrapeCity's TabNavigatorType (GrapeCity.Win.Containers): given to NavigatorStyle.
namespace GrapeCity.Win.Containers
{
    [System.Flags]
    public enum TabNavigatorType { ScrollButton = 1, DropDownMenu = 2, CloseButton = 4, RightArrow = 8, ContextMenu = 16, DropDown = 32 }
}
