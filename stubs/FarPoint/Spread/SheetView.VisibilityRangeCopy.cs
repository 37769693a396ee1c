// Part of the FarPoint.Win.Spread.SheetView stand-in: whether the sheet shows (a hidden sheet is saved
// hidden), and copying a given range for ClipboardPaste.
namespace FarPoint.Win.Spread
{
    public partial class SheetView
    {
        public bool Visible { get; set; } = true;

        /// <summary>Copies the range's values and styles, for ClipboardPaste.</summary>
        public void ClipboardCopy(CellRange range, ClipboardCopyOptions options)
        {
            ClipboardCopy(range);
        }
    }
}
