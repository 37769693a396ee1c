// Stand-in for the C1FlexGrid resizing setting (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>Whether the user may resize rows or columns; the stand-in never resizes by mouse.</summary>
    public enum AllowResizingEnum { None }
}
