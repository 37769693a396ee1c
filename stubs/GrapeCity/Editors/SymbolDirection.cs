// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.SymbolDirection: which way a SymbolButton's symbol points.
namespace GrapeCity.Win.Editors
{
    public enum SymbolDirection
    {
        Left = 0,
        Right = 1,
        Up = 2,
        Down = 3,
    }
}
