// Stand-in for a C1 FlexChart axis (C1.Win.Chart; drawn by FlexChart and FlexRadar).
namespace C1.Win.Chart
{
    /// <summary>
    /// An axis. On the value axis, Min, Max and MajorUnit fix the range and the grid step (null: taken from the data).
    /// Position None hides the axis labels.
    /// </summary>
    public class Axis
    {
        public FlexChart Chart { get; set; }
        public object DataSource { get; set; }
        public string PlotAreaName { get; set; }
        public C1.Chart.Position Position { get; set; }
        public C1.Chart.TickMark MajorTickMarks { get; set; }
        public bool MajorGrid { get; set; }
        public bool MinorGrid { get; set; }
        public bool AxisLine { get; set; }
        public double? Min { get; set; }
        public double? Max { get; set; }
        public double? MajorUnit { get; set; }
    }
}
