// Stand-in for GrapeCity's GrapeCity.Win.Common.EllipsisMode (kept).
namespace GrapeCity.Win.Common
{
    public enum EllipsisMode
    {
        Default = 0,
        None = 1,
        EllipsisEnd = 2,
        End = EllipsisEnd,
    }
}
