// Stand-in for FarPoint.Win.BevelBorderType.
namespace FarPoint.Win
{
    public enum BevelBorderType
    {
        Raised,
        Lowered,
    }
}
