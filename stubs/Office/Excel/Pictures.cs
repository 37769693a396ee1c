// Stand-in for Microsoft.Office.Interop.Excel.Pictures (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Pictures
    {
        Picture Insert(string Filename, object Converter = null);
    }
}
