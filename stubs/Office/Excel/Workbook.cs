// Stand-in for Microsoft.Office.Interop.Excel.Workbook: an NPOI workbook read from a file. ActiveSheet, SaveCopyAs
// (written in the workbook's own format: .xls stays BIFF, .xlsx stays OOXML) and Close work; Worksheets, Sheets,
// Application and Save only compile (no job reaches them).
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private readonly Workbooks owner;
        private readonly string fileName;

        internal Workbook(Workbooks owner, IWorkbook book, string fileName)
        {
            this.owner = owner;
            this.fileName = fileName;
            Book = book;
        }

        internal IWorkbook Book { get; }

        public Sheets Worksheets => throw Npoi.NoExcel();
        public Sheets Sheets => throw Npoi.NoExcel();
        public object ActiveSheet => new Worksheet(this, Book.GetSheetAt(Book.ActiveSheetIndex));
        public Application Application => throw Npoi.NoExcel();

        public void Save()
        {
            throw Npoi.NoExcel();
        }

        public void SaveCopyAs(object Filename)
        {
            using (FileStream fs = new FileStream(Npoi.LocalPath(Convert.ToString(Filename)), FileMode.Create, FileAccess.Write))
            {
                Book.Write(fs, true);
            }
        }

        /// <summary>Closes the workbook; with SaveChanges true it is saved first (to Filename when given).</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool save && save)
            {
                SaveCopyAs(Filename as string ?? fileName);
            }
            Book.Close();
            owner.Remove(this);
        }
    }
}
