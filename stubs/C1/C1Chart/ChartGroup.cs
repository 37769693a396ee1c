// Stand-in for a C1Chart chart group (C1.Win.C1Chart; see C1Chart.cs): a chart type and its data.
namespace C1.Win.C1Chart
{
    public class ChartGroup
    {
        public Chart2DTypeEnum ChartType { get; set; } = Chart2DTypeEnum.XYPlot;
        /// <summary>Kept; series are drawn side by side.</summary>
        public bool Stacked { get; set; }
        public ChartData ChartData { get; } = new ChartData();
    }
}
