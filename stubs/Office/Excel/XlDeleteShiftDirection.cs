// Stand-in for Microsoft.Office.Interop.Excel.XlDeleteShiftDirection (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlDeleteShiftDirection { xlShiftToLeft = -4159, xlShiftUp = -4162 }
}
