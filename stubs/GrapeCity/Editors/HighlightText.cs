// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.HighlightText: what a date editor selects on entry.
namespace GrapeCity.Win.Editors
{
    public enum HighlightText
    {
        None = 0,
        Field = 1,
        All = 2,
    }
}
