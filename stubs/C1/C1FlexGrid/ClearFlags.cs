// Stand-in for the C1FlexGrid clear flags (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>What Row.Clear removes: the cell values, the cell styles, or both.</summary>
    [System.Flags]
    public enum ClearFlags { Content = 1, Style = 2, All = 3 }
}
