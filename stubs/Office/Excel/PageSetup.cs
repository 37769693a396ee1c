// Stand-in for Microsoft.Office.Interop.Excel.PageSetup (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface PageSetup
    {
        object PrintArea { get; set; }
        bool PrintGridlines { get; set; }
        string LeftHeader { get; set; }
        string RightHeader { get; set; }
        string CenterHeader { get; set; }
    }
}
