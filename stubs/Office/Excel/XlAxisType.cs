// Stand-in for Microsoft.Office.Interop.Excel.XlAxisType (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlAxisType { xlCategory = 1, xlValue = 2, xlSeriesAxis = 3 }
}
