// Stand-in for GrapeCity's VisualStyle (GrapeCity.Win.Containers): kept by NavigatorStyle.
namespace GrapeCity.Win.Containers
{
    public enum VisualStyle { Custom, Gcc2007 }
}
