// Stand-in for C1FlexGrid's FileFlags: what LoadGrid/SaveGrid and LoadExcel/SaveExcel read or write.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum FileFlags
    {
        None = 0,
        IncludeFixedCells = 1,
        ExcludeEmptyRows = 2,
        AsDisplayed = 4,
        SelectedRowsOnly = 8,
        VisibleOnly = 16,
        LoadMergedRanges = 32,
        SaveMergedRanges = 64,
        IncludeMergedRanges = 128,
        KeepBlanks = 256,
        KeepColumnWidth = 512,
        RenderingOptimization = 1024,
    }
}
