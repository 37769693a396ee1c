// Stand-in for Microsoft.Office.Interop.Excel.XlPasteSpecialOperation (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142 }
}
