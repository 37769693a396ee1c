// Stand-in for FarPoint.Win.Spread.CellRange: a block of cells, its top-left cell and its size.
namespace FarPoint.Win.Spread
{
    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }

        internal bool Contains(int row, int column)
        {
            return row >= Row && row < Row + RowCount && column >= Column && column < Column + ColumnCount;
        }
    }
}
