// Stand-in for C1.Win.C1Chart.CompassEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum CompassEnum { North, South, East, West, Near, Far }
}
