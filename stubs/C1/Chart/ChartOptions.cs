// Stand-in for the C1 FlexChart options (C1.Win.Chart; see FlexChart.cs).
namespace C1.Win.Chart
{
    public class ChartOptions
    {
        /// <summary>The width of one category's bars together (pixels or percent of the category's room).</summary>
        public C1.Chart.ElementSize ClusterSize { get; set; } = new C1.Chart.ElementSize();
    }
}
