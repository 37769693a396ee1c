// Stand-in for FarPoint.Win.Spread.PrintHeader: whether PrintInfo prints the row or column headers.
namespace FarPoint.Win.Spread
{
    public enum PrintHeader { Inherit, Show, Hide }
}
