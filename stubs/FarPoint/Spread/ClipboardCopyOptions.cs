// Stand-in for FarPoint.Win.Spread.ClipboardCopyOptions: what SheetView.ClipboardCopy copies (here always values and styles).
namespace FarPoint.Win.Spread
{
    public enum ClipboardCopyOptions { All = 0 }
}
