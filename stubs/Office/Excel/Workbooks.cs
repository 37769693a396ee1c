// Stand-in for Microsoft.Office.Interop.Excel.Workbooks: the open workbooks of an Application. Open reads an
// .xls or .xlsx file into an NPOI workbook (the file itself is not kept open).
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        internal Workbooks()
        {
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            IWorkbook book;
            using (FileStream fs = File.OpenRead(Npoi.LocalPath(Filename)))
            {
                book = WorkbookFactory.Create(fs);
            }
            Workbook workbook = new Workbook(this, book, Filename);
            open.Add(workbook);
            return workbook;
        }

        /// <summary>Closes every open workbook, unsaved.</summary>
        public void Close()
        {
            foreach (Workbook workbook in open.ToArray())
            {
                workbook.Close(false);
            }
        }

        internal void Remove(Workbook workbook)
        {
            open.Remove(workbook);
        }
    }
}
