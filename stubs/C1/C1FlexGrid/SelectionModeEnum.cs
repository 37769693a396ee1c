// Stand-in for the C1FlexGrid selection mode (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>What a click selects: the cursor cell, a cell range, the cursor row, a row range, rows one by one (ListBox) or a column range.</summary>
    public enum SelectionModeEnum { Default, Cell, Row, RowRange, ListBox, ColumnRange, CellRange }
}
