// Stand-in for ComponentOne's C1.C1Excel.XLCellRange: a block of cells (a merged area), 0-based and inclusive.
namespace C1.C1Excel
{
    public class XLCellRange
    {
        public XLCellRange(int rowFrom, int rowTo, int colFrom, int colTo)
        {
            RowFrom = rowFrom;
            RowTo = rowTo;
            ColumnFrom = colFrom;
            ColumnTo = colTo;
        }

        public int RowFrom { get; set; }
        public int RowTo { get; set; }
        public int ColumnFrom { get; set; }
        public int ColumnTo { get; set; }
    }
}
