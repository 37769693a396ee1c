// Stand-in for Microsoft.Office.Interop.Excel.Application: an Excel without COM, created with `new`, whose
// workbooks are NPOI workbooks (see Workbooks). ActiveWindow only compiles (no job reaches it).
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        /// <summary>Whether Excel asks before it overwrites or drops anything; it asks nothing here.</summary>
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; }
        public Window ActiveWindow => throw Npoi.NoExcel();

        /// <summary>Closes the workbooks still open, unsaved.</summary>
        public void Quit()
        {
            Workbooks.Close();
        }
    }
}
