// Stand-in for C1FlexGrid's TreeStyleFlags: how the outline tree column is drawn.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum TreeStyleFlags
    {
        None = 0,
        Lines = 1,
        Symbols = 2,
        ButtonBar = 4,
        Leaf = 8,
        Simple = Lines | Symbols,
        Complete = Lines | Symbols | ButtonBar | Leaf,
    }
}
