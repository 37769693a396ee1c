// Stand-in for FarPoint.Win.Spread.PrintInfo: how FpSpread.PrintSheet prints a sheet.
namespace FarPoint.Win.Spread
{
    public class PrintInfo
    {
        /// <summary>Show the print preview (the dialog given to FpSpread.SetPrintPreview) instead of printing.</summary>
        public bool Preview { get; set; }
        /// <summary>Ask for the printer first.</summary>
        public bool ShowPrintDialog { get; set; }
        /// <summary>Print up to the last used cell only (false: up to RowCount and ColumnCount).</summary>
        public bool UseMax { get; set; } = true;
        /// <summary>Whether the column and row headers print; the stand-in prints the cells only.</summary>
        public PrintHeader ShowColumnHeader { get; set; }
        public PrintHeader ShowRowHeader { get; set; }
    }
}
