// Stand-in for Microsoft.Office.Interop.Excel.Sheets (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Sheets : System.Collections.IEnumerable
    {
        /// <summary>A sheet: late-bound, as the embedded interop types give it.</summary>
        dynamic this[object Index] { get; }
        int Count { get; }
    }
}
