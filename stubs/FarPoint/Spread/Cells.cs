// Stand-in for FarPoint.Win.Spread.Cells: the cells of a sheet, one cell or a block, by row and column.
namespace FarPoint.Win.Spread
{
    public class Cells
    {
        private readonly SheetView sheet;

        internal Cells(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Cell this[int row, int column] => new Cell(sheet, row, column, row, column);

        /// <summary>The block from (row, column) to (row2, column2), both corners included.</summary>
        public Cell this[int row, int column, int row2, int column2] => new Cell(sheet, row, column, row2, column2);
    }
}
