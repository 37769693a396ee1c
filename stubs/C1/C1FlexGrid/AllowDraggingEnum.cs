// Stand-in for the C1FlexGrid column and row dragging setting (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>Whether the user may drag rows or columns; the stand-in never drags.</summary>
    public enum AllowDraggingEnum { None }
}
