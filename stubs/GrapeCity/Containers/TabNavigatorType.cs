// Stand-in for GrapeCity's TabNavigatorType (GrapeCity.Win.Containers): kept by NavigatorStyle.
namespace GrapeCity.Win.Containers
{
    public enum TabNavigatorType { ScrollButton }
}
