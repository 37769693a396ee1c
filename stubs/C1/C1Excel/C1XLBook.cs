// Stand-in for ComponentOne's C1.C1Excel.C1XLBook: a workbook read from and written to a real .xlsx/.xls file
// through NPOI (the extension decides the format when a new file is written).
using System.ComponentModel;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace C1.C1Excel
{
    public class C1XLBook : Component
    {
        internal IWorkbook Workbook { get; private set; } = new XSSFWorkbook();

        public C1XLBook()
        {
            Sheets = new XLSheetCollection(this);
        }

        public XLSheetCollection Sheets { get; }

        /// <summary>Reads the workbook in the file (its sheets, cells, styles, merged cells and pictures).</summary>
        public void Load(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Workbook = WorkbookFactory.Create(stream);
            }
            Sheets.Reset();
        }

        /// <summary>Writes the workbook to the file; a new workbook takes the format of the file's extension.</summary>
        public void Save(string fileName)
        {
            bool xls = Path.GetExtension(fileName).ToLowerInvariant() == ".xls";
            if (xls != (Workbook is HSSFWorkbook) && Workbook.NumberOfSheets == 0)
            {
                Workbook = xls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            }
            foreach (XLSheet sheet in Sheets) sheet.Flush();
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                Workbook.Write(stream, false);
            }
        }
    }
}
