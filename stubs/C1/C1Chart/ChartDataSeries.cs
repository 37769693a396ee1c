// Stand-in for a C1Chart data series (C1.Win.C1Chart; set by the program or read from the chart's property bag, see
// C1Chart.cs): its label, X and Y values, line and symbols.
namespace C1.Win.C1Chart
{
    public class ChartDataSeries
    {
        public ChartDataSeries() { PointData = new PointDataArray(this); }

        public string Label { get; set; } = "";
        public ChartDataArray X { get; } = new ChartDataArray();
        public ChartDataArray Y { get; } = new ChartDataArray();
        /// <summary>Sets X and Y together from points.</summary>
        public PointDataArray PointData { get; }
        public LineStyle LineStyle { get; } = new LineStyle();
        public ChartSymbolStyle SymbolStyle { get; } = new ChartSymbolStyle();
        /// <summary>Kept; points are joined by straight lines.</summary>
        public FitTypeEnum FitType { get; set; }
    }
}
