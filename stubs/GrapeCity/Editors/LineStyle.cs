// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.LineStyle: a list's grid line (kept).
namespace GrapeCity.Win.Editors
{
    public enum LineStyle
    {
        None = 0,
        Single = 1,
        Dotted = 2,
    }
}
