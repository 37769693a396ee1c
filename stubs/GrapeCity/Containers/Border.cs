// Stand-in for GrapeCity's GrapeCity.Win.Containers.Border: a cell border of a GcTableLayoutContainer (kept).
namespace GrapeCity.Win.Containers
{
    public class Border
    {
    }
}
