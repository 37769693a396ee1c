// Stand-in for Microsoft.Office.Interop.Excel.Range (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Range
    {
        /// <summary>A cell of the range: a late-bound Range, as the embedded interop types give it.</summary>
        dynamic this[object RowIndex, object ColumnIndex = null] { get; set; }
        object Value2 { get; set; }
        object Formula { get; set; }
        object NumberFormat { get; set; }
        object MergeCells { get; set; }
        object HorizontalAlignment { get; set; }
        /// <summary>The range's position on the sheet in points.</summary>
        object Top { get; }
        object Left { get; }
        Font Font { get; }
        Borders Borders { get; }
        /// <summary>The whole rows of the range.</summary>
        Range EntireRow { get; }
        object Hidden { get; set; }
        /// <summary>A range relative to this one (the accessor of the indexed property Range).</summary>
        Range get_Range(object Cell1, object Cell2 = null);
        object Copy(object Destination = null);
        object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll,
            XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone,
            object SkipBlanks = null, object Transpose = null);
        object Delete(object Shift = null);
        object Insert(object Shift = null, object CopyOrigin = null);
        void Merge(object Across = null);
        object Activate();
        object Select();
    }
}
