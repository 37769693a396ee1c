// Stand-in for Microsoft.Office.Interop.Excel.ChartObjects (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface ChartObjects : System.Collections.IEnumerable
    {
    }
}
