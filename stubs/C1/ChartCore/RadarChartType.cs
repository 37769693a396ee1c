// Stand-in for the C1 FlexRadar chart type (C1.Chart; see Chart/FlexRadar.cs).
namespace C1.Chart
{
    /// <summary>Column: each value is a filled sector on its spoke.</summary>
    public enum RadarChartType { Column }
}
