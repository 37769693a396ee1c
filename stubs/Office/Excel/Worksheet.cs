// Stand-in for Microsoft.Office.Interop.Excel.Worksheet: a sheet of an NPOI workbook. Cells, Range (the indexed
// property) and PageSetup work on it; the other members of _Worksheet only compile (no job reaches them).
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet : _Worksheet
    {
        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
        }

        internal Workbook Workbook { get; }
        internal ISheet Sheet { get; }

        public string Name { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }
        public XlSheetVisibility Visible { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }

        /// <summary>Every cell of the sheet.</summary>
        public Range Cells
        {
            get
            {
                SpreadsheetVersion version = Workbook.Book.SpreadsheetVersion;
                return new Range(this, new CellRangeAddress(0, version.LastRowIndex, 0, version.LastColumnIndex));
            }
        }

        public RangeIndexer Range => new RangeIndexer(this);
        public Range Rows => throw Npoi.NoExcel();
        public PageSetup PageSetup => new PageSetup(this);

        public Range get_Range(object Cell1, object Cell2 = null, object Cell3 = null)
        {
            throw Npoi.NoExcel();
        }

        public object Pictures(object Index = null)
        {
            throw Npoi.NoExcel();
        }

        public dynamic ChartObjects(object Index = null)
        {
            throw Npoi.NoExcel();
        }

        public void Activate()
        {
            throw Npoi.NoExcel();
        }

        public void Copy(object Before = null, object After = null)
        {
            throw Npoi.NoExcel();
        }

        public void Delete()
        {
            throw Npoi.NoExcel();
        }
    }
}
