// Stand-in for ComponentOne's C1.C1Excel.XLShape: a shape on a sheet, anchored at a cell (row and column from
// the file's anchor, read through NPOI in XLShapeCollection).
namespace C1.C1Excel
{
    public class XLShape
    {
        public int Row { get; set; }
        public int Column { get; set; }
    }
}
