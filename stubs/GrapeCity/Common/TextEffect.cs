// Stand-in for GrapeCity's GrapeCity.Win.Common.TextEffect (kept).
namespace GrapeCity.Win.Common
{
    public enum TextEffect
    {
        Default = -1,
        None = 0,
        Flat = 1,
        Raised = 2,
        Inset = 3,
    }
}
