// Stand-in for GrapeCity's GrapeCity.Win.Common.GradientEffect: a gradient background (kept, not drawn).
namespace GrapeCity.Win.Common
{
    public class GradientEffect
    {
    }
}
