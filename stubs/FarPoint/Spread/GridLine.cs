// Stand-in for FarPoint.Win.Spread.GridLine: whether a sheet draws its grid lines.
namespace FarPoint.Win.Spread
{
    public class GridLine
    {
        public GridLine(GridLineType type)
        {
            Type = type;
        }

        public GridLineType Type { get; }
    }
}
