// Stand-in for Microsoft.Office.Interop.Excel.Range (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Range
    {
        object this[object RowIndex, object ColumnIndex = null] { get; set; }
        object Value2 { get; set; }
        object MergeCells { get; set; }
        object HorizontalAlignment { get; set; }
        Font Font { get; }
        Borders Borders { get; }
        object Copy(object Destination = null);
        object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll,
            XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone,
            object SkipBlanks = null, object Transpose = null);
        object Delete(object Shift = null);
        object Activate();
        object Select();
    }
}
