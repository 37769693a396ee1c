// Stand-in for Microsoft.Office.Interop.Excel.XlLineStyle (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1, xlDash = -4115, xlDot = -4118, xlDouble = -4119, xlLineStyleNone = -4142 }
}
