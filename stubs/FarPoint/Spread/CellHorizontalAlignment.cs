// Stand-in for FarPoint.Win.Spread.CellHorizontalAlignment. General: numbers right, text left.
namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment
    {
        General,
        Left,
        Center,
        Right,
    }
}
