// Stand-in for ComponentOne's C1.C1Excel.XLRowCollection: the rows of a sheet, counted up to the last row the
// file holds.
namespace C1.C1Excel
{
    public class XLRowCollection
    {
        readonly XLSheet sheet;

        internal XLRowCollection(XLSheet sheet) { this.sheet = sheet; }

        public int Count => sheet.Sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.Sheet.LastRowNum + 1;
    }
}
