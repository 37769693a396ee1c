// Stand-in for Microsoft.Office.Interop.Excel._Worksheet (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        XlSheetVisibility Visible { get; set; }
        Range Cells { get; }
        RangeIndexer Range { get; }
        Range Rows { get; }
        PageSetup PageSetup { get; }
        /// <summary>The accessor of the indexed property Range, as the interop names it (callers also pass a third, missing argument).</summary>
        Range get_Range(object Cell1, object Cell2 = null, object Cell3 = null);
        /// <summary>The sheet's pictures (a Pictures collection), or one of them.</summary>
        object Pictures(object Index = null);
        /// <summary>The sheet's charts (a ChartObjects collection), or one of them (a ChartObject): late-bound, as the embedded interop types give it.</summary>
        dynamic ChartObjects(object Index = null);
        void Activate();
        void Copy(object Before = null, object After = null);
        void Delete();
    }
}
