// Stand-in for FarPoint Spread's FpSpread control (FarPoint.Win.Spread): a scrolling view of its active
// sheet, drawn plainly; SaveExcel writes its sheets to a workbook through NPOI; PrintSheet prints or
// previews a sheet through the WinForms print system, one page after another down the rows, scaled to
// the page width.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Excel;
using NPOI.SS.UserModel;

namespace FarPoint.Win.Spread
{
    public class FpSpread : ScrollableControl, ISupportInitialize
    {
        private readonly SheetViewCollection sheets = new SheetViewCollection();
        private PrintPreviewDialog printPreview;

        public FpSpread()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            AutoScroll = true;
            SheetView sheet = new SheetView();
            sheet.ContentChanged += (s, e) => SheetChanged();
            sheets.Add(sheet);
        }

        /// <summary>The designer's constructor; the serialized state it passes (resources) holds nothing the stand-in reads.</summary>
        public FpSpread(LegacyBehaviors legacyBehaviors, object resource) : this()
        {
        }

        public SheetViewCollection Sheets => sheets;

        /// <summary>Declared for the handlers the designers attach; the plain view raises no cell clicks.</summary>
        public event CellClickEventHandler CellClick;

        /// <summary>Loads every sheet of an Excel file in place of the sheets the spread holds; the first becomes active.</summary>
        public bool OpenExcel(string fileName)
        {
            int count;
            using (FileStream fs = File.OpenRead(ExcelFile.LocalPath(fileName)))
            {
                count = WorkbookFactory.Create(fs).NumberOfSheets;
            }
            sheets.Clear();
            for (int i = 0; i < count; i++)
            {
                SheetView sheet = new SheetView();
                ExcelFile.Read(sheet, fileName, null, i);
                sheet.ContentChanged += (s, e) => SheetChanged();
                sheets.Add(sheet);
            }
            ActiveSheetIndex = 0;
            SheetChanged();
            return true;
        }

        /// <summary>Loads every sheet of an Excel file (as OpenExcel(fileName)) and makes the named sheet active.</summary>
        public bool OpenExcel(string fileName, string sheetName)
        {
            OpenExcel(fileName);
            for (int i = 0; i < sheets.Count; i++)
            {
                if (sheets[i].SheetName == sheetName)
                {
                    ActiveSheetIndex = i;
                }
            }
            SheetChanged();
            return true;
        }

        public SheetView ActiveSheet => sheets[ActiveSheetIndex];

        public int ActiveSheetIndex { get; set; }

        public SheetView GetSheet(int index)
        {
            return sheets[index];
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The dialog PrintSheet shows when the sheet's PrintInfo.Preview is set.</summary>
        public void SetPrintPreview(PrintPreviewDialog dialog)
        {
            printPreview = dialog;
        }

        /// <summary>Writes every sheet to the file (.xlsx with UseOOXMLFormat, else .xls).</summary>
        public bool SaveExcel(string fileName, ExcelSaveFlags flags)
        {
            ExcelFile.Write(Enumerable.Range(0, sheets.Count).Select(i => sheets[i]), fileName, flags);
            return true;
        }

        public void PrintSheet(SheetView sheet)
        {
            sheet.Recalculate();
            int rows = sheet.RowCount, columns = sheet.ColumnCount;
            if (sheet.PrintInfo.UseMax)
            {
                rows = sheet.AllData.Where(p => p.Value.Value != null).Select(p => p.Key.Item1 + 1).DefaultIfEmpty(0).Max();
                columns = sheet.AllData.Where(p => p.Value.Value != null).Select(p => p.Key.Item2 + 1).DefaultIfEmpty(0).Max();
            }
            int[] edges = SheetPainter.ColumnEdges(sheet, columns);
            int[] breaks = sheet.PageBreaks.ToArray();
            int next = 0;
            PrintDocument document = new PrintDocument { DocumentName = sheet.SheetName };
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) =>
            {
                Rectangle area = e.MarginBounds;
                float scale = Math.Min(1f, area.Width / (float)Math.Max(1, edges[columns]));
                int first = next, height = 0;
                while (next < rows && (next == first
                    || (height + sheet.GetRowHeight(next)) * scale <= area.Height && Array.IndexOf(breaks, next) < 0))
                {
                    height += sheet.GetRowHeight(next);
                    next++;
                }
                e.Graphics.TranslateTransform(area.Left, area.Top);
                e.Graphics.ScaleTransform(scale, scale);
                SheetPainter.Paint(e.Graphics, sheet, first, next, columns, 0, 0, Font);
                e.HasMorePages = next < rows;
            };
            if (sheet.PrintInfo.Preview)
            {
                PrintPreviewDialog dialog = printPreview ?? new PrintPreviewDialog();
                dialog.Document = document;
                dialog.ShowDialog(FindForm());
                return;
            }
            if (sheet.PrintInfo.ShowPrintDialog)
            {
                using (PrintDialog dialog = new PrintDialog { Document = document })
                {
                    if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            document.Print();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SheetView sheet = ActiveSheet;
            sheet.Recalculate();
            Point offset = AutoScrollPosition;
            int top = offset.Y, first = 0;
            while (first < sheet.RowCount && top + sheet.GetRowHeight(first) < 0)
            {
                top += sheet.GetRowHeight(first);
                first++;
            }
            int last = first, bottom = top;
            while (last < sheet.RowCount && bottom < ClientSize.Height)
            {
                bottom += sheet.GetRowHeight(last);
                last++;
            }
            SheetPainter.Paint(e.Graphics, sheet, first, last, sheet.ColumnCount, offset.X, top, Font);
        }

        private void SheetChanged()
        {
            SheetView sheet = ActiveSheet;
            int height = 0;
            for (int r = 0; r < sheet.RowCount; r++)
            {
                height += sheet.GetRowHeight(r);
            }
            AutoScrollMinSize = new Size(SheetPainter.ColumnEdges(sheet, sheet.ColumnCount)[sheet.ColumnCount], height);
            Invalidate();
        }
    }
}
