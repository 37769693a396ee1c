// Stand-in for Microsoft.Office.Interop.Excel.RangeIndexer (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The indexed property Worksheet.Range[Cell1, Cell2] (get_Range in the interop).</summary>
    public interface RangeIndexer
    {
        Range this[object Cell1, object Cell2 = null] { get; }
    }
}
