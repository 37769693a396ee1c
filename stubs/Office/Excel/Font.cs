// Stand-in for Microsoft.Office.Interop.Excel.Font (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Font
    {
        object Bold { get; set; }
        object Size { get; set; }
        object Name { get; set; }
        object Color { get; set; }
    }
}
