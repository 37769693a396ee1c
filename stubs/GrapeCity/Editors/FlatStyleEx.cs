// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.FlatStyleEx: the editor's border look (kept).
namespace GrapeCity.Win.Editors
{
    public enum FlatStyleEx
    {
        Flat = 0,
        Popup = 1,
        Standard = 2,
        System = 3,
    }
}
