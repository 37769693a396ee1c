// Stand-in for Microsoft.Office.Interop.Excel.XlSheetVisibility (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }
}
