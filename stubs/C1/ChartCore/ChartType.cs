// Stand-in for the C1 FlexChart chart type (C1.Chart; see Chart/FlexChart.cs).
namespace C1.Chart
{
    /// <summary>Column: vertical bars; Bar: horizontal bars; Scatter: a marker per point.</summary>
    public enum ChartType { Column, Bar, Scatter }
}
