// Stand-in for Microsoft.Office.Interop.Excel.Sheets (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Sheets : System.Collections.IEnumerable
    {
        object this[object Index] { get; }
        int Count { get; }
    }
}
