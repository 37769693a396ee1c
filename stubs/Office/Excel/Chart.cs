// Stand-in for Microsoft.Office.Interop.Excel.Chart (COM interop; compile-only, see Office.csproj).
namespace Microsoft.Office.Interop.Excel
{
    public interface Chart
    {
        /// <summary>The chart's series (a SeriesCollection), or one of them: late-bound, as the embedded interop types give it.</summary>
        dynamic SeriesCollection(object Index = null);
        /// <summary>An axis of the chart (an Axis): late-bound, as the embedded interop types give it.</summary>
        dynamic Axes(object Type, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary);
        void SetSourceData(Range Source, object PlotBy = null);
    }
}
