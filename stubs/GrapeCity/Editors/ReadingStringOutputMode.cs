// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ReadingStringOutputMode.
namespace GrapeCity.Win.Editors
{
    public enum ReadingStringOutputMode
    {
        Replace = 0,
        Append = 1,
        Both = 2,
    }
}
