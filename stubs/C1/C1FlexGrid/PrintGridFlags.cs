// Stand-in for C1FlexGrid's PrintGridFlags: how PrintGrid lays the grid out and which dialog it shows first.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum PrintGridFlags
    {
        None = 0,
        ActualSize = 1,
        FitToPageWidth = 2,
        FitToPage = 4,
        ShowPageSetupDialog = 8,
        ShowPreviewDialog = 16,
        ShowPrintDialog = 32,
        ExtendLastCol = 64,
    }
}
