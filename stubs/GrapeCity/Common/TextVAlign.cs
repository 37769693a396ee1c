// Stand-in for GrapeCity InputMan's GrapeCity.Win.Common.TextVAlign: vertical text alignment.
namespace GrapeCity.Win.Common
{
    public enum TextVAlign
    {
        Top,
        Center,
        Bottom,
        Default,
        Middle = Center,
    }
}
