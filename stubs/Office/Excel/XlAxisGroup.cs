// Stand-in for Microsoft.Office.Interop.Excel.XlAxisGroup (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlAxisGroup { xlPrimary = 1, xlSecondary = 2 }
}
