// Stand-in for Microsoft.Office.Interop.Excel.XlBorderWeight (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
}
