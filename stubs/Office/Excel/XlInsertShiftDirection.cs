// Stand-in for Microsoft.Office.Interop.Excel.XlInsertShiftDirection (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlInsertShiftDirection { xlShiftDown = -4121, xlShiftToRight = -4161 }
}
