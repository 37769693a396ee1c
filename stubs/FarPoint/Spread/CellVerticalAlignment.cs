// Stand-in for FarPoint.Win.Spread.CellVerticalAlignment: where a cell's content sits vertically.
namespace FarPoint.Win.Spread
{
    public enum CellVerticalAlignment
    {
        General,
        Top,
        Center,
        Bottom,
    }
}
