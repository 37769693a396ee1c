// Stand-in for Microsoft.Office.Interop.Excel.Application (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        bool DisplayAlerts { get; set; }
        Workbooks Workbooks { get; }
        Window ActiveWindow { get; }
        void Quit();
    }
}
