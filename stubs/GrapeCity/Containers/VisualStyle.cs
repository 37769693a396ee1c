// Stand-in for GrapeCity's VisualStyle (GrapeCity.Win.Containers): given to NavigatorStyle.
namespace GrapeCity.Win.Containers
{
    [System.Flags]
    public enum VisualStyle { Custom = 0, Gcc2007 = 1, Office2007 = 2, Office2010 = 4 }
}
