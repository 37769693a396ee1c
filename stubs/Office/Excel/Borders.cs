// Stand-in for Microsoft.Office.Interop.Excel.Borders (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Borders
    {
        Border this[XlBordersIndex Index] { get; }
    }
}
