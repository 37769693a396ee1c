// Stand-in for GrapeCity's GrapeCity.Win.Common.ImageAlign (kept).
namespace GrapeCity.Win.Common
{
    public enum ImageAlign
    {
        Default = 0,
        Left = 1,
        Center = 2,
        Right = 3,
        BeforeText = 4,
    }
}
