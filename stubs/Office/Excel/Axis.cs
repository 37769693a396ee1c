// Stand-in for Microsoft.Office.Interop.Excel.Axis (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Axis
    {
        double MajorUnit { get; set; }
        double MaximumScale { get; set; }
    }
}
