// Stand-in for the data of a C1Chart chart group (C1.Win.C1Chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public class ChartData
    {
        public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
        /// <summary>Kept; no trend lines are drawn.</summary>
        public TrendsCollection TrendsList { get; } = new TrendsCollection();
    }
}
