// Stand-in for Microsoft.Office.Interop.Excel._Worksheet (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        XlSheetVisibility Visible { get; set; }
        Range Cells { get; }
        RangeIndexer Range { get; }
        void Activate();
        void Delete();
    }
}
