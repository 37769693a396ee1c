// Stand-in for Microsoft.Office.Interop.Excel.Border (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Border
    {
        object LineStyle { get; set; }
        object Weight { get; set; }
    }
}
