// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Symbols: the picture on a SymbolButton (drawn as text).
namespace GrapeCity.Win.Editors
{
    public enum Symbols
    {
        Zoom = 0,
        Search = 1,
        ChevronLeft = 2,
    }
}
