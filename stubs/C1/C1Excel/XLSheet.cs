// Stand-in for ComponentOne's C1.C1Excel.XLSheet: one worksheet of a C1XLBook over an NPOI sheet. Cells are
// read from the file; values, styles and pictures set here are written into the NPOI sheet when the book is
// saved.
using System.Collections.Generic;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    public class XLSheet
    {
        readonly Dictionary<long, XLCell> cells = new Dictionary<long, XLCell>();

        internal XLSheet(C1XLBook book, ISheet sheet)
        {
            Book = book;
            Sheet = sheet;
            Rows = new XLRowCollection(this);
            Shapes = new XLShapeCollection(this);
            MergedCells = new List<XLCellRange>();
            for (int i = 0; i < sheet.NumMergedRegions; i++)
            {
                var region = sheet.GetMergedRegion(i);
                MergedCells.Add(new XLCellRange(region.FirstRow, region.LastRow, region.FirstColumn, region.LastColumn));
            }
        }

        internal C1XLBook Book { get; }
        internal ISheet Sheet { get; }

        public string Name => Sheet.SheetName;
        public XLRowCollection Rows { get; }
        public XLShapeCollection Shapes { get; }
        public List<XLCellRange> MergedCells { get; }

        /// <summary>The cell at the position (made when it does not exist yet).</summary>
        public XLCell this[int row, int col]
        {
            get
            {
                long key = ((long)row << 16) | (uint)col;
                if (!cells.TryGetValue(key, out var cell))
                {
                    cell = new XLCell(this, row, col);
                    cells[key] = cell;
                }
                return cell;
            }
        }

        /// <summary>The cell at the position, or null when the file has none there.</summary>
        public XLCell GetCell(int row, int col)
        {
            long key = ((long)row << 16) | (uint)col;
            if (cells.ContainsKey(key)) return cells[key];
            return Sheet.GetRow(row)?.GetCell(col) == null ? null : this[row, col];
        }

        internal void Flush()
        {
            var styles = new Dictionary<XLStyle, ICellStyle>();
            foreach (var cell in cells.Values) cell.Flush(styles);
            Shapes.Flush();
        }
    }
}
