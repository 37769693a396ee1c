// Stand-in for Microsoft.Office.Interop.Excel.SeriesCollection (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface SeriesCollection
    {
        Series NewSeries();
    }
}
