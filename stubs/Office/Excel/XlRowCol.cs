// Stand-in for Microsoft.Office.Interop.Excel.XlRowCol (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlRowCol { xlRows = 1, xlColumns = 2 }
}
