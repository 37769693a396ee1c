// Stand-in for Microsoft.Office.Interop.Excel.Worksheet (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Worksheet : _Worksheet
    {
    }
}
