// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.TextEffect (kept).
namespace GrapeCity.Win.Editors
{
    public enum TextEffect
    {
        None = 0,
        Flat = 1,
        Raised = 2,
        Inset = 3,
    }
}
