// Stand-in for Microsoft.Office.Interop.Excel.ChartObject (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface ChartObject
    {
        string Name { get; set; }
        Chart Chart { get; }
    }
}
