// Stand-in for C1FlexGrid's GridPrinter (C1FlexGrid.PrintParameters): the print document the grid prints through
// and the preview dialog PrintGrid shows.
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class GridPrinter
    {
        PrintPreviewDialog previewDialog;

        internal GridPrinter(PrintDocument document) { PrintDocument = document; }

        public PrintDocument PrintDocument { get; }

        public PrintPreviewDialog PrintPreviewDialog => previewDialog ?? (previewDialog = new GridPrintPreviewDialog());

        public string Header { get; set; }
        public string Footer { get; set; }
    }
}
