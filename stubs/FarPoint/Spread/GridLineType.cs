// Stand-in for FarPoint.Win.Spread.GridLineType.
namespace FarPoint.Win.Spread
{
    public enum GridLineType
    {
        None,
        Flat,
    }
}
