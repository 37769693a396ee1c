// Stand-in for Microsoft.Office.Interop.Excel.Series (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Series
    {
        string Name { get; set; }
        object Values { get; set; }
        object XValues { get; set; }
    }
}
