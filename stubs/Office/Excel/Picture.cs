// Stand-in for Microsoft.Office.Interop.Excel.Picture (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Picture
    {
        double Top { get; set; }
        double Left { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        object Select(object Replace = null);
    }
}
