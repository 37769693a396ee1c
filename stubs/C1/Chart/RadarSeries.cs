// Stand-in for a C1 FlexRadar data series (C1.Win.Chart; see FlexRadar.cs).
namespace C1.Win.Chart
{
    public class RadarSeries : Series
    {
        /// <summary>null: the chart's own ChartType.</summary>
        public C1.Chart.RadarChartType? ChartType { get; set; }
    }
}
