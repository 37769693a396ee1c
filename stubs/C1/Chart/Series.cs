// Stand-in for a C1 FlexChart data series (C1.Win.Chart; see FlexChart.cs).
namespace C1.Win.Chart
{
    /// <summary>One series: Binding names the DataSource column (or property) holding its values.</summary>
    public class Series
    {
        public string Name { get; set; }
        public string Binding { get; set; }
        public ChartStyle Style { get; } = new ChartStyle();
    }
}
