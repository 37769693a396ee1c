// Stand-in for the C1FlexGrid sorting setting (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>Whether a header click sorts; the stand-in never sorts on its own.</summary>
    public enum AllowSortingEnum { None }
}
