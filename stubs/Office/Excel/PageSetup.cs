// Stand-in for Microsoft.Office.Interop.Excel.PageSetup: the print settings of a worksheet's NPOI sheet. The print
// area and the gridlines work; the headers only compile (no job reaches them).
namespace Microsoft.Office.Interop.Excel
{
    public class PageSetup
    {
        private readonly Worksheet sheet;

        internal PageSetup(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>The print area as an address such as "$A$1:$M$8".</summary>
        public object PrintArea
        {
            get => sheet.Workbook.Book.GetPrintArea(sheet.Workbook.Book.GetSheetIndex(sheet.Sheet));
            set => sheet.Workbook.Book.SetPrintArea(sheet.Workbook.Book.GetSheetIndex(sheet.Sheet), (string)value);
        }

        public bool PrintGridlines
        {
            get => sheet.Sheet.IsPrintGridlines;
            set => sheet.Sheet.IsPrintGridlines = value;
        }

        public string LeftHeader { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }
        public string RightHeader { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }
        public string CenterHeader { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }
    }
}
