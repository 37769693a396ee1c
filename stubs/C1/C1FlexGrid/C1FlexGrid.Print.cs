// Part of the stand-in for C1FlexGrid (see C1FlexGrid.cs): printing. PrintGrid lays the cells out on pages of
// PrintParameters.PrintDocument (scaled to the page width with FitToPageWidth, to the whole page with FitToPage),
// drawing each cell as the grid does (owner drawing included), and shows the dialogs the flags ask for.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        GridPrinter printer;
        PrintGridFlags printFlags;
        int printRow, printPage;

        public GridPrinter PrintParameters
        {
            get
            {
                if (printer != null) return printer;
                var document = new PrintDocument();
                document.BeginPrint += (s, e) => { printRow = rows.Fixed; printPage = 0; };
                document.PrintPage += PrintPage;
                return printer = new GridPrinter(document);
            }
        }

        public void PrintGrid(string docName, PrintGridFlags flags, string header, string footer)
        {
            var document = PrintParameters.PrintDocument;
            document.DocumentName = docName;
            printFlags = flags;
            if ((flags & PrintGridFlags.ShowPageSetupDialog) != 0)
                using (var setup = new PageSetupDialog { Document = document })
                    if (setup.ShowDialog(FindForm()) != DialogResult.OK) return;
            if ((flags & PrintGridFlags.ShowPrintDialog) != 0)
                using (var dialog = new PrintDialog { Document = document })
                    if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
            if ((flags & PrintGridFlags.ShowPreviewDialog) != 0)
            {
                var preview = PrintParameters.PrintPreviewDialog;
                preview.Document = document;
                preview.ShowDialog(FindForm());
            }
            else
            {
                document.Print();
            }
        }

        public void PrintGrid(string docName, PrintGridFlags flags) => PrintGrid(docName, flags, "", "");

        /// <summary>Draws the rows that fit on one page, from where the last page ended.</summary>
        void PrintPage(object sender, PrintPageEventArgs e)
        {
            if (colX.Length != cols.Count + 1 || rowY.Length != rows.Count + 1) LayoutChanged();
            var area = e.MarginBounds;
            float width = colX[cols.Count], height = rowY[rows.Count] - rowY[rows.Fixed] + fixedH;
            float scale = 1;
            if ((printFlags & (PrintGridFlags.FitToPageWidth | PrintGridFlags.FitToPage)) != 0 && width > 0) scale = area.Width / width;
            if ((printFlags & PrintGridFlags.FitToPage) != 0 && height > 0) scale = Math.Min(scale, area.Height / height);
            var settings = ((PrintDocument)sender).PrinterSettings;
            bool someOnly = settings.PrintRange == PrintRange.SomePages && !((PrintDocument)sender).PrintController.IsPreview;

            int keepRow = row, keepCol = col;
            row = col = -1;
            try
            {
                do
                {
                    printPage++;
                    int last = LastRowOnPage(printRow, (area.Height / scale) - fixedH);
                    bool skip = someOnly && printPage < settings.FromPage;
                    if (!skip) DrawPage(e.Graphics, area, scale, printRow, last);
                    printRow = last + 1;
                    if (!skip) break;
                } while (printRow < rows.Count);
            }
            finally
            {
                row = keepRow;
                col = keepCol;
            }
            e.HasMorePages = printRow < rows.Count && !(someOnly && printPage >= settings.ToPage);
        }

        int LastRowOnPage(int first, float room)
        {
            int last = first;
            float used = 0;
            for (int r = first; r < rows.Count; r++)
            {
                float h = rowY[r + 1] - rowY[r];
                if (used + h > room && r > first) break;
                used += h;
                last = r;
            }
            return last;
        }

        void DrawPage(Graphics g, Rectangle area, float scale, int first, int last)
        {
            var state = g.Save();
            g.TranslateTransform(area.X, area.Y);
            g.ScaleTransform(scale, scale);
            using (var fmt = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                int y = 0;
                for (int r = 0; r < rows.Fixed; r++) y = DrawPrintRow(g, fmt, r, y, first, last);
                for (int r = first; r <= last; r++) y = DrawPrintRow(g, fmt, r, y, first, last);
            }
            g.Restore(state);
        }

        int DrawPrintRow(Graphics g, StringFormat fmt, int r, int y, int first, int last)
        {
            int h = rowY[r + 1] - rowY[r];
            if (h <= 0) return y;
            for (int c = 0; c < cols.Count; c++)
            {
                int w = colX[c + 1] - colX[c];
                if (w <= 0) continue;
                var range = MergedRanges.Count > 0 ? GetMergedRange(r, c) : GetCellRange(r, c);
                var rc = new Rectangle(colX[c], y, w, h);
                if (!range.IsSingleCell)
                {
                    bool top = r == range.r1 || (r == first && range.r1 < first);
                    if (c != range.c1 || !top) continue;
                    int bottom = Math.Min(range.r2, last);
                    rc = new Rectangle(colX[range.c1], y, colX[range.c2 + 1] - colX[range.c1], rowY[bottom + 1] - rowY[r]);
                }
                PaintCellAt(g, fmt, r, c, rc);
            }
            return y + h;
        }
    }
}
