// Stand-in for FarPoint.Win.Spread.LegacyBehaviors (the designer passes it to the FpSpread constructor).
namespace FarPoint.Win.Spread
{
    public enum LegacyBehaviors
    {
        None = 0,
    }
}
