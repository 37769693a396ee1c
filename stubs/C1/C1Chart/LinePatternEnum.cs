// Stand-in for C1.Win.C1Chart.LinePatternEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum LinePatternEnum { None, Solid, Dash, Dot, DashDot, DashDotDot }
}
