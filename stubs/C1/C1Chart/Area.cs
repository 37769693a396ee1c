// Stand-in for the C1Chart chart area (C1.Win.C1Chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public class Area
    {
        /// <summary>The south (X) axis: the spokes of a radar chart and their labels, the X values of an XY plot.</summary>
        public Axis AxisX { get; } = new Axis();
        /// <summary>The west (Y) axis: the value range of a radar chart and its rings, the Y values of an XY plot.</summary>
        public Axis AxisY { get; } = new Axis();
        public Style Style { get; } = new Style();
        public PlotArea PlotArea { get; } = new PlotArea();
    }
}
