// Stand-in for Microsoft.Office.Interop.Excel.Workbook (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Workbook
    {
        Sheets Worksheets { get; }
        Sheets Sheets { get; }
        object ActiveSheet { get; }
        Application Application { get; }
        void Save();
        void SaveCopyAs(object Filename);
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }
}
