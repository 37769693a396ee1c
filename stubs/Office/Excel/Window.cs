// Stand-in for Microsoft.Office.Interop.Excel.Window (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Window
    {
        object Zoom { get; set; }
    }
}
