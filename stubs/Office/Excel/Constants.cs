// Stand-in for Microsoft.Office.Interop.Excel.Constants (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum Constants { xlLeft = -4131, xlCenter = -4108, xlRight = -4152 }
}
