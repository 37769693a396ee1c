// Stand-in for the C1FlexGrid scroll options (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>Scrolling options; kept, the stand-in always scrolls by pixels.</summary>
    [System.Flags]
    public enum ScrollFlags { None = 0, ScrollByRowColumn = 1, DelayedScroll = 2, AlwaysVisible = 4 }
}
